/*
 * Shows the player's score bonus as a whole percentage in a UILabel. It refreshes on start and on
 * each level-up event, after the score manager recomputes the bonus.
 */
using UnityEngine;
using App.Definitions;
using G;

public class CurrentScoreBaseLabel : MonoBehaviour
{

	private UILabel label;
	
    public CurrentScoreBaseLabel()
	{
	}
	
    // Use this for initialization
    void Start()
    {
        label = gameObject.GetComponent<UILabel>();
        Singleton<EventManager>.Instance.AddEventListener( GameEvent.LEVEL_UP, _UpdateCurrentScoreBase );
		Singleton<ScoreManager>.Instance.UpdateBonus();
        float bonus = Singleton<VarManager>.Instance.GetVar<float>(Constants.PLAYER_SCORE_BONUS);
		// The bonus is scaled by 100 and truncated, so 1.257 shows as 125 followed by the suffix.
		label.text = (((int) (bonus * 100)).ToString() + Constants.SCORE_BONUS_SUFFIX);
    }
    
    void OnDestroy()
    {
        // The listener is removed only while the event manager still exists.
        if ( Singleton<EventManager>.exists )
        {
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.LEVEL_UP, _UpdateCurrentScoreBase);
        }
    }
    
    void _UpdateCurrentScoreBase(EventData evnt)
    {
		Singleton<ScoreManager>.Instance.UpdateBonus();
        float bonus = Singleton<VarManager>.Instance.GetVar<float>(Constants.PLAYER_SCORE_BONUS);
		label.text = (((int) (bonus * 100)).ToString() + Constants.SCORE_BONUS_SUFFIX);
    }
}
