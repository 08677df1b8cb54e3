/*
 * Shows a preview of the next brick, with one graphic per brick type. ReDraw hides all of them,
 * and the graphic for the incoming type is turned on with a sprite name made from brickName plus a
 * suffix. The type arrives as a ValueBox<int> on EVENT.GA_ME_OVER. Outside the reward stage the
 * suffix is 01_small and the sun container is hidden; inside it the suffix depends on the reward
 * stage's brick type. Entering the reward or termination stage redraws the last type, so the
 * sprite switches mid-game.
 */
using UnityEngine;
using App.Definitions;
using Game.Progression;

public class NextBrickGraphic : MonoBehaviour
{
	private const string NORMAL_BRICK = "01_small";

	public GameObject nbSunContainer;
	public GameObject[] brickGraphics;
	public string[] brickName;

	public GameObject nextBricksContainer;

	private int brickType;
	private readonly string[] _rewardBrickSpriteAppender = { BASIC_RES.WWW_REWARD_BRICK_1, BASIC_RES.WWW_REWARD_BRICK_2, BASIC_RES.WWW_REWARD_BRICK_3, string.Empty, BASIC_RES.WWW_REWARD_BRICK_4 };
	
	void Start ()
	{
		Singleton<EventManager>.Instance.AddEventListener(EVENT.GA_ME_OVER, OnNBBrickTypeUpdate);
		
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.REWARD_STAGE_ENTER, OnRewardStageEnter);
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.TERMINATION_STAGE_ENTER, OnRewardStageEnter);
		Singleton<EventManager>.Instance.AddEventListener (GameEvent.REWARD_STAGE_ANIM_START, OnRewardStageAnimStart);

		///draw the blank at the start of the game
		ReDraw();

		///draw left and right arrow
		SetArrowDirection(BrickSlot.L1);
		// Rotate is relative, so these 180° turns must happen only once; a second call would flip
		// the arrows back.
		SetArrowDirection(BrickSlot.L2);
	}

	void OnDestroy() {
		if (Singleton<EventManager>.exists) {
			Singleton<EventManager>.Instance.RemoveEventListener(EVENT.GA_ME_OVER, OnNBBrickTypeUpdate);

			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.REWARD_STAGE_ENTER, OnRewardStageEnter);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.TERMINATION_STAGE_ENTER, OnRewardStageEnter);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.REWARD_STAGE_ANIM_START, OnRewardStageAnimStart);
		}
	}

	private void ReDraw() {
		foreach(GameObject g in brickGraphics) {
			if(g) {
				g.SetActive(false);
			}
		}
	}

	void OnNBBrickTypeUpdate(EventData e)
	{
		SetBrickType((e.data as ValueBox<int>).val);
	}

	private void SetBrickType(int value)
	{
		///redraw
		ReDraw();

		// A negative value, or an inactive container, leaves every graphic hidden and keeps the
		// previous brickType.
		if (value >= 0 && nextBricksContainer.activeSelf) {
			brickType = value;
			brickGraphics [value].SetActive (true);
			if(!Singleton<RewardStage>.Instance.inStage) {
				nbSunContainer.SetActive(false);
				brickGraphics [value].GetComponent<UISprite> ().spriteName = brickName [value] + NORMAL_BRICK;
			} else {
				int reward_brick_type = Singleton<RewardStage>.Instance.rewardStageBrickType;
				if(reward_brick_type < 0) {
					// The suffix array has five entries. Index 3 is empty, so that sprite name is
					// brickName alone. A negative reward type falls back to index 0.
					reward_brick_type = 0;
				}
				brickGraphics [value].GetComponent<UISprite> ().spriteName = brickName [value] + _rewardBrickSpriteAppender [reward_brick_type];
			}
		}

	}
	
	/**
	 * In case that the reward stage gets triggered during gameplay
	 */
	private void OnRewardStageEnter(EventData e) {
		SetBrickType(this.brickType);
	}
	
	private void OnRewardStageAnimStart(EventData e) {
		nbSunContainer.SetActive (true);
	}

	/****************
	 * Arrow display stuff
	 * 
	 */

	private void SetArrowDirection(BrickSlot level) {
		int ilevel = (int) level;
		if(ilevel<0||ilevel>=brickGraphics.GetLength(0)) {
			return;
		}

		if(level==BrickSlot.L1 || level==BrickSlot.L2) {
			brickGraphics[ilevel].transform.Rotate(new Vector3(0,0,180));
		}
	}

}
