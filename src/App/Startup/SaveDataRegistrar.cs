/*
 * Sets up the save-data registry at startup. Execute takes the SaveDataManager singleton, gives it
 * a new SaveData, calls Init, and then makes one RegisterVar call per key from a long list. Most
 * keys come from StringTable and two are VarManager.Key values. Several of the same StringTable
 * values appear in other startup steps. Gc, Gd, GD and GC are also counted by StatisticsRegistrar
 * on POWERUP_USED and are the targets of the tutorials' GiveDataModifier effects. Pj is the first
 * argument of every CompareIndexCriteria in TutorialRegistrar.
 */
using G;
using GameData;
using Strings;

namespace App.Startup
{
	public class SaveDataRegistrar : StartupTask
	{
		/// <summary>
		/// Passes null for both StartupTask constructor arguments, as every startup task in these
		/// files does; all the work happens in Execute.
		/// </summary>
		public SaveDataRegistrar() : base(null, null) { }

		/// <summary>
		/// Every run starts from a new SaveData instead of extending the one the manager already
		/// held, then registers the same list of keys again.
		/// </summary>
		public override void Execute()
		{
			SaveDataManager saveDataManager = Singleton<SaveDataManager>.Instance;
			// Replaces whatever object the manager held in saveData, so anything stored in the
			// previous SaveData is no longer reachable through this field once this line runs.
			saveDataManager.saveData = new SaveData();
			// Init is called only after the assignment above, so it runs with the new SaveData
			// already in place, and every RegisterVar call below comes after it.
			saveDataManager.Init();

			// Keys are registered one call each, in the order written. No key repeats anywhere in
			// this method, including the two VarManager keys, so each is registered exactly once
			// per run.
			saveDataManager.RegisterVar(StringTable.Pg());
			saveDataManager.RegisterVar(StringTable.PH());
			saveDataManager.RegisterVar(StringTable.KM());
			saveDataManager.RegisterVar(StringTable.GI());
			saveDataManager.RegisterVar(StringTable.Ph());
			// Gd, GD, Gc and GC are the same values StatisticsRegistrar registers as count-data
			// vars on POWERUP_USED, and that TutorialRegistrar gives to GiveDataModifier<int>.
			// Registering them here puts those names in the save registry as well.
			saveDataManager.RegisterVar(StringTable.Gd());
			saveDataManager.RegisterVar(StringTable.GD());
			saveDataManager.RegisterVar(StringTable.Gc());
			saveDataManager.RegisterVar(StringTable.GC());
			saveDataManager.RegisterVar(StringTable.PI());
			saveDataManager.RegisterVar(StringTable.jX());
			saveDataManager.RegisterVar(StringTable.Pi());
			saveDataManager.RegisterVar(StringTable.Gf());
			saveDataManager.RegisterVar(StringTable.Gg());
			saveDataManager.RegisterVar(StringTable.Ge());
			saveDataManager.RegisterVar(StringTable.PJ());
			// Pj is the value every tutorial CompareIndexCriteria compares against an item key
			// such as fp or fq.
			saveDataManager.RegisterVar(StringTable.Pj());
			saveDataManager.RegisterVar(StringTable.PK());
			saveDataManager.RegisterVar(StringTable.Pk());
			saveDataManager.RegisterVar(StringTable.PL());
			saveDataManager.RegisterVar(StringTable.Pl());
			saveDataManager.RegisterVar(StringTable.PM());
			saveDataManager.RegisterVar(StringTable.Pm());
			saveDataManager.RegisterVar(StringTable.Ir());
			saveDataManager.RegisterVar(StringTable.IR());
			saveDataManager.RegisterVar(StringTable.PN());
			saveDataManager.RegisterVar(StringTable.Pn());
			saveDataManager.RegisterVar(StringTable.PO());
			saveDataManager.RegisterVar(StringTable.Po());
			saveDataManager.RegisterVar(StringTable.PP());
			saveDataManager.RegisterVar(StringTable.Pp());
			saveDataManager.RegisterVar(StringTable.PQ());
			saveDataManager.RegisterVar(StringTable.Pq());
			saveDataManager.RegisterVar(StringTable.PR());
			saveDataManager.RegisterVar(StringTable.Pr());
			saveDataManager.RegisterVar(StringTable.PS());
			saveDataManager.RegisterVar(StringTable.Ps());
			saveDataManager.RegisterVar(StringTable.PT());
			saveDataManager.RegisterVar(StringTable.Pt());
			saveDataManager.RegisterVar(StringTable.PU());
			saveDataManager.RegisterVar(StringTable.Pu());
			saveDataManager.RegisterVar(StringTable.PV());
			saveDataManager.RegisterVar(StringTable.Pv());
			saveDataManager.RegisterVar(StringTable.PW());
			saveDataManager.RegisterVar(StringTable.Pw());
			saveDataManager.RegisterVar(StringTable.PX());
			saveDataManager.RegisterVar(StringTable.Px());
			saveDataManager.RegisterVar(StringTable.PY());
			saveDataManager.RegisterVar(StringTable.Py());
			saveDataManager.RegisterVar(StringTable.PZ());
			saveDataManager.RegisterVar(StringTable.Pz());
			saveDataManager.RegisterVar(StringTable.pA());
			saveDataManager.RegisterVar(StringTable.pa());
			saveDataManager.RegisterVar(StringTable.pB());
			saveDataManager.RegisterVar(StringTable.pb());
			saveDataManager.RegisterVar(StringTable.pC());
			saveDataManager.RegisterVar(StringTable.pc());
			saveDataManager.RegisterVar(StringTable.pD());
			saveDataManager.RegisterVar(StringTable.pd());
			saveDataManager.RegisterVar(StringTable.pE());
			saveDataManager.RegisterVar(StringTable.pe());
			saveDataManager.RegisterVar(StringTable.pF());
			saveDataManager.RegisterVar(StringTable.pf());
			saveDataManager.RegisterVar(StringTable.pG());
			saveDataManager.RegisterVar(StringTable.pg());
			saveDataManager.RegisterVar(StringTable.pH());
			saveDataManager.RegisterVar(StringTable.ph());
			saveDataManager.RegisterVar(StringTable.pI());
			saveDataManager.RegisterVar(StringTable.pi());
			saveDataManager.RegisterVar(StringTable.pJ());
			saveDataManager.RegisterVar(StringTable.pj());
			saveDataManager.RegisterVar(StringTable.pK());
			saveDataManager.RegisterVar(StringTable.pk());
			saveDataManager.RegisterVar(StringTable.pL());
			saveDataManager.RegisterVar(StringTable.pl());
			saveDataManager.RegisterVar(StringTable.pM());
			saveDataManager.RegisterVar(StringTable.pm());
			saveDataManager.RegisterVar(StringTable.pN());
			saveDataManager.RegisterVar(StringTable.pn());
			saveDataManager.RegisterVar(StringTable.pO());
			saveDataManager.RegisterVar(StringTable.po());
			saveDataManager.RegisterVar(StringTable.pP());
			saveDataManager.RegisterVar(StringTable.pp());
			saveDataManager.RegisterVar(StringTable.pQ());
			saveDataManager.RegisterVar(StringTable.pq());
			saveDataManager.RegisterVar(StringTable.pR());
			saveDataManager.RegisterVar(StringTable.pr());
			saveDataManager.RegisterVar(StringTable.pS());
			saveDataManager.RegisterVar(StringTable.ps());
			saveDataManager.RegisterVar(StringTable.pT());
			saveDataManager.RegisterVar(StringTable.pt());
			saveDataManager.RegisterVar(StringTable.pU());
			saveDataManager.RegisterVar(StringTable.pu());
			saveDataManager.RegisterVar(StringTable.pV());
			saveDataManager.RegisterVar(StringTable.pv());
			saveDataManager.RegisterVar(StringTable.pW());
			saveDataManager.RegisterVar(StringTable.pw());
			saveDataManager.RegisterVar(StringTable.pX());
			saveDataManager.RegisterVar(StringTable.px());
			saveDataManager.RegisterVar(StringTable.pY());
			saveDataManager.RegisterVar(StringTable.py());
			saveDataManager.RegisterVar(StringTable.pZ());
			saveDataManager.RegisterVar(StringTable.pz());
			saveDataManager.RegisterVar(StringTable.QA());
			saveDataManager.RegisterVar(StringTable.Qa());
			saveDataManager.RegisterVar(StringTable.QB());
			saveDataManager.RegisterVar(StringTable.Qb());
			saveDataManager.RegisterVar(StringTable.QC());
			saveDataManager.RegisterVar(StringTable.Qc());
			saveDataManager.RegisterVar(StringTable.QD());
			saveDataManager.RegisterVar(StringTable.Qd());
			saveDataManager.RegisterVar(StringTable.QE());
			// VitalityManager.cs:84,114,132-133 write the stamina and its last refill time; its Start (:36-50) refills from them at the next start
			saveDataManager.RegisterVar(VarManager.Key.VM_Vitality);
			saveDataManager.RegisterVar(VarManager.Key.VM_LastTime);
			// Qe is the only StringTable key registered after the two VarManager keys; all the
			// other StringTable keys come in one unbroken run before them.
			saveDataManager.RegisterVar(StringTable.Qe());
		}
	}
}
