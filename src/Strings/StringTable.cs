/*
 * Serves 375 strings by index. Each string is stored as a run of UTF-8 bytes inside one shared
 * byte array and becomes a String only the first time it is asked for. Each StringAtN accessor
 * reads slot N of CachedStrings and returns it when it is non-null. Otherwise it calls Decode with
 * its own index, byte offset and byte length, and Decode stores the result and returns it, so
 * later calls skip decoding. The byte runs sit back to back with no gaps: entry 0 covers bytes 0
 * to 42, entry 1 starts at 43, and entry 374 ends at byte 11418. So EncodedData needs at least
 * 11419 bytes, CachedStrings needs at least 375 slots, and both must be assigned before the first
 * accessor call.
 */
using System;
using System.Text;
using System.Runtime.InteropServices;

namespace Strings
{
    [StructLayout(LayoutKind.Auto, CharSet = CharSet.Auto)]
    partial class StringTable
    {
        /// <summary>
        /// Holds the UTF-8 bytes of every entry joined together, with no separators or length
        /// prefixes. Entry boundaries exist only in the offset and length pairs that the accessors
        /// pass to Decode, so the bytes must line up exactly with those pairs. If the array is
        /// replaced after some entries were decoded, those entries keep returning their cached
        /// strings, because a non-null slot is returned without reading the bytes again.
        /// </summary>
        internal static Byte[] EncodedData;
        /// <summary>
        /// Has one slot per entry, indexed 0 to 374, where null means the entry has not been
        /// decoded yet. Every accessor reads its slot before doing anything else. A null array
        /// therefore throws NullReferenceException, and an array with fewer than 375 elements
        /// throws IndexOutOfRangeException in the higher-numbered accessors. Setting a slot back to
        /// null makes the next call decode that entry again.
        /// </summary>
        internal static String[] CachedStrings;

