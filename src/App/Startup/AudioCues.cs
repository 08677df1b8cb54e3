/*
 * Names audio cues as string constants, each value identical to its field name. The names fall
 * into music (MUSIC_ and _BGM), sound effects (SFX_), voice lines (SPEECH_) and PVP_ cues. Being
 * const, a value is compiled into each caller, so changing one takes effect in other assemblies
 * only after they are rebuilt.
 */
namespace App.Startup
{
	public class AudioCues
	{
		/// <summary>
		/// MUSIC_GAME and MUSIC_MENU are the only MUSIC_ cues; the other music keys end in _BGM
		/// instead.
		/// </summary>
		public const string MUSIC_GAME = "MUSIC_GAME";

		public const string MUSIC_MENU = "MUSIC_MENU";

		public const string SFX_BRICK_PLACED = "SFX_BRICK_PLACED";

		public const string SFX_BRICK_PLACED_HEAVY = "SFX_BRICK_PLACED_HEAVY";

		/// <summary>
		/// SFX_COIN_1 to SFX_COIN_4 form a numbered set; a key built from a number such as 3 gives
		/// SFX_COIN_3, and any number outside 1 to 4 has no constant here.
		/// </summary>
		public const string SFX_COIN_1 = "SFX_COIN_1";

		public const string SFX_COIN_2 = "SFX_COIN_2";

		public const string SFX_COIN_3 = "SFX_COIN_3";

		public const string SFX_COIN_4 = "SFX_COIN_4";

		public const string SFX_BRICK_LOSE = "SFX_BRICK_LOSE";

		public const string SFX_SPAWN = "SFX_SPAWN";

		/// <summary>
		/// Spell and lightning casts each have only LEVEL_1 and LEVEL_2 variants.
		/// </summary>
		public const string SFX_CAST_SPELL_LEVEL_1 = "SFX_CAST_SPELL_LEVEL_1";

		public const string SFX_CAST_SPELL_LEVEL_2 = "SFX_CAST_SPELL_LEVEL_2";

		public const string SFX_CAST_LIGHTNING_LEVEL_1 = "SFX_CAST_LIGHTNING_LEVEL_1";

		public const string SFX_CAST_LIGHTNING_LEVEL_2 = "SFX_CAST_LIGHTNING_LEVEL_2";

		public const string SFX_PICKUP_SPELL = "SFX_PICKUP_SPELL";

		public const string SFX_SOLIDIFY = "SFX_SOLIDIFY";

		public const string SFX_ADD_LIFE = "SFX_ADD_LIFE";

		public const string SFX_FINISH_TOWER = "SFX_FINISH_TOWER";

		public const string SFX_DRUMROLL = "SFX_DRUMROLL";

		public const string SFX_PLACE_ROOF = "SFX_PLACE_ROOF";

		public const string SFX_SLIDE = "SFX_SLIDE";

		/// <summary>
		/// SFX_PLACE_ROOF_02 has no matching _01 entry; the first variant is plain SFX_PLACE_ROOF.
		/// </summary>
		public const string SFX_PLACE_ROOF_02 = "SFX_PLACE_ROOF_02";

		public const string SFX_SWOOSH = "SFX_SWOOSH";

		public const string SFX_COIN_LOOP = "SFX_COIN_LOOP";

		public const string SFX_DARK_MAGIC = "SFX_DARK_MAGIC";

		public const string SFX_RUMBLE = "SFX_RUMBLE";

		/// <summary>
		/// Bird cues use a two-digit suffix, unlike the single-digit SFX_COIN_ set.
		/// </summary>
		public const string SFX_BIRD_01 = "SFX_BIRD_01";

		public const string SFX_BIRD_02 = "SFX_BIRD_02";

		public const string SFX_ROTATE_BRICK = "SFX_ROTATE_BRICK";

		public const string SFX_DRAG_BRICK = "SFX_DRAG_BRICK";

		public const string SFX_SCORE_LOOP = "SFX_SCORE_LOOP";

