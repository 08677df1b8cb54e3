/*
 * Decides when to show the Android review prompt and records the player's answer. Init has to run
 * to register two persisted variables. CheckForRating shows the prompt only when a gate variable
 * is at least 1, the device has network access, and a roll of 1 to 100 falls within the given
 * percentage. Start subscribes to the dialog's three button events and OnDestroy unsubscribes from
 * them. The don't-ask-again and open-market buttons both set the rated-or-declined flag, and
 * remind-me-later changes nothing.
 */
using UnityEngine;
using Strings;

public class RatingsManager : Singleton<RatingsManager>
{
	const int remindAfter = 24;
	
	void Start()
	{
		EtceteraAndroidManager.askForReviewDontAskAgainEvent += reviewDontAskAgainButtonPressed;
		EtceteraAndroidManager.askForReviewRemindMeLaterEvent += reviewRemindMeLaterButtonPressed;
		EtceteraAndroidManager.askForReviewWillOpenMarketEvent += reviewWillOpenMarketButtonPressed;
	}

    void OnDestroy()
    {
        EtceteraAndroidManager.askForReviewDontAskAgainEvent -= reviewDontAskAgainButtonPressed;
        EtceteraAndroidManager.askForReviewRemindMeLaterEvent -= reviewRemindMeLaterButtonPressed;
        EtceteraAndroidManager.askForReviewWillOpenMarketEvent -= reviewWillOpenMarketButtonPressed;
    }

	public void Init()
	{
        // Both variables start at 0 and false and are registered with SaveDataManager for storage
        // and for a save event.
        Singleton<VarManager>.Instance.RegisterVar<int>(new g.ValueBox<int>(StringTable.varHasRatingWaitingTime(), 0));
        Singleton<VarManager>.Instance.RegisterVar<bool>(new g.ValueBox<bool>(StringTable.varIsRatedOrAlwaysDeclined(), false));
        Singleton<SaveDataManager>.Instance.RegisterVar(StringTable.varHasRatingWaitingTime());
		Singleton<SaveDataManager>.Instance.RegisterVar(StringTable.varIsRatedOrAlwaysDeclined());
        Singleton<SaveDataManager>.Instance.RegisterSaveEvent(StringTable.varHasRatingWaitingTime());
        Singleton<SaveDataManager>.Instance.RegisterSaveEvent(StringTable.varIsRatedOrAlwaysDeclined());
	}

	public bool CheckForRating(string header, string messageText, int probabilityToShow)
	{
		int outstandingTime = Singleton<VarManager>.Instance.GetVar<int>(StringTable.varRatingGate());
		
		// Any gate value of 0 or below blocks the prompt before the network or the random roll are
		// checked.
		bool hasWaitedlongEnough = outstandingTime >= 1;
		
		if (!hasWaitedlongEnough)
		{
            NELogger.Log(StringTable.debugLogRate6());
			
			return false;
		}
		
		if (Application.internetReachability == NetworkReachability.NotReachable)
		{
            NELogger.Log(StringTable.debugLogRate31());
			
			return false;
		}
		
		// Integer Random.Range excludes the upper bound, so the roll is 1 to 100. With
		// probabilityToShow 30, rolls 1 to 30 show the prompt; 0 never shows it and 100 always
		// does.
		int myRandomNumber = UnityEngine.Random.Range(1, 101);
		
		if (myRandomNumber > probabilityToShow)
		{
            NELogger.Log(StringTable.debugLogRate32() + myRandomNumber + StringTable.debugLogRate33() + probabilityToShow);
			
			return false;
		}
		
		// Returning true only means the prompt was requested; the player's choice comes back later
		// through the button events.
		EtceteraAndroid.askForReviewNow(header, messageText);
		
		return true;
	}

    // 应用内评分
	public void OpenReviewPage()
	{
		NELogger.Log(StringTable.debugLogRate34());
		// Opens the store review page directly, with none of the checks in CheckForRating.
		EtceteraAndroid.openReviewPageInPlayStore(false);
	}

	void reviewDontAskAgainButtonPressed()
	{
		Singleton<VarManager>.Instance.SetVar<bool>(StringTable.varIsRatedOrAlwaysDeclined(), true);
	}

	void reviewRemindMeLaterButtonPressed()
	{
	}

	void reviewWillOpenMarketButtonPressed()
	{
		Singleton<VarManager>.Instance.SetVar<bool>(StringTable.varIsRatedOrAlwaysDeclined(), true);
	}
}
