/*
 * Keeps the camera's viewport at the aspect ratio the screen had at Start, letterboxing or
 * pillarboxing it whenever the screen size changes. Start records that reference size and
 * LateUpdate checks every frame, setting the pixel rect only when width or height differ from the
 * last values seen.
 */
using UnityEngine;

public class FitCamera : MonoBehaviour
{
    private float _origScreenWidth;
    private float _origScreenHeight;
    private float _oldScreenWidth;
    private float _oldScreenHeight;

    void Start()
    {
        _origScreenWidth = Singleton<SettingsManager>.Instance.screenWidth;
        _origScreenHeight = Singleton<SettingsManager>.Instance.screenHeight;

        _origScreenWidth = Screen.width;
        _origScreenHeight = Screen.height;

        CheckScreenSpaceChanged();
    }

    void LateUpdate()
    {
        CheckScreenSpaceChanged();
    }

    void CheckScreenSpaceChanged()
    {
        // when screen size changes, recalculate camera to fit new size
        if (Screen.width != _oldScreenWidth || _oldScreenHeight != Screen.height)
        {
            ChangeCameraToFitScreen();
        }
    }

    void ChangeCameraToFitScreen()
    {
        _oldScreenWidth = Screen.width;
        _oldScreenHeight = Screen.height;

        float currentAspect = _oldScreenWidth / _oldScreenHeight;

        float origAspect = _origScreenWidth / _origScreenHeight;

        // calc new camera pixel rect size
        if (currentAspect < origAspect)
        {
            // Example: a 1920x1080 reference (about 1.78) and a 1000x1000 screen give delta 437.5,
            // so the rect starts at y 218 with height 562, centred with bars above and below.
            float delta = _oldScreenHeight - _oldScreenWidth / origAspect;

            camera.pixelRect = new Rect(0, (int)(delta / 2f), (int)_oldScreenWidth, (int)(_oldScreenHeight - delta));
        }
        else
        {
            float delta = _oldScreenWidth - _oldScreenHeight * origAspect;

            camera.pixelRect = new Rect((int)(delta / 2f), 0, (int)(_oldScreenWidth - delta), _oldScreenHeight);
        }
    }

}
