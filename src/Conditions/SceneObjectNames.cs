/*
 * Gathers scene object names and hierarchy paths as shared string constants; being const, each
 * value is compiled into every caller, so a change needs those callers rebuilt.
 */
using System;

namespace Conditions
{
	/// <summary>
	/// This class centralizes all literals using just Strings to make the code less prone to error.
	/// </summary>
	public class SceneObjectNames
	{
		
		/// <summary>
		/// Unlike most entries, this value is a slash-separated path of three names rather than a
		/// single object name.
		/// </summary>
		public const string TOPGUI_PANEL = "TopGUI/TopGUICamera/Panel";
		public const string TOPGUI_TOP_LEFT_CONTENT = "TopLeftContent";
		public const string TOPGUI_TOP_RIGHT_CONTENT = "TopRightContent";
		public const string TOPGUI_TOP_CONTENT = "TopContent";
		
		public const string MAIN_GUI = "MainGUI";
		
		public const string PASS_CONDITION = "PassCondition";
		
		public const string LIMIT_CONDITION = "LimitCondition";
		
		public const string MAX_HEIGHT_FLAG = "MaxHeightFlag";
		
		public const string GAME_WORLD = "GameWorld";
		
		public const string SCORE_LABEL_CONTAINER = "ScoreLabelContainer";
		
		/// <summary>
		/// The value is plural, NextBricksContainer, unlike the constant name.
		/// </summary>
		public const string NEXT_BRICK_CONTAINER = "NextBricksContainer";

		public const string GUI_TOP_LEFT = "TopLeft";
		
		public const string GUI_TOP_RIGHT = "TopRight";
		
		public const string GUI_CAMERA = "GuiCamera";
		
		/// <summary>
		/// Several values, such as this one and the undo and next brick buttons, contain spaces
		/// that must match exactly.
		/// </summary>
		public const string MAIN_CAMERA = "Main Camera";
		
		public const string CHARACTER_CAMERA = "CharacterCamera";
		
		public const string START_DRIFTING_MESSAGE = "StartDriftingMessage";
		
		/// <summary>
		/// Also a slash-separated path, and its value shares no words with the constant's name, so
		/// search for the string itself when tracing the object.
		/// </summary>
		public const string SUBJECT_UI_CONTAINER = "ExamItemListContainer/Container";
		
		public const string CHARACTER_CONTAINER = "CharacterContainer";
		
		public const string FINGER_GESTURES = "FingerGestures";
		
		public const string PROPS_CONTAINER = "ItemButtons";
		
		public const string UNDO_BUTTON = "Undo Button";
		
		public const string ENERGY_BAR = "EnergyProgressBar";
		
		public const string POWERUP_BUTTONS = "PowerupButtons";
		
		public const string ENERGY_POTION_BUTTON = "EnergyPotionButton";
		
		public const string DIALOG_PANEL = "DialogPanel";
		
		public const string BOOST_BUTTONS = "BoostButtons";
		
		public const string MANA_METER = "ManaMeterContainer";
		
		public const string FLAGS = "Flags";
		
		public const string NEXT_BRICK_BUTTON = "NextBrick Button";
	}
}
