/*
 * Registers seven HouseSelectionItem entries on the HouseManager singleton, whose Init is called
 * from ManagersInitCommand. The entries differ only in key and second argument; every other
 * argument is empty, null, zero or false.
 */
using Strings;

namespace App.Startup {
	public class HouseRegistrationCommand : global::G.StartupTask
	{
		//constructor:
		public HouseRegistrationCommand () : base(null, null) {}
		public override void Execute ()
		{
			Singleton<HouseManager>.Instance.RegisterHouse(new global::Conditions.HouseSelectionItem (StringTable.Ik(),0, 0, string.Empty, null, null, false));
			Singleton<HouseManager>.Instance.RegisterHouse(new global::Conditions.HouseSelectionItem (StringTable.IL(),15000, 0, string.Empty, null, null, false));
			Singleton<HouseManager>.Instance.RegisterHouse(new global::Conditions.HouseSelectionItem (StringTable.Il(),50000, 0, string.Empty, null, null, false));
			Singleton<HouseManager>.Instance.RegisterHouse(new global::Conditions.HouseSelectionItem (StringTable.IM(),100000, 0, string.Empty, null, null, false));
			Singleton<HouseManager>.Instance.RegisterHouse(new global::Conditions.HouseSelectionItem (StringTable.Im(),200000, 0, string.Empty, null, null, false));
			// The second argument does not follow registration order: 1000 comes after 200000, and
			// two entries share 0.
			Singleton<HouseManager>.Instance.RegisterHouse(new global::Conditions.HouseSelectionItem (StringTable.IN(),1000, 0, string.Empty, null, null, false));
			Singleton<HouseManager>.Instance.RegisterHouse(new global::Conditions.HouseSelectionItem (StringTable.In(),0, 0, string.Empty, null, null, false));
		}
	}
}
