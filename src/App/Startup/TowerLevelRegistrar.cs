/*
 * Registers seven tower levels, with indices 0 to 6 in call order, with the TowerLevelManager
 * singleton, one TowerLevelInfo per call.
 */
using App.Levels;
using G;
using Strings;

namespace App.Startup
{
	public class TowerLevelRegistrar : StartupTask
	{
		public TowerLevelRegistrar() : base(null, null) { }

		public override void Execute()
		{
			TowerLevelManager towerLevels = Singleton<TowerLevelManager>.Instance;

			// Across levels 0 to 5 the third argument grows by 15, 17, 19, 21 and 23, and the
			// fourth rises by 25 each step from 50 to 175. Level 6 breaks both patterns with 250
			// and 40, and the last argument is 0 in every call.
			towerLevels.AddTowerLevel(new TowerLevelInfo(StringTable.qm(), 0, 15, 50, 0));
			towerLevels.AddTowerLevel(new TowerLevelInfo(StringTable.qN(), 1, 30, 75, 0));
			towerLevels.AddTowerLevel(new TowerLevelInfo(StringTable.qn(), 2, 47, 100, 0));
			towerLevels.AddTowerLevel(new TowerLevelInfo(StringTable.qO(), 3, 66, 125, 0));
            towerLevels.AddTowerLevel(new TowerLevelInfo(StringTable.qo(), 4, 87, 150, 0));
            towerLevels.AddTowerLevel(new TowerLevelInfo(StringTable.qP(), 5, 110, 175, 0));
            towerLevels.AddTowerLevel(new TowerLevelInfo(StringTable.qp(), 6, 250, 40, 0));
        }
	}
}
