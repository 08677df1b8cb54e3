/*
 * Registers staff entries with the StaffManager singleton in two groups: StaffData objects under
 * Qf and StaffSong objects under QK, each built and passed to RegisterStaff in turn. Within each
 * group the second constructor argument rises in registration order, 0 to 99999 for Qf and 7500 to
 * 10000 for QK. This holds even though the last two Qf entries are registered after all the songs.
 */
using System.Collections.Generic;
using Conditions;
using G;
using g;
using GameData;
using Strings;

namespace App.Startup
{
	public class StaffRegistrar : StartupTask
	{
		public StaffRegistrar() : base(null, null) { }

		public override void Execute()
		{
            StaffManager staffManager = Singleton<StaffManager>.Instance;

            // The first entry and the last two StaffData entries pass null for the three arguments
            // after the string and give no ProgressTarget list. The three entries between them
            // each pass a one-item QuestCriteria list, with 1 for the first two and 2 for the
            // third.
            StaffData newStaff = new StaffData(StringTable.QF(), 0, string.Empty, null, null, null, false);
            staffManager.RegisterStaff(newStaff, StringTable.Qf());

            // These two pass true and false where the 22000 entry passes 1 and 0, so the
            // constructor accepts both forms in those positions.
            newStaff = new StaffData(StringTable.QG(), 2500, StringTable.Qg(), true, false, new List<ProgressTarget>() { new QuestCriteria(1, null) }, false);
            staffManager.RegisterStaff(newStaff, StringTable.Qf());

            newStaff = new StaffData(StringTable.QH(), 5000, StringTable.Qh(), true, false, new List<ProgressTarget>() { new QuestCriteria(1, null) }, false);
            staffManager.RegisterStaff(newStaff, StringTable.Qf());

            newStaff = new StaffData(StringTable.QI(), 22000, StringTable.Qi(), 1, 0, new List<ProgressTarget>() { new QuestCriteria(2, null) }, false);
            staffManager.RegisterStaff(newStaff, StringTable.Qf());

            // Every song passes Qj as its third argument. Their fourth arguments, If, IG, IH, II
            // and IJ, are among the keys StatisticsRegistrar counts on INGAME_EVENT_STARTED.
            StaffSong newStaffSong = new StaffSong(StringTable.QJ(), 7500, StringTable.Qj(), StringTable.If(), string.Empty);
            staffManager.RegisterStaff(newStaffSong, StringTable.QK());

            newStaffSong = new StaffSong(StringTable.Qk(), 8000, StringTable.Qj(), StringTable.IG(), string.Empty);
            staffManager.RegisterStaff(newStaffSong, StringTable.QK());

            newStaffSong = new StaffSong(StringTable.QL(), 8500, StringTable.Qj(), StringTable.IH(), string.Empty);
            staffManager.RegisterStaff(newStaffSong, StringTable.QK());

            newStaffSong = new StaffSong(StringTable.Ql(), 9000, StringTable.Qj(), StringTable.II(), string.Empty);
            staffManager.RegisterStaff(newStaffSong, StringTable.QK());

            newStaffSong = new StaffSong(StringTable.QM(), 10000, StringTable.Qj(), StringTable.IJ(), string.Empty);
            staffManager.RegisterStaff(newStaffSong, StringTable.QK());

            newStaff = new StaffData(StringTable.Qm(), 48000, string.Empty, null, null, null, false);
            staffManager.RegisterStaff(newStaff, StringTable.Qf());

            newStaff = new StaffData(StringTable.QN(), 99999, string.Empty, null, null, null, false);
            staffManager.RegisterStaff(newStaff, StringTable.Qf());
        }
	}
}
