/*
 * Drives an enemy sprite through an introduction sequence: it slides in from an off-screen side
 * position, hovers, casts lightning at the current brick, laughs, grows for intro dialogue, moves
 * back out, or is zapped. Motion comes from iTween tweens whose named oncomplete and onupdate
 * handlers are called back on this object, and animation steps come from tk2dSpriteAnimator
 * completion and frame-event callbacks. Each public step therefore finishes later and reports
 * through a Callback event and an IntroductionEventType dispatch. _Init must run before the other
 * methods, since they rely on the chest object it finds.
 */
using System.Linq;
using UnityEngine;
using System.Collections;
using App.Definitions;
using Strings;
public class EnemyController : MonoBehaviour
{
    /// <summary>
    /// Off-screen local x where the enemy starts in _Init and returns to in _MoveOut.
    /// </summary>
    private const float SIDE_X = -15.0f;
    /// <summary>
    /// Local x the feed-forward tween stops at, ready to cast.
    /// </summary>
    private const float CAST_READY_X = -5.8f;
    private const float FEED_FORWARD_DURATION = 0.7f;
    private const float MOVE_OUT_DURATION = 0.5f;
    /// <summary>
    /// Multiplier on the pre-intro scale; a scale of (-1,1,1) becomes (-1.3,1.3,1.3) for the intro.
    /// </summary>
    private const float TRANSFORM_FOR_INTRO_SCALE_PERCENT = 1.3f;
    private const float TRANSFORM_FOR_INTRO_Y_OFFSET = 2.5f;
    private const float TRANSFORM_FOR_INTRO_Z_ROTATION_OFFSET = 3.0f;

    /// <summary>
    /// Clip ids played on this object's animator; subclasses replace them in their _Init override.
    /// </summary>
    protected string _idleAnimationId = StringTable.BaseEnemyIdleAnimId;
    protected string _castAnimationId = StringTable.BaseEnemyCastAnimId;
    protected string _talkingAnimationId = StringTable.BaseEnemyTalkingAnimId;
    protected string _laughingAnimationId = StringTable.BaseEnemyLaughingAnimId;
    protected string _electrocutedAnimationId = StringTable.BaseEnemyElectrocutedAnimId;
    protected string _scorchedAnimationId = StringTable.BaseEnemyScorchedAnimId;

    private GameObject _chest = null;
    private GameObject _shadow = null;

    /// <summary>
    /// Main and secondary lightning beams for the current cast, kept so _RemoveLightning, OnDestroy
    /// and Zapped can destroy them.
    /// </summary>
    protected GameObject _lightningObject;
    protected GameObject _subLightningObject;

    public delegate void Callback();
    public event Callback OnFeedForwardDone;
    public event Callback OnCastDone;
    public event Callback OnMoveOutDone;
    public event Callback OnCastExecuteStart;

    public event Callback OnTransformForIntroDone;
    public event Callback OnTransformAfterIntroDone;

    /// <summary>
    /// Start and end values for the intro transform, captured in TransformForIntro and blended by
    /// _HandleIntroTransformUpdate; TransformAfterIntro replays them in reverse, so
    /// TransformForIntro must have run first.
    /// </summary>
    protected Vector3 _preIntroScale, _introScale;
    protected Vector3 _preIntroPosition, _introPosition;
    protected Vector3 _preIntroRotation, _introRotation;

    private bool _initialized = false;
    /// <summary>
    /// Set by _MoveOut so that a cast FX finishing after the enemy has left does not start the
    /// casting animation.
    /// </summary>
    private bool _movedOut = false;

    public bool initialized { get { return _initialized; } }

    void Start()
    {
        _Init();
    }

    /// <summary>
    /// The beams are created without a parent, so they are destroyed here; Zapped also calls this
    /// method directly.
    /// </summary>
    void OnDestroy()
    {
        if (_lightningObject != null)
        {
            GameObject.Destroy(_lightningObject);
        }
        if (_subLightningObject != null)
        {
            GameObject.Destroy(_subLightningObject);
        }
    }

    /// <summary>
    /// Hides chest and shadow, then places the enemy at SIDE_X with x scale -1, which mirrors the
    /// sprite horizontally. The chest is used without a null check here and in SetNormalState, so
    /// that child must exist.
    /// </summary>
    protected virtual void _Init()
    {
        _chest = ChildFinder.FindChildByName(gameObject, StringTable.BaseEnemyChestName);
        _chest.SetActive(false);
        _shadow = ChildFinder.FindChildByName(gameObject, StringTable.BaseEnemyShadowName);
        if (_shadow != null)
        {
            _shadow.SetActive(false);
        }

        Vector3 pos = transform.localPosition;
        pos.x = SIDE_X;
        transform.localPosition = new Vector3(SIDE_X, 0.0f, 0.0f);
        transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);

