/*
 * Calls Init on six manager singletons in a fixed order; HouseManager's houses come from
 * HouseRegistrationCommand.
 */
namespace App.Startup {
	public class ManagersInitCommand : global::G.StartupTask
	{
		//constructor:
		public ManagersInitCommand () : base(null, null) {}
		public override void Execute ()
		{
			Singleton<MissionManager>.Instance.Init();
			Singleton<WizardLevelManager>.Instance.Init();
			Singleton<HouseManager>.Instance.Init();
			Singleton<WardrobeManager>.Instance.Init();
			Singleton<StaffManager>.Instance.Init();
			Singleton<TutorialsManager>.Instance.Init();
		}
	}
}
