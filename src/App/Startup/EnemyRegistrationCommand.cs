/*
 * Builds five unlockable entries with tiers 0, 3, 3, 3 and 2 and registers subsets of them under
 * five keys on the EnemyManager singleton. It then sets the first enemy and calls Init once
 * everything is registered. The subsets grow from key to key: the first key gets only man0, the
 * second adds man1 and man2, and the last three keys get all five entries.
 */
using Strings;

namespace App.Startup {
	public class EnemyRegistrationCommand : global::G.StartupTask
	{
		//constructor:
		public EnemyRegistrationCommand () : base(null, null) {}
		public override void Execute ()
		{
			//tier 0
			var man0 = new global::Game.Progression.UnlockableVar(StringTable.If(), null, 0);
			
			//tier 3
			var man1 = new global::Game.Progression.UnlockableVar(StringTable.IG(), StringTable.Ig(), 3);
			var man2 = new global::Game.Progression.UnlockableVar(StringTable.IH(), StringTable.Ih(), 3);
			var man3 = new global::Game.Progression.UnlockableVar(StringTable.II(), StringTable.Ii(), 3);
			
			//tier 2
			var man4 = new global::Game.Progression.UnlockableVar(StringTable.IJ(), StringTable.Ij(), 2);

			// These five key accessors are the same ones LeaderboardInitCommand uses as
			// leaderboard name prefixes.
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.fq(), man0);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.fr(), man0);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.fr(), man1);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.fr(), man2);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.fs(), man0);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.fs(), man1);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.fs(), man2);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.fs(), man3);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.fs(), man4);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.ft(), man0);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.ft(), man1);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.ft(), man2);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.ft(), man3);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.ft(), man4);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.IK(), man0);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.IK(), man1);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.IK(), man2);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.IK(), man3);
			Singleton<EnemyManager>.Instance.RegisterEnemy(StringTable.IK(), man4);

            // firstEnemy is man4, the tier 2 entry, not the tier 0 man0.
            Singleton<EnemyManager>.Instance.firstEnemy = man4;

            Singleton<EnemyManager>.Instance.Init();
		}
	}
}
