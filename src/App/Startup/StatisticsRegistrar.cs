/*
 * Declares statistics with the StatisticsManager singleton using four kinds of call: continuous
 * vars, count vars tied to an event, count-data vars tied to an event, and a final multiplier
 * linking two continuous vars. Each registration passes a key and two booleans, and the count
 * kinds also pass an event from GameEvent, StarEvent or MenuEvent. Several keys are shared with
 * other startup steps. Gc, Gd, GD and GC are also save vars and tutorial GiveDataModifier targets,
 * and If, IG, IH, II and IJ are the StaffSong fourth arguments.
 */
using App.Definitions;
using G;
using Strings;

namespace App.Startup
{
	public class StatisticsRegistrar : StartupTask
	{
		public StatisticsRegistrar() : base(null, null) { }

		public override void Execute()
		{
            StatisticsManager statistics = Singleton<StatisticsManager>.Instance;

            // fk and Qn are the first two continuous vars and both pass true as the first flag, as
            // iy does. They are the pair that RegisterVarMultiplier links at the end.
            statistics.RegisterContinousVar(StringTable.fk(), true, false);
            statistics.RegisterContinousVar(StringTable.Qn(), true, false);
            statistics.RegisterContinousVar(StringTable.fz(), false, false);
            statistics.RegisterContinousVar(StringTable.QO(), false, false);
            statistics.RegisterContinousVar(StringTable.Qo(), false, false);
            statistics.RegisterContinousVar(StringTable.QP(), false, false);
            statistics.RegisterContinousVar(StringTable.Qp(), false, false);
            statistics.RegisterContinousVar(StringTable.QQ(), false, false);
            statistics.RegisterContinousVar(StringTable.Qq(), false, false);
            statistics.RegisterContinousVar(StringTable.QR(), false, false);
            statistics.RegisterContinousVar(StringTable.ia(), false, false);
            statistics.RegisterContinousVar(StringTable.iy(), true, false);
            statistics.RegisterContinousVar(StringTable.Qr(), false, false);
            statistics.RegisterContinousVar(StringTable.QS(), false, false);
            statistics.RegisterContinousVar(StringTable.iu(), false, false);
            statistics.RegisterContinousVar(StringTable.Qs(), false, false);
            statistics.RegisterContinousVar(StringTable.QT(), false, false);
            statistics.RegisterContinousVar(StringTable.Qt(), false, false);

            // No two count vars share an event, counting im further down. Qu is the only
            // registration in this method whose second flag is true. QX is the only other count
            // var with its first flag true.
            statistics.RegisterCountVar(StringTable.iK(), GameEvent.ROTATE, false, false);
            statistics.RegisterCountVar(StringTable.GA(), GameEvent.BRICK_DROPPED, false, false);
            statistics.RegisterCountVar(StringTable.Ga(), GameEvent.BRICK_DISCARDED, false, false);
            statistics.RegisterCountVar(StringTable.QU(), GameEvent.BRICK_SPAWNED, false, false);
            statistics.RegisterCountVar(StringTable.Qu(), GameEvent.ROOF_PLACED, true, true);
            statistics.RegisterCountVar(StringTable.QV(), StarEvent.COMPLETED, false, false);
            statistics.RegisterCountVar(StringTable.Qv(), GameEvent.POWERUP_ACQUIRED, false, false);
            statistics.RegisterCountVar(StringTable.QW(), GameEvent.POWERUP_UPGRADED, false, false);
            statistics.RegisterCountVar(StringTable.Qw(), GameEvent.POWERUP_UPGRADED_TO_MAX, false, false);
            statistics.RegisterCountVar(StringTable.QX(), MenuEvent.SHARE_TOWER, true, false);
            statistics.RegisterCountVar(StringTable.JW(), GameEvent.OBSTACLE_HIT, false, false);

            // Count-data vars share events: seven keys on POWERUP_USED, six on
            // INGAME_EVENT_STARTED, six on INGAME_EVENT_ENDED and ten on MENU_OPENED. GD is the
            // only count-data var with its first flag true.
            statistics.RegisterCountDataVar(StringTable.Gc(), GameEvent.POWERUP_USED, false, false);
            statistics.RegisterCountDataVar(StringTable.Gd(), GameEvent.POWERUP_USED, false, false);
            statistics.RegisterCountDataVar(StringTable.GD(), GameEvent.POWERUP_USED, true, false);
            statistics.RegisterCountDataVar(StringTable.GC(), GameEvent.POWERUP_USED, false, false);
            statistics.RegisterCountDataVar(StringTable.Qx(), GameEvent.POWERUP_USED, false, false);
            statistics.RegisterCountDataVar(StringTable.QY(), GameEvent.POWERUP_USED, false, false);
            statistics.RegisterCountDataVar(StringTable.Qy(), GameEvent.POWERUP_USED, false, false);
            // IG, II, IJ, IH and If are the same values StaffRegistrar passes as the fourth
            // StaffSong argument.
            statistics.RegisterCountDataVar(StringTable.IG(), GameEvent.INGAME_EVENT_STARTED, false, false);
            statistics.RegisterCountDataVar(StringTable.II(), GameEvent.INGAME_EVENT_STARTED, false, false);
            statistics.RegisterCountDataVar(StringTable.IJ(), GameEvent.INGAME_EVENT_STARTED, false, false);
            statistics.RegisterCountDataVar(StringTable.IH(), GameEvent.INGAME_EVENT_STARTED, false, false);
            statistics.RegisterCountDataVar(StringTable.If(), GameEvent.INGAME_EVENT_STARTED, false, false);
            statistics.RegisterCountDataVar(StringTable.ll(), GameEvent.INGAME_EVENT_STARTED, false, false);
            // im is a plain count var on INGAME_EVENT_ENDED, registered among the six count-data
            // vars on that same event.
            statistics.RegisterCountVar(StringTable.im(), GameEvent.INGAME_EVENT_ENDED, false, false);
            statistics.RegisterCountDataVar(StringTable.QZ(), GameEvent.INGAME_EVENT_ENDED, false, false);
            statistics.RegisterCountDataVar(StringTable.Qz(), GameEvent.INGAME_EVENT_ENDED, false, false);
            statistics.RegisterCountDataVar(StringTable.qA(), GameEvent.INGAME_EVENT_ENDED, false, false);
            statistics.RegisterCountDataVar(StringTable.qa(), GameEvent.INGAME_EVENT_ENDED, false, false);
            statistics.RegisterCountDataVar(StringTable.qB(), GameEvent.INGAME_EVENT_ENDED, false, false);
            statistics.RegisterCountDataVar(StringTable.qb(), GameEvent.INGAME_EVENT_ENDED, false, false);
            statistics.RegisterCountDataVar(StringTable.qC(), MenuEvent.MENU_OPENED, false, false);
            statistics.RegisterCountDataVar(StringTable.qc(), MenuEvent.MENU_OPENED, false, false);
            statistics.RegisterCountDataVar(StringTable.qD(), MenuEvent.MENU_OPENED, false, false);
            statistics.RegisterCountDataVar(StringTable.qd(), MenuEvent.MENU_OPENED, false, false);
            statistics.RegisterCountDataVar(StringTable.qE(), MenuEvent.MENU_OPENED, false, false);
            statistics.RegisterCountDataVar(StringTable.qe(), MenuEvent.MENU_OPENED, false, false);
            statistics.RegisterCountDataVar(StringTable.qF(), MenuEvent.MENU_OPENED, false, false);
            statistics.RegisterCountDataVar(StringTable.qf(), MenuEvent.MENU_OPENED, false, false);
            statistics.RegisterCountDataVar(StringTable.qG(), MenuEvent.MENU_OPENED, false, false);
            statistics.RegisterCountDataVar(StringTable.qg(), MenuEvent.MENU_OPENED, false, false);

            // Runs last, after both fk and Qn have been registered above. heightToScoreFactor is
            // read from SettingsManager once, when this line runs, so this call does not pick up a
            // later change to the setting.
            statistics.RegisterVarMultiplier(StringTable.fk(), StringTable.Qn(), Singleton<SettingsManager>.Instance.heightToScoreFactor);
        }
	}
}
