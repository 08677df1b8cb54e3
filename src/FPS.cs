using UnityEngine;
using App.Definitions;

/// <summary>
/// Simple FPS script.
/// 
/// This script measures how many frames were rendered every updateInterval second.
/// While this is a good approximation of the framerate it will not be very accurate
/// when trying to measure very short spikes in the framerate since some frames will have
/// shorter and some longer render times, but they will still be counted as a single frame.
/// </summary>
public class Fps : MonoBehaviour
{
    public float updateInterval = 0.5f;

	private float accum = 0.0f; // FPS accumulated over the interval
	private int frames = 0; // Frames drawn over the interval

    private float timeleft; // Left time for current interval

    /// <summary>
    /// Starts at float.MaxValue so the first interval's rate always becomes the minimum.
    /// </summary>
    private float lastMin = float.MaxValue;
    private float lastMax = 0.0f;
    private float lastTotal = 0.0f;

    private float totalAccum = 0.0f;
    private int totalFrame = 0;

    private UILabel label;

	void Start()
	{
        label = gameObject.GetComponent<UILabel>();
		// Disabling stops Update, which would otherwise write to a missing label.
		if (!label)
		{
			NELogger.Log("FPS needs a Text component!");
			enabled = false;
			return;
		}

        timeleft = updateInterval;

        EventManager.Instance.AddEventListener(GameEvent.START_GAME, ResetCounter);
	}

    void OnDestroy()
    {
        if(EventManager.exists)
            EventManager.Instance.RemoveEventListener(GameEvent.START_GAME, ResetCounter);
    }

    private void ResetCounter(EventData msg)
    {
        accum = 0;
        frames = 0;

        // Zero rather than updateInterval, so the next frame closes an interval and refreshes the
        // label at once.
        timeleft = 0.0f;
        lastMin = float.MaxValue;
        lastMax = 0.0f;
        lastTotal = 0.0f;

        totalAccum = 0.0f;
        totalFrame = 0;
    }

	void Update()
	{
        timeleft -= Time.deltaTime;
        // Adds this frame's rate scaled by timeScale: deltaTime 0.02 at timeScale 1 adds 50, and a
        // paused game adds 0.
        accum += Time.deltaTime > 0.0f ? Time.timeScale / Time.deltaTime : 0.0f;
        ++frames;
		
		// Interval ended - update GUI text and start new interval
		if( timeleft <= 0.0 )
		{
			// Mean of per-frame rates, not frames over elapsed time: frames of 0.01s and 0.03s
			// give 66.7, not 50.
			float curFPS = (accum / frames);

            if (curFPS > lastMax)
            {
                lastMax = curFPS;
            }

            if (curFPS < lastMin)
            {
                lastMin = curFPS;
            }

            totalAccum += accum;
            totalFrame += frames;

            // Weights each interval by its frame count.
            lastTotal = totalAccum / totalFrame;

            timeleft = updateInterval;
			accum = 0.0f;
            frames = 0;            

            string showText = StringUtil.s_fps + string.Format(StringUtil.s_FloatFormat, curFPS);
            showText += StringUtil.s_fpsAverage + string.Format(StringUtil.s_FloatFormat, lastTotal);
            showText += StringUtil.s_fpsTop + string.Format(StringUtil.s_FloatFormat, lastMax);
            showText += StringUtil.s_fpsBottom + string.Format(StringUtil.s_FloatFormat, lastMin);

            label.text = showText;
		}
	}

}
