/*
 * Names and event type for game-wide events sent over EventManager. Each name is a const string
 * equal to its identifier, and EventManager routes an event by that string alone. So every value
 * here must differ from the names in the other event classes that share the bus. A GameEvent
 * instance only carries the name and an optional data object.
 */
using G;

namespace App.Definitions
{
	/// <summary>
	/// Game-wide events and their names.
	/// </summary>
	public class GameEvent : EventData
	{
		public const string ABORT_GAME_ENDED = "ABORT_GAME_ENDED";
		/// <summary>
		/// BACK and BACK_MAIN are distinct keys; a listener on one is not called for the other.
		/// </summary>
		public const string BACK = "BACK";
		public const string BACK_MAIN = "BACK_MAIN";
		/// <summary>
		/// The BRICK_ names are separate keys; a listener that wants several of them must be added
		/// under each name.
		/// </summary>
		public const string BRICK_CHANGED = "BRICK_CHANGED";
		public const string BRICK_COLLIDED = "BRICK_COLLIDED";
		public const string BRICK_DISCARDED = "BRICK_DISCARDED";
		public const string BRICK_DROPPED = "BRICK_DROPPED";
		public const string BRICK_LIMIT = "BRICK_LIMIT";
		public const string BRICK_MOVED = "BRICK_MOVED";
		public const string BRICK_PLACED = "BRICK_PLACED";
		public const string BRICK_REMOVED = "BRICK_REMOVED";
		public const string BRICK_SPAWNED = "BRICK_SPAWNED";
		public const string BUTTON_DOWN = "BUTTON_DOWN";
		/// <summary>
		/// The five CHECKPOINT_ names are separate keys as well; the order they arrive in is set by
		/// whoever sends them, not by this class.
		/// </summary>
		public const string CHECKPOINT_BEGIN_FREEZING = "CHECKPOINT_BEGIN_FREEZING";
		public const string CHECKPOINT_END = "CHECKPOINT_END";
		public const string CHECKPOINT_MSG_MOVE_OUT = "CHECKPOINT_MSG_MOVE_OUT";
		public const string CHECKPOINT_REACHED = "CHECKPOINT_REACHED";
		public const string CHECKPOINT_SOLIDIFIED = "CHECKPOINT_SOLIDIFIED";
		public const string CLOSE_CURTAIN = "CLOSE_CURTAIN";
		public const string COIN = "COIN";
		public const string COLOR_CHANGE = "COLOR_CHANGE";
		public const string CURTAIN_CLOSED = "CURTAIN_CLOSED";
		public const string CURTAIN_OPENED = "CURTAIN_OPENED";
		public const string DARKEN_ALPHA_CHANGED = "DARKEN_ALPHA_CHANGED";
		public const string END_GAME = "END_GAME";
		public const string END_LIGHTNING = "END_LIGHTNING";
		public const string ENEMY_BLOCKER_USED = "ENEMY_BLOCKER_USED";
		public const string ENEMY_CAST_DONE = "ENEMY_CAST_DONE";
		public const string ENEMY_CAST_SEQUENCE_DONE = "ENEMY_CAST_SEQUENCE_DONE";
		public const string ENEMY_CAST_SEQUENCE_START = "ENEMY_CAST_SEQUENCE_START";
		public const string ENTER_BRICK_LIMIT_LEVEL = "ENTER_BRICK_LIMIT_LEVEL";
		public const string EXTRA_LIFE = "EXTRA_LIFE";
		public const string FIREWORKS = "FIREWORKS";
		public const string GAME_OVER = "GAME_OVER";
		public const string GAME_QUIT_FOR_PVP = "GAME_QUIT_FOR_PVP";
		public const string GAME_QUIT_FOR_TASK = "GAME_QUIT_FOR_TASK";
		public const string GAME_TYPE_CHANGED = "GAME_TYPE_CHANGED";
		public const string HIDE_LOGO = "HIDE_LOGO";
		public const string HIDE_PAUSE_BUTTON = "HIDE_PAUSE_BUTTON";
		public const string INGAME_EVENT_ENDED = "INGAME_EVENT_ENDED";
		public const string INGAME_EVENT_STARTED = "INGAME_EVENT_STARTED";
		public const string LEVEL_UP = "LEVEL_UP";
		public const string LEVEL_UP_COMPLETED = "LEVEL_UP_COMPLETED";
		public const string LEVEL_UP_READY = "LEVEL_UP_READY";
		public const string NEXT = "NEXT";
		public const string NEXT_BRICK_PICKED = "NEXT_BRICK_PICKED";
		public const string NEXT_WORLD = "NEXT_WORLD";
		/// <summary>
		/// NORMAL_GAME_ENDED, like ABORT_GAME_ENDED, is a name only; anything more about the round
		/// must travel in data.
		/// </summary>
		public const string NORMAL_GAME_ENDED = "NORMAL_GAME_ENDED";
		public const string OBSTACLE_HIT = "OBSTACLE_HIT";
		/// <summary>
		/// PAUSE and RESUME are separate events, and nothing here ties them together, so following
		/// the pause state means listening to both.
		/// </summary>
		public const string PAUSE = "PAUSE";
		/// <summary>
		/// Seven POWERUP_ names, each its own key in EventManager's listener table.
		/// </summary>
		public const string POWERUP_ACQUIRED = "POWERUP_ACQUIRED";
		public const string POWERUP_DESPAWNED = "POWERUP_DESPAWNED";
		public const string POWERUP_REPLACED = "POWERUP_REPLACED";
		public const string POWERUP_TRAIL_TARGET_CREATED = "POWERUP_TRAIL_TARGET_CREATED";
		public const string POWERUP_UPGRADED = "POWERUP_UPGRADED";
		public const string POWERUP_UPGRADED_TO_MAX = "POWERUP_UPGRADED_TO_MAX";
		public const string POWERUP_USED = "POWERUP_USED";
		public const string PREV_WORLD = "PREV_WORLD";
		public const string RESET_GAME = "RESET_GAME";
		public const string RESTORE_PURCHASES = "RESTORE_PURCHASES";
		public const string RESUME = "RESUME";
		public const string REVIVE_COMPLETE = "REVIVE_COMPLETE";
		/// <summary>
		/// Five REWARD_STAGE_ names; EventManager keeps the listener list of each apart.
		/// </summary>
		public const string REWARD_STAGE_ANIM_END = "REWARD_STAGE_ANIM_END";
		public const string REWARD_STAGE_ANIM_START = "REWARD_STAGE_ANIM_START";
		public const string REWARD_STAGE_ENTER = "REWARD_STAGE_ENTER";
		public const string REWARD_STAGE_EXIT = "REWARD_STAGE_EXIT";
		public const string REWARD_STAGE_START_LIGHTNING = "REWARD_STAGE_START_LIGHTNING";
		public const string ROOF_PLACED = "ROOF_PLACED";
		public const string ROOF_SPAWNED = "ROOF_SPAWNED";
		public const string ROTATE = "ROTATE";
		public const string SELECTABLE_SHOP_ITEM_EQUIPPED = "SELECTABLE_SHOP_ITEM_EQUIPPED";
		public const string SHOW_NEXT_STAR = "SHOW_NEXT_STAR";
		public const string SHOW_PAUSE_BUTTON = "SHOW_PAUSE_BUTTON";
		public const string START_GAME = "START_GAME";
		public const string START_HEAD_START = "START_HEAD_START";
		public const string START_WORLD = "START_WORLD";
		public const string STAR_SHOWN = "STAR_SHOWN";
		public const string STOP_HEAD_START = "STOP_HEAD_START";
		public const string SWOOSH = "SWOOSH";
		public const string TAP = "TAP";
		public const string TERMINATION_STAGE_ENTER = "TERMINATION_STAGE_ENTER";
		public const string TERMINATION_STAGE_EXIT = "TERMINATION_STAGE_EXIT";
		public const string TIME_LIMIT_GAME_START = "TIME_LIMIT_GAME_START";
		public const string TUTORIAL_COMPLETE = "TUTORIAL_COMPLETE";
		public const string TUTORIAL_PANEL_OPEN = "TUTORIAL_PANEL_OPEN";
		public const string UNDO_USED = "UNDO_USED";
		public const string USE_DEPLETED_MANA = "USE_DEPLETED_MANA";
		public const string WORLD_LEVEL_COMPLETED = "WORLD_LEVEL_COMPLETED";
		public const string WORLD_UNLOCK_SHOWN = "WORLD_UNLOCK_SHOWN";

		/// <summary>
		/// data defaults to null. Because EventData.data is typed object, a listener must cast it
		/// back to whatever the sender stored. DispatchEvent returns at once for a name with no
		/// listeners.
		/// </summary>
		public GameEvent(string type, object data = null) : base(type, data)
		{
		}
	}
}
