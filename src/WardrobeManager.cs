/*
 * Holds the outfits, hats and masks that have been registered. Each category has a list in
 * registration order and a table keyed by varName. The current choice is stored as the item's
 * varName in VarManager under that category's key. Each selected getter looks that name up in its
 * table, and each setter writes the name. Init registers the three keys for saving and defaults
 * any choice that does not resolve to the first registered item. Because of that default, at least
 * one item of each category must be registered before Init, or indexing [0] throws.
 */
using UnityEngine;
using System.Collections;
using System.Xml.Serialization;

public class WardrobeManager : Singleton<WardrobeManager>
{
	// Wardrobe Item
	private ArrayList _outfits = new ArrayList();
	private Hashtable _outfitTable = new Hashtable();
	private ArrayList _hats = new ArrayList();
	private Hashtable _hatTable = new Hashtable();
	private ArrayList _masks = new ArrayList();
	private Hashtable _maskTable = new Hashtable();

	void Start ()
	{
		DontDestroyOnLoad(gameObject);;
	}

	public void Init() {
		// Saved as StaffManager.cs:53 saves the wand's selection var
		Singleton<SaveDataManager>.Instance.RegisterVar(WardrobeVars.currOutfitVar);
		Singleton<SaveDataManager>.Instance.RegisterVar(WardrobeVars.currHatVar);
		Singleton<SaveDataManager>.Instance.RegisterVar(WardrobeVars.currMaskVar);
		if (selectedOutfit == null) {
			selectedOutfit = _outfits[0] as Shop.OutfitData;
		}

		if (selectedHat == null) {
			selectedHat = _hats[0] as Shop.HatData;
		}

		if (selectedMask == null) {
			selectedMask = _masks[0] as Shop.MaskData;
		}
	}

	#region wardrobe
	public void RegisterOutfit(Shop.OutfitData item)
	{
		_outfits.Add (item);
		// Registering the same varName twice keeps both list entries, but the table then points at
		// the later item.
		_outfitTable [item.varName] = item;
	}

	public ArrayList outfits
	{
		get
		{
			return _outfits;
		}
	}

	public Shop.OutfitData selectedOutfit
	{
		get
		{
			// Returns null when the stored name matches no registered outfit, which is the case
			// Init checks.
			return _outfitTable[Singleton<VarManager>.Instance.GetVar<string>(WardrobeVars.currOutfitVar)] as Shop.OutfitData;
		}
		set
		{
			// Only the name is stored, so a null value throws here.
			Singleton<VarManager>.Instance.SetVar<string>(WardrobeVars.currOutfitVar, value.varName);
		}
	}

	public void RegisterHat(Shop.HatData item)
	{
		_hats.Add (item);
		_hatTable [item.varName] = item;
	}

	public ArrayList hats
	{
		get
		{
			return _hats;
		}
	}

	public Shop.HatData selectedHat
	{
		get
		{
			return _hatTable[Singleton<VarManager>.Instance.GetVar<string>(WardrobeVars.currHatVar)] as Shop.HatData;
		}
		set
		{
			Singleton<VarManager>.Instance.SetVar<string>(WardrobeVars.currHatVar, value.varName);
		}
	}

	public void RegisterMask(Shop.MaskData item)
	{
		_masks.Add (item);
		_maskTable [item.varName] = item;
	}

	public ArrayList masks
	{
		get
		{
			return _masks;
		}
	}

	public Shop.MaskData selectedMask
	{
		get
		{
			return _maskTable[Singleton<VarManager>.Instance.GetVar<string>(WardrobeVars.currMaskVar)] as Shop.MaskData;
		}
		set
		{
			Singleton<VarManager>.Instance.SetVar<string>(WardrobeVars.currMaskVar, value.varName);
		}
	}

	#endregion
}
