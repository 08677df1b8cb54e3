/*
 * Supplies the StringTable strings. The static constructor builds a 3476-slot CachedStrings array
 * in which slot i holds "s" followed by i, and nearly every accessor returns one fixed slot, so an
 * accessor's value follows from the index it reads. Two accessors that read the same slot return
 * equal strings, and accessors that read different slots never do. A few accessors instead return
 * constants declared on other classes, such as CommandCompleteStatus results, or call another
 * accessor. All of them share only CachedStrings, which is filled before any of them can run, so
 * no call order has to be kept.
 */
using System;

namespace Strings
{
	partial class StringTable
	{
		/// <summary>
		/// Runs once, before the first use of any StringTable member, so every accessor finds
		/// CachedStrings already filled; with 3476 slots the valid indices are 0 through 3475.
		/// </summary>
		static StringTable()
		{
			EncodedData = new Byte[0];
			// The size bounds every slot index read below; the highest, 3475, is read by zz, the
			// last accessor.
			CachedStrings = new String[3476];
			// The bound is taken from Length, so changing the array size alone still leaves every
			// slot filled.
			for (int i = 0; i < CachedStrings.Length; i++)
			{
				// Concatenates "s" with the index, so slot 42 holds "s42" and slot 3475 holds
				// "s3475"; no two slots hold equal text.
				CachedStrings[i] = "s" + i;
			}
		}
		/// <summary>
		/// Returns CommandCompleteStatus.FAIL rather than a slot. fo and FailureResult return the
		/// same value, so a result compared against any of the three matches the same string.
		/// </summary>
		public static String StringAt601()
		{
			// The other result of the tasks that report StringAt617: LeaderboardReportCommand.cs:17, LeaderboardSyncAllCommand.cs:13
			return global::Commands.CommandCompleteStatus.FAIL;
		}
		/// <summary>
		/// Slot 603 is also the slot fp reads, so StringAt603() and fp() both return "s603".
		/// </summary>
		public static String StringAt603()
		{
			return CachedStrings[603];
		}
		/// <summary>
		/// Shares slot 605 with fq, so both return "s605".
		/// </summary>
		public static String StringAt605()
		{
			return CachedStrings[605];
		}
		/// <summary>
		/// Shares slot 607 with fr, so both return "s607".
		/// </summary>
		public static String StringAt607()
		{
			return CachedStrings[607];
		}
		/// <summary>
		/// Shares slot 609 with fs, so both return "s609".
		/// </summary>
		public static String StringAt609()
		{
			return CachedStrings[609];
		}
		/// <summary>
		/// Shares slot 611 with ft, so both return "s611".
		/// </summary>
		public static String StringAt611()
		{
			return CachedStrings[611];
		}
		/// <summary>
		/// Returns CommandCompleteStatus.SUCCESS instead of a table slot; fw and SuccessResult
		/// return the same value.
		/// </summary>
		public static String StringAt617()
		{
			// LeaderboardSyncAllCommand.cs:29, LoadPurchasesCommand.cs:18 report it where fw is reported in LeaderboardInitCommand.cs:37
			return global::Commands.CommandCompleteStatus.SUCCESS;
		}
		/// <summary>
		/// From here the number in each StringAtN name is the slot it reads, so StringAt619 returns
		/// "s619". StringAt1675 and StringAt1684 below are the only accessors of this kind that
		/// read a different slot.
		/// </summary>
		public static String StringAt619()
		{
			return CachedStrings[619];
		}
		public static String StringAt621()
		{
			return CachedStrings[621];
		}
		public static String StringAt628()
		{
			return CachedStrings[628];
		}
		public static String StringAt629()
		{
			return CachedStrings[629];
		}
		public static String StringAt630()
		{
			return CachedStrings[630];
		}
		public static String StringAt631()
		{
			return CachedStrings[631];
		}
		public static String StringAt633()
		{
			return CachedStrings[633];
		}
		public static String StringAt635()
		{
			return CachedStrings[635];
		}
		public static String StringAt637()
		{
			return CachedStrings[637];
		}
		public static String StringAt640()
		{
			return CachedStrings[640];
		}
		/// <summary>
		/// IK reads slot 852 as well, so StringAt852() and IK() are equal strings.
		/// </summary>
		public static String StringAt852()
		{
			return CachedStrings[852];
		}
		public static String StringAt853()
		{
			return CachedStrings[853];
		}
		public static String StringAt854()
		{
			return CachedStrings[854];
		}
		public static String StringAt855()
		{
			return CachedStrings[855];
		}
		public static String StringAt856()
		{
			return CachedStrings[856];
		}
		public static String StringAt857()
		{
			return CachedStrings[857];
		}
		public static String StringAt858()
		{
			return CachedStrings[858];
		}
		/// <summary>
		/// The numbers in the names skip values such as 859 to 866, but each accessor still reads
		/// exactly the slot its name gives.
		/// </summary>
		public static String StringAt867()
		{
			return CachedStrings[867];
		}
		public static String StringAt1032()
		{
			return CachedStrings[1032];
		}
		public static String StringAt1034()
		{
			return CachedStrings[1034];
		}
		public static String StringAt1038()
		{
			return CachedStrings[1038];
		}
		public static String StringAt1040()
		{
			return CachedStrings[1040];
		}
		public static String StringAt1042()
		{
			return CachedStrings[1042];
		}
		public static String StringAt1044()
		{
			return CachedStrings[1044];
		}
		public static String StringAt1046()
		{
			return CachedStrings[1046];
		}
		public static String StringAt1048()
		{
			return CachedStrings[1048];
		}
		public static String StringAt1050()
		{
			return CachedStrings[1050];
		}
		public static String StringAt1060()
		{
			return CachedStrings[1060];
		}
		public static String StringAt1064()
		{
			return CachedStrings[1064];
		}
		public static String StringAt1070()
		{
			return CachedStrings[1070];
		}
		public static String StringAt1072()
		{
			return CachedStrings[1072];
		}
		public static String StringAt1074()
		{
			return CachedStrings[1074];
		}
		public static String StringAt1076()
		{
			return CachedStrings[1076];
		}
		public static String StringAt1078()
		{
			return CachedStrings[1078];
		}
		public static String StringAt1080()
		{
			return CachedStrings[1080];
		}
		public static String StringAt1082()
		{
			return CachedStrings[1082];
		}
		public static String StringAt1086()
		{
			return CachedStrings[1086];
		}
		public static String StringAt1088()
		{
			return CachedStrings[1088];
		}
		public static String StringAt1090()
		{
			return CachedStrings[1090];
		}
		public static String StringAt1092()
		{
			return CachedStrings[1092];
		}
		public static String StringAt1094()
		{
			return CachedStrings[1094];
		}
		/// <summary>
		/// Another run, 1573 to 1673, with gaps such as 1575 and 1580 to 1585; name and slot still
		/// match one to one.
		/// </summary>
		public static String StringAt1573()
		{
			return CachedStrings[1573];
		}
		public static String StringAt1574()
		{
			return CachedStrings[1574];
		}
		public static String StringAt1576()
		{
			return CachedStrings[1576];
		}
		public static String StringAt1577()
		{
			return CachedStrings[1577];
		}
		public static String StringAt1578()
		{
			return CachedStrings[1578];
		}
		public static String StringAt1579()
		{
			return CachedStrings[1579];
		}
		public static String StringAt1586()
		{
			return CachedStrings[1586];
		}
		public static String StringAt1587()
		{
			return CachedStrings[1587];
		}
		public static String StringAt1588()
		{
			return CachedStrings[1588];
		}
		public static String StringAt1589()
		{
			return CachedStrings[1589];
		}
		public static String StringAt1594()
		{
			return CachedStrings[1594];
		}
		public static String StringAt1595()
		{
			return CachedStrings[1595];
		}
		public static String StringAt1596()
		{
			return CachedStrings[1596];
		}
		public static String StringAt1597()
		{
			return CachedStrings[1597];
		}
		public static String StringAt1598()
		{
			return CachedStrings[1598];
		}
		public static String StringAt1599()
		{
			return CachedStrings[1599];
		}
		public static String StringAt1600()
		{
			return CachedStrings[1600];
		}
		public static String StringAt1601()
		{
			return CachedStrings[1601];
		}
		public static String StringAt1602()
		{
			return CachedStrings[1602];
		}
		public static String StringAt1603()
		{
			return CachedStrings[1603];
		}
		public static String StringAt1604()
		{
			return CachedStrings[1604];
		}
		public static String StringAt1605()
		{
			return CachedStrings[1605];
		}
		public static String StringAt1606()
		{
			return CachedStrings[1606];
		}
		public static String StringAt1607()
		{
			return CachedStrings[1607];
		}
		public static String StringAt1608()
		{
			return CachedStrings[1608];
		}
		public static String StringAt1609()
		{
			return CachedStrings[1609];
		}
		public static String StringAt1610()
		{
			return CachedStrings[1610];
		}
		public static String StringAt1611()
		{
			return CachedStrings[1611];
		}
		public static String StringAt1612()
		{
			return CachedStrings[1612];
		}
		public static String StringAt1613()
		{
			return CachedStrings[1613];
		}
		public static String StringAt1614()
		{
			return CachedStrings[1614];
		}
		public static String StringAt1615()
		{
			return CachedStrings[1615];
		}
		public static String StringAt1616()
		{
			return CachedStrings[1616];
		}
		public static String StringAt1617()
		{
			return CachedStrings[1617];
		}
		public static String StringAt1618()
		{
			return CachedStrings[1618];
		}
		public static String StringAt1619()
		{
			return CachedStrings[1619];
		}
		public static String StringAt1620()
		{
			return CachedStrings[1620];
		}
		public static String StringAt1621()
		{
			return CachedStrings[1621];
		}
		public static String StringAt1622()
		{
			return CachedStrings[1622];
		}
		public static String StringAt1623()
		{
			return CachedStrings[1623];
		}
		public static String StringAt1624()
		{
			return CachedStrings[1624];
		}
		public static String StringAt1625()
		{
			return CachedStrings[1625];
		}
		public static String StringAt1626()
		{
			return CachedStrings[1626];
		}
		public static String StringAt1627()
		{
			return CachedStrings[1627];
		}
		public static String StringAt1628()
		{
			return CachedStrings[1628];
		}
		public static String StringAt1629()
		{
			return CachedStrings[1629];
		}
		public static String StringAt1630()
		{
			return CachedStrings[1630];
		}
		public static String StringAt1631()
		{
			return CachedStrings[1631];
		}
		public static String StringAt1632()
		{
			return CachedStrings[1632];
		}
		public static String StringAt1633()
		{
			return CachedStrings[1633];
		}
		public static String StringAt1634()
		{
			return CachedStrings[1634];
		}
		public static String StringAt1635()
		{
			return CachedStrings[1635];
		}
		public static String StringAt1636()
		{
			return CachedStrings[1636];
		}
		public static String StringAt1637()
		{
			return CachedStrings[1637];
		}
		public static String StringAt1638()
		{
			return CachedStrings[1638];
		}
		public static String StringAt1639()
		{
			return CachedStrings[1639];
		}
		public static String StringAt1640()
		{
			return CachedStrings[1640];
		}
		public static String StringAt1642()
		{
			return CachedStrings[1642];
		}
		public static String StringAt1643()
		{
			return CachedStrings[1643];
		}
		public static String StringAt1644()
		{
			return CachedStrings[1644];
		}
		public static String StringAt1645()
		{
			return CachedStrings[1645];
		}
		public static String StringAt1646()
		{
			return CachedStrings[1646];
		}
		public static String StringAt1649()
		{
			return CachedStrings[1649];
		}
		public static String StringAt1650()
		{
			return CachedStrings[1650];
		}
		public static String StringAt1651()
		{
			return CachedStrings[1651];
		}
		public static String StringAt1652()
		{
			return CachedStrings[1652];
		}
		public static String StringAt1653()
		{
			return CachedStrings[1653];
		}
		public static String StringAt1654()
		{
			return CachedStrings[1654];
		}
		public static String StringAt1655()
		{
			return CachedStrings[1655];
		}
		public static String StringAt1656()
		{
			return CachedStrings[1656];
		}
		public static String StringAt1659()
		{
			return CachedStrings[1659];
		}
		public static String StringAt1660()
		{
			return CachedStrings[1660];
		}
		public static String StringAt1661()
		{
			return CachedStrings[1661];
		}
		public static String StringAt1662()
		{
			return CachedStrings[1662];
		}
		public static String StringAt1663()
		{
			return CachedStrings[1663];
		}
		public static String StringAt1664()
		{
			return CachedStrings[1664];
		}
		public static String StringAt1665()
		{
			return CachedStrings[1665];
		}
		public static String StringAt1666()
		{
			return CachedStrings[1666];
		}
		public static String StringAt1667()
		{
			return CachedStrings[1667];
		}
		public static String StringAt1668()
		{
			return CachedStrings[1668];
		}
		public static String StringAt1669()
		{
			return CachedStrings[1669];
		}
		public static String StringAt1670()
		{
			return CachedStrings[1670];
		}
		public static String StringAt1671()
		{
			return CachedStrings[1671];
		}
		public static String StringAt1673()
		{
			return CachedStrings[1673];
		}
		/// <summary>
		/// Reads slot 2570, not 1675. Qf reads the same slot, so StringAt1675() and Qf() both
		/// return "s2570".
		/// </summary>
		public static String StringAt1675()
		{
			// StaffRegistrar.cs:24 fills the first staff group; StaffMenuCommand.cs:20 reads the first section
			return CachedStrings[2570];
		}
		/// <summary>
		/// Reads slot 2549, not 1684. QK reads the same slot, so both return "s2549".
		/// </summary>
		public static String StringAt1684()
		{
			// StaffRegistrar.cs:40 fills the second staff group; StaffMenuCommand.cs:29 reads the second section
			return CachedStrings[2549];
		}
		/// <summary>
		/// Name and slot match again from StringAt1721 to StringAt1895.
		/// </summary>
		public static String StringAt1721()
		{
			return CachedStrings[1721];
		}
		public static String StringAt1722()
		{
			return CachedStrings[1722];
		}
		public static String StringAt1723()
		{
			return CachedStrings[1723];
		}
		public static String StringAt1724()
		{
			return CachedStrings[1724];
		}
		public static String StringAt1725()
		{
			return CachedStrings[1725];
		}
		public static String StringAt1726()
		{
			return CachedStrings[1726];
		}
		public static String StringAt1727()
		{
			return CachedStrings[1727];
		}
		public static String StringAt1728()
		{
			return CachedStrings[1728];
		}
		public static String StringAt1729()
		{
			return CachedStrings[1729];
		}
		public static String StringAt1750()
		{
			return CachedStrings[1750];
		}
		public static String StringAt1780()
		{
			return CachedStrings[1780];
		}
		public static String StringAt1781()
		{
			return CachedStrings[1781];
		}
		public static String StringAt1782()
		{
			return CachedStrings[1782];
		}
		/// <summary>
		/// StringAt1843 through StringAt1895 read every slot from 1843 to 1895 without a gap,
		/// ending one below AmountKey's 1896.
		/// </summary>
		public static String StringAt1843()
		{
			return CachedStrings[1843];
		}
		public static String StringAt1844()
		{
			return CachedStrings[1844];
		}
		public static String StringAt1845()
		{
			return CachedStrings[1845];
		}
		public static String StringAt1846()
		{
			return CachedStrings[1846];
		}
		public static String StringAt1847()
		{
			return CachedStrings[1847];
		}
		public static String StringAt1848()
		{
			return CachedStrings[1848];
		}
		public static String StringAt1849()
		{
			return CachedStrings[1849];
		}
		public static String StringAt1850()
		{
			return CachedStrings[1850];
		}
		public static String StringAt1851()
		{
			return CachedStrings[1851];
		}
		public static String StringAt1852()
		{
			return CachedStrings[1852];
		}
		public static String StringAt1853()
		{
			return CachedStrings[1853];
		}
		public static String StringAt1854()
		{
			return CachedStrings[1854];
		}
		public static String StringAt1855()
		{
			return CachedStrings[1855];
		}
		public static String StringAt1856()
		{
			return CachedStrings[1856];
		}
		public static String StringAt1857()
		{
			return CachedStrings[1857];
		}
		public static String StringAt1858()
		{
			return CachedStrings[1858];
		}
		public static String StringAt1859()
		{
			return CachedStrings[1859];
		}
		public static String StringAt1860()
		{
			return CachedStrings[1860];
		}
		public static String StringAt1861()
		{
			return CachedStrings[1861];
		}
		public static String StringAt1862()
		{
			return CachedStrings[1862];
		}
		public static String StringAt1863()
		{
			return CachedStrings[1863];
		}
		public static String StringAt1864()
		{
			return CachedStrings[1864];
		}
		public static String StringAt1865()
		{
			return CachedStrings[1865];
		}
		public static String StringAt1866()
		{
			return CachedStrings[1866];
		}
		public static String StringAt1867()
		{
			return CachedStrings[1867];
		}
		public static String StringAt1868()
		{
			return CachedStrings[1868];
		}
		public static String StringAt1869()
		{
			return CachedStrings[1869];
		}
		public static String StringAt1870()
		{
			return CachedStrings[1870];
		}
		public static String StringAt1871()
		{
			return CachedStrings[1871];
		}
		public static String StringAt1872()
		{
			return CachedStrings[1872];
		}
		public static String StringAt1873()
		{
			return CachedStrings[1873];
		}
		public static String StringAt1874()
		{
			return CachedStrings[1874];
		}
		public static String StringAt1875()
		{
			return CachedStrings[1875];
		}
		public static String StringAt1876()
		{
			return CachedStrings[1876];
		}
		public static String StringAt1877()
		{
			return CachedStrings[1877];
		}
		public static String StringAt1878()
		{
			return CachedStrings[1878];
		}
		public static String StringAt1879()
		{
			return CachedStrings[1879];
		}
		public static String StringAt1880()
		{
			return CachedStrings[1880];
		}
		public static String StringAt1881()
		{
			return CachedStrings[1881];
		}
		public static String StringAt1882()
		{
			return CachedStrings[1882];
		}
		public static String StringAt1883()
		{
			return CachedStrings[1883];
		}
		public static String StringAt1884()
		{
			return CachedStrings[1884];
		}
		public static String StringAt1885()
		{
			return CachedStrings[1885];
		}
		public static String StringAt1886()
		{
			return CachedStrings[1886];
		}
		public static String StringAt1887()
		{
			return CachedStrings[1887];
		}
		public static String StringAt1888()
		{
			return CachedStrings[1888];
		}
		public static String StringAt1889()
		{
			return CachedStrings[1889];
		}
		public static String StringAt1890()
		{
			return CachedStrings[1890];
		}
		public static String StringAt1891()
		{
			return CachedStrings[1891];
		}
		public static String StringAt1892()
		{
			return CachedStrings[1892];
		}
		public static String StringAt1893()
		{
			return CachedStrings[1893];
		}
		public static String StringAt1894()
		{
			return CachedStrings[1894];
		}
		public static String StringAt1895()
		{
			return CachedStrings[1895];
		}
		/// <summary>
		/// From AmountKey to the end, the accessors sit in ordinal name order and read consecutive
		/// slots from 1896 upward: AnimationSuffix reads 1897, BaseEnemyCastAnimId 1898, and so on.
		/// Where an accessor returns something else, its number in the sequence is passed over:
		/// BrickWarning reads 1911, BricksNumeric reads no slot, and CameraVerticalOffsetSpeed
		/// reads 1913.
		/// </summary>
		public static String AmountKey()
		{
			return CachedStrings[1896];
		}
		public static String AnimationSuffix()
		{
			return CachedStrings[1897];
		}
		/// <summary>
		/// A get-only static property, read as StringTable.BaseEnemyCastAnimId without parentheses.
		/// The eight BaseEnemy properties read slots 1898 to 1905 in turn.
		/// </summary>
		public static String BaseEnemyCastAnimId
		{
			get
			{
				return CachedStrings[1898];
			}
		}
		public static String BaseEnemyChestName
		{
			get
			{
				return CachedStrings[1899];
			}
		}
		public static String BaseEnemyElectrocutedAnimId
		{
			get
			{
				return CachedStrings[1900];
			}
		}
		public static String BaseEnemyIdleAnimId
		{
			get
			{
				return CachedStrings[1901];
			}
		}
		public static String BaseEnemyLaughingAnimId
		{
			get
			{
				return CachedStrings[1902];
			}
		}
		public static String BaseEnemyScorchedAnimId
		{
			get
			{
				return CachedStrings[1903];
			}
		}
		public static String BaseEnemyShadowName
		{
			get
			{
				return CachedStrings[1904];
			}
		}
		public static String BaseEnemyTalkingAnimId
		{
			get
			{
				return CachedStrings[1905];
			}
		}
		public static String BodyPartName()
		{
			return CachedStrings[1906];
		}
		public static String BrickGlow()
		{
			return CachedStrings[1907];
		}
		public static String BrickHolder()
		{
			return CachedStrings[1908];
		}
		public static String BrickLabelHolder()
		{
			return CachedStrings[1909];
		}
		public static String BrickSuffix()
		{
			return CachedStrings[1910];
		}
		public static String BrickWarning()
		{
			return CachedStrings[1911];
		}
		/// <summary>
		/// Returns VarNames.TOWER_LEVEL instead of a slot, so its value does not follow the
		/// "s"-plus-index rule; the slot sequence resumes at 1913 with CameraVerticalOffsetSpeed.
		/// </summary>
		public static String BricksNumeric()
		{
			// BrickManager.cs:837,1275 read this zero-based level counter on CHECKPOINT_REACHED, which TowerLevelManager.cs:179-192 sends after raising TOWER_LEVEL; both add 1 for the level number as TowerLevelManager.cs:117 does
			return global::VarNames.TOWER_LEVEL;
		}
		public static String CameraVerticalOffsetSpeed()
		{
			return CachedStrings[1913];
		}
		public static String CastDirectionName()
		{
			return CachedStrings[1914];
		}
		public static String CastEffectCompleteMethod()
		{
			return CachedStrings[1915];
		}
		public static String CastEffectName()
		{
			return CachedStrings[1916];
		}
		public static String CharacterKey()
		{
			return CachedStrings[1917];
		}
		/// <summary>
		/// ClearedVar1 to ClearedVar7 read slots 1918 to 1924, so ClearedVar3() returns "s1920".
		/// </summary>
		public static String ClearedVar1()
		{
			return CachedStrings[1918];
		}
		public static String ClearedVar2()
		{
			return CachedStrings[1919];
		}
		public static String ClearedVar3()
		{
			return CachedStrings[1920];
		}
		public static String ClearedVar4()
		{
			return CachedStrings[1921];
		}
		public static String ClearedVar5()
		{
			return CachedStrings[1922];
		}
		public static String ClearedVar6()
		{
			return CachedStrings[1923];
		}
		public static String ClearedVar7()
		{
			return CachedStrings[1924];
		}
		public static String ClipNameOfFigure()
		{
			return CachedStrings[1925];
		}
		public static String CoinEffect()
		{
			return CachedStrings[1926];
		}
		public static String CoinsOwned()
		{
			return CachedStrings[1927];
		}
		public static String ContactCastPrefab()
		{
			return CachedStrings[1928];
		}
		public static String CreateLightningMethod()
		{
			return CachedStrings[1929];
		}
		public static String CreateUndoLightningMethod()
		{
			return CachedStrings[1930];
		}
		public static String CurrentBrickSpeed()
		{
			return CachedStrings[1931];
		}
		public static String DefaultClipName()
		{
			return CachedStrings[1932];
		}
		public static String DoWaveMethod()
		{
			return CachedStrings[1933];
		}
		public static String DropBrickBonus()
		{
			return CachedStrings[1934];
		}
		public static String EffectDoneMethod()
		{
			return CachedStrings[1935];
		}
		public static String ExtraPartName()
		{
			return CachedStrings[1936];
		}
		/// <summary>
		/// FX_EnemyCast and FX_EnemyScorch are properties over slots 1937 and 1938. The capital X
		/// sorts them before FailureResult in ordinal order.
		/// </summary>
		public static String FX_EnemyCast
		{
			get
			{
				return CachedStrings[1937];
			}
		}
		public static String FX_EnemyScorch
		{
			get
			{
				return CachedStrings[1938];
			}
		}
		/// <summary>
		/// Returns the same CommandCompleteStatus.FAIL as StringAt601 and fo. Slot 1939 is passed
		/// over, and FigureCharForConven reads 1940.
		/// </summary>
		public static String FailureResult()
		{
			// LoginCommand.cs:19 reports it when authentication fails
			return global::Commands.CommandCompleteStatus.FAIL;
		}
		/// <summary>
		/// The four FigureCharFor accessors read 1940 to 1943.
		/// </summary>
		public static String FigureCharForConven()
		{
			return CachedStrings[1940];
		}
		public static String FigureCharForPark()
		{
			return CachedStrings[1941];
		}
		public static String FigureCharForPlaza()
		{
			return CachedStrings[1942];
		}
		public static String FigureCharForStation()
		{
			return CachedStrings[1943];
		}
		public static String FireEffectPrefab()
		{
			return CachedStrings[1944];
		}
		public static String FirstTestClip()
		{
			return CachedStrings[1945];
		}
		public static String ForbiddenBricksInRow()
		{
			return CachedStrings[1946];
		}
		/// <summary>
		/// GA to Gz read 1947 to 1995 in order, with GameStateName taking 1972 between Ga and Gc.
		/// </summary>
		public static String GA()
		{
			return CachedStrings[1947];
		}
		public static String GC()
		{
			return CachedStrings[1948];
		}
		public static String GD()
		{
			return CachedStrings[1949];
		}
		public static String GF()
		{
			return CachedStrings[1950];
		}
		public static String GG()
		{
			return CachedStrings[1951];
		}
		public static String GH()
		{
			return CachedStrings[1952];
		}
		public static String GI()
		{
			return CachedStrings[1953];
		}
		public static String GJ()
		{
			return CachedStrings[1954];
		}
		public static String GK()
		{
			return CachedStrings[1955];
		}
		public static String GL()
		{
			return CachedStrings[1956];
		}
		public static String GM()
		{
			return CachedStrings[1957];
		}
		public static String GN()
		{
			return CachedStrings[1958];
		}
		public static String GO()
		{
			return CachedStrings[1959];
		}
		public static String GP()
		{
			return CachedStrings[1960];
		}
		public static String GQ()
		{
			return CachedStrings[1961];
		}
		public static String GR()
		{
			return CachedStrings[1962];
		}
		public static String GS()
		{
			return CachedStrings[1963];
		}
		public static String GT()
		{
			return CachedStrings[1964];
		}
		public static String GU()
		{
			return CachedStrings[1965];
		}
		public static String GV()
		{
			return CachedStrings[1966];
		}
		public static String GW()
		{
			return CachedStrings[1967];
		}
		public static String GX()
		{
			return CachedStrings[1968];
		}
		public static String GY()
		{
			return CachedStrings[1969];
		}
		public static String GZ()
		{
			return CachedStrings[1970];
		}
		public static String Ga()
		{
			return CachedStrings[1971];
		}
		public static String GameStateName()
		{
			return CachedStrings[1972];
		}
		public static String Gc()
		{
			return CachedStrings[1973];
		}
		public static String Gd()
		{
			return CachedStrings[1974];
		}
		public static String Ge()
		{
			return CachedStrings[1975];
		}
		public static String Gf()
		{
			return CachedStrings[1976];
		}
		public static String Gg()
		{
			return CachedStrings[1977];
		}
		public static String Gi()
		{
			return CachedStrings[1978];
		}
		public static String Gj()
		{
			return CachedStrings[1979];
		}
		public static String Gk()
		{
			return CachedStrings[1980];
		}
		public static String Gl()
		{
			return CachedStrings[1981];
		}
		public static String Gm()
		{
			return CachedStrings[1982];
		}
		public static String Gn()
		{
			return CachedStrings[1983];
		}
		public static String Go()
		{
			return CachedStrings[1984];
		}
		public static String Gp()
		{
			return CachedStrings[1985];
		}
		public static String Gq()
		{
			return CachedStrings[1986];
		}
		public static String Gr()
		{
			return CachedStrings[1987];
		}
		public static String Gs()
		{
			return CachedStrings[1988];
		}
		public static String Gt()
		{
			return CachedStrings[1989];
		}
		public static String Gu()
		{
			return CachedStrings[1990];
		}
		public static String Gv()
		{
			return CachedStrings[1991];
		}
		public static String Gw()
		{
			return CachedStrings[1992];
		}
		public static String Gx()
		{
			return CachedStrings[1993];
		}
		public static String Gy()
		{
			return CachedStrings[1994];
		}
		public static String Gz()
		{
			return CachedStrings[1995];
		}
		/// <summary>
		/// HA to Hz read 1996 to 2052. HandleMoveInStarted, HandleMoveOutStart, HatChangedEvent,
		/// HatPartName and HeightVar take their places in name order.
		/// </summary>
		public static String HA()
		{
			return CachedStrings[1996];
		}
		public static String HB()
		{
			return CachedStrings[1997];
		}
		public static String HC()
		{
			return CachedStrings[1998];
		}
		public static String HD()
		{
			return CachedStrings[1999];
		}
		public static String HE()
		{
			return CachedStrings[2000];
		}
		public static String HF()
		{
			return CachedStrings[2001];
		}
		public static String HG()
		{
			return CachedStrings[2002];
		}
		public static String HH()
		{
			return CachedStrings[2003];
		}
		public static String HI()
		{
			return CachedStrings[2004];
		}
		public static String HJ()
		{
			return CachedStrings[2005];
		}
		public static String HK()
		{
			return CachedStrings[2006];
		}
		public static String HL()
		{
			return CachedStrings[2007];
		}
		public static String HM()
		{
			return CachedStrings[2008];
		}
		public static String HN()
		{
			return CachedStrings[2009];
		}
		public static String HO()
		{
			return CachedStrings[2010];
		}
		public static String HP()
		{
			return CachedStrings[2011];
		}
		public static String HQ()
		{
			return CachedStrings[2012];
		}
		public static String HR()
		{
			return CachedStrings[2013];
		}
		public static String HS()
		{
			return CachedStrings[2014];
		}
		public static String HT()
		{
			return CachedStrings[2015];
		}
		public static String HU()
		{
			return CachedStrings[2016];
		}
		public static String HV()
		{
			return CachedStrings[2017];
		}
		public static String HW()
		{
			return CachedStrings[2018];
		}
		public static String HX()
		{
			return CachedStrings[2019];
		}
		public static String HY()
		{
			return CachedStrings[2020];
		}
		public static String HZ()
		{
			return CachedStrings[2021];
		}
		public static String Ha()
		{
			return CachedStrings[2022];
		}
		public static String HandleMoveInStarted()
		{
			return CachedStrings[2023];
		}
		public static String HandleMoveOutStart()
		{
			return CachedStrings[2024];
		}
		public static String HatChangedEvent()
		{
			return CachedStrings[2025];
		}
		public static String HatPartName()
		{
			return CachedStrings[2026];
		}
		public static String Hb()
		{
			return CachedStrings[2027];
		}
		public static String Hc()
		{
			return CachedStrings[2028];
		}
		public static String Hd()
		{
			return CachedStrings[2029];
		}
		public static String He()
		{
			return CachedStrings[2030];
		}
		public static String HeightVar()
		{
			return CachedStrings[2031];
		}
		public static String Hf()
		{
			return CachedStrings[2032];
		}
		public static String Hg()
		{
			return CachedStrings[2033];
		}
		public static String Hh()
		{
			return CachedStrings[2034];
		}
		public static String Hi()
		{
			return CachedStrings[2035];
		}
		public static String Hj()
		{
			return CachedStrings[2036];
		}
		public static String Hk()
		{
			return CachedStrings[2037];
		}
		public static String Hl()
		{
			return CachedStrings[2038];
		}
		public static String Hm()
		{
			return CachedStrings[2039];
		}
		public static String Hn()
		{
			return CachedStrings[2040];
		}
		public static String Ho()
		{
			return CachedStrings[2041];
		}
		public static String Hp()
		{
			return CachedStrings[2042];
		}
		public static String Hq()
		{
			return CachedStrings[2043];
		}
		public static String Hr()
		{
			return CachedStrings[2044];
		}
		public static String Hs()
		{
			return CachedStrings[2045];
		}
		public static String Ht()
		{
			return CachedStrings[2046];
		}
		public static String Hu()
		{
			return CachedStrings[2047];
		}
		public static String Hv()
		{
			return CachedStrings[2048];
		}
		public static String Hw()
		{
			return CachedStrings[2049];
		}
		public static String Hx()
		{
			return CachedStrings[2050];
		}
		public static String Hy()
		{
			return CachedStrings[2051];
		}
		public static String Hz()
		{
			return CachedStrings[2052];
		}
		public static String IA()
		{
			return CachedStrings[2053];
		}
		public static String IB()
		{
			return CachedStrings[2054];
		}
		public static String IC()
		{
			return CachedStrings[2055];
		}
		public static String ID()
		{
			return CachedStrings[2056];
		}
		public static String IE()
		{
			return CachedStrings[2057];
		}
		public static String IF()
		{
			return CachedStrings[2058];
		}
		public static String IG()
		{
			return CachedStrings[2059];
		}
		public static String IH()
		{
			return CachedStrings[2060];
		}
		public static String II()
		{
			return CachedStrings[2061];
		}
		public static String IJ()
		{
			return CachedStrings[2062];
		}
		/// <summary>
		/// Reads 852 in place of 2063, so IK() equals StringAt852(); IL resumes the run at 2064.
		/// </summary>
		public static String IK()
		{
			// RegisterWorldsCommand.cs:48 last world; LeaderboardInitCommand.cs:33 and LeaderboardSyncAllCommand.cs:25 list the worlds in the same order
			return CachedStrings[852];
		}
		public static String IL()
		{
			return CachedStrings[2064];
		}
		public static String IM()
		{
			return CachedStrings[2065];
		}
		public static String IN()
		{
			return CachedStrings[2066];
		}
		public static String IO()
		{
			return CachedStrings[2067];
		}
		public static String IP()
		{
			return CachedStrings[2068];
		}
		public static String IQ()
		{
			return CachedStrings[2069];
		}
		/// <summary>
		/// Returns Constant.LANGUAGE_UPDATES_VAR_NAME, not slot 2070; IS resumes at 2071.
		/// </summary>
		public static String IR()
		{
			// LanguageManager.cs:40 registers this int var; LanguageInitCommand.cs:42, 72 read and write it
			return global::Constant.LANGUAGE_UPDATES_VAR_NAME;
		}
		public static String IS()
		{
			return CachedStrings[2071];
		}
		public static String IT()
		{
			return CachedStrings[2072];
		}
		public static String IU()
		{
			return CachedStrings[2073];
		}
		public static String IV()
		{
			return CachedStrings[2074];
		}
		public static String IW()
		{
			return CachedStrings[2075];
		}
		public static String IX()
		{
			return CachedStrings[2076];
		}
		public static String IY()
		{
			return CachedStrings[2077];
		}
		public static String IZ()
		{
			return CachedStrings[2078];
		}
		public static String Ia()
		{
			return CachedStrings[2079];
		}
		public static String Ib()
		{
			return CachedStrings[2080];
		}
		public static String Ic()
		{
			return CachedStrings[2081];
		}
		/// <summary>
		/// Four IceEnemy properties over slots 2082 to 2085, in the same form as the BaseEnemy
		/// ones.
		/// </summary>
		public static String IceEnemyCastAnimId
		{
			get
			{
				return CachedStrings[2082];
			}
		}
		public static String IceEnemyIdleAnimId
		{
			get
			{
				return CachedStrings[2083];
			}
		}
		public static String IceEnemyLaughingAnimId
		{
			get
			{
				return CachedStrings[2084];
			}
		}
		public static String IceEnemyTalkingAnimId
		{
			get
			{
				return CachedStrings[2085];
			}
		}
		public static String Id()
		{
			return CachedStrings[2086];
		}
		/// <summary>
		/// The five IdentifierOfSpecialty accessors read 2087 to 2091.
		/// </summary>
		public static String IdentifierOfSpecialty_Convenience()
		{
			return CachedStrings[2087];
		}
		public static String IdentifierOfSpecialty_Mansion()
		{
			return CachedStrings[2088];
		}
		public static String IdentifierOfSpecialty_Park()
		{
			return CachedStrings[2089];
		}
		public static String IdentifierOfSpecialty_Plaza()
		{
			return CachedStrings[2090];
		}
		public static String IdentifierOfSpecialty_Station()
		{
			return CachedStrings[2091];
		}
		public static String Ie()
		{
			return CachedStrings[2092];
		}
		public static String If()
		{
			return CachedStrings[2093];
		}
		public static String Ig()
		{
			return CachedStrings[2094];
		}
		public static String Ih()
		{
			return CachedStrings[2095];
		}
		public static String Ii()
		{
			return CachedStrings[2096];
		}
		public static String Ij()
		{
			return CachedStrings[2097];
		}
		public static String Ik()
		{
			return CachedStrings[2098];
		}
		public static String Il()
		{
			return CachedStrings[2099];
		}
		public static String Im()
		{
			return CachedStrings[2100];
		}
		public static String In()
		{
			return CachedStrings[2101];
		}
		/// <summary>
		/// Four InvisibleEnemy properties over slots 2102 to 2105.
		/// </summary>
		public static String InvisibleEnemyCastAnimId
		{
			get
			{
				return CachedStrings[2102];
			}
		}
		public static String InvisibleEnemyIdleAnimId
		{
			get
			{
				return CachedStrings[2103];
			}
		}
		public static String InvisibleEnemyLaughingAnimId
		{
			get
			{
				return CachedStrings[2104];
			}
		}
		public static String InvisibleEnemyTalkingAnimId
		{
			get
			{
				return CachedStrings[2105];
			}
		}
		/// <summary>
		/// Returns Definitions.HAS_NO_AD instead of slot 2106; Ip reads 2107.
		/// </summary>
		public static String Io()
		{
			// InAppPurchaseInitCommand.cs:32 registers the only product; ShopPopup.cs:71 looks the no-ad product up by this id
			return global::Definitions.HAS_NO_AD;
		}
		public static String Ip()
		{
			return CachedStrings[2107];
		}
		public static String Iq()
		{
			return CachedStrings[2108];
		}
		/// <summary>
		/// Returns Constant.SELECTED_LANGUAGE_VAR_NAME instead of slot 2109; Is reads 2110.
		/// </summary>
		public static String Ir()
		{
			// LanguageManager.cs:39, 76 register and set this string var; LanguageInitCommand.cs:75 reads it
			return global::Constant.SELECTED_LANGUAGE_VAR_NAME;
		}
		public static String Is()
		{
			return CachedStrings[2110];
		}
		public static String It()
		{
			return CachedStrings[2111];
		}
		public static String Iu()
		{
			return CachedStrings[2112];
		}
		public static String Iv()
		{
			return CachedStrings[2113];
		}
		public static String Iw()
		{
			return CachedStrings[2114];
		}
		public static String Ix()
		{
			return CachedStrings[2115];
		}
		public static String Iy()
		{
			return CachedStrings[2116];
		}
		public static String Iz()
		{
			return CachedStrings[2117];
		}
		/// <summary>
		/// JA to Jz read 2118 to 2169, and none of them departs from the run.
		/// </summary>
		public static String JA()
		{
			return CachedStrings[2118];
		}
		public static String JB()
		{
			return CachedStrings[2119];
		}
		public static String JC()
		{
			return CachedStrings[2120];
		}
		public static String JD()
		{
			return CachedStrings[2121];
		}
		public static String JE()
		{
			return CachedStrings[2122];
		}
		public static String JF()
		{
			return CachedStrings[2123];
		}
		public static String JG()
		{
			return CachedStrings[2124];
		}
		public static String JH()
		{
			return CachedStrings[2125];
		}
		public static String JI()
		{
			return CachedStrings[2126];
		}
		public static String JJ()
		{
			return CachedStrings[2127];
		}
		public static String JK()
		{
			return CachedStrings[2128];
		}
		public static String JL()
		{
			return CachedStrings[2129];
		}
		public static String JM()
		{
			return CachedStrings[2130];
		}
		public static String JN()
		{
			return CachedStrings[2131];
		}
		public static String JO()
		{
			return CachedStrings[2132];
		}
		public static String JP()
		{
			return CachedStrings[2133];
		}
		public static String JQ()
		{
			return CachedStrings[2134];
		}
		public static String JR()
		{
			return CachedStrings[2135];
		}
		public static String JS()
		{
			return CachedStrings[2136];
		}
		public static String JT()
		{
			return CachedStrings[2137];
		}
		public static String JU()
		{
			return CachedStrings[2138];
		}
		public static String JV()
		{
			return CachedStrings[2139];
		}
		public static String JW()
		{
			return CachedStrings[2140];
		}
		public static String JX()
		{
			return CachedStrings[2141];
		}
		public static String JY()
		{
			return CachedStrings[2142];
		}
		public static String JZ()
		{
			return CachedStrings[2143];
		}
		public static String Ja()
		{
			return CachedStrings[2144];
		}
		public static String Jb()
		{
			return CachedStrings[2145];
		}
		public static String Jc()
		{
			return CachedStrings[2146];
		}
		public static String Jd()
		{
			return CachedStrings[2147];
		}
		public static String Je()
		{
			return CachedStrings[2148];
		}
		public static String Jf()
		{
			return CachedStrings[2149];
		}
		public static String Jg()
		{
			return CachedStrings[2150];
		}
		public static String Jh()
		{
			return CachedStrings[2151];
		}
		public static String Ji()
		{
			return CachedStrings[2152];
		}
		public static String Jj()
		{
			return CachedStrings[2153];
		}
		public static String Jk()
		{
			return CachedStrings[2154];
		}
		public static String Jl()
		{
			return CachedStrings[2155];
		}
		public static String Jm()
		{
			return CachedStrings[2156];
		}
		public static String Jn()
		{
			return CachedStrings[2157];
		}
		public static String Jo()
		{
			return CachedStrings[2158];
		}
		public static String Jp()
		{
			return CachedStrings[2159];
		}
		public static String Jq()
		{
			return CachedStrings[2160];
		}
		public static String Jr()
		{
			return CachedStrings[2161];
		}
		public static String Js()
		{
			return CachedStrings[2162];
		}
		public static String Jt()
		{
			return CachedStrings[2163];
		}
		public static String Ju()
		{
			return CachedStrings[2164];
		}
		public static String Jv()
		{
			return CachedStrings[2165];
		}
		public static String Jw()
		{
			return CachedStrings[2166];
		}
		public static String Jx()
		{
			return CachedStrings[2167];
		}
		public static String Jy()
		{
			return CachedStrings[2168];
		}
		public static String Jz()
		{
			return CachedStrings[2169];
		}
		/// <summary>
		/// KA to Kz read 2170 to 2221, and none of them departs from the run.
		/// </summary>
		public static String KA()
		{
			return CachedStrings[2170];
		}
		public static String KB()
		{
			return CachedStrings[2171];
		}
		public static String KC()
		{
			return CachedStrings[2172];
		}
		public static String KD()
		{
			return CachedStrings[2173];
		}
		public static String KE()
		{
			return CachedStrings[2174];
		}
		public static String KF()
		{
			return CachedStrings[2175];
		}
		public static String KG()
		{
			return CachedStrings[2176];
		}
		public static String KH()
		{
			return CachedStrings[2177];
		}
		public static String KI()
		{
			return CachedStrings[2178];
		}
		public static String KJ()
		{
			return CachedStrings[2179];
		}
		public static String KK()
		{
			return CachedStrings[2180];
		}
		public static String KL()
		{
			return CachedStrings[2181];
		}
		public static String KM()
		{
			return CachedStrings[2182];
		}
		public static String KN()
		{
			return CachedStrings[2183];
		}
		public static String KO()
		{
			return CachedStrings[2184];
		}
		public static String KP()
		{
			return CachedStrings[2185];
		}
		public static String KQ()
		{
			return CachedStrings[2186];
		}
		public static String KR()
		{
			return CachedStrings[2187];
		}
		public static String KS()
		{
			return CachedStrings[2188];
		}
		public static String KT()
		{
			return CachedStrings[2189];
		}
		public static String KU()
		{
			return CachedStrings[2190];
		}
		public static String KV()
		{
			return CachedStrings[2191];
		}
		public static String KW()
		{
			return CachedStrings[2192];
		}
		public static String KX()
		{
			return CachedStrings[2193];
		}
		public static String KY()
		{
			return CachedStrings[2194];
		}
		public static String KZ()
		{
			return CachedStrings[2195];
		}
		public static String Ka()
		{
			return CachedStrings[2196];
		}
		public static String Kb()
		{
			return CachedStrings[2197];
		}
		public static String Kc()
		{
			return CachedStrings[2198];
		}
		public static String Kd()
		{
			return CachedStrings[2199];
		}
		public static String Ke()
		{
			return CachedStrings[2200];
		}
		public static String Kf()
		{
			return CachedStrings[2201];
		}
		public static String Kg()
		{
			return CachedStrings[2202];
		}
		public static String Kh()
		{
			return CachedStrings[2203];
		}
		public static String Ki()
		{
			return CachedStrings[2204];
		}
		public static String Kj()
		{
			return CachedStrings[2205];
		}
		public static String Kk()
		{
			return CachedStrings[2206];
		}
		public static String Kl()
		{
			return CachedStrings[2207];
		}
		public static String Km()
		{
			return CachedStrings[2208];
		}
		public static String Kn()
		{
			return CachedStrings[2209];
		}
		public static String Ko()
		{
			return CachedStrings[2210];
		}
		public static String Kp()
		{
			return CachedStrings[2211];
		}
		public static String Kq()
		{
			return CachedStrings[2212];
		}
		public static String Kr()
		{
			return CachedStrings[2213];
		}
		public static String Ks()
		{
			return CachedStrings[2214];
		}
		public static String Kt()
		{
			return CachedStrings[2215];
		}
		public static String Ku()
		{
			return CachedStrings[2216];
		}
		public static String Kv()
		{
			return CachedStrings[2217];
		}
		public static String Kw()
		{
			return CachedStrings[2218];
		}
		public static String Kx()
		{
			return CachedStrings[2219];
		}
		public static String Ky()
		{
			return CachedStrings[2220];
		}
		public static String Kz()
		{
			return CachedStrings[2221];
		}
		/// <summary>
		/// LA to Lz read 2222 to 2279. The LargeEnemy properties sit at 2249 to 2252,
		/// LightningPrefab at 2261 and LogPrefix at 2268.
		/// </summary>
		public static String LA()
		{
			return CachedStrings[2222];
		}
		public static String LB()
		{
			return CachedStrings[2223];
		}
		public static String LC()
		{
			return CachedStrings[2224];
		}
		public static String LD()
		{
			return CachedStrings[2225];
		}
		public static String LE()
		{
			return CachedStrings[2226];
		}
		public static String LF()
		{
			return CachedStrings[2227];
		}
		public static String LG()
		{
			return CachedStrings[2228];
		}
		public static String LH()
		{
			return CachedStrings[2229];
		}
		public static String LI()
		{
			return CachedStrings[2230];
		}
		public static String LJ()
		{
			return CachedStrings[2231];
		}
		public static String LK()
		{
			return CachedStrings[2232];
		}
		public static String LL()
		{
			return CachedStrings[2233];
		}
		public static String LM()
		{
			return CachedStrings[2234];
		}
		public static String LN()
		{
			return CachedStrings[2235];
		}
		public static String LO()
		{
			return CachedStrings[2236];
		}
		public static String LP()
		{
			return CachedStrings[2237];
		}
		public static String LQ()
		{
			return CachedStrings[2238];
		}
		public static String LR()
		{
			return CachedStrings[2239];
		}
		public static String LS()
		{
			return CachedStrings[2240];
		}
		public static String LT()
		{
			return CachedStrings[2241];
		}
		public static String LU()
		{
			return CachedStrings[2242];
		}
		public static String LV()
		{
			return CachedStrings[2243];
		}
		public static String LW()
		{
			return CachedStrings[2244];
		}
		public static String LX()
		{
			return CachedStrings[2245];
		}
		public static String LY()
		{
			return CachedStrings[2246];
		}
		public static String LZ()
		{
			return CachedStrings[2247];
		}
		public static String La()
		{
			return CachedStrings[2248];
		}
		public static String LargeEnemyCastAnimId
		{
			get
			{
				return CachedStrings[2249];
			}
		}
		public static String LargeEnemyIdleAnimId
		{
			get
			{
				return CachedStrings[2250];
			}
		}
		public static String LargeEnemyLaughingAnimId
		{
			get
			{
				return CachedStrings[2251];
			}
		}
		public static String LargeEnemyTalkingAnimId
		{
			get
			{
				return CachedStrings[2252];
			}
		}
		public static String Lb()
		{
			return CachedStrings[2253];
		}
		public static String Lc()
		{
			return CachedStrings[2254];
		}
		public static String Ld()
		{
			return CachedStrings[2255];
		}
		public static String Le()
		{
			return CachedStrings[2256];
		}
		public static String Lf()
		{
			return CachedStrings[2257];
		}
		public static String Lg()
		{
			return CachedStrings[2258];
		}
		public static String Lh()
		{
			return CachedStrings[2259];
		}
		public static String Li()
		{
			return CachedStrings[2260];
		}
		public static String LightningPrefab()
		{
			return CachedStrings[2261];
		}
		public static String Lj()
		{
			return CachedStrings[2262];
		}
		public static String Lk()
		{
			return CachedStrings[2263];
		}
		public static String Ll()
		{
			return CachedStrings[2264];
		}
		public static String Lm()
		{
			return CachedStrings[2265];
		}
		public static String Ln()
		{
			return CachedStrings[2266];
		}
		public static String Lo()
		{
			return CachedStrings[2267];
		}
		public static String LogPrefix()
		{
			return CachedStrings[2268];
		}
		public static String Lp()
		{
			return CachedStrings[2269];
		}
		public static String Lq()
		{
			return CachedStrings[2270];
		}
		public static String Lr()
		{
			return CachedStrings[2271];
		}
		public static String Ls()
		{
			return CachedStrings[2272];
		}
		public static String Lt()
		{
			return CachedStrings[2273];
		}
		public static String Lu()
		{
			return CachedStrings[2274];
		}
		public static String Lv()
		{
			return CachedStrings[2275];
		}
		public static String Lw()
		{
			return CachedStrings[2276];
		}
		public static String Lx()
		{
			return CachedStrings[2277];
		}
		public static String Ly()
		{
			return CachedStrings[2278];
		}
		public static String Lz()
		{
			return CachedStrings[2279];
		}
		/// <summary>
		/// The M group starts at 2280. My is the only M accessor that returns a constant.
		/// </summary>
		public static String MA()
		{
			return CachedStrings[2280];
		}
		public static String MB()
		{
			return CachedStrings[2281];
		}
		public static String MC()
		{
			return CachedStrings[2282];
		}
		public static String MD()
		{
			return CachedStrings[2283];
		}
		public static String ME()
		{
			return CachedStrings[2284];
		}
		public static String MF()
		{
			return CachedStrings[2285];
		}
		public static String MG()
		{
			return CachedStrings[2286];
		}
		public static String MH()
		{
			return CachedStrings[2287];
		}
		public static String MI()
		{
			return CachedStrings[2288];
		}
		public static String MJ()
		{
			return CachedStrings[2289];
		}
		public static String MK()
		{
			return CachedStrings[2290];
		}
		public static String ML()
		{
			return CachedStrings[2291];
		}
		public static String MM()
		{
			return CachedStrings[2292];
		}
		/// <summary>
		/// The underscores in MMI_Param_IsLocalSpace sort it after MM and before MN, so it reads
		/// 2293 between them.
		/// </summary>
		public static String MMI_Param_IsLocalSpace()
		{
			return CachedStrings[2293];
		}
		public static String MN()
		{
			return CachedStrings[2294];
		}
		public static String MO()
		{
			return CachedStrings[2295];
		}
		public static String MP()
		{
			return CachedStrings[2296];
		}
		public static String MQ()
		{
			return CachedStrings[2297];
		}
		public static String MR()
		{
			return CachedStrings[2298];
		}
		public static String MS()
		{
			return CachedStrings[2299];
		}
		public static String MT()
		{
			return CachedStrings[2300];
		}
		public static String MU()
		{
			return CachedStrings[2301];
		}
		public static String MV()
		{
			return CachedStrings[2302];
		}
		public static String MW()
		{
			return CachedStrings[2303];
		}
		public static String MX()
		{
			return CachedStrings[2304];
		}
		public static String MY()
		{
			return CachedStrings[2305];
		}
		public static String MZ()
		{
			return CachedStrings[2306];
		}
		public static String Ma()
		{
			return CachedStrings[2307];
		}
		public static String MaskChangedEvent()
		{
			return CachedStrings[2308];
		}
		public static String MaskPartName()
		{
			return CachedStrings[2309];
		}
		public static String Mb()
		{
			return CachedStrings[2310];
		}
		public static String Mc()
		{
			return CachedStrings[2311];
		}
		/// <summary>
		/// The Mcs accessors read 2312 to 2333 in name order, from McsPathAccAddFormatter to
		/// McsStringYuanString.
		/// </summary>
		public static String McsPathAccAddFormatter()
		{
			return CachedStrings[2312];
		}
		public static String McsPathBackBtn()
		{
			return CachedStrings[2313];
		}
		public static String McsPathCardFrame()
		{
			return CachedStrings[2314];
		}
		public static String McsPathCharToggleBoard()
		{
			return CachedStrings[2315];
		}
		public static String McsPathDescLabel()
		{
			return CachedStrings[2316];
		}
		public static String McsPathItemBG()
		{
			return CachedStrings[2317];
		}
		public static String McsPathItemBoard()
		{
			return CachedStrings[2318];
		}
		public static String McsPathItemToggle0()
		{
			return CachedStrings[2319];
		}
		public static String McsPathItemToggle1()
		{
			return CachedStrings[2320];
		}
		public static String McsPathItems()
		{
			return CachedStrings[2321];
		}
		public static String McsPathLockBoard()
		{
			return CachedStrings[2322];
		}
		public static String McsPathPriceCoinsOverlay()
		{
			return CachedStrings[2323];
		}
		public static String McsPathPriceLabel()
		{
			return CachedStrings[2324];
		}
		public static String McsPathScrollView()
		{
			return CachedStrings[2325];
		}
		public static String McsPathScrollbar()
		{
			return CachedStrings[2326];
		}
		public static String McsPathSelectedBoard()
		{
			return CachedStrings[2327];
		}
		public static String McsSpriteBackgroundBoard02Img()
		{
			return CachedStrings[2328];
		}
		public static String McsSpriteBackgroundBoard03Img()
		{
			return CachedStrings[2329];
		}
		public static String McsStringBuyCharacterMsg()
		{
			return CachedStrings[2330];
		}
		public static String McsStringRMBString()
		{
			return CachedStrings[2331];
		}
		public static String McsStringSpriteAnimationSuffix()
		{
			return CachedStrings[2332];
		}
		public static String McsStringYuanString()
		{
			return CachedStrings[2333];
		}
		public static String Md()
		{
			return CachedStrings[2334];
		}
		public static String Me()
		{
			return CachedStrings[2335];
		}
		public static String Mf()
		{
			return CachedStrings[2336];
		}
		public static String Mg()
		{
			return CachedStrings[2337];
		}
		public static String Mh()
		{
			return CachedStrings[2338];
		}
		public static String Mi()
		{
			return CachedStrings[2339];
		}
		public static String MissBrick()
		{
			return CachedStrings[2340];
		}
		public static String Mj()
		{
			return CachedStrings[2341];
		}
		public static String Mk()
		{
			return CachedStrings[2342];
		}
		public static String Ml()
		{
			return CachedStrings[2343];
		}
		public static String Mm()
		{
			return CachedStrings[2344];
		}
		public static String Mn()
		{
			return CachedStrings[2345];
		}
		public static String Mo()
		{
			return CachedStrings[2346];
		}
		/// <summary>
		/// ModelLightning is a property over slot 2347, unlike the method accessors around it.
		/// </summary>
		public static String ModelLightning
		{
			get
			{
				return CachedStrings[2347];
			}
		}
		public static String MoneyOwned()
		{
			return CachedStrings[2348];
		}
		public static String MoveInOptionValue()
		{
			return CachedStrings[2349];
		}
		public static String MoveOutOptionValue()
		{
			return CachedStrings[2350];
		}
		public static String Mp()
		{
			return CachedStrings[2351];
		}
		public static String Mq()
		{
			return CachedStrings[2352];
		}
		public static String Mr()
		{
			return CachedStrings[2353];
		}
		public static String Ms()
		{
			return CachedStrings[2354];
		}
		public static String Mt()
		{
			return CachedStrings[2355];
		}
		public static String Mu()
		{
			return CachedStrings[2356];
		}
		public static String Mv()
		{
			return CachedStrings[2357];
		}
		public static String Mw()
		{
			return CachedStrings[2358];
		}
		public static String Mx()
		{
			return CachedStrings[2359];
		}
		/// <summary>
		/// Returns Vars.MANA in place of slot 2360; Mz resumes at 2361.
		/// </summary>
		public static String My()
		{
			// The mana: ManaPowerUp.cs:33 adds mana to My (capped by qZ) and sends EXTRA_MANA; PowerUpBase (PowerUp-Handling.cs:213) is offered while My > 0 as PowerUpManager.cs:544 offers the mana power-up when Vars.MANA <= 0
			return global::Vars.MANA;
		}
		public static String Mz()
		{
			return CachedStrings[2361];
		}
		/// <summary>
		/// NA to Nz read 2362 to 2414, with NextBrickVar at 2393.
		/// </summary>
		public static String NA()
		{
			return CachedStrings[2362];
		}
		public static String NB()
		{
			return CachedStrings[2363];
		}
		public static String NC()
		{
			return CachedStrings[2364];
		}
		public static String ND()
		{
			return CachedStrings[2365];
		}
		public static String NE()
		{
			return CachedStrings[2366];
		}
		public static String NF()
		{
			return CachedStrings[2367];
		}
		public static String NG()
		{
			return CachedStrings[2368];
		}
		public static String NH()
		{
			return CachedStrings[2369];
		}
		public static String NI()
		{
			return CachedStrings[2370];
		}
		public static String NJ()
		{
			return CachedStrings[2371];
		}
		public static String NK()
		{
			return CachedStrings[2372];
		}
		public static String NL()
		{
			return CachedStrings[2373];
		}
		public static String NM()
		{
			return CachedStrings[2374];
		}
		public static String NN()
		{
			return CachedStrings[2375];
		}
		public static String NO()
		{
			return CachedStrings[2376];
		}
		public static String NP()
		{
			return CachedStrings[2377];
		}
		public static String NQ()
		{
			return CachedStrings[2378];
		}
		public static String NR()
		{
			return CachedStrings[2379];
		}
		public static String NS()
		{
			return CachedStrings[2380];
		}
		public static String NT()
		{
			return CachedStrings[2381];
		}
		public static String NU()
		{
			return CachedStrings[2382];
		}
		public static String NV()
		{
			return CachedStrings[2383];
		}
		public static String NW()
		{
			return CachedStrings[2384];
		}
		public static String NX()
		{
			return CachedStrings[2385];
		}
		public static String NY()
		{
			return CachedStrings[2386];
		}
		public static String NZ()
		{
			return CachedStrings[2387];
		}
		public static String Na()
		{
			return CachedStrings[2388];
		}
		public static String Nb()
		{
			return CachedStrings[2389];
		}
		public static String Nc()
		{
			return CachedStrings[2390];
		}
		public static String Nd()
		{
			return CachedStrings[2391];
		}
		public static String Ne()
		{
			return CachedStrings[2392];
		}
		public static String NextBrickVar()
		{
			return CachedStrings[2393];
		}
		public static String Nf()
		{
			return CachedStrings[2394];
		}
		public static String Ng()
		{
			return CachedStrings[2395];
		}
		public static String Nh()
		{
			return CachedStrings[2396];
		}
		public static String Ni()
		{
			return CachedStrings[2397];
		}
		public static String Nj()
		{
			return CachedStrings[2398];
		}
		public static String Nk()
		{
			return CachedStrings[2399];
		}
		public static String Nl()
		{
			return CachedStrings[2400];
		}
		public static String Nm()
		{
			return CachedStrings[2401];
		}
		public static String Nn()
		{
			return CachedStrings[2402];
		}
		public static String No()
		{
			return CachedStrings[2403];
		}
		public static String Np()
		{
			return CachedStrings[2404];
		}
		public static String Nq()
		{
			return CachedStrings[2405];
		}
		public static String Nr()
		{
			return CachedStrings[2406];
		}
		public static String Ns()
		{
			return CachedStrings[2407];
		}
		public static String Nt()
		{
			return CachedStrings[2408];
		}
		public static String Nu()
		{
			return CachedStrings[2409];
		}
		public static String Nv()
		{
			return CachedStrings[2410];
		}
		public static String Nw()
		{
			return CachedStrings[2411];
		}
		public static String Nx()
		{
			return CachedStrings[2412];
		}
		public static String Ny()
		{
			return CachedStrings[2413];
		}
		public static String Nz()
		{
			return CachedStrings[2414];
		}
		/// <summary>
		/// OA to Oz read 2415 to 2469, including OnCompleteKey at 2455, OnCompleteTargetKey at 2456
		/// and OutfitChangedEvent at 2464.
		/// </summary>
		public static String OA()
		{
			return CachedStrings[2415];
		}
		public static String OB()
		{
			return CachedStrings[2416];
		}
		public static String OC()
		{
			return CachedStrings[2417];
		}
		public static String OD()
		{
			return CachedStrings[2418];
		}
		public static String OE()
		{
			return CachedStrings[2419];
		}
		public static String OF()
		{
			return CachedStrings[2420];
		}
		public static String OG()
		{
			return CachedStrings[2421];
		}
		public static String OH()
		{
			return CachedStrings[2422];
		}
		public static String OI()
		{
			return CachedStrings[2423];
		}
		public static String OJ()
		{
			return CachedStrings[2424];
		}
		public static String OK()
		{
			return CachedStrings[2425];
		}
		public static String OL()
		{
			return CachedStrings[2426];
		}
		public static String OM()
		{
			return CachedStrings[2427];
		}
		public static String ON()
		{
			return CachedStrings[2428];
		}
		public static String OO()
		{
			return CachedStrings[2429];
		}
		public static String OP()
		{
			return CachedStrings[2430];
		}
		public static String OQ()
		{
			return CachedStrings[2431];
		}
		public static String OR()
		{
			return CachedStrings[2432];
		}
		public static String OS()
		{
			return CachedStrings[2433];
		}
		public static String OT()
		{
			return CachedStrings[2434];
		}
		public static String OU()
		{
			return CachedStrings[2435];
		}
		public static String OV()
		{
			return CachedStrings[2436];
		}
		public static String OW()
		{
			return CachedStrings[2437];
		}
		public static String OX()
		{
			return CachedStrings[2438];
		}
		public static String OY()
		{
			return CachedStrings[2439];
		}
		public static String OZ()
		{
			return CachedStrings[2440];
		}
		public static String Oa()
		{
			return CachedStrings[2441];
		}
		public static String Ob()
		{
			return CachedStrings[2442];
		}
		public static String Oc()
		{
			return CachedStrings[2443];
		}
		public static String Od()
		{
			return CachedStrings[2444];
		}
		public static String Oe()
		{
			return CachedStrings[2445];
		}
		public static String Of()
		{
			return CachedStrings[2446];
		}
		public static String Og()
		{
			return CachedStrings[2447];
		}
		public static String Oh()
		{
			return CachedStrings[2448];
		}
		public static String Oi()
		{
			return CachedStrings[2449];
		}
		public static String Oj()
		{
			return CachedStrings[2450];
		}
		public static String Ok()
		{
			return CachedStrings[2451];
		}
		public static String Ol()
		{
			return CachedStrings[2452];
		}
		public static String Om()
		{
			return CachedStrings[2453];
		}
		public static String On()
		{
			return CachedStrings[2454];
		}
		public static String OnCompleteKey()
		{
			return CachedStrings[2455];
		}
		public static String OnCompleteTargetKey()
		{
			return CachedStrings[2456];
		}
		public static String Oo()
		{
			return CachedStrings[2457];
		}
		public static String Op()
		{
			return CachedStrings[2458];
		}
		public static String Oq()
		{
			return CachedStrings[2459];
		}
		public static String Or()
		{
			return CachedStrings[2460];
		}
		public static String Os()
		{
			return CachedStrings[2461];
		}
		public static String Ot()
		{
			return CachedStrings[2462];
		}
		public static String Ou()
		{
			return CachedStrings[2463];
		}
		public static String OutfitChangedEvent()
		{
			return CachedStrings[2464];
		}
		public static String Ov()
		{
			return CachedStrings[2465];
		}
		public static String Ow()
		{
			return CachedStrings[2466];
		}
		public static String Ox()
		{
			return CachedStrings[2467];
		}
		public static String Oy()
		{
			return CachedStrings[2468];
		}
		public static String Oz()
		{
			return CachedStrings[2469];
		}
		/// <summary>
		/// The P group starts at 2470. Pj is the only P accessor that returns a constant.
		/// </summary>
		public static String PA()
		{
			return CachedStrings[2470];
		}
		public static String PB()
		{
			return CachedStrings[2471];
		}
		public static String PC()
		{
			return CachedStrings[2472];
		}
		public static String PD()
		{
			return CachedStrings[2473];
		}
		public static String PE()
		{
			return CachedStrings[2474];
		}
		public static String PF()
		{
			return CachedStrings[2475];
		}
		public static String PG()
		{
			return CachedStrings[2476];
		}
		public static String PH()
		{
			return CachedStrings[2477];
		}
		public static String PI()
		{
			return CachedStrings[2478];
		}
		public static String PJ()
		{
			return CachedStrings[2479];
		}
		public static String PK()
		{
			return CachedStrings[2480];
		}
		public static String PL()
		{
			return CachedStrings[2481];
		}
		public static String PM()
		{
			return CachedStrings[2482];
		}
		public static String PN()
		{
			return CachedStrings[2483];
		}
		public static String PO()
		{
			return CachedStrings[2484];
		}
		public static String PP()
		{
			return CachedStrings[2485];
		}
		public static String PQ()
		{
			return CachedStrings[2486];
		}
		public static String PR()
		{
			return CachedStrings[2487];
		}
		public static String PS()
		{
			return CachedStrings[2488];
		}
		public static String PT()
		{
			return CachedStrings[2489];
		}
		public static String PU()
		{
			return CachedStrings[2490];
		}
		public static String PV()
		{
			return CachedStrings[2491];
		}
		public static String PW()
		{
			return CachedStrings[2492];
		}
		public static String PX()
		{
			return CachedStrings[2493];
		}
		public static String PY()
		{
			return CachedStrings[2494];
		}
		public static String PZ()
		{
			return CachedStrings[2495];
		}
		public static String Pa()
		{
			return CachedStrings[2496];
		}
		/// <summary>
		/// The Param_ and Params_ accessors read 2497 to 2512. Param_ names sort before Params_
		/// ones because the underscore precedes s in ordinal order.
		/// </summary>
		public static String Param_From()
		{
			return CachedStrings[2497];
		}
		public static String Param_LoopCount()
		{
			return CachedStrings[2498];
		}
		public static String Param_moveOption()
		{
			return CachedStrings[2499];
		}
		public static String Param_moveOutTarget()
		{
			return CachedStrings[2500];
		}
		public static String Param_oncomplete()
		{
			return CachedStrings[2501];
		}
		public static String Param_oncompletetarget()
		{
			return CachedStrings[2502];
		}
		public static String Param_onstart()
		{
			return CachedStrings[2503];
		}
		public static String Param_onstarttarget()
		{
			return CachedStrings[2504];
		}
		public static String Param_onupdate()
		{
			return CachedStrings[2505];
		}
		public static String Param_onupdateparams()
		{
			return CachedStrings[2506];
		}
		public static String Param_onupdatetarget()
		{
			return CachedStrings[2507];
		}
		public static String Param_position()
		{
			return CachedStrings[2508];
		}
		public static String Param_speed()
		{
			return CachedStrings[2509];
		}
		public static String Param_time()
		{
			return CachedStrings[2510];
		}
		public static String Params_completeCallback()
		{
			return CachedStrings[2511];
		}
		public static String Params_updateCallback()
		{
			return CachedStrings[2512];
		}
		public static String Pb()
		{
			return CachedStrings[2513];
		}
		public static String Pc()
		{
			return CachedStrings[2514];
		}
		public static String Pd()
		{
			return CachedStrings[2515];
		}
		public static String Pe()
		{
			return CachedStrings[2516];
		}
		public static String Pf()
		{
			return CachedStrings[2517];
		}
		public static String Pg()
		{
			return CachedStrings[2518];
		}
		public static String Ph()
		{
			return CachedStrings[2519];
		}
		public static String PhysicsPausedEvent()
		{
			return CachedStrings[2520];
		}
		public static String Pi()
		{
			return CachedStrings[2521];
		}
		/// <summary>
		/// Returns Constants.CurrentWorldVarKey rather than slot 2522; Pk reads 2523.
		/// </summary>
		public static String Pj()
		{
			// WorldManager.cs:170 writes the current world id to this var; LevelUpPopup.cs:106-110 reads it as the current world
			return global::Constants.CurrentWorldVarKey;
		}
		public static String Pk()
		{
			return CachedStrings[2523];
		}
		public static String Pl()
		{
			return CachedStrings[2524];
		}
		public static String Pm()
		{
			return CachedStrings[2525];
		}
		public static String Pn()
		{
			return CachedStrings[2526];
		}
		public static String Po()
		{
			return CachedStrings[2527];
		}
		public static String Pp()
		{
			return CachedStrings[2528];
		}
		public static String Pq()
		{
			return CachedStrings[2529];
		}
		public static String Pr()
		{
			return CachedStrings[2530];
		}
		public static String Ps()
		{
			return CachedStrings[2531];
		}
		public static String Pt()
		{
			return CachedStrings[2532];
		}
		public static String Pu()
		{
			return CachedStrings[2533];
		}
		public static String Pv()
		{
			return CachedStrings[2534];
		}
		public static String Pw()
		{
			return CachedStrings[2535];
		}
		public static String Px()
		{
			return CachedStrings[2536];
		}
		public static String Py()
		{
			return CachedStrings[2537];
		}
		public static String Pz()
		{
			return CachedStrings[2538];
		}
		/// <summary>
		/// QA to Qz read 2539 to 2590. StringAt1684 also reads QK's slot 2549, and StringAt1675
		/// also reads Qf's slot 2570.
		/// </summary>
		public static String QA()
		{
			return CachedStrings[2539];
		}
		public static String QB()
		{
			return CachedStrings[2540];
		}
		public static String QC()
		{
			return CachedStrings[2541];
		}
		public static String QD()
		{
			return CachedStrings[2542];
		}
		public static String QE()
		{
			return CachedStrings[2543];
		}
		public static String QF()
		{
			return CachedStrings[2544];
		}
		public static String QG()
		{
			return CachedStrings[2545];
		}
		public static String QH()
		{
			return CachedStrings[2546];
		}
		public static String QI()
		{
			return CachedStrings[2547];
		}
		public static String QJ()
		{
			return CachedStrings[2548];
		}
		public static String QK()
		{
			return CachedStrings[2549];
		}
		public static String QL()
		{
			return CachedStrings[2550];
		}
		public static String QM()
		{
			return CachedStrings[2551];
		}
		public static String QN()
		{
			return CachedStrings[2552];
		}
		public static String QO()
		{
			return CachedStrings[2553];
		}
		public static String QP()
		{
			return CachedStrings[2554];
		}
		public static String QQ()
		{
			return CachedStrings[2555];
		}
		public static String QR()
		{
			return CachedStrings[2556];
		}
		public static String QS()
		{
			return CachedStrings[2557];
		}
		public static String QT()
		{
			return CachedStrings[2558];
		}
		public static String QU()
		{
			return CachedStrings[2559];
		}
		public static String QV()
		{
			return CachedStrings[2560];
		}
		public static String QW()
		{
			return CachedStrings[2561];
		}
		public static String QX()
		{
			return CachedStrings[2562];
		}
		public static String QY()
		{
			return CachedStrings[2563];
		}
		public static String QZ()
		{
			return CachedStrings[2564];
		}
		public static String Qa()
		{
			return CachedStrings[2565];
		}
		public static String Qb()
		{
			return CachedStrings[2566];
		}
		public static String Qc()
		{
			return CachedStrings[2567];
		}
		public static String Qd()
		{
			return CachedStrings[2568];
		}
		public static String Qe()
		{
			return CachedStrings[2569];
		}
		public static String Qf()
		{
			return CachedStrings[2570];
		}
		public static String Qg()
		{
			return CachedStrings[2571];
		}
		public static String Qh()
		{
			return CachedStrings[2572];
		}
		public static String Qi()
		{
			return CachedStrings[2573];
		}
		public static String Qj()
		{
			return CachedStrings[2574];
		}
		public static String Qk()
		{
			return CachedStrings[2575];
		}
		public static String Ql()
		{
			return CachedStrings[2576];
		}
		public static String Qm()
		{
			return CachedStrings[2577];
		}
		public static String Qn()
		{
			return CachedStrings[2578];
		}
		public static String Qo()
		{
			return CachedStrings[2579];
		}
		public static String Qp()
		{
			return CachedStrings[2580];
		}
		public static String Qq()
		{
			return CachedStrings[2581];
		}
		public static String Qr()
		{
			return CachedStrings[2582];
		}
		public static String Qs()
		{
			return CachedStrings[2583];
		}
		public static String Qt()
		{
			return CachedStrings[2584];
		}
		public static String Qu()
		{
			return CachedStrings[2585];
		}
		public static String Qv()
		{
			return CachedStrings[2586];
		}
		public static String Qw()
		{
			return CachedStrings[2587];
		}
		public static String Qx()
		{
			return CachedStrings[2588];
		}
		public static String Qy()
		{
			return CachedStrings[2589];
		}
		public static String Qz()
		{
			return CachedStrings[2590];
		}
		/// <summary>
		/// RA to Rz read 2591 to 2645, with RankingBlockVar, RewardRunningVar and RoofVar among
		/// them.
		/// </summary>
		public static String RA()
		{
			return CachedStrings[2591];
		}
		public static String RB()
		{
			return CachedStrings[2592];
		}
		public static String RC()
		{
			return CachedStrings[2593];
		}
		public static String RD()
		{
			return CachedStrings[2594];
		}
		public static String RE()
		{
			return CachedStrings[2595];
		}
		public static String RF()
		{
			return CachedStrings[2596];
		}
		public static String RG()
		{
			return CachedStrings[2597];
		}
		public static String RH()
		{
			return CachedStrings[2598];
		}
		public static String RI()
		{
			return CachedStrings[2599];
		}
		public static String RJ()
		{
			return CachedStrings[2600];
		}
		public static String RK()
		{
			return CachedStrings[2601];
		}
		public static String RL()
		{
			return CachedStrings[2602];
		}
		public static String RM()
		{
			return CachedStrings[2603];
		}
		public static String RN()
		{
			return CachedStrings[2604];
		}
		public static String RO()
		{
			return CachedStrings[2605];
		}
		public static String RP()
		{
			return CachedStrings[2606];
		}
		public static String RQ()
		{
			return CachedStrings[2607];
		}
		public static String RR()
		{
			return CachedStrings[2608];
		}
		public static String RS()
		{
			return CachedStrings[2609];
		}
		public static String RT()
		{
			return CachedStrings[2610];
		}
		public static String RU()
		{
			return CachedStrings[2611];
		}
		public static String RV()
		{
			return CachedStrings[2612];
		}
		public static String RW()
		{
			return CachedStrings[2613];
		}
		public static String RX()
		{
			return CachedStrings[2614];
		}
		public static String RY()
		{
			return CachedStrings[2615];
		}
		public static String RZ()
		{
			return CachedStrings[2616];
		}
		public static String Ra()
		{
			return CachedStrings[2617];
		}
		public static String RankingBlockVar()
		{
			return CachedStrings[2618];
		}
		public static String Rb()
		{
			return CachedStrings[2619];
		}
		public static String Rc()
		{
			return CachedStrings[2620];
		}
		public static String Rd()
		{
			return CachedStrings[2621];
		}
		public static String Re()
		{
			return CachedStrings[2622];
		}
		public static String RewardRunningVar()
		{
			return CachedStrings[2623];
		}
		public static String Rf()
		{
			return CachedStrings[2624];
		}
		public static String Rg()
		{
			return CachedStrings[2625];
		}
		public static String Rh()
		{
			return CachedStrings[2626];
		}
		public static String Ri()
		{
			return CachedStrings[2627];
		}
		public static String Rj()
		{
			return CachedStrings[2628];
		}
		public static String Rk()
		{
			return CachedStrings[2629];
		}
		public static String Rl()
		{
			return CachedStrings[2630];
		}
		public static String Rm()
		{
			return CachedStrings[2631];
		}
		public static String Rn()
		{
			return CachedStrings[2632];
		}
		public static String Ro()
		{
			return CachedStrings[2633];
		}
		public static String RoofVar()
		{
			return CachedStrings[2634];
		}
		public static String Rp()
		{
			return CachedStrings[2635];
		}
		public static String Rq()
		{
			return CachedStrings[2636];
		}
		public static String Rr()
		{
			return CachedStrings[2637];
		}
		public static String Rs()
		{
			return CachedStrings[2638];
		}
		public static String Rt()
		{
			return CachedStrings[2639];
		}
		public static String Ru()
		{
			return CachedStrings[2640];
		}
		public static String Rv()
		{
			return CachedStrings[2641];
		}
		public static String Rw()
		{
			return CachedStrings[2642];
		}
		public static String Rx()
		{
			return CachedStrings[2643];
		}
		public static String Ry()
		{
			return CachedStrings[2644];
		}
		public static String Rz()
		{
			return CachedStrings[2645];
		}
		/// <summary>
		/// Returns Constant._FIRST_ACTION_STATE instead of slot 2646; SR reads 2647.
		/// </summary>
		public static String SN()
		{
			// The play state: EnemyManager.cs:232,265 and the perks act in it as PowerUpManager.cs:374 does in GameStates.RUNNING, the state IntroStateController.cs:70,79 hands the round to
			return global::Constant._FIRST_ACTION_STATE;
		}
		public static String SR()
		{
			return CachedStrings[2647];
		}
		public static String SY()
		{
			return CachedStrings[2648];
		}
		public static String SZ()
		{
			return CachedStrings[2649];
		}
		public static String SecondTestClip()
		{
			return CachedStrings[2650];
		}
		public static String SfBtnUnlock()
		{
			return CachedStrings[2651];
		}
		/// <summary>
		/// Calls StateStart, so Sm() and StateStart() return the same "s2659". Slot 2652 is passed
		/// over, and SpawnEffectEnabled reads 2653.
		/// </summary>
		public static String Sm()
		{
			// The intro state, where tutorials run: MinibasePowerUp.cs:102 checks hasActiveTutorial in it, as IntroStateController.cs:32 starts them
			return StateStart();
		}
		public static String SpawnEffectEnabled()
		{
			return CachedStrings[2653];
		}
		/// <summary>
		/// StaffManager.selectedStaff reads this value as the name of its selection var, and
		/// StaffManager.Init sets that var, so the var is named "s2654".
		/// </summary>
		public static String StaffChangedEvent()
		{
			return CachedStrings[2654];
		}
		public static String StaffPartName()
		{
			return CachedStrings[2655];
		}
		public static String StageCamera()
		{
			return CachedStrings[2656];
		}
		/// <summary>
		/// StateGame, StateRestart, StateStart and StateTermination read 2657 to 2660.
		/// </summary>
		public static String StateGame()
		{
			return CachedStrings[2657];
		}
		public static String StateRestart()
		{
			return CachedStrings[2658];
		}
		public static String StateStart()
		{
			return CachedStrings[2659];
		}
		public static String StateTermination()
		{
			return CachedStrings[2660];
		}
		/// <summary>
		/// Returns CommandCompleteStatus.SUCCESS like StringAt617 and fw. Slot 2661 is passed over.
		/// </summary>
		public static String SuccessResult()
		{
			// LoginCommand.cs:15 reports it when authenticated; CompleteCommand.cs:17 on success
			return global::Commands.CommandCompleteStatus.SUCCESS;
		}
		public static String Sy()
		{
			return CachedStrings[2662];
		}
		public static String SysBuySound()
		{
			return CachedStrings[2663];
		}
		public static String Sz()
		{
			return CachedStrings[2664];
		}
		public static String TotalCoins()
		{
			return CachedStrings[2665];
		}
		/// <summary>
		/// Returns CCC.VN_TowerHeight, not slot 2666. fk returns the same value by calling this
		/// method.
		/// </summary>
		public static String TowerActualHeight()
		{
			return global::CCC.VN_TowerHeight; // BrickManager.cs:310 writes the tower height here; ClassicSubject/LifeSubject and ScoreManager.cs:144, 266 read it under CCC.VN_TowerHeight
		}
		public static String TowerBaseHeight()
		{
			return CachedStrings[2667];
		}
		public static String TowerStateName()
		{
			return CachedStrings[2668];
		}
		public static String UiCameraName()
		{
			return CachedStrings[2669];
		}
		public static String UndoRewardPrefab()
		{
			return CachedStrings[2670];
		}
		public static String UndoRewardVar()
		{
			return CachedStrings[2671];
		}
		/// <summary>
		/// UnlockCheckKey1 to UnlockCheckKey5 read 2672 to 2676, so UnlockCheckKey4() returns
		/// "s2675".
		/// </summary>
		public static String UnlockCheckKey1()
		{
			return CachedStrings[2672];
		}
		public static String UnlockCheckKey2()
		{
			return CachedStrings[2673];
		}
		public static String UnlockCheckKey3()
		{
			return CachedStrings[2674];
		}
		public static String UnlockCheckKey4()
		{
			return CachedStrings[2675];
		}
		public static String UnlockCheckKey5()
		{
			return CachedStrings[2676];
		}
		public static String WaveEffectPrefab()
		{
			return CachedStrings[2677];
		}
		public static String Yu()
		{
			return CachedStrings[2678];
		}
		public static String Yz()
		{
			return CachedStrings[2679];
		}
		public static String ZS()
		{
			return CachedStrings[2680];
		}
		public static String ZU()
		{
			return CachedStrings[2681];
		}
		/// <summary>
		/// Returns Constants.GAME_EVENT_INTRODUCTION_SHOWN_SUFFIX in place of slot 2682; Zz reads
		/// 2683.
		/// </summary>
		public static String ZZ()
		{
			// UnlockableVar.cs:16 registers id + this bool for each enemy; EnemyManager.cs:448 reads e.id + ZZ as that bool
			return global::Constants.GAME_EVENT_INTRODUCTION_SHOWN_SUFFIX;
		}
		public static String Zz()
		{
			return CachedStrings[2683];
		}
		/// <summary>
		/// Names with a lowercase first letter begin here. Ordinal order puts A to Z before a to z,
		/// so they follow Zz, and aAA reads 2684.
		/// </summary>
		public static String aAA()
		{
			return CachedStrings[2684];
		}
		public static String aAB()
		{
			return CachedStrings[2685];
		}
		public static String aAC()
		{
			return CachedStrings[2686];
		}
		public static String aAD()
		{
			return CachedStrings[2687];
		}
		public static String aAE()
		{
			return CachedStrings[2688];
		}
		public static String aAa()
		{
			return CachedStrings[2689];
		}
		public static String aAb()
		{
			return CachedStrings[2690];
		}
		public static String aAc()
		{
			return CachedStrings[2691];
		}
		public static String aDR()
		{
			return CachedStrings[2692];
		}
		public static String aDS()
		{
			return CachedStrings[2693];
		}
		public static String aDT()
		{
			return CachedStrings[2694];
		}
		public static String aDU()
		{
			return CachedStrings[2695];
		}
		public static String aDY()
		{
			return CachedStrings[2696];
		}
		public static String aDZ()
		{
			return CachedStrings[2697];
		}
		public static String aDq()
		{
			return CachedStrings[2698];
		}
		public static String aDr()
		{
			return CachedStrings[2699];
		}
		public static String aDs()
		{
			return CachedStrings[2700];
		}
		public static String aDt()
		{
			return CachedStrings[2701];
		}
		public static String aDu()
		{
			return CachedStrings[2702];
		}
		public static String aDy()
		{
			return CachedStrings[2703];
		}
		public static String aDz()
		{
			return CachedStrings[2704];
		}
		public static String aEB()
		{
			return CachedStrings[2705];
		}
		public static String aEC()
		{
			return CachedStrings[2706];
		}
		public static String aED()
		{
			return CachedStrings[2707];
		}
		public static String aEE()
		{
			return CachedStrings[2708];
		}
		public static String aEF()
		{
			return CachedStrings[2709];
		}
		public static String aEG()
		{
			return CachedStrings[2710];
		}
		public static String aEH()
		{
			return CachedStrings[2711];
		}
		public static String aEI()
		{
			return CachedStrings[2712];
		}
		public static String aEJ()
		{
			return CachedStrings[2713];
		}
		public static String aEa()
		{
			return CachedStrings[2714];
		}
		public static String aEb()
		{
			return CachedStrings[2715];
		}
		public static String aEc()
		{
			return CachedStrings[2716];
		}
		public static String aEd()
		{
			return CachedStrings[2717];
		}
		public static String aEe()
		{
			return CachedStrings[2718];
		}
		public static String aEf()
		{
			return CachedStrings[2719];
		}
		public static String aEg()
		{
			return CachedStrings[2720];
		}
		public static String aEh()
		{
			return CachedStrings[2721];
		}
		public static String aEi()
		{
			return CachedStrings[2722];
		}
		public static String aEj()
		{
			return CachedStrings[2723];
		}
		public static String aaD()
		{
			return CachedStrings[2724];
		}
		public static String abC()
		{
			return CachedStrings[2725];
		}
		public static String abD()
		{
			return CachedStrings[2726];
		}
		public static String abE()
		{
			return CachedStrings[2727];
		}
		public static String abF()
		{
			return CachedStrings[2728];
		}
		public static String abc()
		{
			return CachedStrings[2729];
		}
		public static String abd()
		{
			return CachedStrings[2730];
		}
		public static String abe()
		{
			return CachedStrings[2731];
		}
		public static String abf()
		{
			return CachedStrings[2732];
		}
		public static String adA()
		{
			return CachedStrings[2733];
		}
		/// <summary>
		/// The five audioBgm accessors read 2734 to 2738.
		/// </summary>
		public static String audioBgmBonusstage()
		{
			return CachedStrings[2734];
		}
		public static String audioBgmGameplay()
		{
			return CachedStrings[2735];
		}
		public static String audioBgmSpecial()
		{
			return CachedStrings[2736];
		}
		public static String audioBgmStormcomes()
		{
			return CachedStrings[2737];
		}
		public static String audioBgmTerminationskill()
		{
			return CachedStrings[2738];
		}
		/// <summary>
		/// debugLogMain1 to debugLogMain9 read 2739 to 2747. debugLogRate31 to debugLogRate34 come
		/// before debugLogRate6 because digits compare as characters, so debugLogRate6 reads 2752.
		/// </summary>
		public static String debugLogMain1()
		{
			return CachedStrings[2739];
		}
		public static String debugLogMain2()
		{
			return CachedStrings[2740];
		}
		public static String debugLogMain3()
		{
			return CachedStrings[2741];
		}
		public static String debugLogMain4()
		{
			return CachedStrings[2742];
		}
		public static String debugLogMain5()
		{
			return CachedStrings[2743];
		}
		public static String debugLogMain6()
		{
			return CachedStrings[2744];
		}
		public static String debugLogMain7()
		{
			return CachedStrings[2745];
		}
		public static String debugLogMain8()
		{
			return CachedStrings[2746];
		}
		public static String debugLogMain9()
		{
			return CachedStrings[2747];
		}
		public static String debugLogRate31()
		{
			return CachedStrings[2748];
		}
		public static String debugLogRate32()
		{
			return CachedStrings[2749];
		}
		public static String debugLogRate33()
		{
			return CachedStrings[2750];
		}
		public static String debugLogRate34()
		{
			return CachedStrings[2751];
		}
		public static String debugLogRate6()
		{
			return CachedStrings[2752];
		}
		/// <summary>
		/// The eight debugSettings accessors read 2753 to 2760.
		/// </summary>
		public static String debugSettingsDisableTutorials()
		{
			return CachedStrings[2753];
		}
		public static String debugSettingsFooter()
		{
			return CachedStrings[2754];
		}
		public static String debugSettingsFullUnlock()
		{
			return CachedStrings[2755];
		}
		public static String debugSettingsHeader()
		{
			return CachedStrings[2756];
		}
		public static String debugSettingsHighEnemyFreq()
		{
			return CachedStrings[2757];
		}
		public static String debugSettingsHighPowerupFreq()
		{
			return CachedStrings[2758];
		}
		public static String debugSettingsNotGenuine()
		{
			return CachedStrings[2759];
		}
		public static String debugSettingsSkipMissions()
		{
			return CachedStrings[2760];
		}
		/// <summary>
		/// Returns Constant._VOID_INDEX_ID in place of slot 2761; eventAddedDoubleScore reads 2762.
		/// </summary>
		public static String defaultPlayerUID()
		{
			return global::Constant._VOID_INDEX_ID; // BaskUserInfo.cs:16 hides the ID when playerUID gives this no-ID default (SettingsManager.cs:255)
		}
		public static String eventAddedDoubleScore()
		{
			return CachedStrings[2762];
		}
		public static String fF()
		{
			return CachedStrings[2763];
		}
		public static String fI()
		{
			return CachedStrings[2764];
		}
		public static String fJ()
		{
			return CachedStrings[2765];
		}
		public static String fK()
		{
			return CachedStrings[2766];
		}
		public static String fL()
		{
			return CachedStrings[2767];
		}
		public static String fO()
		{
			return CachedStrings[2768];
		}
		public static String fh()
		{
			return CachedStrings[2769];
		}
		public static String fi()
		{
			return CachedStrings[2770];
		}
		public static String firstThreshold()
		{
			return CachedStrings[2771];
		}
		public static String fj()
		{
			return CachedStrings[2772];
		}
		/// <summary>
		/// Calls TowerActualHeight, so fk() is CCC.VN_TowerHeight. Slot 2773 is passed over.
		/// </summary>
		public static String fk()
		{
			// Read as the tower height (EnemyManager.cs:95, InGameEvent.cs:56, EvaluationAnime.cs:44), which BrickManager.cs:310 writes
			return TowerActualHeight();
		}
		/// <summary>
		/// Returns the same FAIL value as StringAt601 and FailureResult. Slot 2774 is passed over.
		/// </summary>
		public static String fo()
		{
			// The other result of the tasks that report fw: InAppPurchaseInitCommand.cs:39, LeaderboardInitCommand.cs:17, SocialFeatureCheck.cs:18
			return global::Commands.CommandCompleteStatus.FAIL;
		}
		/// <summary>
		/// Reads slot 603, not 2775, so fp() and StringAt603() both return "s603".
		/// </summary>
		public static String fp()
		{
			// RegisterWorldsCommand.cs:23 registers the first world; WorldManager.cs:150 writes fp and :168-170 then writes world 0 to the same var
			return CachedStrings[603];
		}
		/// <summary>
		/// Reads 605, not 2776, so it returns the same string as StringAt605.
		/// </summary>
		public static String fq()
		{
			// RegisterWorldsCommand.cs:28 second world; LeaderboardInitCommand.cs:29 and LeaderboardSyncAllCommand.cs:20 list the worlds in the same order
			return CachedStrings[605];
		}
		/// <summary>
		/// Reads 607, not 2777, so it returns the same string as StringAt607.
		/// </summary>
		public static String fr()
		{
			// RegisterWorldsCommand.cs:33 third world; LeaderboardInitCommand.cs:30 and LeaderboardSyncAllCommand.cs:21 list the worlds in the same order
			return CachedStrings[607];
		}
		/// <summary>
		/// Reads 609, not 2778, so it returns the same string as StringAt609.
		/// </summary>
		public static String fs()
		{
			// RegisterWorldsCommand.cs:38 fourth world; LeaderboardInitCommand.cs:31 and LeaderboardSyncAllCommand.cs:22 list the worlds in the same order
			return CachedStrings[609];
		}
		/// <summary>
		/// Reads 611, not 2779, so it returns the same string as StringAt611.
		/// </summary>
		public static String ft()
		{
			// RegisterWorldsCommand.cs:44 fifth world; LeaderboardInitCommand.cs:32 and LeaderboardSyncAllCommand.cs:23 list the worlds in the same order
			return CachedStrings[611];
		}
		/// <summary>
		/// Returns the same SUCCESS value as StringAt617 and SuccessResult. Slot 2780 is passed
		/// over, and fz resumes at 2781.
		/// </summary>
		public static String fw()
		{
			// LeaderboardInitCommand.cs:35-37 reports fw on success; InAppPurchaseInitCommand.cs:35 on the set-up path
			return global::Commands.CommandCompleteStatus.SUCCESS;
		}
		public static String fz()
		{
			return CachedStrings[2781];
		}
		/// <summary>
		/// gA to gz read 2782 to 2833, and none of them departs from the run.
		/// </summary>
		public static String gA()
		{
			return CachedStrings[2782];
		}
		public static String gB()
		{
			return CachedStrings[2783];
		}
		public static String gC()
		{
			return CachedStrings[2784];
		}
		public static String gD()
		{
			return CachedStrings[2785];
		}
		public static String gE()
		{
			return CachedStrings[2786];
		}
		public static String gF()
		{
			return CachedStrings[2787];
		}
		public static String gG()
		{
			return CachedStrings[2788];
		}
		public static String gH()
		{
			return CachedStrings[2789];
		}
		public static String gI()
		{
			return CachedStrings[2790];
		}
		public static String gJ()
		{
			return CachedStrings[2791];
		}
		public static String gK()
		{
			return CachedStrings[2792];
		}
		public static String gL()
		{
			return CachedStrings[2793];
		}
		public static String gM()
		{
			return CachedStrings[2794];
		}
		public static String gN()
		{
			return CachedStrings[2795];
		}
		public static String gO()
		{
			return CachedStrings[2796];
		}
		public static String gP()
		{
			return CachedStrings[2797];
		}
		public static String gQ()
		{
			return CachedStrings[2798];
		}
		public static String gR()
		{
			return CachedStrings[2799];
		}
		public static String gS()
		{
			return CachedStrings[2800];
		}
		public static String gT()
		{
			return CachedStrings[2801];
		}
		public static String gU()
		{
			return CachedStrings[2802];
		}
		public static String gV()
		{
			return CachedStrings[2803];
		}
		public static String gW()
		{
			return CachedStrings[2804];
		}
		public static String gX()
		{
			return CachedStrings[2805];
		}
		public static String gY()
		{
			return CachedStrings[2806];
		}
		public static String gZ()
		{
			return CachedStrings[2807];
		}
		public static String ga()
		{
			return CachedStrings[2808];
		}
		public static String gb()
		{
			return CachedStrings[2809];
		}
		public static String gc()
		{
			return CachedStrings[2810];
		}
		public static String gd()
		{
			return CachedStrings[2811];
		}
		public static String ge()
		{
			return CachedStrings[2812];
		}
		public static String gf()
		{
			return CachedStrings[2813];
		}
		public static String gg()
		{
			return CachedStrings[2814];
		}
		public static String gh()
		{
			return CachedStrings[2815];
		}
		public static String gi()
		{
			return CachedStrings[2816];
		}
		public static String gj()
		{
			return CachedStrings[2817];
		}
		public static String gk()
		{
			return CachedStrings[2818];
		}
		public static String gl()
		{
			return CachedStrings[2819];
		}
		public static String gm()
		{
			return CachedStrings[2820];
		}
		public static String gn()
		{
			return CachedStrings[2821];
		}
		public static String go()
		{
			return CachedStrings[2822];
		}
		public static String gp()
		{
			return CachedStrings[2823];
		}
		public static String gq()
		{
			return CachedStrings[2824];
		}
		public static String gr()
		{
			return CachedStrings[2825];
		}
		public static String gs()
		{
			return CachedStrings[2826];
		}
		public static String gt()
		{
			return CachedStrings[2827];
		}
		public static String gu()
		{
			return CachedStrings[2828];
		}
		public static String gv()
		{
			return CachedStrings[2829];
		}
		public static String gw()
		{
			return CachedStrings[2830];
		}
		public static String gx()
		{
			return CachedStrings[2831];
		}
		public static String gy()
		{
			return CachedStrings[2832];
		}
		public static String gz()
		{
			return CachedStrings[2833];
		}
		/// <summary>
		/// hA to hz read 2834 to 2886, with hashTag taking 2861 between ha and hb.
		/// </summary>
		public static String hA()
		{
			return CachedStrings[2834];
		}
		public static String hB()
		{
			return CachedStrings[2835];
		}
		public static String hC()
		{
			return CachedStrings[2836];
		}
		public static String hD()
		{
			return CachedStrings[2837];
		}
		public static String hE()
		{
			return CachedStrings[2838];
		}
		public static String hF()
		{
			return CachedStrings[2839];
		}
		public static String hG()
		{
			return CachedStrings[2840];
		}
		public static String hH()
		{
			return CachedStrings[2841];
		}
		public static String hI()
		{
			return CachedStrings[2842];
		}
		public static String hJ()
		{
			return CachedStrings[2843];
		}
		public static String hK()
		{
			return CachedStrings[2844];
		}
		public static String hL()
		{
			return CachedStrings[2845];
		}
		public static String hM()
		{
			return CachedStrings[2846];
		}
		public static String hN()
		{
			return CachedStrings[2847];
		}
		public static String hO()
		{
			return CachedStrings[2848];
		}
		public static String hP()
		{
			return CachedStrings[2849];
		}
		public static String hQ()
		{
			return CachedStrings[2850];
		}
		public static String hR()
		{
			return CachedStrings[2851];
		}
		public static String hS()
		{
			return CachedStrings[2852];
		}
		public static String hT()
		{
			return CachedStrings[2853];
		}
		public static String hU()
		{
			return CachedStrings[2854];
		}
		public static String hV()
		{
			return CachedStrings[2855];
		}
		public static String hW()
		{
			return CachedStrings[2856];
		}
		public static String hX()
		{
			return CachedStrings[2857];
		}
		public static String hY()
		{
			return CachedStrings[2858];
		}
		public static String hZ()
		{
			return CachedStrings[2859];
		}
		public static String ha()
		{
			return CachedStrings[2860];
		}
		public static String hashTag()
		{
			return CachedStrings[2861];
		}
		public static String hb()
		{
			return CachedStrings[2862];
		}
		public static String hc()
		{
			return CachedStrings[2863];
		}
		public static String hd()
		{
			return CachedStrings[2864];
		}
		public static String he()
		{
			return CachedStrings[2865];
		}
		public static String hf()
		{
			return CachedStrings[2866];
		}
		public static String hg()
		{
			return CachedStrings[2867];
		}
		public static String hh()
		{
			return CachedStrings[2868];
		}
		public static String hi()
		{
			return CachedStrings[2869];
		}
		public static String hj()
		{
			return CachedStrings[2870];
		}
		public static String hk()
		{
			return CachedStrings[2871];
		}
		public static String hl()
		{
			return CachedStrings[2872];
		}
		public static String hm()
		{
			return CachedStrings[2873];
		}
		public static String hn()
		{
			return CachedStrings[2874];
		}
		public static String ho()
		{
			return CachedStrings[2875];
		}
		public static String hp()
		{
			return CachedStrings[2876];
		}
		public static String hq()
		{
			return CachedStrings[2877];
		}
		public static String hr()
		{
			return CachedStrings[2878];
		}
		public static String hs()
		{
			return CachedStrings[2879];
		}
		public static String ht()
		{
			return CachedStrings[2880];
		}
		public static String hu()
		{
			return CachedStrings[2881];
		}
		public static String hv()
		{
			return CachedStrings[2882];
		}
		public static String hw()
		{
			return CachedStrings[2883];
		}
		public static String hx()
		{
			return CachedStrings[2884];
		}
		public static String hy()
		{
			return CachedStrings[2885];
		}
		public static String hz()
		{
			return CachedStrings[2886];
		}
		/// <summary>
		/// iA to iz read 2887 to 2940. iTweenEaseType_easeOutElastic and iTweenLoopType_none take
		/// 2907 and 2908, between iT and iU.
		/// </summary>
		public static String iA()
		{
			return CachedStrings[2887];
		}
		public static String iB()
		{
			return CachedStrings[2888];
		}
		public static String iC()
		{
			return CachedStrings[2889];
		}
		public static String iD()
		{
			return CachedStrings[2890];
		}
		public static String iE()
		{
			return CachedStrings[2891];
		}
		public static String iF()
		{
			return CachedStrings[2892];
		}
		public static String iG()
		{
			return CachedStrings[2893];
		}
		public static String iH()
		{
			return CachedStrings[2894];
		}
		public static String iI()
		{
			return CachedStrings[2895];
		}
		public static String iJ()
		{
			return CachedStrings[2896];
		}
		public static String iK()
		{
			return CachedStrings[2897];
		}
		public static String iL()
		{
			return CachedStrings[2898];
		}
		public static String iM()
		{
			return CachedStrings[2899];
		}
		public static String iN()
		{
			return CachedStrings[2900];
		}
		public static String iO()
		{
			return CachedStrings[2901];
		}
		public static String iP()
		{
			return CachedStrings[2902];
		}
		public static String iQ()
		{
			return CachedStrings[2903];
		}
		public static String iR()
		{
			return CachedStrings[2904];
		}
		public static String iS()
		{
			return CachedStrings[2905];
		}
		public static String iT()
		{
			return CachedStrings[2906];
		}
		public static String iTweenEaseType_easeOutElastic()
		{
			return CachedStrings[2907];
		}
		public static String iTweenLoopType_none()
		{
			return CachedStrings[2908];
		}
		public static String iU()
		{
			return CachedStrings[2909];
		}
		public static String iV()
		{
			return CachedStrings[2910];
		}
		public static String iW()
		{
			return CachedStrings[2911];
		}
		public static String iX()
		{
			return CachedStrings[2912];
		}
		public static String iY()
		{
			return CachedStrings[2913];
		}
		public static String iZ()
		{
			return CachedStrings[2914];
		}
		public static String ia()
		{
			return CachedStrings[2915];
		}
		public static String ib()
		{
			return CachedStrings[2916];
		}
		public static String ic()
		{
			return CachedStrings[2917];
		}
		public static String id()
		{
			return CachedStrings[2918];
		}
		public static String ie()
		{
			return CachedStrings[2919];
		}
		/// <summary>
		/// The @ prefix lets the keyword if serve as a method name, so callers write
		/// StringTable.@if().
		/// </summary>
		public static String @if()
		{
			return CachedStrings[2920];
		}
		public static String ig()
		{
			return CachedStrings[2921];
		}
		public static String ih()
		{
			return CachedStrings[2922];
		}
		public static String ii()
		{
			return CachedStrings[2923];
		}
		public static String ij()
		{
			return CachedStrings[2924];
		}
		public static String ik()
		{
			return CachedStrings[2925];
		}
		public static String il()
		{
			return CachedStrings[2926];
		}
		public static String im()
		{
			return CachedStrings[2927];
		}
		public static String @in()
		{
			return CachedStrings[2928];
		}
		public static String io()
		{
			return CachedStrings[2929];
		}
		public static String ip()
		{
			return CachedStrings[2930];
		}
		public static String iq()
		{
			return CachedStrings[2931];
		}
		public static String ir()
		{
			return CachedStrings[2932];
		}
		public static String @is()
		{
			return CachedStrings[2933];
		}
		public static String it()
		{
			return CachedStrings[2934];
		}
		public static String iu()
		{
			return CachedStrings[2935];
		}
		public static String iv()
		{
			return CachedStrings[2936];
		}
		public static String iw()
		{
			return CachedStrings[2937];
		}
		public static String ix()
		{
			return CachedStrings[2938];
		}
		public static String iy()
		{
			return CachedStrings[2939];
		}
		public static String iz()
		{
			return CachedStrings[2940];
		}
		/// <summary>
		/// jA to jz read 2941 to 2992.
		/// </summary>
		public static String jA()
		{
			return CachedStrings[2941];
		}
		public static String jB()
		{
			return CachedStrings[2942];
		}
		public static String jC()
		{
			return CachedStrings[2943];
		}
		public static String jD()
		{
			return CachedStrings[2944];
		}
		public static String jE()
		{
			return CachedStrings[2945];
		}
		public static String jF()
		{
			return CachedStrings[2946];
		}
		public static String jG()
		{
			return CachedStrings[2947];
		}
		public static String jH()
		{
			return CachedStrings[2948];
		}
		public static String jI()
		{
			return CachedStrings[2949];
		}
		public static String jJ()
		{
			return CachedStrings[2950];
		}
		public static String jK()
		{
			return CachedStrings[2951];
		}
		public static String jL()
		{
			return CachedStrings[2952];
		}
		public static String jM()
		{
			return CachedStrings[2953];
		}
		public static String jN()
		{
			return CachedStrings[2954];
		}
		public static String jO()
		{
			return CachedStrings[2955];
		}
		public static String jP()
		{
			return CachedStrings[2956];
		}
		public static String jQ()
		{
			return CachedStrings[2957];
		}
		public static String jR()
		{
			return CachedStrings[2958];
		}
		public static String jS()
		{
			return CachedStrings[2959];
		}
		public static String jT()
		{
			return CachedStrings[2960];
		}
		public static String jU()
		{
			return CachedStrings[2961];
		}
		public static String jV()
		{
			return CachedStrings[2962];
		}
		public static String jW()
		{
			return CachedStrings[2963];
		}
		public static String jX()
		{
			return CachedStrings[2964];
		}
		public static String jY()
		{
			return CachedStrings[2965];
		}
		public static String jZ()
		{
			return CachedStrings[2966];
		}
		public static String ja()
		{
			return CachedStrings[2967];
		}
		public static String jb()
		{
			return CachedStrings[2968];
		}
		public static String jc()
		{
			return CachedStrings[2969];
		}
		public static String jd()
		{
			return CachedStrings[2970];
		}
		public static String je()
		{
			return CachedStrings[2971];
		}
		public static String jf()
		{
			return CachedStrings[2972];
		}
		public static String jg()
		{
			return CachedStrings[2973];
		}
		public static String jh()
		{
			return CachedStrings[2974];
		}
		public static String ji()
		{
			return CachedStrings[2975];
		}
		public static String jj()
		{
			return CachedStrings[2976];
		}
		public static String jk()
		{
			return CachedStrings[2977];
		}
		public static String jl()
		{
			return CachedStrings[2978];
		}
		public static String jm()
		{
			return CachedStrings[2979];
		}
		public static String jn()
		{
			return CachedStrings[2980];
		}
		public static String jo()
		{
			return CachedStrings[2981];
		}
		public static String jp()
		{
			return CachedStrings[2982];
		}
		public static String jq()
		{
			return CachedStrings[2983];
		}
		public static String jr()
		{
			return CachedStrings[2984];
		}
		public static String js()
		{
			return CachedStrings[2985];
		}
		public static String jt()
		{
			return CachedStrings[2986];
		}
		public static String ju()
		{
			return CachedStrings[2987];
		}
		public static String jv()
		{
			return CachedStrings[2988];
		}
		public static String jw()
		{
			return CachedStrings[2989];
		}
		public static String jx()
		{
			return CachedStrings[2990];
		}
		public static String jy()
		{
			return CachedStrings[2991];
		}
		public static String jz()
		{
			return CachedStrings[2992];
		}
		/// <summary>
		/// kA to kz read 2993 to 3044.
		/// </summary>
		public static String kA()
		{
			return CachedStrings[2993];
		}
		public static String kB()
		{
			return CachedStrings[2994];
		}
		public static String kC()
		{
			return CachedStrings[2995];
		}
		public static String kD()
		{
			return CachedStrings[2996];
		}
		public static String kE()
		{
			return CachedStrings[2997];
		}
		public static String kF()
		{
			return CachedStrings[2998];
		}
		public static String kG()
		{
			return CachedStrings[2999];
		}
		public static String kH()
		{
			return CachedStrings[3000];
		}
		public static String kI()
		{
			return CachedStrings[3001];
		}
		public static String kJ()
		{
			return CachedStrings[3002];
		}
		public static String kK()
		{
			return CachedStrings[3003];
		}
		public static String kL()
		{
			return CachedStrings[3004];
		}
		public static String kM()
		{
			return CachedStrings[3005];
		}
		public static String kN()
		{
			return CachedStrings[3006];
		}
		public static String kO()
		{
			return CachedStrings[3007];
		}
		public static String kP()
		{
			return CachedStrings[3008];
		}
		public static String kQ()
		{
			return CachedStrings[3009];
		}
		public static String kR()
		{
			return CachedStrings[3010];
		}
		public static String kS()
		{
			return CachedStrings[3011];
		}
		public static String kT()
		{
			return CachedStrings[3012];
		}
		public static String kU()
		{
			return CachedStrings[3013];
		}
		public static String kV()
		{
			return CachedStrings[3014];
		}
		public static String kW()
		{
			return CachedStrings[3015];
		}
		public static String kX()
		{
			return CachedStrings[3016];
		}
		public static String kY()
		{
			return CachedStrings[3017];
		}
		public static String kZ()
		{
			return CachedStrings[3018];
		}
		public static String ka()
		{
			return CachedStrings[3019];
		}
		public static String kb()
		{
			return CachedStrings[3020];
		}
		public static String kc()
		{
			return CachedStrings[3021];
		}
		public static String kd()
		{
			return CachedStrings[3022];
		}
		public static String ke()
		{
			return CachedStrings[3023];
		}
		public static String kf()
		{
			return CachedStrings[3024];
		}
		public static String kg()
		{
			return CachedStrings[3025];
		}
		public static String kh()
		{
			return CachedStrings[3026];
		}
		public static String ki()
		{
			return CachedStrings[3027];
		}
		public static String kj()
		{
			return CachedStrings[3028];
		}
		public static String kk()
		{
			return CachedStrings[3029];
		}
		public static String kl()
		{
			return CachedStrings[3030];
		}
		public static String km()
		{
			return CachedStrings[3031];
		}
		public static String kn()
		{
			return CachedStrings[3032];
		}
		public static String ko()
		{
			return CachedStrings[3033];
		}
		public static String kp()
		{
			return CachedStrings[3034];
		}
		public static String kq()
		{
			return CachedStrings[3035];
		}
		public static String kr()
		{
			return CachedStrings[3036];
		}
		public static String ks()
		{
			return CachedStrings[3037];
		}
		public static String kt()
		{
			return CachedStrings[3038];
		}
		public static String ku()
		{
			return CachedStrings[3039];
		}
		public static String kv()
		{
			return CachedStrings[3040];
		}
		public static String kw()
		{
			return CachedStrings[3041];
		}
		public static String kx()
		{
			return CachedStrings[3042];
		}
		public static String ky()
		{
			return CachedStrings[3043];
		}
		public static String kz()
		{
			return CachedStrings[3044];
		}
		/// <summary>
		/// lA to lz read 3045 to 3096.
		/// </summary>
		public static String lA()
		{
			return CachedStrings[3045];
		}
		public static String lB()
		{
			return CachedStrings[3046];
		}
		public static String lC()
		{
			return CachedStrings[3047];
		}
		public static String lD()
		{
			return CachedStrings[3048];
		}
		public static String lE()
		{
			return CachedStrings[3049];
		}
		public static String lF()
		{
			return CachedStrings[3050];
		}
		public static String lG()
		{
			return CachedStrings[3051];
		}
		public static String lH()
		{
			return CachedStrings[3052];
		}
		public static String lI()
		{
			return CachedStrings[3053];
		}
		public static String lJ()
		{
			return CachedStrings[3054];
		}
		public static String lK()
		{
			return CachedStrings[3055];
		}
		public static String lL()
		{
			return CachedStrings[3056];
		}
		public static String lM()
		{
			return CachedStrings[3057];
		}
		public static String lN()
		{
			return CachedStrings[3058];
		}
		public static String lO()
		{
			return CachedStrings[3059];
		}
		public static String lP()
		{
			return CachedStrings[3060];
		}
		public static String lQ()
		{
			return CachedStrings[3061];
		}
		public static String lR()
		{
			return CachedStrings[3062];
		}
		public static String lS()
		{
			return CachedStrings[3063];
		}
		public static String lT()
		{
			return CachedStrings[3064];
		}
		public static String lU()
		{
			return CachedStrings[3065];
		}
		public static String lV()
		{
			return CachedStrings[3066];
		}
		public static String lW()
		{
			return CachedStrings[3067];
		}
		public static String lX()
		{
			return CachedStrings[3068];
		}
		public static String lY()
		{
			return CachedStrings[3069];
		}
		public static String lZ()
		{
			return CachedStrings[3070];
		}
		public static String la()
		{
			return CachedStrings[3071];
		}
		public static String lb()
		{
			return CachedStrings[3072];
		}
		public static String lc()
		{
			return CachedStrings[3073];
		}
		public static String ld()
		{
			return CachedStrings[3074];
		}
		public static String le()
		{
			return CachedStrings[3075];
		}
		public static String lf()
		{
			return CachedStrings[3076];
		}
		public static String lg()
		{
			return CachedStrings[3077];
		}
		public static String lh()
		{
			return CachedStrings[3078];
		}
		public static String li()
		{
			return CachedStrings[3079];
		}
		public static String lj()
		{
			return CachedStrings[3080];
		}
		public static String lk()
		{
			return CachedStrings[3081];
		}
		public static String ll()
		{
			return CachedStrings[3082];
		}
		public static String lm()
		{
			return CachedStrings[3083];
		}
		public static String ln()
		{
			return CachedStrings[3084];
		}
		public static String lo()
		{
			return CachedStrings[3085];
		}
		public static String lp()
		{
			return CachedStrings[3086];
		}
		public static String lq()
		{
			return CachedStrings[3087];
		}
		public static String lr()
		{
			return CachedStrings[3088];
		}
		public static String ls()
		{
			return CachedStrings[3089];
		}
		public static String lt()
		{
			return CachedStrings[3090];
		}
		public static String lu()
		{
			return CachedStrings[3091];
		}
		public static String lv()
		{
			return CachedStrings[3092];
		}
		public static String lw()
		{
			return CachedStrings[3093];
		}
		public static String lx()
		{
			return CachedStrings[3094];
		}
		public static String ly()
		{
			return CachedStrings[3095];
		}
		public static String lz()
		{
			return CachedStrings[3096];
		}
		/// <summary>
		/// mA to mz read 3097 to 3148.
		/// </summary>
		public static String mA()
		{
			return CachedStrings[3097];
		}
		public static String mB()
		{
			return CachedStrings[3098];
		}
		public static String mC()
		{
			return CachedStrings[3099];
		}
		public static String mD()
		{
			return CachedStrings[3100];
		}
		public static String mE()
		{
			return CachedStrings[3101];
		}
		public static String mF()
		{
			return CachedStrings[3102];
		}
		public static String mG()
		{
			return CachedStrings[3103];
		}
		public static String mH()
		{
			return CachedStrings[3104];
		}
		public static String mI()
		{
			return CachedStrings[3105];
		}
		public static String mJ()
		{
			return CachedStrings[3106];
		}
		public static String mK()
		{
			return CachedStrings[3107];
		}
		public static String mL()
		{
			return CachedStrings[3108];
		}
		public static String mM()
		{
			return CachedStrings[3109];
		}
		public static String mN()
		{
			return CachedStrings[3110];
		}
		public static String mO()
		{
			return CachedStrings[3111];
		}
		public static String mP()
		{
			return CachedStrings[3112];
		}
		public static String mQ()
		{
			return CachedStrings[3113];
		}
		public static String mR()
		{
			return CachedStrings[3114];
		}
		public static String mS()
		{
			return CachedStrings[3115];
		}
		public static String mT()
		{
			return CachedStrings[3116];
		}
		public static String mU()
		{
			return CachedStrings[3117];
		}
		public static String mV()
		{
			return CachedStrings[3118];
		}
		public static String mW()
		{
			return CachedStrings[3119];
		}
		public static String mX()
		{
			return CachedStrings[3120];
		}
		public static String mY()
		{
			return CachedStrings[3121];
		}
		public static String mZ()
		{
			return CachedStrings[3122];
		}
		public static String ma()
		{
			return CachedStrings[3123];
		}
		public static String mb()
		{
			return CachedStrings[3124];
		}
		public static String mc()
		{
			return CachedStrings[3125];
		}
		public static String md()
		{
			return CachedStrings[3126];
		}
		public static String me()
		{
			return CachedStrings[3127];
		}
		public static String mf()
		{
			return CachedStrings[3128];
		}
		public static String mg()
		{
			return CachedStrings[3129];
		}
		public static String mh()
		{
			return CachedStrings[3130];
		}
		public static String mi()
		{
			return CachedStrings[3131];
		}
		public static String mj()
		{
			return CachedStrings[3132];
		}
		public static String mk()
		{
			return CachedStrings[3133];
		}
		public static String ml()
		{
			return CachedStrings[3134];
		}
		public static String mm()
		{
			return CachedStrings[3135];
		}
		public static String mn()
		{
			return CachedStrings[3136];
		}
		public static String mo()
		{
			return CachedStrings[3137];
		}
		public static String mp()
		{
			return CachedStrings[3138];
		}
		public static String mq()
		{
			return CachedStrings[3139];
		}
		public static String mr()
		{
			return CachedStrings[3140];
		}
		public static String ms()
		{
			return CachedStrings[3141];
		}
		public static String mt()
		{
			return CachedStrings[3142];
		}
		public static String mu()
		{
			return CachedStrings[3143];
		}
		public static String mv()
		{
			return CachedStrings[3144];
		}
		public static String mw()
		{
			return CachedStrings[3145];
		}
		public static String mx()
		{
			return CachedStrings[3146];
		}
		public static String my()
		{
			return CachedStrings[3147];
		}
		public static String mz()
		{
			return CachedStrings[3148];
		}
		/// <summary>
		/// nA to nz read 3149 to 3200.
		/// </summary>
		public static String nA()
		{
			return CachedStrings[3149];
		}
		public static String nB()
		{
			return CachedStrings[3150];
		}
		public static String nC()
		{
			return CachedStrings[3151];
		}
		public static String nD()
		{
			return CachedStrings[3152];
		}
		public static String nE()
		{
			return CachedStrings[3153];
		}
		public static String nF()
		{
			return CachedStrings[3154];
		}
		public static String nG()
		{
			return CachedStrings[3155];
		}
		public static String nH()
		{
			return CachedStrings[3156];
		}
		public static String nI()
		{
			return CachedStrings[3157];
		}
		public static String nJ()
		{
			return CachedStrings[3158];
		}
		public static String nK()
		{
			return CachedStrings[3159];
		}
		public static String nL()
		{
			return CachedStrings[3160];
		}
		public static String nM()
		{
			return CachedStrings[3161];
		}
		public static String nN()
		{
			return CachedStrings[3162];
		}
		public static String nO()
		{
			return CachedStrings[3163];
		}
		public static String nP()
		{
			return CachedStrings[3164];
		}
		public static String nQ()
		{
			return CachedStrings[3165];
		}
		public static String nR()
		{
			return CachedStrings[3166];
		}
		public static String nS()
		{
			return CachedStrings[3167];
		}
		public static String nT()
		{
			return CachedStrings[3168];
		}
		public static String nU()
		{
			return CachedStrings[3169];
		}
		public static String nV()
		{
			return CachedStrings[3170];
		}
		public static String nW()
		{
			return CachedStrings[3171];
		}
		public static String nX()
		{
			return CachedStrings[3172];
		}
		public static String nY()
		{
			return CachedStrings[3173];
		}
		public static String nZ()
		{
			return CachedStrings[3174];
		}
		public static String na()
		{
			return CachedStrings[3175];
		}
		public static String nb()
		{
			return CachedStrings[3176];
		}
		public static String nc()
		{
			return CachedStrings[3177];
		}
		public static String nd()
		{
			return CachedStrings[3178];
		}
		public static String ne()
		{
			return CachedStrings[3179];
		}
		public static String nf()
		{
			return CachedStrings[3180];
		}
		public static String ng()
		{
			return CachedStrings[3181];
		}
		public static String nh()
		{
			return CachedStrings[3182];
		}
		public static String ni()
		{
			return CachedStrings[3183];
		}
		public static String nj()
		{
			return CachedStrings[3184];
		}
		public static String nk()
		{
			return CachedStrings[3185];
		}
		public static String nl()
		{
			return CachedStrings[3186];
		}
		public static String nm()
		{
			return CachedStrings[3187];
		}
		public static String nn()
		{
			return CachedStrings[3188];
		}
		public static String no()
		{
			return CachedStrings[3189];
		}
		public static String np()
		{
			return CachedStrings[3190];
		}
		public static String nq()
		{
			return CachedStrings[3191];
		}
		public static String nr()
		{
			return CachedStrings[3192];
		}
		public static String ns()
		{
			return CachedStrings[3193];
		}
		public static String nt()
		{
			return CachedStrings[3194];
		}
		public static String nu()
		{
			return CachedStrings[3195];
		}
		public static String nv()
		{
			return CachedStrings[3196];
		}
		public static String nw()
		{
			return CachedStrings[3197];
		}
		public static String nx()
		{
			return CachedStrings[3198];
		}
		public static String ny()
		{
			return CachedStrings[3199];
		}
		public static String nz()
		{
			return CachedStrings[3200];
		}
		/// <summary>
		/// oA to oz read 3201 to 3252.
		/// </summary>
		public static String oA()
		{
			return CachedStrings[3201];
		}
		public static String oB()
		{
			return CachedStrings[3202];
		}
		public static String oC()
		{
			return CachedStrings[3203];
		}
		public static String oD()
		{
			return CachedStrings[3204];
		}
		public static String oE()
		{
			return CachedStrings[3205];
		}
		public static String oF()
		{
			return CachedStrings[3206];
		}
		public static String oG()
		{
			return CachedStrings[3207];
		}
		public static String oH()
		{
			return CachedStrings[3208];
		}
		public static String oI()
		{
			return CachedStrings[3209];
		}
		public static String oJ()
		{
			return CachedStrings[3210];
		}
		public static String oK()
		{
			return CachedStrings[3211];
		}
		public static String oL()
		{
			return CachedStrings[3212];
		}
		public static String oM()
		{
			return CachedStrings[3213];
		}
		public static String oN()
		{
			return CachedStrings[3214];
		}
		public static String oO()
		{
			return CachedStrings[3215];
		}
		public static String oP()
		{
			return CachedStrings[3216];
		}
		public static String oQ()
		{
			return CachedStrings[3217];
		}
		public static String oR()
		{
			return CachedStrings[3218];
		}
		public static String oS()
		{
			return CachedStrings[3219];
		}
		public static String oT()
		{
			return CachedStrings[3220];
		}
		public static String oU()
		{
			return CachedStrings[3221];
		}
		public static String oV()
		{
			return CachedStrings[3222];
		}
		public static String oW()
		{
			return CachedStrings[3223];
		}
		public static String oX()
		{
			return CachedStrings[3224];
		}
		public static String oY()
		{
			return CachedStrings[3225];
		}
		public static String oZ()
		{
			return CachedStrings[3226];
		}
		public static String oa()
		{
			return CachedStrings[3227];
		}
		public static String ob()
		{
			return CachedStrings[3228];
		}
		public static String oc()
		{
			return CachedStrings[3229];
		}
		public static String od()
		{
			return CachedStrings[3230];
		}
		public static String oe()
		{
			return CachedStrings[3231];
		}
		public static String of()
		{
			return CachedStrings[3232];
		}
		public static String og()
		{
			return CachedStrings[3233];
		}
		public static String oh()
		{
			return CachedStrings[3234];
		}
		public static String oi()
		{
			return CachedStrings[3235];
		}
		public static String oj()
		{
			return CachedStrings[3236];
		}
		public static String ok()
		{
			return CachedStrings[3237];
		}
		public static String ol()
		{
			return CachedStrings[3238];
		}
		public static String om()
		{
			return CachedStrings[3239];
		}
		public static String on()
		{
			return CachedStrings[3240];
		}
		public static String oo()
		{
			return CachedStrings[3241];
		}
		public static String op()
		{
			return CachedStrings[3242];
		}
		public static String oq()
		{
			return CachedStrings[3243];
		}
		/// <summary>
		/// or is a C# keyword, so it needs the @ prefix too.
		/// </summary>
		public static String @or()
		{
			return CachedStrings[3244];
		}
		public static String os()
		{
			return CachedStrings[3245];
		}
		public static String ot()
		{
			return CachedStrings[3246];
		}
		public static String ou()
		{
			return CachedStrings[3247];
		}
		public static String ov()
		{
			return CachedStrings[3248];
		}
		public static String ow()
		{
			return CachedStrings[3249];
		}
		public static String ox()
		{
			return CachedStrings[3250];
		}
		public static String oy()
		{
			return CachedStrings[3251];
		}
		public static String oz()
		{
			return CachedStrings[3252];
		}
		/// <summary>
		/// pA to pz read 3253 to 3312, with the pic and pkg accessors sorted in among them.
		/// </summary>
		public static String pA()
		{
			return CachedStrings[3253];
		}
		public static String pB()
		{
			return CachedStrings[3254];
		}
		public static String pC()
		{
			return CachedStrings[3255];
		}
		public static String pD()
		{
			return CachedStrings[3256];
		}
		public static String pE()
		{
			return CachedStrings[3257];
		}
		public static String pF()
		{
			return CachedStrings[3258];
		}
		public static String pG()
		{
			return CachedStrings[3259];
		}
		public static String pH()
		{
			return CachedStrings[3260];
		}
		public static String pI()
		{
			return CachedStrings[3261];
		}
		public static String pJ()
		{
			return CachedStrings[3262];
		}
		public static String pK()
		{
			return CachedStrings[3263];
		}
		public static String pL()
		{
			return CachedStrings[3264];
		}
		public static String pM()
		{
			return CachedStrings[3265];
		}
		public static String pN()
		{
			return CachedStrings[3266];
		}
		public static String pO()
		{
			return CachedStrings[3267];
		}
		public static String pP()
		{
			return CachedStrings[3268];
		}
		public static String pQ()
		{
			return CachedStrings[3269];
		}
		public static String pR()
		{
			return CachedStrings[3270];
		}
		public static String pS()
		{
			return CachedStrings[3271];
		}
		public static String pT()
		{
			return CachedStrings[3272];
		}
		public static String pU()
		{
			return CachedStrings[3273];
		}
		public static String pV()
		{
			return CachedStrings[3274];
		}
		public static String pW()
		{
			return CachedStrings[3275];
		}
		public static String pX()
		{
			return CachedStrings[3276];
		}
		public static String pY()
		{
			return CachedStrings[3277];
		}
		public static String pZ()
		{
			return CachedStrings[3278];
		}
		public static String pa()
		{
			return CachedStrings[3279];
		}
		public static String pb()
		{
			return CachedStrings[3280];
		}
		public static String pc()
		{
			return CachedStrings[3281];
		}
		public static String pd()
		{
			return CachedStrings[3282];
		}
		public static String pe()
		{
			return CachedStrings[3283];
		}
		public static String pf()
		{
			return CachedStrings[3284];
		}
		public static String pg()
		{
			return CachedStrings[3285];
		}
		public static String ph()
		{
			return CachedStrings[3286];
		}
		public static String pi()
		{
			return CachedStrings[3287];
		}
		/// <summary>
		/// The five pic accessors read 3288 to 3292.
		/// </summary>
		public static String picCoinsLinet()
		{
			return CachedStrings[3288];
		}
		public static String picDistanceFlagImage()
		{
			return CachedStrings[3289];
		}
		public static String picDoubleScoreFlagImage()
		{
			return CachedStrings[3290];
		}
		public static String picPopupContainer()
		{
			return CachedStrings[3291];
		}
		public static String picSubmenuBackground3x3()
		{
			return CachedStrings[3292];
		}
		public static String pj()
		{
			return CachedStrings[3293];
		}
		public static String pk()
		{
			return CachedStrings[3294];
		}
		public static String pkgError()
		{
			return CachedStrings[3295];
		}
		public static String pkgSocketType()
		{
			return CachedStrings[3296];
		}
		public static String pkgValue()
		{
			return CachedStrings[3297];
		}
		public static String pl()
		{
			return CachedStrings[3298];
		}
		public static String pm()
		{
			return CachedStrings[3299];
		}
		public static String pn()
		{
			return CachedStrings[3300];
		}
		public static String po()
		{
			return CachedStrings[3301];
		}
		public static String pp()
		{
			return CachedStrings[3302];
		}
		public static String pq()
		{
			return CachedStrings[3303];
		}
		public static String pr()
		{
			return CachedStrings[3304];
		}
		public static String ps()
		{
			return CachedStrings[3305];
		}
		public static String pt()
		{
			return CachedStrings[3306];
		}
		public static String pu()
		{
			return CachedStrings[3307];
		}
		public static String pv()
		{
			return CachedStrings[3308];
		}
		public static String pw()
		{
			return CachedStrings[3309];
		}
		public static String px()
		{
			return CachedStrings[3310];
		}
		public static String py()
		{
			return CachedStrings[3311];
		}
		public static String pz()
		{
			return CachedStrings[3312];
		}
		/// <summary>
		/// qA to qz read 3313 to 3364.
		/// </summary>
		public static String qA()
		{
			return CachedStrings[3313];
		}
		public static String qB()
		{
			return CachedStrings[3314];
		}
		public static String qC()
		{
			return CachedStrings[3315];
		}
		public static String qD()
		{
			return CachedStrings[3316];
		}
		public static String qE()
		{
			return CachedStrings[3317];
		}
		public static String qF()
		{
			return CachedStrings[3318];
		}
		public static String qG()
		{
			return CachedStrings[3319];
		}
		public static String qH()
		{
			return CachedStrings[3320];
		}
		public static String qI()
		{
			return CachedStrings[3321];
		}
		public static String qJ()
		{
			return CachedStrings[3322];
		}
		public static String qK()
		{
			return CachedStrings[3323];
		}
		public static String qL()
		{
			return CachedStrings[3324];
		}
		public static String qM()
		{
			return CachedStrings[3325];
		}
		public static String qN()
		{
			return CachedStrings[3326];
		}
		public static String qO()
		{
			return CachedStrings[3327];
		}
		public static String qP()
		{
			return CachedStrings[3328];
		}
		public static String qQ()
		{
			return CachedStrings[3329];
		}
		public static String qR()
		{
			return CachedStrings[3330];
		}
		public static String qS()
		{
			return CachedStrings[3331];
		}
		public static String qT()
		{
			return CachedStrings[3332];
		}
		public static String qU()
		{
			return CachedStrings[3333];
		}
		public static String qV()
		{
			return CachedStrings[3334];
		}
		public static String qW()
		{
			return CachedStrings[3335];
		}
		public static String qX()
		{
			return CachedStrings[3336];
		}
		public static String qY()
		{
			return CachedStrings[3337];
		}
		public static String qZ()
		{
			return CachedStrings[3338];
		}
		public static String qa()
		{
			return CachedStrings[3339];
		}
		public static String qb()
		{
			return CachedStrings[3340];
		}
		public static String qc()
		{
			return CachedStrings[3341];
		}
		public static String qd()
		{
			return CachedStrings[3342];
		}
		public static String qe()
		{
			return CachedStrings[3343];
		}
		public static String qf()
		{
			return CachedStrings[3344];
		}
		public static String qg()
		{
			return CachedStrings[3345];
		}
		public static String qh()
		{
			return CachedStrings[3346];
		}
		public static String qi()
		{
			return CachedStrings[3347];
		}
		public static String qj()
		{
			return CachedStrings[3348];
		}
		public static String qk()
		{
			return CachedStrings[3349];
		}
		public static String ql()
		{
			return CachedStrings[3350];
		}
		public static String qm()
		{
			return CachedStrings[3351];
		}
		public static String qn()
		{
			return CachedStrings[3352];
		}
		public static String qo()
		{
			return CachedStrings[3353];
		}
		public static String qp()
		{
			return CachedStrings[3354];
		}
		public static String qq()
		{
			return CachedStrings[3355];
		}
		public static String qr()
		{
			return CachedStrings[3356];
		}
		public static String qs()
		{
			return CachedStrings[3357];
		}
		public static String qt()
		{
			return CachedStrings[3358];
		}
		public static String qu()
		{
			return CachedStrings[3359];
		}
		public static String qv()
		{
			return CachedStrings[3360];
		}
		public static String qw()
		{
			return CachedStrings[3361];
		}
		public static String qx()
		{
			return CachedStrings[3362];
		}
		public static String qy()
		{
			return CachedStrings[3363];
		}
		public static String qz()
		{
			return CachedStrings[3364];
		}
		/// <summary>
		/// rA to rL, then ra to rk, read 3365 to 3389, with rankDistanceKey and
		/// rankDistanceTotalKey at 3378 and 3379.
		/// </summary>
		public static String rA()
		{
			return CachedStrings[3365];
		}
		public static String rB()
		{
			return CachedStrings[3366];
		}
		public static String rC()
		{
			return CachedStrings[3367];
		}
		public static String rD()
		{
			return CachedStrings[3368];
		}
		public static String rE()
		{
			return CachedStrings[3369];
		}
		public static String rF()
		{
			return CachedStrings[3370];
		}
		public static String rG()
		{
			return CachedStrings[3371];
		}
		public static String rH()
		{
			return CachedStrings[3372];
		}
		public static String rI()
		{
			return CachedStrings[3373];
		}
		public static String rJ()
		{
			return CachedStrings[3374];
		}
		public static String rK()
		{
			return CachedStrings[3375];
		}
		public static String rL()
		{
			return CachedStrings[3376];
		}
		public static String ra()
		{
			return CachedStrings[3377];
		}
		public static String rankDistanceKey()
		{
			return CachedStrings[3378];
		}
		public static String rankDistanceTotalKey()
		{
			return CachedStrings[3379];
		}
		public static String rb()
		{
			return CachedStrings[3380];
		}
		public static String rc()
		{
			return CachedStrings[3381];
		}
		public static String rd()
		{
			return CachedStrings[3382];
		}
		public static String re()
		{
			return CachedStrings[3383];
		}
		public static String rf()
		{
			return CachedStrings[3384];
		}
		public static String rg()
		{
			return CachedStrings[3385];
		}
		public static String rh()
		{
			return CachedStrings[3386];
		}
		public static String ri()
		{
			return CachedStrings[3387];
		}
		public static String rj()
		{
			return CachedStrings[3388];
		}
		public static String rk()
		{
			return CachedStrings[3389];
		}
		/// <summary>
		/// sA, sB, sa, sb, setup_AppId and the spawn and state_ accessors read 3390 to 3403.
		/// </summary>
		public static String sA()
		{
			return CachedStrings[3390];
		}
		public static String sB()
		{
			return CachedStrings[3391];
		}
		public static String sa()
		{
			return CachedStrings[3392];
		}
		public static String sb()
		{
			return CachedStrings[3393];
		}
		public static String setup_AppId()
		{
			return CachedStrings[3394];
		}
		public static String spawnCastHeight()
		{
			return CachedStrings[3395];
		}
		public static String spawnCastHeight1()
		{
			return CachedStrings[3396];
		}
		public static String spawnHeight()
		{
			return CachedStrings[3397];
		}
		public static String spawnHeight1()
		{
			return CachedStrings[3398];
		}
		public static String spawnInterval()
		{
			return CachedStrings[3399];
		}
		public static String spawnType()
		{
			return CachedStrings[3400];
		}
		public static String spawnType1()
		{
			return CachedStrings[3401];
		}
		public static String state_LEVEL_SELECT()
		{
			return CachedStrings[3402];
		}
		public static String state_LEVEL_SELECT_INTERMISSION()
		{
			return CachedStrings[3403];
		}
		/// <summary>
		/// The str and var accessors read 3404 to 3418, except varSelfDataName.
		/// </summary>
		public static String strContainerShopCoin()
		{
			return CachedStrings[3404];
		}
		public static String strResourceMenuTemplate()
		{
			return CachedStrings[3405];
		}
		public static String strShopITemFile()
		{
			return CachedStrings[3406];
		}
		public static String strUICamera()
		{
			return CachedStrings[3407];
		}
		public static String varCoins()
		{
			return CachedStrings[3408];
		}
		public static String varDistanceHighscore()
		{
			return CachedStrings[3409];
		}
		public static String varHadLoginRpgServer()
		{
			return CachedStrings[3410];
		}
		public static String varHasRatingWaitingTime()
		{
			return CachedStrings[3411];
		}
		public static String varIsRatedOrAlwaysDeclined()
		{
			return CachedStrings[3412];
		}
		public static String varPlayerID()
		{
			return CachedStrings[3413];
		}
		public static String varRatingGate()
		{
			return CachedStrings[3414];
		}
		/// <summary>
		/// Returns Definitions.VAR_NAME instead of slot 3415; varSpentPickUps reads 3416.
		/// </summary>
		public static String varSelfDataName()
		{
			return global::Definitions.VAR_NAME; // RalmeTorButton.cs:18 sends the name read under VAR_NAME through SettingsManager.nickname, whose setter stores it here (SettingsManager.cs:218)
		}
		public static String varSpentPickUps()
		{
			return CachedStrings[3416];
		}
		public static String varSuccessLoginServer()
		{
			return CachedStrings[3417];
		}
		public static String varTotalDist()
		{
			return CachedStrings[3418];
		}
		/// <summary>
		/// The w accessors read 3419 to 3438, with the www group at 3431 to 3437.
		/// </summary>
		public static String wI()
		{
			return CachedStrings[3419];
		}
		public static String wJ()
		{
			return CachedStrings[3420];
		}
		public static String wL()
		{
			return CachedStrings[3421];
		}
		public static String wM()
		{
			return CachedStrings[3422];
		}
		public static String wN()
		{
			return CachedStrings[3423];
		}
		public static String wW()
		{
			return CachedStrings[3424];
		}
		public static String wY()
		{
			return CachedStrings[3425];
		}
		public static String wh()
		{
			return CachedStrings[3426];
		}
		public static String wi()
		{
			return CachedStrings[3427];
		}
		public static String wj()
		{
			return CachedStrings[3428];
		}
		public static String wk()
		{
			return CachedStrings[3429];
		}
		public static String wm()
		{
			return CachedStrings[3430];
		}
		public static String wwwEaseType()
		{
			return CachedStrings[3431];
		}
		public static String wwwIgnoreTimeScale()
		{
			return CachedStrings[3432];
		}
		public static String wwwIsLocal()
		{
			return CachedStrings[3433];
		}
		public static String wwwLoopType()
		{
			return CachedStrings[3434];
		}
		public static String wwwObj()
		{
			return CachedStrings[3435];
		}
		public static String wwwScaleTo()
		{
			return CachedStrings[3436];
		}
		public static String wwwTime()
		{
			return CachedStrings[3437];
		}
		public static String wx()
		{
			return CachedStrings[3438];
		}
		public static String xI()
		{
			return CachedStrings[3439];
		}
		public static String xv()
		{
			return CachedStrings[3440];
		}
		/// <summary>
		/// Returns CCC.GOLDEN_BRICK_STATE instead of slot 3441; yB reads 3442.
		/// </summary>
		public static String yA()
		{
			return global::CCC.GOLDEN_BRICK_STATE; // RewardStage.cs, BrickStatePowerUp.cs:39 and PowerUp-Bricks.cs:254 set the golden state with LevelData levels that ScoreManager.cs:214 reads under CCC.GOLDEN_BRICK_STATE
		}
		public static String yB()
		{
			return CachedStrings[3442];
		}
		public static String yG()
		{
			return CachedStrings[3443];
		}
		public static String yN()
		{
			return CachedStrings[3444];
		}
		public static String ya()
		{
			return CachedStrings[3445];
		}
		public static String yg()
		{
			return CachedStrings[3446];
		}
		public static String yn()
		{
			return CachedStrings[3447];
		}
		/// <summary>
		/// zA to zz read 3448 to 3475 without a gap.
		/// </summary>
		public static String zA()
		{
			return CachedStrings[3448];
		}
		public static String zB()
		{
			return CachedStrings[3449];
		}
		public static String zO()
		{
			return CachedStrings[3450];
		}
		public static String zP()
		{
			return CachedStrings[3451];
		}
		public static String zQ()
		{
			return CachedStrings[3452];
		}
		public static String zR()
		{
			return CachedStrings[3453];
		}
		public static String zS()
		{
			return CachedStrings[3454];
		}
		public static String zT()
		{
			return CachedStrings[3455];
		}
		public static String zU()
		{
			return CachedStrings[3456];
		}
		public static String zV()
		{
			return CachedStrings[3457];
		}
		public static String zW()
		{
			return CachedStrings[3458];
		}
		public static String zX()
		{
			return CachedStrings[3459];
		}
		public static String zY()
		{
			return CachedStrings[3460];
		}
		public static String zZ()
		{
			return CachedStrings[3461];
		}
		public static String za()
		{
			return CachedStrings[3462];
		}
		public static String zn()
		{
			return CachedStrings[3463];
		}
		public static String zo()
		{
			return CachedStrings[3464];
		}
		public static String zp()
		{
			return CachedStrings[3465];
		}
		public static String zq()
		{
			return CachedStrings[3466];
		}
		public static String zr()
		{
			return CachedStrings[3467];
		}
		public static String zs()
		{
			return CachedStrings[3468];
		}
		public static String zt()
		{
			return CachedStrings[3469];
		}
		public static String zu()
		{
			return CachedStrings[3470];
		}
		public static String zv()
		{
			return CachedStrings[3471];
		}
		public static String zw()
		{
			return CachedStrings[3472];
		}
		public static String zx()
		{
			return CachedStrings[3473];
		}
		public static String zy()
		{
			return CachedStrings[3474];
		}
		/// <summary>
		/// Reads 3475, the last slot of the 3476-slot array.
		/// </summary>
		public static String zz()
		{
			return CachedStrings[3475];
		}
	}
}