		public const string SFX_SCORE_TAIL = "SFX_SCORE_TAIL";

		public const string SFX_PHOTO = "SFX_PHOTO";

		public const string SFX_START_GAME = "SFX_START_GAME";

		public const string SFX_FIREWORKS = "SFX_FIREWORKS";

		/// <summary>
		/// SFX_UI_ cues are kept apart by prefix from the other SFX_ effects.
		/// </summary>
		public const string SFX_UI_BUTTON_DOWN = "SFX_UI_BUTTON_DOWN";

		public const string SFX_UI_PURCHASE = "SFX_UI_PURCHASE";

		public const string SFX_UI_MISSION_COMPLETE = "SFX_UI_MISSION_COMPLETE";

		public const string SFX_UI_EARN_STAR = "SFX_UI_EARN_STAR";

		public const string SFX_UI_TAP = "SFX_UI_TAP";

		public const string SFX_UI_ERROR = "SFX_UI_ERROR";

		public const string SFX_UI_BEEP = "SFX_UI_BEEP";

		public const string SFX_EQUIP = "SFX_EQUIP";

		public const string SFX_MANA_DEPLETED = "SFX_MANA_DEPLETED";

		public const string SFX_MANA_REFILL = "SFX_MANA_REFILL";

		/// <summary>
		/// Enemy speech numbers are not contiguous: cast uses 03, 06, 08, 10, 12; intro 03 to 05;
		/// laugh 01, 02, 04, 05. A key built from an unlisted number, such as SPEECH_ENEMY_CAST_04,
		/// has no constant.
		/// </summary>
		public const string SPEECH_ENEMY_CAST_03 = "SPEECH_ENEMY_CAST_03";

		public const string SPEECH_ENEMY_CAST_06 = "SPEECH_ENEMY_CAST_06";

		public const string SPEECH_ENEMY_CAST_08 = "SPEECH_ENEMY_CAST_08";

		public const string SPEECH_ENEMY_CAST_10 = "SPEECH_ENEMY_CAST_10";

		public const string SPEECH_ENEMY_CAST_12 = "SPEECH_ENEMY_CAST_12";

		public const string SPEECH_ENEMY_INTRO_03 = "SPEECH_ENEMY_INTRO_03";

		public const string SPEECH_ENEMY_INTRO_04 = "SPEECH_ENEMY_INTRO_04";

		public const string SPEECH_ENEMY_INTRO_05 = "SPEECH_ENEMY_INTRO_05";

		public const string SPEECH_ENEMY_LAUGH_01 = "SPEECH_ENEMY_LAUGH_01";

		public const string SPEECH_ENEMY_LAUGH_02 = "SPEECH_ENEMY_LAUGH_02";

		public const string SPEECH_ENEMY_LAUGH_04 = "SPEECH_ENEMY_LAUGH_04";

		public const string SPEECH_ENEMY_LAUGH_05 = "SPEECH_ENEMY_LAUGH_05";

		/// <summary>
		/// SPEECH_CAST_SPELL_ uses single digits 1 to 3, while the other speech groups use two
		/// digits.
		/// </summary>
		public const string SPEECH_CAST_SPELL_1 = "SPEECH_CAST_SPELL_1";

		public const string SPEECH_CAST_SPELL_2 = "SPEECH_CAST_SPELL_2";

		public const string SPEECH_CAST_SPELL_3 = "SPEECH_CAST_SPELL_3";

		/// <summary>
		/// SPEECH_WIZARD_HELLO exists both without a suffix and with 01, 04 and 05; the YAY set
		/// uses 02, 05, 07, 08 and 09.
		/// </summary>
		public const string SPEECH_WIZARD_HELLO = "SPEECH_WIZARD_HELLO";

		public const string SPEECH_WIZARD_HELLO_01 = "SPEECH_WIZARD_HELLO_01";

		public const string SPEECH_WIZARD_HELLO_04 = "SPEECH_WIZARD_HELLO_04";

