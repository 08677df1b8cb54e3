/*
 * Builds and animates the popup shown after a level is completed. _Init finds the child objects by
 * name and slides each one in from 1000 units below on a staggered schedule. It then fills the
 * labels from the world and its just-completed level, lays out one star per point of that level's
 * value, and starts a coin count-up tween. When the count-up ends the seal scales in; when that
 * finishes, sun rays play, the popup shakes and LEVEL_SEAL_SHOWN is dispatched. The next button
 * closes the popup through PopupManager.
 */
using UnityEngine;
using System.Collections;
using App.Definitions;
using App.Levels;
using g;

public class LevelUpPopup : BasePopup
{
    protected GameObject _title;
    protected GameObject _wizardTitle;
    protected GameObject _wizardTitle2;
    protected GameObject _seal;
    protected GameObject _levelCount;
    protected GameObject _earnedLabel;
    protected GameObject _starContainer;
    protected GameObject _sunRays;
    protected GameObject _nextButton;
    protected GameObject _coins;
    protected GameObject _manaMeter;
    protected GameObject _coinsLabel;
    protected GameObject _messageText;
    protected GameObject _diploma;
    protected GameObject _diplomaBackgroundContainer;
    protected GameObject _diplomaBackground;
    /// <summary>
    /// Base delay in seconds, added to every entrance tween and passed along with LEVEL_UP_START.
    /// </summary>
    protected float _delay = 0.5f;

    /// <summary>
    /// Star objects created by _StartCoinParticleEffect, kept so that a later call can destroy
    /// them.
    /// </summary>
    private ArrayList _stars = new ArrayList();

    protected override void _Cleanup()
    {
        // Unhooks the next-button handler, which _HandleNext also does before closing.
        _nextButton.GetComponent<UIDelegateButton>().Release -= _HandleNext;
    }

    protected override void _Init()
    {
        ChildFinder.AddFontChanger(gameObject);
        // Order matters: the objects must be found before the animations and the content that use
        // them.
        _InitGameObjects();
        _InitAnimations();
        _InitContent();
    }

    protected virtual void _InitGameObjects()
    {
        _title = ChildFinder.FindChildByName(gameObject, "title");
        _wizardTitle = ChildFinder.FindChildByName(gameObject, "wizardtitle");
        _wizardTitle2 = ChildFinder.FindChildByName(gameObject, "wizardtitle2");
        _seal = ChildFinder.FindChildByName(gameObject, "seal");
        // Looked up under the seal, diploma and coins objects, so those parents must be found
        // first.
        _levelCount = ChildFinder.FindChildByName(_seal, "levelTitle");
        _earnedLabel = ChildFinder.FindChildByName(gameObject, "earnedText");
        _diploma = ChildFinder.FindChildByName(gameObject, "diploma");
        _diplomaBackgroundContainer = ChildFinder.FindChildByName(_diploma, "DiplomaBackgroundContainer");
        _starContainer = ChildFinder.FindChildByName(gameObject, "starContainer");
        _nextButton = ChildFinder.FindChildByName(gameObject, "ok_btn");
        _coins = ChildFinder.FindChildByName(gameObject, "bottom");
        _coinsLabel = ChildFinder.FindChildByName(_coins, "count_lb");
        _messageText = ChildFinder.FindChildByName(gameObject, "message");
    }

    protected virtual void _InitAnimations()
    {
        // With the default _delay the starts run from 0.5 s for the title to 2.0 s for the next
        // button, and each element begins 1000 units below its layout position.
        _AnimateIn( _title, new Vector3(0f, -1000f, 0f), 0f + _delay );
        _AnimateIn( _wizardTitle, new Vector3(0f, -1000f, 0f), 0.1f + _delay );
        _AnimateIn( _wizardTitle2, new Vector3(0f, -1000f, 0f), 0.2f + _delay );
        _AnimateIn( _diploma, new Vector3(0f, -1000f, 0f), 0.2f + _delay );
        _AnimateIn( _starContainer, new Vector3(0f, -1000f, 0f), 0.2f + _delay );
        _AnimateIn( _earnedLabel, new Vector3(0f, -1000f, 0f), 0.3f + _delay );
        _AnimateIn( _coins, new Vector3(0f, -1000f, 0f), 0.4f + _delay );

        // Subclasses can return false to leave the message out of this schedule.
        if( _AnimateMessageImmediatly() == true )
        {
            _AnimateIn( _messageText, new Vector3(0f, -1000f, 0f), 1.4f + _delay );
        }

        _AnimateIn( _nextButton, new Vector3(0f, -1000f, 0f), 1.5f + _delay );
    }

