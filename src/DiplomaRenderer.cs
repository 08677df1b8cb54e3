/*
 * Renders a diploma panel for one world's level: a title, a grid of star icons whose lock state
 * follows the player's progress, an optional bonus star prefab and a seal. _UpdateDisplay rebuilds
 * all of it from worldName and ends by calling _HandleLevelChanged to apply the locks; wizard and
 * level events trigger those refreshes. A star-earned event spawns a temporary star that scales
 * and spins with iTween, and _HandleStarEarnedDone turns a star into a particle burst. A level-up
 * followed by the curtain opening calls AnimateOut, and _HandleAnimateOutComplete rebuilds the
 * panel and slides it back in from the left.
 */
using System.Collections;
using System.Collections.Generic;
using App.Definitions;
using App.Levels;
using Conditions;
using G;
using g;
using UnityEngine;

public class DiplomaRenderer : MenuItemRenderer
{
	/// <summary>
	/// Used both as the horizontal spacing between stars and as the vertical distance between rows.
	/// </summary>
	private const float c_starWidth = 45f;

	private UILabel title;
	private UILabel attemptsCount;
	private UILabel bonus;
	private UILabel nextLevelText;

	private GameObject starsContainer;
	private GameObject bonusStar;
	private GameObject sealGameObject;
	private Level currentLevelValue;
	private float defaultX;
	private GameObject wizardContainer;
	private string _worldName;
	/// <summary>
	/// Grid stars built by _UpdateDisplay, in row order; the index i is what _HandleLevelChanged
	/// compares with progress.
	/// </summary>
	private List<Star> stars = new List<Star>();

	public delegate void OnAnimatedOutHandler();
	public event OnAnimatedOutHandler OnAnimatedOut; 

	public bool sealVisible
	{
		// Returns false when the seal child was not found, as well as when it is inactive.
		get { return sealGameObject && sealGameObject.activeSelf; }
	} 

	public string worldName
	{
		// Falls back to the world stored under the wizard key whenever SetData has not supplied a
		// non-null world name.
		get { return _worldName == null ? Singleton<VarManager>.Instance.GetVar<string>(StringConstants.KEY_WIZARD) : _worldName; }
	}

	protected override void _Init()
	{
		base._Init();

		starsContainer = ChildFinder.FindChildByName(gameObject, StringConstants.stars_container_objectname);
		title = ChildFinder.FindInChildrenByName<UILabel>(gameObject, StringConstants.world_title_objectname);
		attemptsCount = ChildFinder.FindInChildrenByName<UILabel>(gameObject, StringConstants.attempts_count_objectname);
		bonus = ChildFinder.FindInChildrenByName<UILabel>(gameObject, StringConstants.bonus_objectname);
		wizardContainer = ChildFinder.FindChildByName(gameObject, StringConstants.wizard_container_objectname);
		sealGameObject = ChildFinder.FindChildByName(gameObject, StringConstants.seal_objectname);

		Singleton<EventManager>.Instance.AddEventListener(StringConstants.KEY_LEVEL, _HandleLevelChanged);
		Singleton<EventManager>.Instance.AddEventListener(StarEvent.STAR_EARNED, _HandleStarEarned);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.SHOW_NEXT_STAR, _HandleShowNextStar);
		Singleton<EventManager>.Instance.AddEventListener(StringConstants.KEY_WIZARD, _HandleWizardChanged);

		// At this point stars is still empty, so this call does nothing and never reads
		// currentLevelValue, which is still null.
		_HandleLevelChanged(null);

		// Recorded as the resting x that _AnimateIn slides back to; _AnimateOut later overwrites
		// it.
		defaultX = transform.localPosition.x;

		Singleton<EventManager>.Instance.AddEventListener(GameEvent.LEVEL_UP_COMPLETED, _HandleLevelUpCompleted);