		public const string SPEECH_WIZARD_HELLO_05 = "SPEECH_WIZARD_HELLO_05";

		public const string SPEECH_WIZARD_YAY_02 = "SPEECH_WIZARD_YAY_02";

		public const string SPEECH_WIZARD_YAY_05 = "SPEECH_WIZARD_YAY_05";

		public const string SPEECH_WIZARD_YAY_07 = "SPEECH_WIZARD_YAY_07";

		public const string SPEECH_WIZARD_YAY_08 = "SPEECH_WIZARD_YAY_08";

		public const string SPEECH_WIZARD_YAY_09 = "SPEECH_WIZARD_YAY_09";

		/// <summary>
		/// SPEECH_TEACHER_01 to SPEECH_TEACHER_10 is the only unbroken two-digit run among the
		/// speech cues.
		/// </summary>
		public const string SPEECH_TEACHER_01 = "SPEECH_TEACHER_01";

		public const string SPEECH_TEACHER_02 = "SPEECH_TEACHER_02";

		public const string SPEECH_TEACHER_03 = "SPEECH_TEACHER_03";

		public const string SPEECH_TEACHER_04 = "SPEECH_TEACHER_04";

		public const string SPEECH_TEACHER_05 = "SPEECH_TEACHER_05";

		public const string SPEECH_TEACHER_06 = "SPEECH_TEACHER_06";

		public const string SPEECH_TEACHER_07 = "SPEECH_TEACHER_07";

		public const string SPEECH_TEACHER_08 = "SPEECH_TEACHER_08";

		public const string SPEECH_TEACHER_09 = "SPEECH_TEACHER_09";

		public const string SPEECH_TEACHER_10 = "SPEECH_TEACHER_10";

		public const string SPEECH_ZAPPED = "SPEECH_ZAPPED";

		/// <summary>
		/// Wizard cast lines cover 02, 03, 04, 06 and 08 only.
		/// </summary>
		public const string SPEECH_WIZARD_CAST_02 = "SPEECH_WIZARD_CAST_02";

		public const string SPEECH_WIZARD_CAST_03 = "SPEECH_WIZARD_CAST_03";

		public const string SPEECH_WIZARD_CAST_04 = "SPEECH_WIZARD_CAST_04";

		public const string SPEECH_WIZARD_CAST_06 = "SPEECH_WIZARD_CAST_06";

		public const string SPEECH_WIZARD_CAST_08 = "SPEECH_WIZARD_CAST_08";

		public const string REWARD_STAGE_BGM = "REWARD_STAGE_BGM";

		public const string TERMINATION_STATE_BGM = "TERMINATION_STATE_BGM";

		public const string SPECIAL_STAGE_BGM = "SPECIAL_STAGE_BGM";

		/// <summary>
		/// PVP_START_ has 01 to 03 plus GO, and PVP_OVER_ runs 01 to 09 without gaps.
		/// </summary>
		public const string PVP_START_01 = "PVP_START_01";

		public const string PVP_START_02 = "PVP_START_02";

		public const string PVP_START_03 = "PVP_START_03";

		public const string PVP_START_GO = "PVP_START_GO";

		public const string PVP_OVER_01 = "PVP_OVER_01";

		public const string PVP_OVER_02 = "PVP_OVER_02";

		public const string PVP_OVER_03 = "PVP_OVER_03";

		public const string PVP_OVER_04 = "PVP_OVER_04";

		public const string PVP_OVER_05 = "PVP_OVER_05";

		public const string PVP_OVER_06 = "PVP_OVER_06";

		public const string PVP_OVER_07 = "PVP_OVER_07";

		public const string PVP_OVER_08 = "PVP_OVER_08";

		public const string PVP_OVER_09 = "PVP_OVER_09";

		/// <summary>
		/// WIND_STAGE_BGM sits apart from the other _BGM keys; placement in the class has no
		/// effect, since constants carry no order.
		/// </summary>
		public const string WIND_STAGE_BGM = "WIND_STAGE_BGM";
	}
}
