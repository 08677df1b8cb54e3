/*
 * Switches the flag sprite behind the score between two looks. A game start restores the distance
 * flag at 70x71 at the local origin. The double-score event switches to the double-score flag at
 * 90x90, shifted by (-8, -10). Listeners are added in Start and removed in OnDestroy if the
 * EventManager still exists.
 */
using UnityEngine;
using App.Definitions;
using Strings;

public class ScoreBaseFlag : MonoBehaviour
{
	const string finishedBaseSpriteName_Distance = "ditu_qi_2";
	const string finishedBaseSpriteName_DoubleScore = "doubleScoreFlag";
	
	public UISprite baseSprite;


	void Start()
	{
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, HandleStartGame);
		Singleton<EventManager>.Instance.AddEventListener(StringTable.eventAddedDoubleScore(), HandleDoubleScore);
	}

	void OnDestroy()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(StringTable.eventAddedDoubleScore(), HandleDoubleScore);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, HandleStartGame);
		}
	}

	void HandleDoubleScore(G.EventData gameEvent)
	{
        baseSprite.spriteName = StringTable.picDoubleScoreFlagImage();

        baseSprite.width = 90;
		baseSprite.height = 90;

		// The offsets are applied after the resize. HandleStartGame sets the position back to
		// zero, so the next game undoes them.
		NETools.SetTranPosX(baseSprite.transform, -8);
		NETools.SetTranPosY(baseSprite.transform, -10);
	}

    void HandleStartGame(G.EventData gameEvent)
	{
        baseSprite.spriteName = StringTable.picDistanceFlagImage();

		baseSprite.width = 70;
		baseSprite.height = 71;

		// Zeroing the whole local position also clears any z offset.
		baseSprite.transform.localPosition = Vector3.zero;
	}
}
