/*
 * Holds the game's item catalogue as a jagged array of ItemInfo that Init builds once, in four
 * rows of 2, 4, 6 and 12 entries, and answers lookups by row and slot or by item name. Every price
 * and per-level cost is passed through XorValue before it is stored, never kept as the plain
 * number. After filling the rows, Init calls _ConstructLite, which collects items whose iMoneyType
 * is 2 into a name-to-price table that GetPriceByItemName reads. GetItem and GetItemByItemName
 * read the rows directly, so Init must run before either of them.
 */
using UnityEngine;
using System.Collections.Generic;
using Conditions;
using Strings;

public class ItemMgr : Singleton<ItemMgr> {
	#region 繚用變數 Start...
	/// <summary>
	/// The row index is the item group and the column is the slot within it. Rows 0 and 3 are built
	/// with money type 2, row 1 with types 1 and 0, and row 2 with the upgrade constructor and
	/// money type 0.
	/// </summary>
	private ItemInfo[][] alItemType;
	/// <summary>
	/// Filled by _ConstructLite with item name to the value GetPrice returns. It stays null until
	/// Init runs, and GetPriceByItemName treats that as not found.
	/// </summary>
	private Dictionary<string,int> dictItemPrice;
	/// <summary>
	/// Makes Init run its body at most once per instance. It is set before any entry is built, so
	/// if building fails partway it stays true and a later call returns at once.
	/// </summary>
	private bool bInited = false;
    /// <summary>
    /// Shared by all instances and built lazily on the first named lookup. It maps the fourteen
    /// item names to the case codes that GetItemByItemName switches on.
    /// </summary>
    private static Dictionary<string, int> s_StringintDictionary;
	#endregion 繚用變數 ... End

