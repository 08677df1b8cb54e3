/*
 * A menu item counts as unlocked once a named variable reaches a threshold. On construction it
 * registers a boolean flag, false by default and keyed by event name plus a suffix, with the var
 * manager and for saving.
 */
namespace Game.Progression
{
	public class UnlockableVar : G.MenuItem
	{
		public const string EVENT_NAME = "EVENT_NAME";
		public const string INTRODUCTION_SHOWN = "INTRODUCTION_SHOWN";
		private string m_unlockVarName = null;
		private int m_unlockVarValue = 0;
		
		public UnlockableVar (string eventName, string unlockVarName = null, int unlockVarValue = 0) : base(eventName)
		{
			m_unlockVarName = unlockVarName;
			m_unlockVarValue = unlockVarValue;
			
			// Register the introduction shown var
			Singleton<VarManager>.Instance.RegisterVar<bool> (new g.ValueBox<bool> (eventName + Constants.GAME_EVENT_INTRODUCTION_SHOWN_SUFFIX, false));
			Singleton<SaveDataManager>.Instance.RegisterVar (eventName + Constants.GAME_EVENT_INTRODUCTION_SHOWN_SUFFIX);
			Singleton<SaveDataManager>.Instance.RegisterSaveEvent (eventName + Constants.GAME_EVENT_INTRODUCTION_SHOWN_SUFFIX);
		}
		public string unlockVarName
		{
			get { return m_unlockVarName; }
		}
		
		public int unlockVarValue
		{
			get { return m_unlockVarValue; }
		}
		
		public bool unlocked 
		{
			get
			{
				if (m_unlockVarName == null)
				{
					return true;
				}
				// With no variable name it is always unlocked; otherwise the stored value, read as
				// a float, must be at least the threshold, so 3.0 against 3 unlocks.
				return Singleton<VarManager>.Instance.GetVarFloat (m_unlockVarName) >= m_unlockVarValue;
			}
		}
	}
}