    protected virtual bool _AnimateMessageImmediatly()
    {
        return true;
    }

    protected virtual void _InitContent()
    {
        // The var named by CurrentWorldVarKey holds a key, and the int stored under that key is
        // used as worldIndex.
        string varKey = VarManager.Instance.GetVar<string>(Constants.CurrentWorldVarKey);
        int worldIndex = VarManager.Instance.GetVar<int>(varKey);
        // previousLevel is the level just finished, because World.DoLevelUp has already advanced
        // the counter by the time WizardLevelManager opens this popup.
        Level currentLevel = WorldManager.Instance.currentWorld.previousLevel;
        float lastStarValue = currentLevel.levelValue;

        // Below finalWorldLevel the popup congratulates; at or above it, the popup shows the final
        // title and message and puts the endWizard text before the world name.
        if( worldIndex < SettingsManager.Instance.finalWorldLevel )
        {
            _title.GetComponent<UILabel>().text = LanguageManager.Instance.GetById( "congrats" );
            _messageText.GetComponent<UILabel>().text = LanguageManager.Instance.GetById( "stats.acquired" );
            _wizardTitle2.GetComponent<UILabel>().text = WorldManager.Instance.currentWorld.GetName() + " " + LanguageManager.Instance.GetById( "wizzard" );
        }
        else
        {
            _title.GetComponent<UILabel>().text = LanguageManager.Instance.GetById( "stats.finalTitle" );
            _messageText.GetComponent<UILabel>().text = LanguageManager.Instance.GetById( "stats.finalMessage" );
            _wizardTitle2.GetComponent<UILabel>().text = LanguageManager.Instance.GetById( "endWizard" ) + " " + WorldManager.Instance.currentWorld.GetName();
        }
    
        _wizardTitle.GetComponent<UILabel>().text = WorldManager.Instance.currentWorld.GetName();
        // Localized key built from the index, so worldIndex 3 looks up level3.
        _levelCount.GetComponent<UILabel>().text = LanguageManager.Instance.GetById( "level" + worldIndex );
        _coinsLabel.GetComponent<UILabel>().text = "0";
        // The diploma background prefab name ends with the completed level's id.
        _diplomaBackground = NGUITools.AddChild(_diplomaBackgroundContainer, ResourceManager.Instance.GetByName("DIPLOMA_BACKGROUND_" + (currentLevel.id)));

        _StartCoinParticleEffect (lastStarValue, false);

        // Hidden until the coin count-up finishes and _RevealSeal shows it.
        _seal.SetActive(false);

        // Counts the label from 0 up to the level's coin reward over 1 s after a 1 s delay, and
        // iTween calls the three handlers by name on this object.
        Hashtable tweenParams = new Hashtable();
        tweenParams.Add("from", 0);
        tweenParams.Add("to", currentLevel.coinsReward);
        tweenParams.Add("time", 1);
        tweenParams.Add("delay", 1);
        tweenParams.Add("onupdate", "_UpdateCoinTween");
        tweenParams.Add("onstart", "_HandleCoinTweenStart");
        tweenParams.Add("oncomplete", "_HandleCoinTweenComplete");
        iTween.ValueTo(gameObject, tweenParams);

        EventManager.Instance.DispatchEvent( new CastStartEvent( CastStartEvent.LEVEL_UP_START, null, _delay ) );

        // The button is hooked last, after all content is set.
        _nextButton.GetComponent<UIDelegateButton>().Release += _HandleNext;

       
    }

    /// <summary>
    /// Lays out amount stars centred in _starContainer, 45 units apart, split into two rows above
    /// 6. For amount 8 there are two rows of 4: the first starts at x -90, y 45, and the second is
    /// shifted by 25 because 8 is even, so it starts at x -65, y 0.
    /// </summary>
    void _StartCoinParticleEffect (float amount,  bool locked = false)
    {
        // clear any that exist
        foreach(GameObject star in _stars)
        {
            Object.Destroy(star);
        }
        
        _stars = new ArrayList();

        float totalStars = amount;
        float numColumns = amount > 6 ? 2 : 1;

        for (int columnNum=0;columnNum<numColumns;columnNum++)
        {
            // The first row takes ceil(amount/rows) and the second takes the rest, so 7 gives 4
            // then 3.
            float starPerColumn = Mathf.Min(totalStars, Mathf.Ceil(amount/numColumns));
            totalStars -= starPerColumn;

            // Centres the row around 0: 5 stars start at -112.5, and a single star sits at 0.
            float startingX = starPerColumn > 1 ? -(starPerColumn / 2f) * 45f : 0f;

            if(columnNum > 0 && amount % 2 == 0)
            {
                startingX += 25;
            }

            // One row sits at y 22.5; two rows sit at 45 and 0.
            float startingY = 45 * numColumns / 2;

            for (int starIndex = 0; starIndex < starPerColumn; starIndex++)
            {

                GameObject newStar = NGUITools.AddChild(_starContainer, ResourceManager.Instance.GetByName("STAR"));
                Star star = newStar.GetComponent<Star>();
                
                // The only call here passes false.
                star.locked = locked;
                
                newStar.transform.localPosition = new Vector3(starIndex * 45 + startingX, -columnNum * 45 + startingY, 0);

                _stars.Add(newStar);
            }
        }

    }

