using System;
using System.Collections;
using System.IO;
using UnityEngine;

/// <summary>
/// Takes the screenshot to share and tells screenshotSaved once the frame holding it is written.
/// </summary>
public class ScreenshotManager : Singleton<ScreenshotManager>
{
	public event Action<string> screenshotSaved;

	private string _screenshotFilePath;

	public string screenshotFilePath
	{
		get { return _screenshotFilePath; }
	}

	/// <summary>
	/// An empty file name writes to the share path.
	/// </summary>
	public void TakeScreenshot(string fileName)
	{
		_screenshotFilePath = string.IsNullOrEmpty(fileName) ? NETools.GetShareFbPath() : Path.Combine(Application.persistentDataPath, fileName);
		StartCoroutine(_Capture(_screenshotFilePath));
	}

	private IEnumerator _Capture(string filePath)
	{
		Application.CaptureScreenshot(filePath);
		yield return new WaitForEndOfFrame();

		if (screenshotSaved != null)
		{
			screenshotSaved(filePath);
		}
	}

	public void CleanUpScreenshot()
	{
		if (File.Exists(_screenshotFilePath))
		{
			File.Delete(_screenshotFilePath);
		}
		_screenshotFilePath = null;
	}
}