		_UpdateDisplay();
	}

	public override void SetData(MenuItem dataObject)
	{
		// Other item types keep any previously set world name, but the display is still rebuilt.
		if (dataObject is ActionMenuItem)
			_worldName = ((ActionMenuItem) dataObject).worldName;
			
		_UpdateDisplay();
	}

	protected override void _Cleanup()
	{
		if (Singleton<EventManager>.exists)
		{
			Singleton<EventManager>.Instance.RemoveEventListener(StringConstants.KEY_LEVEL, _HandleLevelChanged);
			Singleton<EventManager>.Instance.RemoveEventListener(StarEvent.STAR_EARNED, _HandleStarEarned);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.SHOW_NEXT_STAR, _HandleShowNextStar);
			// CURTAIN_OPENED is registered only after a level-up, so it is removed here in case
			// cleanup comes before the curtain opens.
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CURTAIN_OPENED, _HandleCurtainOpened);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.LEVEL_UP_COMPLETED, _HandleLevelUpCompleted);
			Singleton<EventManager>.Instance.RemoveEventListener(StringConstants.KEY_WIZARD, _HandleWizardChanged);
		}
		if (Singleton<WizardLevelManager>.exists)
			Singleton<WizardLevelManager>.Instance.waitForLevelUpAnimation = false;

		// Cancels pending delayed slide calls so no animation starts on a cleaned-up renderer.
		CancelInvoke(StringConstants.animateInDelayed);
		CancelInvoke(StringConstants.animateOutDelayed);
	}

	public void ShowNextLevel()
	{
		_UpdateDisplay();
		// Slides in at once, without the 0.4 s delay that AnimateIn adds.
		_AnimateIn();
	}

	private void _HandleWizardChanged(EventData evt)
	{
		_UpdateDisplay();
	}

	private void _UpdateDisplay()
	{
		string worldName = this.worldName;

		World world = Singleton<WorldManager>.Instance.GetWorldByName(worldName);
		int currentLevelNum = Singleton<VarManager>.Instance.GetVar<int>(worldName);

		// Once the world is finished, the diploma shows the previous level instead of the current
		// one.
		bool finishedWorld = (currentLevelNum == Singleton<SettingsManager>.Instance.finalWorldLevel);

		if (finishedWorld)
			currentLevelValue = world.previousLevel;
		else		
			currentLevelValue = world.currentLevel;
		
		// With no level, the method stops before touching labels or stars, so the previous display
		// stays as it was.
		if(currentLevelValue == null) return;
		
		float maxAttempts = currentLevelValue.levelValue;

		if (currentLevelNum == 0)
		{
			title.text = world.GetName() + " ";
			title.text += Singleton<LanguageManager>.Instance.GetById("tutorial_highscore_prefix");
		}
		else
		{
			title.text = Singleton<LanguageManager>.Instance.GetById(StringConstants.challenge_prefix) + " " + world.GetName();
		}

		// Only the tutorial world at level 0 gets the closing message; every other case shows the
		// next-level text.
		if(world.id == StringConstants.kWorldTutorial && currentLevelNum == 0)
			attemptsCount.text = Singleton<LanguageManager>.Instance.GetById(StringConstants.nextlevel_drawer_lastmessage);
		else
			attemptsCount.text = Singleton<LanguageManager>.Instance.GetById(StringConstants.next_level);

		foreach (Star star in stars)
		{
			if (star != null)
			{
				GameObject.Destroy(star.gameObject);
			}
		}

		// The old stars are destroyed and the list is replaced, so repeated refreshes don't
		// accumulate stars.
		stars = new List<Star>();

		float remainingAttempts = maxAttempts;

		// More than six stars are split into two rows, and the first row takes the larger half.
		float rowCount = maxAttempts > 6 ? 2 : 1; // magic number

		// add all stars to grid
		for (int rowIndex = 0; rowIndex < rowCount; ++rowIndex)
		{
			// With maxAttempts 7: rowCount is 2 and Ceil(3.5) is 4, so row 0 gets 4 stars and row
			// 1 gets min(3, 4) = 3.
			float nbOfStarsInRow = Mathf.Min(remainingAttempts, Mathf.Ceil(maxAttempts/rowCount));
			remainingAttempts -= nbOfStarsInRow;

			// In that example, row 0 starts at -(4/2)*45 = -90, giving x values -90, -45, 0 and
			// 45; row 1 starts at -67.5. A single-star row sits at 0.
			float starRowOffsetX = nbOfStarsInRow > 1 ? - (nbOfStarsInRow/2)*c_starWidth : 0f;

			// For an even count the second row shifts right by 25. With 8 stars, both rows hold 4
			// and row 1 starts at -65 instead of -90.
			if (rowIndex > 0 && maxAttempts % 2 == 0)
			{
				starRowOffsetX += 25.0f;
			}

			// Two rows give 45, so row 0 sits at y 45 and row 1 at y 0; a single row gives 22.5.
			float allStarsOffsetY = c_starWidth * rowCount / 2;
			// add stars to row
			for(int starIndex = 0; starIndex < nbOfStarsInRow; ++starIndex)
			{
				GameObject starGameObject = NGUITools.AddChild(starsContainer, Singleton<ResourceManager>.Instance.GetByName(StringConstants.basestar_objectname));
				ChildFinder.SetLayerRecursively(starGameObject, gameObject.layer);
				
				var star = starGameObject.GetComponent<Star>();
				// This lock is provisional: the _HandleLevelChanged call at the end of this method
				// overwrites it for every star.
				star.locked = !finishedWorld;
				starGameObject.transform.localPosition = new Vector3(starIndex * c_starWidth + starRowOffsetX, -(rowIndex * c_starWidth) + allStarsOffsetY, 0.0f);
				stars.Add(star); 		
			}	
		}

		// add bonus star
		if (bonusStar != null) Destroy(bonusStar);
		// The bonus prefab is looked up by the bonus name plus the level id. A level without such
		// a resource gets no bonus star, since the previous one has already been destroyed.
		if (Singleton<ResourceManager>.Instance.GetByName(StringConstants.bonus_objectname + currentLevelValue.id) != null)
		{
			bonusStar = NGUITools.AddChild(wizardContainer, Singleton<ResourceManager>.Instance.GetByName(StringConstants.bonus_objectname + currentLevelValue.id));
		}
		
		// The seal shows only from level 1 onward.
		sealGameObject.SetActive(currentLevelNum > 0);
		
		// The bonus text key is likewise built by appending the level number to a prefix.
		bonus.text = Singleton<LanguageManager>.Instance.GetById(StringConstants.bonus_prefix + currentLevelNum);

		_HandleLevelChanged(null);
	}

	private void _HandleSealStamped()
	{
		Singleton<EventManager>.Instance.DispatchEvent(new StarEvent(StarEvent.STAR_EARNED_COMPLETE, null));
	}

	private void _HandleStarEarningTargetReached()
	{
		// small shake
		Hashtable ht = new Hashtable();
		ht.Add(StringConstants.time, 0.3f);
		ht.Add(StringConstants.amount, new Vector3(0.01f,0.01f,0));
		ht.Add(StringConstants.easetype, StringConstants.linear);
		iTween.ShakePosition(gameObject,ht);
	}

	private void _HandleLevelChanged(EventData evt)
	{
		for (int i = 0; i < stars.Count; i++)
		{
			Star star = stars[i];
			if (star != null)
			{
				// Star i is unlocked while i is below the progress stored under worldName plus
				// KEY_LEVEL, minus the level's startValue. With startValue 10 and progress 13,
				// stars 0 to 2 unlock and the rest stay locked.
				star.locked = (i >= Singleton<VarManager>.Instance.GetVar<int>(worldName + StringConstants.KEY_LEVEL) - currentLevelValue.startValue);
			}
		}
	}

	private void _HandleStarEarned(EventData evt)
	{
		Mission mission = (Mission) evt.data;

		// Compares against the worldName property, so a renderer with no assigned world uses the
		// current wizard world.
		if(mission.worldName != worldName)
			return;
		
		Vector3 newStarPosition;
		newStarPosition = new Vector3();
		// The new star goes to the position of the first locked grid star. If no star is locked,
		// it stays at the container origin.
		foreach (Star star in stars)
		{
			if (star.locked)
			{
				newStarPosition = star.gameObject.transform.localPosition;
				break;
			}
		}

		// Offsets the animated star on z from the grid stars, which are placed at z 0.
		newStarPosition.z = -4f;
		
		GameObject newStarGameObject = NGUITools.AddChild(starsContainer, Singleton<ResourceManager>.Instance.GetByName(StringConstants.basestar_objectname));
		ChildFinder.SetLayerRecursively(newStarGameObject, gameObject.layer);

		newStarGameObject.transform.localPosition = newStarPosition;
		// Starts invisible at scale 0; the scale and rotation tweens below run together over the
		// same 0.3 s.
		newStarGameObject.transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);

		Hashtable ht = new Hashtable();
		ht.Add(StringConstants.time, 0.3f);
		ht.Add(StringConstants.neverloop, true);
		ht.Add(StringConstants.easetype, iTween.EaseType.easeOutQuad);
		ht.Add(StringConstants.scale, new Vector3(2.5f, 2.5f, 2.5f));
		iTween.ScaleTo(newStarGameObject, ht);

		ht = new Hashtable();
		ht.Add(StringConstants.time, 0.3f);
		ht.Add(StringConstants.neverloop, true);
		ht.Add(StringConstants.easetype, iTween.EaseType.easeOutQuad);
		ht.Add(StringConstants.oncomplete, StringConstants.rotateOnStarComplete);
		// The rotation's completion callback is sent to the new star object, with this renderer's
		// object as the sender.
		ht.Add(StringConstants.oncompletetarget, newStarGameObject);
		ht.Add(StringConstants.onCompleteSender, gameObject);
		ht.Add(StringConstants.rotation, new Vector3(0.0f, 0.0f, 720.0f));
		iTween.RotateTo(newStarGameObject,ht);
		
		// Sent as soon as the animation starts. This handler never unlocks a grid star; locks
		// change only in _HandleLevelChanged.
		Singleton<EventManager>.Instance.DispatchEvent(new StarEvent(StarEvent.CREATE_STAR, null));
	}

	/// <summary>
	/// Shrinks the given star from its enlarged scale back to 1 in 0.1 s, then fires the scale-down
	/// completion callback on that same star.
	/// </summary>
	void _handleStarRotatedDone(GameObject param)
	{
		Hashtable ht = new Hashtable();
		ht.Add(StringConstants.time, 0.1f);
		ht.Add(StringConstants.neverloop, true);
		ht.Add(StringConstants.easetype, iTween.EaseType.easeInQuad);
		ht.Add(StringConstants.oncomplete, StringConstants.scaleDownComplete);
		ht.Add(StringConstants.oncompletetarget, param);
		ht.Add(StringConstants.onCompleteSender, gameObject);
		ht.Add(StringConstants.scale, new Vector3(1.0f, 1.0f, 1.0f));
		iTween.ScaleTo(param,ht);
	}

	/// <summary>
	/// Finishes a star sequence: it shakes the panel, plays a burst and a flash at the star's
	/// position, removes that star and dispatches STAR_SHOWN.
	/// </summary>
	void _HandleStarEarnedDone(GameObject param)
	{
		_HandleStarEarningTargetReached();
		
		Vector3 mypos = param.transform.localPosition;
		mypos.z = -10f;

		string rscPath = Singleton<ResourceManager>.Instance.GetResourceByName(StringConstants.targetburst_prefabname);
		GameObject newParticleContainer = NGUITools.AddChild(param.transform.parent.gameObject, (GameObject) Resources.Load(rscPath, typeof(GameObject)));
		GameObject newParticleFlash = Singleton<ResourceManager>.Instance.InstantiateByName(StringConstants.flash_prefabname, new Vector3(), param.transform.parent.gameObject);
		newParticleFlash.transform.localPosition = mypos;
		newParticleFlash.transform.localScale = new Vector3(20, 20, 1);
		
		newParticleContainer.transform.localPosition = mypos;
		// The layer is set by name here, rather than copied from this object's layer as it is for
		// the grid stars.
		newParticleContainer.layer = LayerMask.NameToLayer(StringConstants.ui_layer);
		newParticleContainer.GetComponent<ParticleSystem>().Play();
		
		// Only the passed-in star object is destroyed; the grid stars in the list remain.
		GameObject.Destroy(param);
		Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.STAR_SHOWN, null));
	}
	
	private void _HandleShowNextStar(EventData evt)
	{
		// A SHOW_NEXT_STAR event is answered with STAR_EARNED_COMPLETE, the same event that
		// _HandleAnimateInComplete sends.
		_HandleSealStamped();
	}
	
	private void _HandleLevelUpCompleted(EventData evt)
	{
		// Waits for the next curtain opening instead of animating out right after a level-up.
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.CURTAIN_OPENED, _HandleCurtainOpened);
	}

	private void _HandleCurtainOpened(EventData evt)
	{
		// The handler removes itself first, so one level-up triggers one slide-out.
		Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CURTAIN_OPENED, _HandleCurtainOpened);
		AnimateOut();
	}

	private void AnimateIn()
	{
		// The delayed call goes through Unity's Invoke by method name; _Cleanup cancels it by the
		// same constant.
		Invoke(StringConstants.animateInDelayed, 0.4f);
	}

	private void _AnimateIn()
	{
		Vector3 gameObjVec3 = gameObject.transform.localPosition;
		// Jumps 650 units left of the resting x, then tweens back to it over 0.6 s with overshoot
		// easing.
		gameObjVec3.x = defaultX - 650;
		gameObject.transform.localPosition = gameObjVec3;
		
		Hashtable animationArguments = new Hashtable();
		animationArguments.Add(StringConstants.time, 0.6f);
		animationArguments.Add(StringConstants.neverloop, true);
		animationArguments.Add(StringConstants.oneUpdatePosition, true);
		animationArguments.Add(StringConstants.x, defaultX);
		animationArguments.Add(StringConstants.easetype, iTween.EaseType.easeOutBack);
		animationArguments.Add(StringConstants.oncomplete, StringConstants.animateInCompleted);
		animationArguments.Add(StringConstants.onCompleteSender, gameObject);

		iTween.MoveTo(gameObject, animationArguments);

		// SHOW_DIPLOMA goes out when the slide starts; SHOW_DIPLOMA_COMPLETE is sent separately by
		// _HandleAnimateInComplete.
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.SHOW_DIPLOMA, null, 0f));
	}

	private void _HandleAnimateInComplete()
	{
		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.SHOW_DIPLOMA_COMPLETE, null, 0f));
		_HandleSealStamped();
	}
	
	public void AnimateOut()
	{
		Invoke(StringConstants.animateOutDelayed, 0.4f);
	}

	private void _AnimateOut()
	{
		// Stores the current x so the next slide-in returns to where the panel was before it left.
		defaultX = transform.localPosition.x;
		
		Hashtable animationArguments = new Hashtable();
		animationArguments.Add(StringConstants.time, 0.6f);
		animationArguments.Add(StringConstants.neverloop, true);
		animationArguments.Add(StringConstants.oneUpdatePosition, true);
		// Exits 650 units to the right, so the following slide-in enters from the opposite side.
		animationArguments.Add(StringConstants.x, defaultX + 650);
		animationArguments.Add(StringConstants.easetype, iTween.EaseType.easeInBack);
		animationArguments.Add(StringConstants.oncomplete, StringConstants.animateOutCompleted);
		animationArguments.Add(StringConstants.onCompleteSender, gameObject);
		
		iTween.MoveTo(gameObject, animationArguments);

		Singleton<EventManager>.Instance.DispatchEvent(new CastStartEvent(CastStartEvent.HIDE_DIPLOMA, null, 0f));
	}

	private void _HandleAnimateOutComplete()
	{
		// Rebuilds the panel and starts sliding it back in before listeners receive OnAnimatedOut.
		ShowNextLevel();

		if (OnAnimatedOut != null)
		{
			OnAnimatedOut();
		}
	}
}