    /// <summary>
    /// Called by iTween with the current tweened value.
    /// </summary>
    void _UpdateCoinTween(int coinCount)
    {
        _coinsLabel.GetComponent<UILabel>().text = coinCount.ToString ();
    }

    void _HandleCoinTweenStart()
    {
        EventManager.Instance.DispatchEvent( new CastStartEvent( CastStartEvent.START_COIN_LOOP, null, 0 ) );  
    }

    
    void _HandleCoinTweenComplete()
    {
        // Stops the coin loop started in _HandleCoinTweenStart, then starts the seal reveal.
        EventManager.Instance.DispatchEvent( new CastStartEvent( CastStartEvent.STOP_COIN_LOOP, CastStartEvent.NATURAL, 0 ) );  

        _RevealSeal();
       
    }


    protected virtual void _HandleNext( UIDelegateButton sender, object data )
    {
       
        // The handler is removed before closing, so it runs at most once per hookup.
        _nextButton.GetComponent<UIDelegateButton>().Release -= _HandleNext;
        PopupManager.Instance.ClosePopup(gameObject);
     
    }

    /// <summary>
    /// Drops the seal in from 20x scale to normal size in 0.2 s; on completion iTween calls
    /// _HandleAnimateInComplete on the popup.
    /// </summary>
    void _RevealSeal()
    {
        GameObject seal = ChildFinder.FindChildByName( gameObject, "seal" );
        seal.transform.localScale = new Vector3( 20, 20, 20 );
        seal.SetActive( true );

        Hashtable tweenParams = new Hashtable();
        tweenParams.Add( "time", .2f );
        tweenParams.Add( "islocal", true );
        tweenParams.Add( "isLocal", false );
        tweenParams.Add( "easetype", iTween.EaseType.easeInCirc );
        tweenParams.Add( "oncompletetarget", gameObject );
        tweenParams.Add( "oncomplete", "_HandleAnimateInComplete" );
        tweenParams.Add( "scale", new Vector3(1,1,1) );

        iTween.ScaleTo( seal, tweenParams );
    }

    void _HandleAnimateInComplete()
    {
        // Last step of the chain: plays the sunRays particles, shakes the popup and announces that
        // the seal is shown.
        GameObject sunRays = ChildFinder.FindChildByName( gameObject, "sunRays" );
        sunRays.GetComponent<ParticleSystem>().Play();
        _DoShake();

        EventManager.Instance.DispatchEvent( new CastStartEvent( CastStartEvent.LEVEL_SEAL_SHOWN, null, 0 ) );
    }

    protected void _AnimateIn(GameObject obj, Vector3 offset, float delay)
    {
        // Keeps the current local position as the target, moves the object by offset, then tweens
        // it back over 0.6 s.
        Vector3 position = obj.transform.localPosition;
        obj.transform.localPosition = position + offset;
        _Animate(obj, position, 0.6f, delay);
    }

    protected void _Animate(GameObject obj, Vector3 pos, float time, float delay=0, string completeFunc=null)
    {
        Hashtable tweenParams = new Hashtable();
        tweenParams.Add("time", time);
        tweenParams.Add("islocal", true);
        tweenParams.Add("delay", delay);
        tweenParams.Add("isLocal", false);
        tweenParams.Add("position", pos);
        tweenParams.Add("easetype", iTween.EaseType.easeOutBack);
        // When completeFunc is given, it is called on the popup object, not on obj.
        if( completeFunc != null )
        {
            tweenParams.Add("oncomplete", completeFunc);
            tweenParams.Add("oncompletetarget", gameObject);
        }
        iTween.MoveTo(obj, tweenParams);
    }

    void _DoShake()
    {
        // Short 0.3 s shake of the whole popup by 0.02 units on x and y.
        Hashtable tweenParams = new Hashtable();
        tweenParams.Add("time", .3f);
        tweenParams.Add("amount", new Vector3(.02f, .02f, 0));
        tweenParams.Add("easetype", iTween.EaseType.easeOutCirc);
        iTween.ShakePosition(gameObject, tweenParams);
    }

}