	public ItemMgr(){

	}
	#region 繚用函數 Start...
	/// <summary>
	/// The upgrade row reads its strings from LanguageManager here, so that manager must be able to
	/// answer GetById before the first call.
	/// </summary>
	public void Init(){
		if(bInited)	return;
		bInited=true;

		alItemType=new ItemInfo[4][];

		// Each call passes kind, slot, money type, encoded price and name, and the slot value
		// always equals the array column it is stored in.
		alItemType[0]=new ItemInfo[2];
		alItemType[0][0]=new ItemInfo( (int)ItemInfo.Define.eID_Hint,
		                                   			0,
			                                   2,//Token
			                                   XorValue(6),
		                                    		 StringTable.Pr() );



		alItemType[0][1]=new ItemInfo( (int)ItemInfo.Define.eID_Hint,
		                                   			1,
			                                 2,//Token
			                                  XorValue(12),
		                                    	 StringTable.PS() );


		alItemType[1]=new ItemInfo[4];


		alItemType[1][0]=new ItemInfo( (int)ItemInfo.Define.eID_Once,
		                                    		0,
			                                    1,//gold
			                                    XorValue(2),
		                                    	StringTable.Ps() );


		alItemType[1][1]=new ItemInfo( (int)ItemInfo.Define.eID_Once,
		                                    		1,
			                                    0,//Dollar
			                                    XorValue(2000),
		                                    	StringTable.PT() );


		alItemType[1][2]=new ItemInfo( (int)ItemInfo.Define.eID_Once,
		                                    		2,
			                                    0,//Dollar
			                                    XorValue(2000),
		                                    	StringTable.Pt() );


		alItemType[1][3]=new ItemInfo( (int)ItemInfo.Define.eID_Once,
		                                    		3,
			                                    1,//gold
			                                    XorValue(1),
		                                    	StringTable.PU() );


		alItemType[2]=new ItemInfo[6];

		// Per-level labels for upgrade slot 0: six ids made by formatting the key with index 0 to
		// 5, one for each entry in the cost array below.
		string[] alStr=new string[6];
		for(int i=0;i<alStr.Length;++i){
			alStr[i]=Singleton<LanguageManager>.Instance.GetById(string.Format(StringTable.aEa(),i));
		}

		// Upgrade entries take an array of encoded per-level costs instead of a single price. Its
		// length equals the label array's: here six levels, from 3000 to 48000 before encoding.
		alItemType[2][0]=new ItemInfo((int)ItemInfo.Define.eID_Upgrade,
		                                          0,
		                                          0,
														new int[]{XorValue(3000),XorValue(8000),XorValue(16000),XorValue(25000),XorValue(35000),XorValue(48000)},
			                                          	StringTable.jX(),
			                                          	alStr,
			                                          	Singleton<LanguageManager>.Instance.GetById(StringTable.aEB()));

		// A new array is assigned for each slot instead of overwriting the old one, so the next
		// loop does not touch the array already passed to the previous ItemInfo.
		alStr=new string[5];
		for(int i=0;i<alStr.Length;++i){
			alStr[i]=Singleton<LanguageManager>.Instance.GetById(string.Format(StringTable.aEb(),i));
		}

		alItemType[2][1]=new ItemInfo((int)ItemInfo.Define.eID_Upgrade,
		                                          1,
		                                          0,
														new int[]{XorValue(2000),XorValue(7000),XorValue(15000),XorValue(24000),XorValue(36000)},

			                                          	StringTable.PI(),
			                                          	alStr,
			                                          	Singleton<LanguageManager>.Instance.GetById(StringTable.aEC()));

		alStr=new string[3];
		for(int i=0;i<alStr.Length;++i){
			alStr[i]=Singleton<LanguageManager>.Instance.GetById(string.Format(StringTable.aEc(),i));
		}

		// From slot 2 on, the upgrade constructor takes an extra localized string after the name,
		// so this row uses two constructor overloads.
		alItemType[2][2]=new ItemInfo((int)ItemInfo.Define.eID_Upgrade,
		                                          2,
		                                          0,
														new int[]{XorValue(5000),XorValue(12000),XorValue(24000)},
			                                          	StringTable.GD(),Singleton<LanguageManager>.Instance.GetById(StringTable.aED()),
			                                          	alStr,
			                                          	Singleton<LanguageManager>.Instance.GetById(StringTable.aEd()));

		alStr=new string[3];
		for(int i=0;i<alStr.Length;++i){
			alStr[i]=Singleton<LanguageManager>.Instance.GetById(string.Format(StringTable.aEE(),i));
		}


		alItemType[2][3]=new ItemInfo((int)ItemInfo.Define.eID_Upgrade,
		                                          3,
		                                          0,
														new int[]{XorValue(4000),XorValue(8000),XorValue(12000)},
			                                          	StringTable.GC(),Singleton<LanguageManager>.Instance.GetById(StringTable.aEe()),
			                                          	alStr,
			                                          	Singleton<LanguageManager>.Instance.GetById(StringTable.aEF()));

		alStr=new string[3];
		for(int i=0;i<alStr.Length;++i){
			alStr[i]=Singleton<LanguageManager>.Instance.GetById(string.Format(StringTable.aEf(),i));
		}

		alItemType[2][4]=new ItemInfo((int)ItemInfo.Define.eID_Upgrade,
		                                          4,
		                                          0,
														new int[]{XorValue(8000),XorValue(16000),XorValue(24000)},
			                                          	StringTable.Gc(),Singleton<LanguageManager>.Instance.GetById(StringTable.aEG()),
			                                          	alStr,
			                                          	Singleton<LanguageManager>.Instance.GetById(StringTable.aEg()));

		alStr=new string[3];
		for(int i=0;i<alStr.Length;++i){
			alStr[i]=Singleton<LanguageManager>.Instance.GetById(string.Format(StringTable.aEH(),i));
		}

		alItemType[2][5]=new ItemInfo((int)ItemInfo.Define.eID_Upgrade,
		                                          5,
		                                          0,
														new int[]{XorValue(6000),XorValue(9000),XorValue(18000)},
			                                          	StringTable.Gd(),Singleton<LanguageManager>.Instance.GetById(StringTable.aEh()),
			                                          	alStr,
			                                          	Singleton<LanguageManager>.Instance.GetById(StringTable.aEI()));


		// Twelve wheel entries, each passed money type 2. Their names are the twelve row 3 keys in
		// the name map of GetItemByItemName.
		alItemType[3]=new ItemInfo[12];

		alItemType[3][0]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			0,
													2,//Token
													XorValue(18),
		                                    		StringTable.aEi() );