        /// <summary>
        /// Turns length bytes starting at offset into a string, writes it into slot index and
        /// returns it, so the caller's ?? expression gets the new value on this call and the cached
        /// one afterwards. Offset and length count bytes, not characters: a run containing
        /// multi-byte UTF-8 sequences gives a string shorter than length. Invalid bytes are turned
        /// into U+FFFD replacement characters instead of causing an error. GetString never returns
        /// null, so once a slot is written it always counts as cached.
        /// </summary>
        static String Decode(int index, int offset, int length)
        {
            // If offset plus length runs past the end of EncodedData, GetString throws
            // ArgumentOutOfRangeException before the slot is written. The slot then stays null and
            // the next call tries again.
            var value = System.Text.Encoding.UTF8.GetString(EncodedData, offset, length);
            // The slot is written without any lock. Two threads that find the same slot empty may
            // both decode it; each gets a string with the same content, and whichever write comes
            // last is the one kept.
            CachedStrings[index] = value;
            return value;
        }
        /// <summary>
        /// Covers bytes 0 to 42 (43 bytes). StringAt1 starts at 43, so changing this entry's byte
        /// count means shifting the offset of every later entry by the same amount.
        /// </summary>
        public static String StringAt0()
        {
            return CachedStrings[0] ?? Decode(0, 0, 43);
        }
        /// <summary>
        /// Covers bytes 43 to 45: 43 + 3 = 46, which is exactly where StringAt2 begins.
        /// </summary>
        public static String StringAt1()
        {
            return CachedStrings[1] ?? Decode(1, 43, 3);
        }
        /// <summary>
        /// Covers bytes 46 to 53. Each entry's offset equals the previous offset plus the previous
        /// length, here 46 + 8 = 54 for StringAt3.
        /// </summary>
        public static String StringAt2()
        {
            return CachedStrings[2] ?? Decode(2, 46, 8);
        }
        public static String StringAt3()
        {
            return CachedStrings[3] ?? Decode(3, 54, 6);
        }
        /// <summary>
        /// Covers bytes 60 to 77 (18 bytes), so StringAt5 begins at 78.
        /// </summary>
        public static String StringAt4()
        {
            return CachedStrings[4] ?? Decode(4, 60, 18);
        }
        public static String StringAt5()
        {
            return CachedStrings[5] ?? Decode(5, 78, 5);
        }
        /// <summary>
        /// Covers bytes 83 to 105 (23 bytes). This holds 23 characters only if every byte is ASCII;
        /// multi-byte sequences would give fewer characters.
        /// </summary>
        public static String StringAt6()
        {
            return CachedStrings[6] ?? Decode(6, 83, 23);
        }
        public static String StringAt7()
        {
            return CachedStrings[7] ?? Decode(7, 106, 12);
        }
        /// <summary>
        /// Covers bytes 118 to 138, and StringAt9 picks up at 139.
        /// </summary>
        public static String StringAt8()
        {
            return CachedStrings[8] ?? Decode(8, 118, 21);
        }
        public static String StringAt9()
        {
            return CachedStrings[9] ?? Decode(9, 139, 13);
        }
        /// <summary>
        /// Covers bytes 152 to 178 (27 bytes), so StringAt11 starts at 179.
        /// </summary>
        public static String StringAt10()
        {
            return CachedStrings[10] ?? Decode(10, 152, 27);
        }
        public static String StringAt11()
        {
            return CachedStrings[11] ?? Decode(11, 179, 21);
        }
        /// <summary>
        /// A one-byte entry at byte 200. Decoding a single byte always gives a one-character
        /// string, either that ASCII character or U+FFFD.
        /// </summary>
        public static String StringAt12()
        {
            return CachedStrings[12] ?? Decode(12, 200, 1);
        }
        /// <summary>
        /// Covers bytes 201 to 229. It directly follows the one-byte entry at 200.
        /// </summary>
        public static String StringAt13()
        {
            return CachedStrings[13] ?? Decode(13, 201, 29);
        }
        public static String StringAt14()
        {
            return CachedStrings[14] ?? Decode(14, 230, 21);
        }
        /// <summary>
        /// Covers bytes 251 to 310 (60 bytes), one of the longer runs near the start of the table.
        /// </summary>
        public static String StringAt15()
        {
            return CachedStrings[15] ?? Decode(15, 251, 60);
        }
        public static String StringAt16()
        {
            return CachedStrings[16] ?? Decode(16, 311, 25);
        }
        /// <summary>
        /// Covers bytes 336 to 357, ending just before the single-byte run that starts at 358.
        /// </summary>
        public static String StringAt17()
        {
            return CachedStrings[17] ?? Decode(17, 336, 22);
        }
        /// <summary>
        /// First of four one-byte entries, StringAt18 to StringAt21, at bytes 358, 359, 360 and
        /// 361.
        /// </summary>
        public static String StringAt18()
        {
            return CachedStrings[18] ?? Decode(18, 358, 1);
        }
        public static String StringAt19()
        {
            return CachedStrings[19] ?? Decode(19, 359, 1);
        }
        public static String StringAt20()
        {
            return CachedStrings[20] ?? Decode(20, 360, 1);
        }
        /// <summary>
        /// Last of the four single-byte entries, at byte 361. StringAt22 continues at 362.
        /// </summary>
        public static String StringAt21()
        {
            return CachedStrings[21] ?? Decode(21, 361, 1);
        }
        /// <summary>
        /// Covers bytes 362 to 365. StringAt23 is also 4 bytes long and covers 366 to 369.
        /// </summary>
        public static String StringAt22()
        {
            return CachedStrings[22] ?? Decode(22, 362, 4);
        }
        public static String StringAt23()
        {
            return CachedStrings[23] ?? Decode(23, 366, 4);
        }
        /// <summary>
        /// Covers bytes 370 to 394 (25 bytes), so StringAt25 starts at 395.
        /// </summary>
        public static String StringAt24()
        {
            return CachedStrings[24] ?? Decode(24, 370, 25);
        }
        public static String StringAt25()
        {
            return CachedStrings[25] ?? Decode(25, 395, 26);
        }
        /// <summary>
        /// Covers bytes 421 to 432 (12 bytes).
        /// </summary>
        public static String StringAt26()
        {
            return CachedStrings[26] ?? Decode(26, 421, 12);
        }
        public static String StringAt27()
        {
            return CachedStrings[27] ?? Decode(27, 433, 14);
        }
        public static String StringAt28()
        {
            return CachedStrings[28] ?? Decode(28, 447, 11);
        }
        /// <summary>
        /// Covers bytes 458 to 499 (42 bytes), so StringAt30 begins at the round offset 500.
        /// </summary>
        public static String StringAt29()
        {
            return CachedStrings[29] ?? Decode(29, 458, 42);
        }
        public static String StringAt30()
        {
            return CachedStrings[30] ?? Decode(30, 500, 27);
        }
        /// <summary>
        /// Covers bytes 527 to 546 (20 bytes).
        /// </summary>
        public static String StringAt31()
        {
            return CachedStrings[31] ?? Decode(31, 527, 20);
        }
        public static String StringAt32()
        {
            return CachedStrings[32] ?? Decode(32, 547, 28);
        }
        /// <summary>
        /// Covers bytes 575 to 606 (32 bytes), so StringAt34 begins at 607.
        /// </summary>
        public static String StringAt33()
        {
            return CachedStrings[33] ?? Decode(33, 575, 32);
        }
        public static String StringAt34()
        {
            return CachedStrings[34] ?? Decode(34, 607, 12);
        }
        public static String StringAt35()
        {
            return CachedStrings[35] ?? Decode(35, 619, 26);
        }
        /// <summary>
        /// Covers bytes 645 to 742, a 98-byte run, so StringAt37 starts at 743.
        /// </summary>
        public static String StringAt36()
        {
            return CachedStrings[36] ?? Decode(36, 645, 98);
        }
        /// <summary>
        /// Covers bytes 743 to 777 (35 bytes).
        /// </summary>
        public static String StringAt37()
        {
            return CachedStrings[37] ?? Decode(37, 743, 35);
        }
        public static String StringAt38()
        {
            return CachedStrings[38] ?? Decode(38, 778, 4);
        }
        /// <summary>
        /// Covers bytes 782 to 852 (71 bytes), so StringAt40 starts at 853.
        /// </summary>
        public static String StringAt39()
        {
            return CachedStrings[39] ?? Decode(39, 782, 71);
        }
        public static String StringAt40()
        {
            return CachedStrings[40] ?? Decode(40, 853, 7);
        }
        public static String StringAt41()
        {
            return CachedStrings[41] ?? Decode(41, 860, 9);
        }
        /// <summary>
        /// First of five one-byte entries, StringAt42 to StringAt46, at bytes 869 to 873.
        /// </summary>
        public static String StringAt42()
        {
            return CachedStrings[42] ?? Decode(42, 869, 1);
        }
        public static String StringAt43()
        {
            return CachedStrings[43] ?? Decode(43, 870, 1);
        }
        public static String StringAt44()
        {
            return CachedStrings[44] ?? Decode(44, 871, 1);
        }
        public static String StringAt45()
        {
            return CachedStrings[45] ?? Decode(45, 872, 1);
        }
        public static String StringAt46()
        {
            return CachedStrings[46] ?? Decode(46, 873, 1);
        }
        /// <summary>
        /// Covers bytes 874 to 912 (39 bytes). It directly follows the five single-byte entries.
        /// </summary>
        public static String StringAt47()
        {
            return CachedStrings[47] ?? Decode(47, 874, 39);
        }
        public static String StringAt48()
        {
            return CachedStrings[48] ?? Decode(48, 913, 5);
        }
        public static String StringAt49()
        {
            return CachedStrings[49] ?? Decode(49, 918, 28);
        }
        public static String StringAt50()
        {
            return CachedStrings[50] ?? Decode(50, 946, 6);
        }
        /// <summary>
        /// Covers bytes 952 to 999 (48 bytes), so StringAt52 starts at 1000.
        /// </summary>
        public static String StringAt51()
        {
            return CachedStrings[51] ?? Decode(51, 952, 48);
        }
        /// <summary>
        /// Covers bytes 1000 to 1052 (53 bytes).
        /// </summary>
        public static String StringAt52()
        {
            return CachedStrings[52] ?? Decode(52, 1000, 53);
        }
        public static String StringAt53()
        {
            return CachedStrings[53] ?? Decode(53, 1053, 47);
        }
        public static String StringAt54()
        {
            return CachedStrings[54] ?? Decode(54, 1100, 21);
        }
        /// <summary>
        /// Covers the five bytes 1121 to 1125.
        /// </summary>
        public static String StringAt55()
        {
            return CachedStrings[55] ?? Decode(55, 1121, 5);
        }
        public static String StringAt56()
        {
            return CachedStrings[56] ?? Decode(56, 1126, 6);
        }
        public static String StringAt57()
        {
            return CachedStrings[57] ?? Decode(57, 1132, 4);
        }
        /// <summary>
        /// Covers bytes 1136 to 1181 (46 bytes), so StringAt59 starts at 1182.
        /// </summary>
        public static String StringAt58()
        {
            return CachedStrings[58] ?? Decode(58, 1136, 46);
        }
        public static String StringAt59()
        {
            return CachedStrings[59] ?? Decode(59, 1182, 3);
        }
        /// <summary>
        /// Covers bytes 1185 to 1220 (36 bytes).
        /// </summary>
        public static String StringAt60()
        {
            return CachedStrings[60] ?? Decode(60, 1185, 36);
        }
        public static String StringAt61()
        {
            return CachedStrings[61] ?? Decode(61, 1221, 43);
        }
        /// <summary>
        /// A one-byte entry at 1264, between the 43-byte entry that ends at 1263 and the 4-byte
        /// entry that starts at 1265.
        /// </summary>
        public static String StringAt62()
        {
            return CachedStrings[62] ?? Decode(62, 1264, 1);
        }
        public static String StringAt63()
        {
            return CachedStrings[63] ?? Decode(63, 1265, 4);
        }
        public static String StringAt64()
        {
            return CachedStrings[64] ?? Decode(64, 1269, 27);
        }
        /// <summary>
        /// Covers bytes 1296 to 1339 (44 bytes).
        /// </summary>
        public static String StringAt65()
        {
            return CachedStrings[65] ?? Decode(65, 1296, 44);
        }
        public static String StringAt66()
        {
            return CachedStrings[66] ?? Decode(66, 1340, 34);
        }
        public static String StringAt67()
        {
            return CachedStrings[67] ?? Decode(67, 1374, 38);
        }
        public static String StringAt68()
        {
            return CachedStrings[68] ?? Decode(68, 1412, 30);
        }
        /// <summary>
        /// Covers bytes 1442 to 1506 (65 bytes), so StringAt70 starts at 1507.
        /// </summary>
        public static String StringAt69()
        {
            return CachedStrings[69] ?? Decode(69, 1442, 65);
        }
        /// <summary>
        /// Covers bytes 1507 to 1598 (92 bytes). StringAt71 is also 92 bytes long and runs from
        /// 1599 to 1690.
        /// </summary>
        public static String StringAt70()
        {
            return CachedStrings[70] ?? Decode(70, 1507, 92);
        }
        public static String StringAt71()
        {
            return CachedStrings[71] ?? Decode(71, 1599, 92);
        }
        public static String StringAt72()
        {
            return CachedStrings[72] ?? Decode(72, 1691, 29);
        }
        public static String StringAt73()
        {
            return CachedStrings[73] ?? Decode(73, 1720, 7);
        }
        public static String StringAt74()
        {
            return CachedStrings[74] ?? Decode(74, 1727, 27);
        }
        /// <summary>
        /// Covers bytes 1754 to 1817 (64 bytes).
        /// </summary>
        public static String StringAt75()
        {
            return CachedStrings[75] ?? Decode(75, 1754, 64);
        }
        public static String StringAt76()
        {
            return CachedStrings[76] ?? Decode(76, 1818, 18);
        }
        public static String StringAt77()
        {
            return CachedStrings[77] ?? Decode(77, 1836, 38);
        }
        /// <summary>
        /// Covers bytes 1874 to 1957 (84 bytes), so StringAt79 starts at 1958.
        /// </summary>
        public static String StringAt78()
        {
            return CachedStrings[78] ?? Decode(78, 1874, 84);
        }
        public static String StringAt79()
        {
            return CachedStrings[79] ?? Decode(79, 1958, 33);
        }
        /// <summary>
        /// Covers bytes 1991 to 2046 (56 bytes).
        /// </summary>
        public static String StringAt80()
        {
            return CachedStrings[80] ?? Decode(80, 1991, 56);
        }
        public static String StringAt81()
        {
            return CachedStrings[81] ?? Decode(81, 2047, 27);
        }
        public static String StringAt82()
        {
            return CachedStrings[82] ?? Decode(82, 2074, 4);
        }
        /// <summary>
        /// Covers bytes 2078 to 2144 (67 bytes), so StringAt84 starts at 2145.
        /// </summary>
        public static String StringAt83()
        {
            return CachedStrings[83] ?? Decode(83, 2078, 67);
        }
        public static String StringAt84()
        {
            return CachedStrings[84] ?? Decode(84, 2145, 57);
        }
        /// <summary>
        /// Covers bytes 2202 to 2265 (64 bytes).
        /// </summary>
        public static String StringAt85()
        {
            return CachedStrings[85] ?? Decode(85, 2202, 64);
        }
        public static String StringAt86()
        {
            return CachedStrings[86] ?? Decode(86, 2266, 3);
        }
        public static String StringAt87()
        {
            return CachedStrings[87] ?? Decode(87, 2269, 5);
        }
        /// <summary>
        /// First of four single-byte entries, StringAt88 to StringAt91, at bytes 2274 to 2277.
        /// </summary>
        public static String StringAt88()
        {
            return CachedStrings[88] ?? Decode(88, 2274, 1);
        }
        public static String StringAt89()
        {
            return CachedStrings[89] ?? Decode(89, 2275, 1);
        }
        public static String StringAt90()
        {
            return CachedStrings[90] ?? Decode(90, 2276, 1);
        }
        public static String StringAt91()
        {
            return CachedStrings[91] ?? Decode(91, 2277, 1);
        }
        /// <summary>
        /// Covers bytes 2278 to 2284. StringAt93 has the same 7-byte length and covers 2285 to
        /// 2291.
        /// </summary>
        public static String StringAt92()
        {
            return CachedStrings[92] ?? Decode(92, 2278, 7);
        }
        public static String StringAt93()
        {
            return CachedStrings[93] ?? Decode(93, 2285, 7);
        }
        public static String StringAt94()
        {
            return CachedStrings[94] ?? Decode(94, 2292, 1);
        }
        /// <summary>
        /// Covers bytes 2293 to 2364 (72 bytes).
        /// </summary>
        public static String StringAt95()
        {
            return CachedStrings[95] ?? Decode(95, 2293, 72);
        }
        public static String StringAt96()
        {
            return CachedStrings[96] ?? Decode(96, 2365, 45);
        }
        /// <summary>
        /// Covers bytes 2410 to 2437 (28 bytes).
        /// </summary>
        public static String StringAt97()
        {
            return CachedStrings[97] ?? Decode(97, 2410, 28);
        }
        public static String StringAt98()
        {
            return CachedStrings[98] ?? Decode(98, 2438, 29);
        }
        public static String StringAt99()
        {
            return CachedStrings[99] ?? Decode(99, 2467, 5);
        }
        public static String StringAt100()
        {
            return CachedStrings[100] ?? Decode(100, 2472, 1);
        }
        /// <summary>
        /// Covers bytes 2473 to 2513 (41 bytes). It is followed by single-byte entries at 2514 and
        /// 2515.
        /// </summary>
        public static String StringAt101()
        {
            return CachedStrings[101] ?? Decode(101, 2473, 41);
        }
        /// <summary>
        /// A one-byte entry at 2514. StringAt103 is the one-byte entry right after it, at 2515.
        /// </summary>
        public static String StringAt102()
        {
            return CachedStrings[102] ?? Decode(102, 2514, 1);
        }
        public static String StringAt103()
        {
            return CachedStrings[103] ?? Decode(103, 2515, 1);
        }
        /// <summary>
        /// Covers bytes 2516 to 2529 (14 bytes).
        /// </summary>
        public static String StringAt104()
        {
            return CachedStrings[104] ?? Decode(104, 2516, 14);
        }
        public static String StringAt105()
        {
            return CachedStrings[105] ?? Decode(105, 2530, 8);
        }
        public static String StringAt106()
        {
            return CachedStrings[106] ?? Decode(106, 2538, 1);
        }
        public static String StringAt107()
        {
            return CachedStrings[107] ?? Decode(107, 2539, 4);
        }
        /// <summary>
        /// Covers bytes 2543 to 2565 (23 bytes).
        /// </summary>
        public static String StringAt108()
        {
            return CachedStrings[108] ?? Decode(108, 2543, 23);
        }
        public static String StringAt109()
        {
            return CachedStrings[109] ?? Decode(109, 2566, 5);
        }
        public static String StringAt110()
        {
            return CachedStrings[110] ?? Decode(110, 2571, 11);
        }
        /// <summary>
        /// Covers bytes 2582 to 2628 (47 bytes), so StringAt112 starts at 2629.
        /// </summary>
        public static String StringAt111()
        {
            return CachedStrings[111] ?? Decode(111, 2582, 47);
        }
        public static String StringAt112()
        {
            return CachedStrings[112] ?? Decode(112, 2629, 5);
        }
        public static String StringAt113()
        {
            return CachedStrings[113] ?? Decode(113, 2634, 8);
        }
        public static String StringAt114()
        {
            return CachedStrings[114] ?? Decode(114, 2642, 9);
        }
        public static String StringAt115()
        {
            return CachedStrings[115] ?? Decode(115, 2651, 11);
        }
        /// <summary>
        /// Covers bytes 2662 to 2708. This is another 47-byte run, the same length as StringAt111.
        /// </summary>
        public static String StringAt116()
        {
            return CachedStrings[116] ?? Decode(116, 2662, 47);
        }
        public static String StringAt117()
        {
            return CachedStrings[117] ?? Decode(117, 2709, 37);
        }
        /// <summary>
        /// Covers bytes 2746 to 2811 (66 bytes).
        /// </summary>
        public static String StringAt118()
        {
            return CachedStrings[118] ?? Decode(118, 2746, 66);
        }
        /// <summary>
        /// Covers bytes 2812 to 2883 (72 bytes), so StringAt120 starts at 2884.
        /// </summary>
        public static String StringAt119()
        {
            return CachedStrings[119] ?? Decode(119, 2812, 72);
        }
        public static String StringAt120()
        {
            return CachedStrings[120] ?? Decode(120, 2884, 10);
        }
        public static String StringAt121()
        {
            return CachedStrings[121] ?? Decode(121, 2894, 4);
        }
        public static String StringAt122()
        {
            return CachedStrings[122] ?? Decode(122, 2898, 4);
        }
        public static String StringAt123()
        {
            return CachedStrings[123] ?? Decode(123, 2902, 6);
        }
        public static String StringAt124()
        {
            return CachedStrings[124] ?? Decode(124, 2908, 22);
        }
        /// <summary>
        /// Covers bytes 2930 to 3002 (73 bytes).
        /// </summary>
        public static String StringAt125()
        {
            return CachedStrings[125] ?? Decode(125, 2930, 73);
        }
        /// <summary>
        /// Covers bytes 3003 to 3177. At 175 bytes, this is the second-largest entry in the table.
        /// </summary>
        public static String StringAt126()
        {
            return CachedStrings[126] ?? Decode(126, 3003, 175);
        }
        /// <summary>
        /// Covers bytes 3178 to 3223 (46 bytes). It starts right where the 175-byte entry ends.
        /// </summary>
        public static String StringAt127()
        {
            return CachedStrings[127] ?? Decode(127, 3178, 46);
        }
        public static String StringAt128()
        {
            return CachedStrings[128] ?? Decode(128, 3224, 5);
        }
        public static String StringAt129()
        {
            return CachedStrings[129] ?? Decode(129, 3229, 4);
        }
        public static String StringAt130()
        {
            return CachedStrings[130] ?? Decode(130, 3233, 9);
        }
        public static String StringAt131()
        {
            return CachedStrings[131] ?? Decode(131, 3242, 8);
        }
        public static String StringAt132()
        {
            return CachedStrings[132] ?? Decode(132, 3250, 9);
        }
        public static String StringAt133()
        {
            return CachedStrings[133] ?? Decode(133, 3259, 3);
        }
        public static String StringAt134()
        {
            return CachedStrings[134] ?? Decode(134, 3262, 8);
        }
        /// <summary>
        /// A one-byte entry at 3270. StringAt136 at 3271 and StringAt138 at 3276 are single bytes
        /// as well.
        /// </summary>
        public static String StringAt135()
        {
            return CachedStrings[135] ?? Decode(135, 3270, 1);
        }
        public static String StringAt136()
        {
            return CachedStrings[136] ?? Decode(136, 3271, 1);
        }
        public static String StringAt137()
        {
            return CachedStrings[137] ?? Decode(137, 3272, 4);
        }
        public static String StringAt138()
        {
            return CachedStrings[138] ?? Decode(138, 3276, 1);
        }
        /// <summary>
        /// Covers the two bytes 3277 and 3278.
        /// </summary>
        public static String StringAt139()
        {
            return CachedStrings[139] ?? Decode(139, 3277, 2);
        }
        /// <summary>
        /// Covers bytes 3279 to 3370 (92 bytes).
        /// </summary>
        public static String StringAt140()
        {
            return CachedStrings[140] ?? Decode(140, 3279, 92);
        }
        /// <summary>
        /// Covers bytes 3371 to 3444 (74 bytes).
        /// </summary>
        public static String StringAt141()
        {
            return CachedStrings[141] ?? Decode(141, 3371, 74);
        }
        public static String StringAt142()
        {
            return CachedStrings[142] ?? Decode(142, 3445, 13);
        }
        public static String StringAt143()
        {
            return CachedStrings[143] ?? Decode(143, 3458, 18);
        }
        /// <summary>
        /// Covers bytes 3476 to 3509 (34 bytes).
        /// </summary>
        public static String StringAt144()
        {
            return CachedStrings[144] ?? Decode(144, 3476, 34);
        }
        public static String StringAt145()
        {
            return CachedStrings[145] ?? Decode(145, 3510, 36);
        }
        public static String StringAt146()
        {
            return CachedStrings[146] ?? Decode(146, 3546, 6);
        }
        public static String StringAt147()
        {
            return CachedStrings[147] ?? Decode(147, 3552, 6);
        }
        public static String StringAt148()
        {
            return CachedStrings[148] ?? Decode(148, 3558, 10);
        }
        public static String StringAt149()
        {
            return CachedStrings[149] ?? Decode(149, 3568, 10);
        }
        public static String StringAt150()
        {
            return CachedStrings[150] ?? Decode(150, 3578, 6);
        }
        /// <summary>
        /// Covers the two bytes 3584 and 3585, so StringAt152 starts at 3586.
        /// </summary>
        public static String StringAt151()
        {
            return CachedStrings[151] ?? Decode(151, 3584, 2);
        }
        /// <summary>
        /// Covers bytes 3586 to 3654 (69 bytes).
        /// </summary>
        public static String StringAt152()
        {
            return CachedStrings[152] ?? Decode(152, 3586, 69);
        }
        /// <summary>
        /// Covers bytes 3655 to 3725 (71 bytes).
        /// </summary>
        public static String StringAt153()
        {
            return CachedStrings[153] ?? Decode(153, 3655, 71);
        }
        public static String StringAt154()
        {
            return CachedStrings[154] ?? Decode(154, 3726, 54);
        }
        /// <summary>
        /// A one-byte entry at 3780, between the run that ends at 3779 and the one that starts at
        /// 3781.
        /// </summary>
        public static String StringAt155()
        {
            return CachedStrings[155] ?? Decode(155, 3780, 1);
        }
        public static String StringAt156()
        {
            return CachedStrings[156] ?? Decode(156, 3781, 58);
        }
        /// <summary>
        /// Covers bytes 3839 to 3903 (65 bytes).
        /// </summary>
        public static String StringAt157()
        {
            return CachedStrings[157] ?? Decode(157, 3839, 65);
        }
        public static String StringAt158()
        {
            return CachedStrings[158] ?? Decode(158, 3904, 60);
        }
        /// <summary>
        /// Covers bytes 3964 to 4030 (67 bytes).
        /// </summary>
        public static String StringAt159()
        {
            return CachedStrings[159] ?? Decode(159, 3964, 67);
        }
        public static String StringAt160()
        {
            return CachedStrings[160] ?? Decode(160, 4031, 57);
        }
        /// <summary>
        /// Covers bytes 4088 to 4151 (64 bytes).
        /// </summary>
        public static String StringAt161()
        {
            return CachedStrings[161] ?? Decode(161, 4088, 64);
        }
        public static String StringAt162()
        {
            return CachedStrings[162] ?? Decode(162, 4152, 46);
        }
        /// <summary>
        /// Covers bytes 4198 to 4288 (91 bytes).
        /// </summary>
        public static String StringAt163()
        {
            return CachedStrings[163] ?? Decode(163, 4198, 91);
        }
        public static String StringAt164()
        {
            return CachedStrings[164] ?? Decode(164, 4289, 67);
        }
        /// <summary>
        /// Covers bytes 4356 to 4452 (97 bytes), so StringAt166 starts at 4453.
        /// </summary>
        public static String StringAt165()
        {
            return CachedStrings[165] ?? Decode(165, 4356, 97);
        }
        /// <summary>
        /// Covers bytes 4453 to 4530 (78 bytes).
        /// </summary>
        public static String StringAt166()
        {
            return CachedStrings[166] ?? Decode(166, 4453, 78);
        }
        public static String StringAt167()
        {
            return CachedStrings[167] ?? Decode(167, 4531, 75);
        }
        /// <summary>
        /// Covers bytes 4606 to 4687 (82 bytes).
        /// </summary>
        public static String StringAt168()
        {
            return CachedStrings[168] ?? Decode(168, 4606, 82);
        }
        public static String StringAt169()
        {
            return CachedStrings[169] ?? Decode(169, 4688, 39);
        }
        /// <summary>
        /// Covers bytes 4727 to 4729 (3 bytes).
        /// </summary>
        public static String StringAt170()
        {
            return CachedStrings[170] ?? Decode(170, 4727, 3);
        }
        /// <summary>
        /// Covers bytes 4730 to 4805 (76 bytes). It is followed by 2-byte entries at 4806 and 4808
        /// and single bytes at 4810 and 4811.
        /// </summary>
        public static String StringAt171()
        {
            return CachedStrings[171] ?? Decode(171, 4730, 76);
        }
        public static String StringAt172()
        {
            return CachedStrings[172] ?? Decode(172, 4806, 2);
        }
        public static String StringAt173()
        {
            return CachedStrings[173] ?? Decode(173, 4808, 2);
        }
        public static String StringAt174()
        {
            return CachedStrings[174] ?? Decode(174, 4810, 1);
        }
        public static String StringAt175()
        {
            return CachedStrings[175] ?? Decode(175, 4811, 1);
        }
        /// <summary>
        /// Covers bytes 4812 to 4863 (52 bytes). It starts right after the two single-byte entries.
        /// </summary>
        public static String StringAt176()
        {
            return CachedStrings[176] ?? Decode(176, 4812, 52);
        }
        public static String StringAt177()
        {
            return CachedStrings[177] ?? Decode(177, 4864, 59);
        }
        public static String StringAt178()
        {
            return CachedStrings[178] ?? Decode(178, 4923, 52);
        }
        public static String StringAt179()
        {
            return CachedStrings[179] ?? Decode(179, 4975, 49);
        }
        public static String StringAt180()
        {
            return CachedStrings[180] ?? Decode(180, 5024, 54);
        }
        /// <summary>
        /// Covers bytes 5078 to 5139 (62 bytes). StringAt182 is also 62 bytes long and covers 5140
        /// to 5201.
        /// </summary>
        public static String StringAt181()
        {
            return CachedStrings[181] ?? Decode(181, 5078, 62);
        }
        public static String StringAt182()
        {
            return CachedStrings[182] ?? Decode(182, 5140, 62);
        }
        public static String StringAt183()
        {
            return CachedStrings[183] ?? Decode(183, 5202, 48);
        }
        /// <summary>
        /// Covers bytes 5250 to 5259 (10 bytes).
        /// </summary>
        public static String StringAt184()
        {
            return CachedStrings[184] ?? Decode(184, 5250, 10);
        }
        public static String StringAt185()
        {
            return CachedStrings[185] ?? Decode(185, 5260, 41);
        }
        /// <summary>
        /// Covers bytes 5301 to 5378 (78 bytes), so StringAt187 starts at 5379.
        /// </summary>
        public static String StringAt186()
        {
            return CachedStrings[186] ?? Decode(186, 5301, 78);
        }
        /// <summary>
        /// A one-byte entry at 5379, then another at 5380, followed by the 4-byte StringAt189 at
        /// 5381 to 5384.
        /// </summary>
        public static String StringAt187()
        {
            return CachedStrings[187] ?? Decode(187, 5379, 1);
        }
        public static String StringAt188()
        {
            return CachedStrings[188] ?? Decode(188, 5380, 1);
        }
        public static String StringAt189()
        {
            return CachedStrings[189] ?? Decode(189, 5381, 4);
        }
        /// <summary>
        /// First of four one-byte entries, StringAt190 to StringAt193, at bytes 5385 to 5388.
        /// </summary>
        public static String StringAt190()
        {
            return CachedStrings[190] ?? Decode(190, 5385, 1);
        }
        public static String StringAt191()
        {
            return CachedStrings[191] ?? Decode(191, 5386, 1);
        }
        public static String StringAt192()
        {
            return CachedStrings[192] ?? Decode(192, 5387, 1);
        }
        public static String StringAt193()
        {
            return CachedStrings[193] ?? Decode(193, 5388, 1);
        }
        /// <summary>
        /// Covers bytes 5389 to 5407 (19 bytes).
        /// </summary>
        public static String StringAt194()
        {
            return CachedStrings[194] ?? Decode(194, 5389, 19);
        }
        /// <summary>
        /// Covers 5408 and 5409. StringAt196 covers the next two bytes, 5410 and 5411.
        /// </summary>
        public static String StringAt195()
        {
            return CachedStrings[195] ?? Decode(195, 5408, 2);
        }
        public static String StringAt196()
        {
            return CachedStrings[196] ?? Decode(196, 5410, 2);
        }
        /// <summary>
        /// Covers bytes 5412 to 5457 (46 bytes).
        /// </summary>
        public static String StringAt197()
        {
            return CachedStrings[197] ?? Decode(197, 5412, 46);
        }
        public static String StringAt198()
        {
            return CachedStrings[198] ?? Decode(198, 5458, 9);
        }
        public static String StringAt199()
        {
            return CachedStrings[199] ?? Decode(199, 5467, 26);
        }
        public static String StringAt200()
        {
            return CachedStrings[200] ?? Decode(200, 5493, 24);
        }
        /// <summary>
        /// Covers bytes 5517 to 5559 (43 bytes).
        /// </summary>
        public static String StringAt201()
        {
            return CachedStrings[201] ?? Decode(201, 5517, 43);
        }
        public static String StringAt202()
        {
            return CachedStrings[202] ?? Decode(202, 5560, 33);
        }
        public static String StringAt203()
        {
            return CachedStrings[203] ?? Decode(203, 5593, 23);
        }
        /// <summary>
        /// Covers bytes 5616 to 5664 (49 bytes), so the 2-byte StringAt205 sits at 5665 and 5666.
        /// </summary>
        public static String StringAt204()
        {
            return CachedStrings[204] ?? Decode(204, 5616, 49);
        }
        public static String StringAt205()
        {
            return CachedStrings[205] ?? Decode(205, 5665, 2);
        }
        public static String StringAt206()
        {
            return CachedStrings[206] ?? Decode(206, 5667, 50);
        }
        /// <summary>
        /// Covers bytes 5717 to 5771 (55 bytes).
        /// </summary>
        public static String StringAt207()
        {
            return CachedStrings[207] ?? Decode(207, 5717, 55);
        }
        public static String StringAt208()
        {
            return CachedStrings[208] ?? Decode(208, 5772, 43);
        }
        /// <summary>
        /// Covers bytes 5815 to 5862 (48 bytes). StringAt210 is also 48 bytes long and covers 5863
        /// to 5910.
        /// </summary>
        public static String StringAt209()
        {
            return CachedStrings[209] ?? Decode(209, 5815, 48);
        }
        public static String StringAt210()
        {
            return CachedStrings[210] ?? Decode(210, 5863, 48);
        }
        public static String StringAt211()
        {
            return CachedStrings[211] ?? Decode(211, 5911, 41);
        }
        /// <summary>
        /// Covers bytes 5952 to 6021 (70 bytes). StringAt214 has the same length and covers 6068 to
        /// 6137.
        /// </summary>
        public static String StringAt212()
        {
            return CachedStrings[212] ?? Decode(212, 5952, 70);
        }
        public static String StringAt213()
        {
            return CachedStrings[213] ?? Decode(213, 6022, 46);
        }
        public static String StringAt214()
        {
            return CachedStrings[214] ?? Decode(214, 6068, 70);
        }
        public static String StringAt215()
        {
            return CachedStrings[215] ?? Decode(215, 6138, 43);
        }
        /// <summary>
        /// Covers bytes 6181 to 6258 (78 bytes).
        /// </summary>
        public static String StringAt216()
        {
            return CachedStrings[216] ?? Decode(216, 6181, 78);
        }
        public static String StringAt217()
        {
            return CachedStrings[217] ?? Decode(217, 6259, 39);
        }
        /// <summary>
        /// Covers bytes 6298 to 6365 (68 bytes). StringAt220 is also 68 bytes long and covers 6410
        /// to 6477.
        /// </summary>
        public static String StringAt218()
        {
            return CachedStrings[218] ?? Decode(218, 6298, 68);
        }
        public static String StringAt219()
        {
            return CachedStrings[219] ?? Decode(219, 6366, 44);
        }
        public static String StringAt220()
        {
            return CachedStrings[220] ?? Decode(220, 6410, 68);
        }
        public static String StringAt221()
        {
            return CachedStrings[221] ?? Decode(221, 6478, 41);
        }
        /// <summary>
        /// Covers bytes 6519 to 6606 (88 bytes).
        /// </summary>
        public static String StringAt222()
        {
            return CachedStrings[222] ?? Decode(222, 6519, 88);
        }
        public static String StringAt223()
        {
            return CachedStrings[223] ?? Decode(223, 6607, 39);
        }
        public static String StringAt224()
        {
            return CachedStrings[224] ?? Decode(224, 6646, 37);
        }
        /// <summary>
        /// Covers bytes 6683 to 6764 (82 bytes).
        /// </summary>
        public static String StringAt225()
        {
            return CachedStrings[225] ?? Decode(225, 6683, 82);
        }
        public static String StringAt226()
        {
            return CachedStrings[226] ?? Decode(226, 6765, 51);
        }
        /// <summary>
        /// A one-byte entry at 6816, between two longer runs.
        /// </summary>
        public static String StringAt227()
        {
            return CachedStrings[227] ?? Decode(227, 6816, 1);
        }
        /// <summary>
        /// Covers bytes 6817 to 6898 (82 bytes).
        /// </summary>
        public static String StringAt228()
        {
            return CachedStrings[228] ?? Decode(228, 6817, 82);
        }
        public static String StringAt229()
        {
            return CachedStrings[229] ?? Decode(229, 6899, 77);
        }
        public static String StringAt230()
        {
            return CachedStrings[230] ?? Decode(230, 6976, 4);
        }
        /// <summary>
        /// Covers bytes 6980 to 7070 (91 bytes).
        /// </summary>
        public static String StringAt231()
        {
            return CachedStrings[231] ?? Decode(231, 6980, 91);
        }
        public static String StringAt232()
        {
            return CachedStrings[232] ?? Decode(232, 7071, 86);
        }
        public static String StringAt233()
        {
            return CachedStrings[233] ?? Decode(233, 7157, 43);
        }
        /// <summary>
        /// Covers bytes 7200 to 7292 (93 bytes). It is followed by the single-byte StringAt235 at
        /// 7293.
        /// </summary>
        public static String StringAt234()
        {
            return CachedStrings[234] ?? Decode(234, 7200, 93);
        }
        public static String StringAt235()
        {
            return CachedStrings[235] ?? Decode(235, 7293, 1);
        }
        public static String StringAt236()
        {
            return CachedStrings[236] ?? Decode(236, 7294, 51);
        }
        public static String StringAt237()
        {
            return CachedStrings[237] ?? Decode(237, 7345, 5);
        }
        /// <summary>
        /// Covers bytes 7350 to 7393 (44 bytes).
        /// </summary>
        public static String StringAt238()
        {
            return CachedStrings[238] ?? Decode(238, 7350, 44);
        }
        public static String StringAt239()
        {
            return CachedStrings[239] ?? Decode(239, 7394, 21);
        }
        public static String StringAt240()
        {
            return CachedStrings[240] ?? Decode(240, 7415, 40);
        }
        /// <summary>
        /// Covers the five bytes 7455 to 7459.
        /// </summary>
        public static String StringAt241()
        {
            return CachedStrings[241] ?? Decode(241, 7455, 5);
        }
        public static String StringAt242()
        {
            return CachedStrings[242] ?? Decode(242, 7460, 10);
        }
        public static String StringAt243()
        {
            return CachedStrings[243] ?? Decode(243, 7470, 26);
        }
        /// <summary>
        /// Covers bytes 7496 to 7554 (59 bytes).
        /// </summary>
        public static String StringAt244()
        {
            return CachedStrings[244] ?? Decode(244, 7496, 59);
        }
        /// <summary>
        /// Covers bytes 7555 to 7687. At 133 bytes, this is the third-largest entry, so StringAt246
        /// begins at 7688.
        /// </summary>
        public static String StringAt245()
        {
            return CachedStrings[245] ?? Decode(245, 7555, 133);
        }
        public static String StringAt246()
        {
            return CachedStrings[246] ?? Decode(246, 7688, 23);
        }
        public static String StringAt247()
        {
            return CachedStrings[247] ?? Decode(247, 7711, 34);
        }
        /// <summary>
        /// Covers bytes 7745 to 7788 (44 bytes). It is followed by the single-byte StringAt249 at
        /// 7789.
        /// </summary>
        public static String StringAt248()
        {
            return CachedStrings[248] ?? Decode(248, 7745, 44);
        }
        public static String StringAt249()
        {
            return CachedStrings[249] ?? Decode(249, 7789, 1);
        }
        public static String StringAt250()
        {
            return CachedStrings[250] ?? Decode(250, 7790, 52);
        }
        public static String StringAt251()
        {
            return CachedStrings[251] ?? Decode(251, 7842, 25);
        }
        public static String StringAt252()
        {
            return CachedStrings[252] ?? Decode(252, 7867, 10);
        }
        /// <summary>
        /// Covers bytes 7877 to 7962 (86 bytes).
        /// </summary>
        public static String StringAt253()
        {
            return CachedStrings[253] ?? Decode(253, 7877, 86);
        }
        /// <summary>
        /// Covers bytes 7963 to 8045 (83 bytes).
        /// </summary>
        public static String StringAt254()
        {
            return CachedStrings[254] ?? Decode(254, 7963, 83);
        }
        public static String StringAt255()
        {
            return CachedStrings[255] ?? Decode(255, 8046, 78);
        }
        public static String StringAt256()
        {
            return CachedStrings[256] ?? Decode(256, 8124, 12);
        }
        public static String StringAt257()
        {
            return CachedStrings[257] ?? Decode(257, 8136, 38);
        }
        /// <summary>
        /// Covers bytes 8174 to 8257 (84 bytes).
        /// </summary>
        public static String StringAt258()
        {
            return CachedStrings[258] ?? Decode(258, 8174, 84);
        }
        public static String StringAt259()
        {
            return CachedStrings[259] ?? Decode(259, 8258, 52);
        }
        public static String StringAt260()
        {
            return CachedStrings[260] ?? Decode(260, 8310, 10);
        }
        public static String StringAt261()
        {
            return CachedStrings[261] ?? Decode(261, 8320, 41);
        }
        public static String StringAt262()
        {
            return CachedStrings[262] ?? Decode(262, 8361, 40);
        }
        /// <summary>
        /// Covers bytes 8401 to 8449 (49 bytes).
        /// </summary>
        public static String StringAt263()
        {
            return CachedStrings[263] ?? Decode(263, 8401, 49);
        }
        public static String StringAt264()
        {
            return CachedStrings[264] ?? Decode(264, 8450, 39);
        }
        public static String StringAt265()
        {
            return CachedStrings[265] ?? Decode(265, 8489, 19);
        }
        public static String StringAt266()
        {
            return CachedStrings[266] ?? Decode(266, 8508, 41);
        }
        /// <summary>
        /// Covers bytes 8549 to 8580 (32 bytes).
        /// </summary>
        public static String StringAt267()
        {
            return CachedStrings[267] ?? Decode(267, 8549, 32);
        }
        public static String StringAt268()
        {
            return CachedStrings[268] ?? Decode(268, 8581, 39);
        }
        public static String StringAt269()
        {
            return CachedStrings[269] ?? Decode(269, 8620, 27);
        }
        public static String StringAt270()
        {
            return CachedStrings[270] ?? Decode(270, 8647, 36);
        }
        public static String StringAt271()
        {
            return CachedStrings[271] ?? Decode(271, 8683, 32);
        }
        public static String StringAt272()
        {
            return CachedStrings[272] ?? Decode(272, 8715, 40);
        }
        /// <summary>
        /// Covers bytes 8755 to 8841 (87 bytes).
        /// </summary>
        public static String StringAt273()
        {
            return CachedStrings[273] ?? Decode(273, 8755, 87);
        }
        public static String StringAt274()
        {
            return CachedStrings[274] ?? Decode(274, 8842, 12);
        }
        public static String StringAt275()
        {
            return CachedStrings[275] ?? Decode(275, 8854, 22);
        }
        public static String StringAt276()
        {
            return CachedStrings[276] ?? Decode(276, 8876, 33);
        }
        public static String StringAt277()
        {
            return CachedStrings[277] ?? Decode(277, 8909, 30);
        }
        /// <summary>
        /// Covers the five bytes 8939 to 8943.
        /// </summary>
        public static String StringAt278()
        {
            return CachedStrings[278] ?? Decode(278, 8939, 5);
        }
        public static String StringAt279()
        {
            return CachedStrings[279] ?? Decode(279, 8944, 14);
        }
        public static String StringAt280()
        {
            return CachedStrings[280] ?? Decode(280, 8958, 37);
        }
        /// <summary>
        /// Covers bytes 8995 to 9053 (59 bytes).
        /// </summary>
        public static String StringAt281()
        {
            return CachedStrings[281] ?? Decode(281, 8995, 59);
        }
        public static String StringAt282()
        {
            return CachedStrings[282] ?? Decode(282, 9054, 31);
        }
        public static String StringAt283()
        {
            return CachedStrings[283] ?? Decode(283, 9085, 38);
        }
        public static String StringAt284()
        {
            return CachedStrings[284] ?? Decode(284, 9123, 29);
        }
        public static String StringAt285()
        {
            return CachedStrings[285] ?? Decode(285, 9152, 32);
        }
        public static String StringAt286()
        {
            return CachedStrings[286] ?? Decode(286, 9184, 31);
        }
        /// <summary>
        /// Covers bytes 9215 to 9244 (30 bytes).
        /// </summary>
        public static String StringAt287()
        {
            return CachedStrings[287] ?? Decode(287, 9215, 30);
        }
        public static String StringAt288()
        {
            return CachedStrings[288] ?? Decode(288, 9245, 29);
        }
        public static String StringAt289()
        {
            return CachedStrings[289] ?? Decode(289, 9274, 29);
        }
        /// <summary>
        /// Starts five back-to-back 30-byte entries, StringAt290 to StringAt294, at offsets 9303,
        /// 9333, 9363, 9393 and 9423. Together they end at 9452.
        /// </summary>
        public static String StringAt290()
        {
            return CachedStrings[290] ?? Decode(290, 9303, 30);
        }
        public static String StringAt291()
        {
            return CachedStrings[291] ?? Decode(291, 9333, 30);
        }
        public static String StringAt292()
        {
            return CachedStrings[292] ?? Decode(292, 9363, 30);
        }
        public static String StringAt293()
        {
            return CachedStrings[293] ?? Decode(293, 9393, 30);
        }
        public static String StringAt294()
        {
            return CachedStrings[294] ?? Decode(294, 9423, 30);
        }
        /// <summary>
        /// Covers bytes 9453 to 9486 (34 bytes). It starts right after the five 30-byte entries.
        /// </summary>
        public static String StringAt295()
        {
            return CachedStrings[295] ?? Decode(295, 9453, 34);
        }
        /// <summary>
        /// Covers the four bytes 9487 to 9490.
        /// </summary>
        public static String StringAt296()
        {
            return CachedStrings[296] ?? Decode(296, 9487, 4);
        }
        public static String StringAt297()
        {
            return CachedStrings[297] ?? Decode(297, 9491, 27);
        }
        public static String StringAt298()
        {
            return CachedStrings[298] ?? Decode(298, 9518, 22);
        }
        public static String StringAt299()
        {
            return CachedStrings[299] ?? Decode(299, 9540, 9);
        }
        /// <summary>
        /// Covers bytes 9549 to 9586 (38 bytes).
        /// </summary>
        public static String StringAt300()
        {
            return CachedStrings[300] ?? Decode(300, 9549, 38);
        }
        public static String StringAt301()
        {
            return CachedStrings[301] ?? Decode(301, 9587, 30);
        }
        public static String StringAt302()
        {
            return CachedStrings[302] ?? Decode(302, 9617, 28);
        }
        public static String StringAt303()
        {
            return CachedStrings[303] ?? Decode(303, 9645, 27);
        }
        public static String StringAt304()
        {
            return CachedStrings[304] ?? Decode(304, 9672, 32);
        }
        public static String StringAt305()
        {
            return CachedStrings[305] ?? Decode(305, 9704, 9);
        }
        public static String StringAt306()
        {
            return CachedStrings[306] ?? Decode(306, 9713, 26);
        }
        /// <summary>
        /// Covers bytes 9739 to 9788 (50 bytes).
        /// </summary>
        public static String StringAt307()
        {
            return CachedStrings[307] ?? Decode(307, 9739, 50);
        }
        public static String StringAt308()
        {
            return CachedStrings[308] ?? Decode(308, 9789, 22);
        }
        public static String StringAt309()
        {
            return CachedStrings[309] ?? Decode(309, 9811, 6);
        }
        public static String StringAt310()
        {
            return CachedStrings[310] ?? Decode(310, 9817, 30);
        }
        public static String StringAt311()
        {
            return CachedStrings[311] ?? Decode(311, 9847, 23);
        }
        /// <summary>
        /// A one-byte entry at 9870.
        /// </summary>
        public static String StringAt312()
        {
            return CachedStrings[312] ?? Decode(312, 9870, 1);
        }
        public static String StringAt313()
        {
            return CachedStrings[313] ?? Decode(313, 9871, 8);
        }
        public static String StringAt314()
        {
            return CachedStrings[314] ?? Decode(314, 9879, 6);
        }
        /// <summary>
        /// Covers bytes 9885 to 9942 (58 bytes).
        /// </summary>
        public static String StringAt315()
        {
            return CachedStrings[315] ?? Decode(315, 9885, 58);
        }
        /// <summary>
        /// Covers bytes 9943 to 10005 (63 bytes), so StringAt317 starts at 10006.
        /// </summary>
        public static String StringAt316()
        {
            return CachedStrings[316] ?? Decode(316, 9943, 63);
        }
        public static String StringAt317()
        {
            return CachedStrings[317] ?? Decode(317, 10006, 48);
        }
        /// <summary>
        /// Covers the two bytes 10054 and 10055.
        /// </summary>
        public static String StringAt318()
        {
            return CachedStrings[318] ?? Decode(318, 10054, 2);
        }
        public static String StringAt319()
        {
            return CachedStrings[319] ?? Decode(319, 10056, 5);
        }
        public static String StringAt320()
        {
            return CachedStrings[320] ?? Decode(320, 10061, 11);
        }
        public static String StringAt321()
        {
            return CachedStrings[321] ?? Decode(321, 10072, 10);
        }
        public static String StringAt322()
        {
            return CachedStrings[322] ?? Decode(322, 10082, 5);
        }
        public static String StringAt323()
        {
            return CachedStrings[323] ?? Decode(323, 10087, 20);
        }
        /// <summary>
        /// Covers bytes 10107 to 10123 (17 bytes).
        /// </summary>
        public static String StringAt324()
        {
            return CachedStrings[324] ?? Decode(324, 10107, 17);
        }
        /// <summary>
        /// First of three 8-byte entries, StringAt325 to StringAt327, at offsets 10124, 10132 and
        /// 10140. Together they end at 10147.
        /// </summary>
        public static String StringAt325()
        {
            return CachedStrings[325] ?? Decode(325, 10124, 8);
        }
        public static String StringAt326()
        {
            return CachedStrings[326] ?? Decode(326, 10132, 8);
        }
        public static String StringAt327()
        {
            return CachedStrings[327] ?? Decode(327, 10140, 8);
        }
        public static String StringAt328()
        {
            return CachedStrings[328] ?? Decode(328, 10148, 7);
        }
        public static String StringAt329()
        {
            return CachedStrings[329] ?? Decode(329, 10155, 7);
        }
        /// <summary>
        /// Covers bytes 10162 to 10177. StringAt331 has the same 16-byte length and covers 10178 to
        /// 10193.
        /// </summary>
        public static String StringAt330()
        {
            return CachedStrings[330] ?? Decode(330, 10162, 16);
        }
        public static String StringAt331()
        {
            return CachedStrings[331] ?? Decode(331, 10178, 16);
        }
        /// <summary>
        /// Covers bytes 10194 to 10202. StringAt333 is also 9 bytes long and covers 10203 to 10211.
        /// </summary>
        public static String StringAt332()
        {
            return CachedStrings[332] ?? Decode(332, 10194, 9);
        }
        public static String StringAt333()
        {
            return CachedStrings[333] ?? Decode(333, 10203, 9);
        }
        public static String StringAt334()
        {
            return CachedStrings[334] ?? Decode(334, 10212, 8);
        }
        public static String StringAt335()
        {
            return CachedStrings[335] ?? Decode(335, 10220, 8);
        }
        public static String StringAt336()
        {
            return CachedStrings[336] ?? Decode(336, 10228, 11);
        }
        public static String StringAt337()
        {
            return CachedStrings[337] ?? Decode(337, 10239, 8);
        }
        public static String StringAt338()
        {
            return CachedStrings[338] ?? Decode(338, 10247, 7);
        }
        public static String StringAt339()
        {
            return CachedStrings[339] ?? Decode(339, 10254, 6);
        }
        public static String StringAt340()
        {
            return CachedStrings[340] ?? Decode(340, 10260, 8);
        }
        public static String StringAt341()
        {
            return CachedStrings[341] ?? Decode(341, 10268, 6);
        }
        public static String StringAt342()
        {
            return CachedStrings[342] ?? Decode(342, 10274, 7);
        }
        /// <summary>
        /// Covers the four bytes 10281 to 10284.
        /// </summary>
        public static String StringAt343()
        {
            return CachedStrings[343] ?? Decode(343, 10281, 4);
        }
        public static String StringAt344()
        {
            return CachedStrings[344] ?? Decode(344, 10285, 7);
        }
        /// <summary>
        /// Covers bytes 10292 to 10352 (61 bytes).
        /// </summary>
        public static String StringAt345()
        {
            return CachedStrings[345] ?? Decode(345, 10292, 61);
        }
        public static String StringAt346()
        {
            return CachedStrings[346] ?? Decode(346, 10353, 29);
        }
        public static String StringAt347()
        {
            return CachedStrings[347] ?? Decode(347, 10382, 5);
        }
        public static String StringAt348()
        {
            return CachedStrings[348] ?? Decode(348, 10387, 47);
        }
        public static String StringAt349()
        {
            return CachedStrings[349] ?? Decode(349, 10434, 42);
        }
        /// <summary>
        /// Covers bytes 10476 to 10528 (53 bytes).
        /// </summary>
        public static String StringAt350()
        {
            return CachedStrings[350] ?? Decode(350, 10476, 53);
        }
        public static String StringAt351()
        {
            return CachedStrings[351] ?? Decode(351, 10529, 30);
        }
        public static String StringAt352()
        {
            return CachedStrings[352] ?? Decode(352, 10559, 51);
        }
        /// <summary>
        /// Covers bytes 10610 to 10668 (59 bytes).
        /// </summary>
        public static String StringAt353()
        {
            return CachedStrings[353] ?? Decode(353, 10610, 59);
        }
        public static String StringAt354()
        {
            return CachedStrings[354] ?? Decode(354, 10669, 28);
        }
        public static String StringAt355()
        {
            return CachedStrings[355] ?? Decode(355, 10697, 48);
        }
        public static String StringAt356()
        {
            return CachedStrings[356] ?? Decode(356, 10745, 52);
        }
        /// <summary>
        /// Covers bytes 10797 to 10864 (68 bytes).
        /// </summary>
        public static String StringAt357()
        {
            return CachedStrings[357] ?? Decode(357, 10797, 68);
        }
        public static String StringAt358()
        {
            return CachedStrings[358] ?? Decode(358, 10865, 49);
        }
        /// <summary>
        /// Covers bytes 10914 to 10970 (57 bytes).
        /// </summary>
        public static String StringAt359()
        {
            return CachedStrings[359] ?? Decode(359, 10914, 57);
        }
        public static String StringAt360()
        {
            return CachedStrings[360] ?? Decode(360, 10971, 29);
        }
        /// <summary>
        /// Covers bytes 11000 to 11005 (6 bytes).
        /// </summary>
        public static String StringAt361()
        {
            return CachedStrings[361] ?? Decode(361, 11000, 6);
        }
        public static String StringAt362()
        {
            return CachedStrings[362] ?? Decode(362, 11006, 6);
        }
        public static String StringAt363()
        {
            return CachedStrings[363] ?? Decode(363, 11012, 7);
        }
        public static String StringAt364()
        {
            return CachedStrings[364] ?? Decode(364, 11019, 6);
        }
        public static String StringAt365()
        {
            return CachedStrings[365] ?? Decode(365, 11025, 7);
        }
        /// <summary>
        /// Covers bytes 11032 to 11034 (3 bytes).
        /// </summary>
        public static String StringAt366()
        {
            return CachedStrings[366] ?? Decode(366, 11032, 3);
        }
        /// <summary>
        /// Covers bytes 11035 to 11237. At 203 bytes, this is the largest entry, so StringAt368
        /// starts at 11238.
        /// </summary>
        public static String StringAt367()
        {
            return CachedStrings[367] ?? Decode(367, 11035, 203);
        }
        public static String StringAt368()
        {
            return CachedStrings[368] ?? Decode(368, 11238, 29);
        }
        /// <summary>
        /// Covers bytes 11267 to 11308 (42 bytes).
        /// </summary>
        public static String StringAt369()
        {
            return CachedStrings[369] ?? Decode(369, 11267, 42);
        }
        public static String StringAt370()
        {
            return CachedStrings[370] ?? Decode(370, 11309, 6);
        }
        public static String StringAt371()
        {
            return CachedStrings[371] ?? Decode(371, 11315, 9);
        }
        /// <summary>
        /// Covers the two bytes 11324 and 11325.
        /// </summary>
        public static String StringAt372()
        {
            return CachedStrings[372] ?? Decode(372, 11324, 2);
        }
        /// <summary>
        /// Covers bytes 11326 to 11369 (44 bytes).
        /// </summary>
        public static String StringAt373()
        {
            return CachedStrings[373] ?? Decode(373, 11326, 44);
        }
        /// <summary>
        /// The last entry, covering bytes 11370 to 11418: 11370 + 49 = 11419, which is the minimum
        /// length EncodedData must have. Adding an entry means giving it offset 11419 and adding a
        /// slot 375 to CachedStrings.
        /// </summary>
        public static String StringAt374()
        {
            return CachedStrings[374] ?? Decode(374, 11370, 49);
        }
    }
}
