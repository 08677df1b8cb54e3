/*
 * Drives a button that opens RalmeTor. The NotificationButton child is hidden at start and shown
 * whenever RalmeTor reports through the registered callback. A click hides it again, copies the
 * player's name into settings and calls RalmeTor.Show(-1).
 */
using UnityEngine;

public class RalmeTorButton : MonoBehaviour {
	private GameObject notification;

	void Start() {
		notification = ChildFinder.FindChildByName(gameObject, "NotificationButton");
		if (notification != null) {
			notification.SetActive(false);
		}

		RalmeTor.SetRalmetorNotificationCallback(this, OnRalmeTorNotify);
	}

	void OnClick() {
		showNotification(false);

		Singleton<SettingsManager>.Instance.nickname = Singleton<VarManager>.Instance.GetVar<string>(Definitions.VAR_NAME);

		NELogger.Log("go to RalmeTor and login");
		RalmeTor.Show(-1);
		NELogger.Log("show ralmetor ok");
	}

	private void OnRalmeTorNotify(string methodName) {
		showNotification(true);
	}

	private void showNotification(bool show) {
		if (notification != null) {
			notification.SetActive(show);
		}
	}
}