		alItemType[3][1]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			1,
													2,//Token
													XorValue(30),
		                                    		StringTable.PV() );

		alItemType[3][2]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			2,
													2,//Token
													XorValue(30),
		                                    		StringTable.Sy() );

		alItemType[3][3]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			3,
													2,//Token
													XorValue(24),
		                                    		StringTable.SY() );

		alItemType[3][4]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			4,
													2,//Token
													XorValue(18),
		                                    		StringTable.SZ() );

		alItemType[3][5]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			5,
													2,//Token
													XorValue(6),
		                                    		StringTable.Sz() );

		alItemType[3][6]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			6,
													2,//Token
													XorValue(2),
		                                    		StringTable.aEJ() );

		alItemType[3][7]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			7,
													2,//Token
													XorValue(30),
		                                    		StringTable.sa() );

		alItemType[3][8]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			8,
													2,//Token
													XorValue(24),
		                                    		StringTable.sA() );

		alItemType[3][9]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			9,
													2,//Token
													XorValue(18),
		                                    		StringTable.sB() );

		alItemType[3][10]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			10,
													2,//Token
													XorValue(6),
		                                    		StringTable.sb() );

		alItemType[3][11]=new ItemInfo( (int)ItemInfo.Define.eID_Wheel,
		                                   			11,
													2,//Token
													XorValue(2),
		                                    		StringTable.aEj() );

		// Must come after the array is built, because it walks every row of alItemType; run
		// earlier, it would hit null rows.
		_ConstructLite();

	}

	/// <summary>
	/// There is no bounds check. n must be 0 to 3, and m must be below that row's length (2, 4, 6
	/// or 12), or an IndexOutOfRangeException is thrown. Before Init, alItemType is null.
	/// </summary>
	public ItemInfo GetItem(int n,int m){
		return alItemType[n][m];
	}

	/// <summary>
	/// Only the two row 0 entries and the twelve row 3 entries can be found by name. Any other
	/// name, including those in rows 1 and 2, returns null, as does a null name.
	/// </summary>
	public ItemInfo GetItemByItemName(string name){
		
		string itemName = name;
		if(itemName != null)
        {
            if (s_StringintDictionary == null)
            {
                // The collection initializer adds each pair with Add, so the fourteen names must
                // be distinct or building the map throws. The codes 0 to 13 follow row 0 and then
                // row 3, in slot order.
                s_StringintDictionary = new Dictionary<string, int>(14) { { StringTable.Pr(), 0 }, { StringTable.PS(), 1 }, { StringTable.aEi(), 2 }, { StringTable.PV(), 3 }, { StringTable.Sy(), 4 }, { StringTable.SY(), 5 }, { StringTable.SZ(), 6 }, { StringTable.Sz(), 7 }, { StringTable.aEJ(), 8 }, { StringTable.sa(), 9 }, { StringTable.sA(), 10 }, { StringTable.sB(), 11 }, { StringTable.sb(), 12 }, { StringTable.aEj(), 13 } };
            }
            int value;
            if (s_StringintDictionary.TryGetValue(itemName, out value))
            {
                // Codes 0 and 1 give row 0 slots 0 and 1, and code k from 2 to 13 gives row 3 slot
                // k minus 2; for example, 8 gives alItemType[3][6].
                switch (value )
                {
                    case 0:
                        return alItemType[0][0];
                    case 1:
                        return alItemType[0][1];
                    case 2:
                        return alItemType[3][0];
                    case 3:
                        return alItemType[3][1];
                    case 4:
                        return alItemType[3][2];
                    case 5:
                        return alItemType[3][3];
                    case 6:
                        return alItemType[3][4];
                    case 7:
                        return alItemType[3][5];
                    case 8:
                        return alItemType[3][6];
                    case 9:
                        return alItemType[3][7];
                    case 10:
                        return alItemType[3][8];
                    case 11:
                        return alItemType[3][9];
                    case 12:
                        return alItemType[3][10];
                    case 13:
                        return alItemType[3][11];
                }
            }
        }
        return null;
	}

	/// <summary>
	/// XOR with a fixed constant undoes itself, so XorValue(XorValue(p)) equals p. For example, the
	/// first row 0 entry stores XorValue(6), and passing that through XorValue again gives 6. The
	/// method is static, so it works without an instance.
	/// </summary>
	public static int XorValue(int pPrice){
		return pPrice ^ 123456789;
	}

    /// <summary>
    /// 取參數道具的價格
    /// </summary>
    /// <param name="pItemName">道具名稱</param>
    public int GetPriceByItemName(string pItemName)
    {
        // Returns -1 both before Init has built the table and when the name is not in it. Once the
        // table exists, a null name throws from ContainsKey.
        if (dictItemPrice != null && dictItemPrice.ContainsKey(pItemName))
        {
            return dictItemPrice[pItemName];
        }
        return -1;
    }
    /// <summary>
    /// 建立需求購買的道具價格表(值需解密)
    /// </summary>
    private void _ConstructLite()
    {
        // The table is rebuilt from scratch on each call. Add throws on a repeated key, so the
        // items added here need distinct names.
        dictItemPrice = new Dictionary<string, int>();
        for (int n = 0; n < alItemType.Length; n++)
        {
            for (int m = 0; m < alItemType[n].Length; m++)
            {
                // Only entries whose iMoneyType is 2 are added. For any other item,
                // GetPriceByItemName returns -1.
                if (alItemType[n][m].iMoneyType == 2)
                {
                    // The stored value is whatever GetPrice returns for the entry; the encoded
                    // constructor argument is not read here.
                    dictItemPrice.Add(alItemType[n][m].sItemName, alItemType[n][m].GetPrice()); //解密
                }
            }
        }
    }
	#endregion 繚用函數 ... End
}