        iTween.Init(gameObject);

        _initialized = true;
    }

    /// <summary>
    /// Halts all tweens on this object, detaches animator callbacks and cancels pending Invoke
    /// calls such as _RemoveLightning or _PlayScorchedAnimation, so no queued step fires
    /// afterwards.
    /// </summary>
    public void Stop()
    {
        iTween.Stop(gameObject);
        tk2dSpriteAnimator animator = this.GetComponent<tk2dSpriteAnimator>();
        animator.AnimationCompleted = null;
        animator.AnimationEventTriggered = null;
        this.CancelInvoke();        
    }

    public void StartFeedForward()
    {
        EventManager.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.FEED_FORWARD_START, null));
        _FeedForward();
    }

    /// <summary>
    /// Subclasses can override this to add steps; the base goes straight to the slide-in tween,
    /// whose completion calls _FeedForwardDone by name.
    /// </summary>
    protected virtual void _FeedForward()
    {
        _FeedForwardReady();
    }

    protected void _FeedForwardDone()
    {
        AddIdleHover();
        EventManager.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.FEED_FORWARD_STOP, null));

        if (OnFeedForwardDone != null)
        {
            OnFeedForwardDone();
        }
    }

    /// <summary>
    /// Ping-pongs local y between its current value and 0.5 above it every 0.8 s; the loop never
    /// completes, so other tweens call iTween.Stop before starting.
    /// </summary>
    public void AddIdleHover()
    {
        Hashtable args = iTween.Hash("y", transform.localPosition.y + 0.5f, "time", 0.8f, "islocal", true, "looptype", iTween.LoopType.pingPong, "easetype", iTween.EaseType.easeInOutSine);
        iTween.MoveTo(gameObject, args);
    }

    public void StartCast()
    {
        EventManager.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.CAST_START, null));
        _StartCast();        
    }

    /// <summary>
    /// Spawns the cast FX at the enemy's world position; when its clip finishes, _FXDoneStartCast
    /// takes over.
    /// </summary>
    void _StartCast()
    {
        GameObject fxObject = ResourceManager.Instance.InstantiateByName(StringTable.FX_EnemyCast, this.gameObject.transform.position, null);
        tk2dSpriteAnimator animator = fxObject.GetComponent<tk2dSpriteAnimator>();
        animator.AnimationCompleted = this._FXDoneStartCast;
        animator.Play();  
    }

    /// <summary>
    /// Destroys the FX object; if _MoveOut ran meanwhile the casting animation is skipped, and with
    /// it CAST_STOP and OnCastDone.
    /// </summary>
    void _FXDoneStartCast(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        animator.AnimationCompleted = null;
        GameObject.Destroy(animator.gameObject);

        if (_movedOut == false)
        {
            _StartCastingAnimation();
        }
    }

    protected void _CastDone()
    {
        EventManager.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.CAST_STOP, null));

        if (OnCastDone != null)
        {
            OnCastDone();
        }
    }

    /// <summary>
    /// Plays the laugh clip and removes any beams one second later.
    /// </summary>
    public virtual void StartLaughing()
    {
        EventManager.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.LAUGH_START, null));
        tk2dSpriteAnimator animator = this.GetComponent<tk2dSpriteAnimator>();
        animator.Play(_laughingAnimationId);
        this.Invoke("_RemoveLightning", 1.0f);
    }

    protected void _MoveOutDone()
    {
        if (OnMoveOutDone != null)
        {
            OnMoveOutDone();
        }
    }

    private void _FeedForwardReady()
    {
        // Re-applies the mirrored scale, since _MoveOut sets x scale to 1.
        transform.localScale = new Vector3(-1.0f, 1.0f, 1.0f);

        Hashtable args = iTween.Hash("x", CAST_READY_X, "time", FEED_FORWARD_DURATION, "islocal", true, "easetype", iTween.EaseType.easeOutQuad, "oncomplete", "_FeedForwardDone", "oncompletetarget", this.gameObject);
        iTween.MoveTo(this.gameObject, args);
    }

    void _StartCastingAnimation()
    {
        // Unity's overloaded equality makes a destroyed component compare equal to null, so this
        // guards a callback arriving after destruction.
        if (this == null)
        {
            NELogger.LogWarning("EnemyController is null");
            return;
        }
        tk2dSpriteAnimator animator = this.GetComponent<tk2dSpriteAnimator>();
        // The cast clip drives two callbacks: its frame event fires the lightning part-way
        // through, and its completion ends the cast.
        animator.AnimationCompleted = this._FXDone;
        animator.AnimationEventTriggered = this._FXCastConnected;
        animator.Play(_castAnimationId);
    }

    protected virtual void _CreateLightning()
    {
        // Without a current brick no lightning is made, though the cast still opens the chest and
        // completes normally.
        if (Singleton<BrickManager>.Instance.currentBrick == null)
        {
            return;
        }
        _CreateLightning(Singleton<BrickManager>.Instance.currentBrick.gameObject);
    }

    /// <summary>
    /// Replaces any earlier beams with a main and a secondary one running from the brick to the
    /// enemy; when km is null their start points are left unassigned.
    /// </summary>
    void _CreateLightning(GameObject km)
    {
        _RemoveLightning();
        _lightningObject = ResourceManager.Instance.InstantiateByName(StringTable.ModelLightning, new Vector3(0.0f, 0.0f, 6.0f), null);
        Lightning lightning = _lightningObject.GetComponent<Lightning>();
        lightning.isMain = true;
        _subLightningObject = ResourceManager.Instance.InstantiateByName(StringTable.ModelLightning, new Vector3(0.0f, 0.0f, 6.0f), null);
        Lightning subLightning = _subLightningObject.GetComponent<Lightning>();
        subLightning.isMain = false;

        if (km != null)
        {
            Vector3 start = km.transform.position;
            lightning.start = start;
            subLightning.start = start;
        }

        Vector3 end = this.gameObject.transform.position;
        lightning.end = end;
        subLightning.end = end;

        EventManager.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.LIGHTNING_START, null));
    }

    protected void _RemoveLightning()
    {
        if (_lightningObject != null)
        {
            GameObject.Destroy(_lightningObject);
        }

        if (_subLightningObject != null)
        {
            GameObject.Destroy(_subLightningObject);
        }
    }

    /// <summary>
    /// Runs when the cast clip ends: clears the beams, returns to idle with the chest hidden, then
    /// reports CAST_STOP and OnCastDone.
    /// </summary>
    void _FXDone(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        animator.AnimationCompleted = null;
        _RemoveLightning();

        SetNormalState();

        this._CastDone();
    }

    void _FXCastConnected(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip, int frameNo)
    {
        // Detached first so that only the first event frame of the clip fires the lightning.
        animator.AnimationEventTriggered = null;

        if (OnCastExecuteStart != null)
        {
            OnCastExecuteStart();
        }

        _CreateLightning();

        Open();
    }

    /// <summary>
    /// Shows the chest and plays the shadow clip once; _ShadowAnimatinPlayed hides the shadow again
    /// when it ends.
    /// </summary>
    void Open()
    {
        if (_chest != null)
        {
            _chest.SetActive(true);
        }
        if (_shadow != null)
        {
            _shadow.SetActive(true);
            tk2dSpriteAnimator animator = _shadow.GetComponent<tk2dSpriteAnimator>();
            animator.AnimationCompleted = this._ShadowAnimatinPlayed;
            animator.Play();
        }
    }

    void _ShadowAnimatinPlayed(tk2dSpriteAnimator animator, tk2dSpriteAnimationClip clip)
    {
        animator.AnimationCompleted = null;

        if (_shadow != null)
        {
            _shadow.SetActive(false);
        }
    }

    public void ShowTalking()
    {
        tk2dSpriteAnimator animator = this.GetComponent<tk2dSpriteAnimator>();
        animator.Play(_talkingAnimationId);
    }

    /// <summary>
    /// Stops the hover, then tweens a factor from 0 to 1 over 0.5 s: scale grows by 1.3, y rises
    /// 2.5 and z rotation turns 3 degrees. The captured position may sit part-way up the hover.
    /// </summary>
    public void TransformForIntro()
    {
        iTween.Stop(gameObject);
        _preIntroScale = transform.localScale;
        _introScale = _preIntroScale * TRANSFORM_FOR_INTRO_SCALE_PERCENT;
        _preIntroPosition = transform.localPosition;
        _introPosition = transform.localPosition;
        _introPosition.y += TRANSFORM_FOR_INTRO_Y_OFFSET;
        _preIntroRotation = transform.localEulerAngles;
        _introRotation = _preIntroRotation;
        _introRotation.z += TRANSFORM_FOR_INTRO_Z_ROTATION_OFFSET;
        Hashtable args = iTween.Hash("time", 0.5f, "from", 0, "to", 1, "ignoretimescale", false, "easetype", iTween.EaseType.easeInOutQuad, "onupdate", "_HandleIntroTransformUpdate", "onupdatetarget", this.gameObject, "oncomplete", "_HandleTransformForIntroCompleted", "oncompletetarget", this.gameObject);
        iTween.ValueTo(gameObject, args);
    }

    public void TransformAfterIntro()
    {
        iTween.Stop(gameObject);
        Hashtable args = iTween.Hash("time", 0.5f, "from", 1, "to", 0, "ignoretimescale", false, "easetype", iTween.EaseType.easeInOutQuad, "onupdate", "_HandleIntroTransformUpdate", "onupdatetarget", this.gameObject, "oncomplete", "_HandleTransformAfterIntroCompleted", "oncompletetarget", this.gameObject);
        iTween.ValueTo(gameObject, args);
    }

    /// <summary>
    /// Linear blend between pre-intro and intro values; at value 0.5, position y 0 becomes 1.25 and
    /// scale (-1,1,1) becomes (-1.15,1.15,1.15).
    /// </summary>
    void _HandleIntroTransformUpdate(float value)
    {
        transform.localScale = ((1.0f - value) * _preIntroScale) + (value * _introScale);
        transform.localPosition = ((1.0f - value) * _preIntroPosition) + (value * _introPosition);
        transform.localEulerAngles = ((1.0f - value) * _preIntroRotation) + (value * _introRotation);
    }

    void _HandleTransformForIntroCompleted()
    {
        if (OnTransformForIntroDone != null)
        {
            OnTransformForIntroDone();
        }
    }
    /// <summary>
    /// Restarts the hover that TransformForIntro stopped, now from the restored position.
    /// </summary>
    void _HandleTransformAfterIntroCompleted()
    {
        AddIdleHover();

        if (OnTransformAfterIntroDone != null)
        {
            OnTransformAfterIntroDone();
        }
    }

    /// <summary>
    /// Sets x scale to 1, turning the sprite the other way, then after a 0.5 s delay eases back to
    /// SIDE_X over 0.7 s with easeInBack before _MoveOutDone fires.
    /// </summary>
    public void _MoveOut()
    {
        iTween.Stop(gameObject);
        _movedOut = true;
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);

        float delay = MOVE_OUT_DURATION;
        Hashtable args = iTween.Hash("time", FEED_FORWARD_DURATION, "delay", delay, "islocal", true, "x", SIDE_X, "easetype", iTween.EaseType.easeInBack, "oncomplete", "_MoveOutDone", "oncompletetarget", this.gameObject);
        iTween.MoveTo(this.gameObject, args);
    }

    public void SetNormalState()
    {
        _chest.SetActive(false);
        tk2dSpriteAnimator animator = this.GetComponent<tk2dSpriteAnimator>();
        animator.Play(_idleAnimationId);
    }

    /// <summary>
    /// Stops every running step, destroys the beams through OnDestroy, hides the chest, adds score
    /// and dispatches ZAPPED, then plays the scorched sequence half a second later.
    /// </summary>
    public void Zapped()
    {
        Stop();
        OnDestroy();

        if ((_chest != null) && (_chest.activeSelf == true))
        {
            _chest.SetActive(false);
        }

        Singleton<ScoreManager>.Instance.AddScoreForZappedEnemy();

        EventManager.Instance.DispatchEvent(new IntroductionEventType(IntroductionEventType.ZAPPED, null));

        this.Invoke("_PlayScorchedAnimation", 0.5f);
    }

    /// <summary>
    /// Attaches a scorch FX as a child at the enemy's origin at half size with a fixed tint, and
    /// removes any remaining beams half a second later.
    /// </summary>
    void _PlayScorchedAnimation()
    {
        tk2dSpriteAnimator animator = this.GetComponent<tk2dSpriteAnimator>();
        animator.Play(_electrocutedAnimationId);

        GameObject fxObj = ResourceManager.Instance.InstantiateByName(StringTable.FX_EnemyScorch, Vector3.zero, this.gameObject);
        fxObj.transform.localPosition = Vector3.zero;
        fxObj.transform.localScale = new Vector3(0.5f, 0.5f, 1.0f);
        fxObj.GetComponent<tk2dSprite>().color = new Color(0.08627451f, 0.1254902f, 0.18431373f, 1.0f);

        animator.Play(_scorchedAnimationId);

        this.Invoke("_RemoveLightning", 0.5f);
    }
}
