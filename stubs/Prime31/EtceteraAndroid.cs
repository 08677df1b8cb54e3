// Stand-in for Prime31's Etcetera Android plugin: EtceteraAndroid, EtceteraAndroidManager (plain: nothing opens; what was asked is recorded and printed, and a prompt answers only when a test sends its message)
using System;
using System.Collections.Generic;
using UnityEngine;

public class EtceteraAndroidManager : MonoBehaviour
{
	public static event Action askForReviewDontAskAgainEvent;
	public static event Action askForReviewRemindMeLaterEvent;
	public static event Action askForReviewWillOpenMarketEvent;

	// The native side answers the review prompt through these messages.
	public void askForReviewDontAskAgain(string empty)
	{
		if (askForReviewDontAskAgainEvent != null)
			askForReviewDontAskAgainEvent();
	}

	public void askForReviewRemindMeLater(string empty)
	{
		if (askForReviewRemindMeLaterEvent != null)
			askForReviewRemindMeLaterEvent();
	}

	public void askForReviewWillOpenMarket(string empty)
	{
		if (askForReviewWillOpenMarketEvent != null)
			askForReviewWillOpenMarketEvent();
	}
}

public static class EtceteraAndroid
{
	public static List<string> Asked = new List<string>();

	public static void askForReviewNow(string title, string message)
	{
		string request = "askForReviewNow(" + title + ", " + message + ")";
		Asked.Add(request);
		StandIn.Print("etcetera: " + request);
	}

	public static void openReviewPageInPlayStore(bool openInBrowser)
	{
		string request = "openReviewPageInPlayStore(" + (openInBrowser ? "true" : "false") + ")";
		Asked.Add(request);
		StandIn.Print("etcetera: " + request);
	}
}
