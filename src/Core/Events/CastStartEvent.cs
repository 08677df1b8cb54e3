/*
 * Event object for cues that begin a cast, animation or sound: it carries one of the names below
 * as its type, an optional data payload and a delay. EventManager.DispatchEvent finds listeners by
 * the type string alone, so the object's class plays no part in routing. Only a listener that
 * casts the EventData it receives back to CastStartEvent can read the delay.
 */
using G;

/// <summary>
/// Cues that start a cast, animation or sound after delay seconds. NATURAL travels as data (a
/// loop's natural stop), never as a name.
/// </summary>
public class CastStartEvent : EventData
{
	public const string HIDE_DIPLOMA = "HIDE_DIPLOMA";
	public const string HIDE_DRIFTING_MESSAGE = "HIDE_DRIFTING_MESSAGE";
	public const string HIDE_DRIFTING_MESSAGE_IN_MENU = "HIDE_DRIFTING_MESSAGE_IN_MENU";
	public const string HIDE_MISSION = "HIDE_MISSION";
	public const string LEVEL_SEAL_SHOWN = "LEVEL_SEAL_SHOWN";
	public const string LEVEL_UP_START = "LEVEL_UP_START";
	public const string LOCK_BODY_DESTROY = "LOCK_BODY_DESTROY";
	public const string LOCK_CHAIN_DESTROY = "LOCK_CHAIN_DESTROY";
	public const string MANA_DEPLETED = "MANA_DEPLETED";
	public const string NATURAL = "NATURAL";
	public const string NOT_ENOUGH_COINS = "NOT_ENOUGH_COINS";
	public const string PHOTO_FLASH = "PHOTO_FLASH";
	public const string POWER_UP_CAST_STARTED = "POWER_UP_CAST_STARTED";
	/// <summary>
	/// Nine numbered PVP_OVER names, 01 through 09, each its own event key; a listener on one is
	/// not called for the others.
	/// </summary>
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
	/// Three numbered PVP_START names plus PVP_START_GO. As with every name here, the value equals
	/// the identifier, so a listener added with the literal string matches too.
	/// </summary>
	public const string PVP_START_01 = "PVP_START_01";
	public const string PVP_START_02 = "PVP_START_02";
	public const string PVP_START_03 = "PVP_START_03";
	public const string PVP_START_GO = "PVP_START_GO";
	public const string SHOW_DIPLOMA = "SHOW_DIPLOMA";
	public const string SHOW_DIPLOMA_COMPLETE = "SHOW_DIPLOMA_COMPLETE";
	public const string SHOW_DRIFTING_MESSAGE = "SHOW_DRIFTING_MESSAGE";
	public const string SHOW_DRIFTING_MESSAGE_IN_MENU = "SHOW_DRIFTING_MESSAGE_IN_MENU";
	public const string SHOW_MISSION = "SHOW_MISSION";
	public const string START_CHANGE_OUTFIT = "START_CHANGE_OUTFIT";
	public const string START_COIN_LOOP = "START_COIN_LOOP";
	public const string START_SCORE_LOOP = "START_SCORE_LOOP";
	public const string STOP_CHANGE_OUTFIT = "STOP_CHANGE_OUTFIT";
	public const string STOP_COIN_LOOP = "STOP_COIN_LOOP";
	public const string STOP_SCORE_LOOP = "STOP_SCORE_LOOP";
	public const string TUTORIAL_HIDE_MASTER = "TUTORIAL_HIDE_MASTER";
	public const string TUTORIAL_LIGHTNING_HEAVY = "TUTORIAL_LIGHTNING_HEAVY";
	public const string TUTORIAL_LIGHTNING_LIGHT = "TUTORIAL_LIGHTNING_LIGHT";
	public const string TUTORIAL_MASTER_SPEAK_HAPPY = "TUTORIAL_MASTER_SPEAK_HAPPY";
	public const string TUTORIAL_REMOVE_BRICKS = "TUTORIAL_REMOVE_BRICKS";
	public const string TUTORIAL_SHOW_HEALTH = "TUTORIAL_SHOW_HEALTH";
	public const string TUTORIAL_SHOW_MASTER = "TUTORIAL_SHOW_MASTER";
	public const string TUTORIAL_SHOW_UNDO_BUTTON = "TUTORIAL_SHOW_UNDO_BUTTON";
	public const string TUTORIAL_SPAWN_BRICK = "TUTORIAL_SPAWN_BRICK";
	public const string UNDO_CAST_STARTED = "UNDO_CAST_STARTED";
	public const string WORLD_UNLOCKED = "WORLD_UNLOCKED";

	/// <summary>
	/// Seconds before the cue takes effect; 0 unless the constructor is given another value. This
	/// class only stores it, so it matters only where a listener reads it.
	/// </summary>
	public float delay;

	/// <summary>
	/// type becomes EventData.type, the key EventManager routes on, and data passes through
	/// unchanged. For example, new CastStartEvent(CastStartEvent.PVP_START_GO, null, 0.5f) reaches
	/// PVP_START_GO listeners with delay 0.5.
	/// </summary>
	public CastStartEvent(string type, object data = null, float delay = 0f) : base(type, data)
	{
		this.delay = delay;
	}
}
