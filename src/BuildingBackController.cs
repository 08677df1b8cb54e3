/*
 * Shows one of three landmark backdrops behind play and swaps to the next as a tracked height
 * passes each landmark's threshold. Start fills an ordered list of landmark records, builds the
 * first backdrop, registers two event listeners and deactivates this object. On each height event
 * the current landmark's height is compared with a value read from VarManager; when reached, a
 * drifting message shows that landmark's sprite and awarded points, the index advances, and the
 * old backdrop tweens out before the next one is built and slid in from the left. A game start
 * event resets to the first landmark.
 */
using UnityEngine;
using System.Collections;
using App.Definitions;
using Commands;
using Game.Progression;
using Strings;
public class BuildingBackController : MonoBehaviour {
	private const string BIG_BEN_MESSAGE = "Game/BuildingBack/BigBenMessage";
	private const string EIFFEL_MESSAGE = "Game/BuildingBack/EiffelMessage";
	private const string LIBERTY_MESSAGE = "Game/BuildingBack/LibertyMessage";
	private const int REWARD_POINTS = 2;
	private const int MULTI_PLAYER_REWARD_POINTS = 6;	
	
	/// <summary>
	/// One landmark's data: height is the threshold compared on each height event, extraY the
	/// backdrop's vertical local offset, cameraDistance what the parallax camera is set to, and the
	/// sprite name with text sizes feed the drifting message.
	/// </summary>
	private class BuildingInfo {
		public float height = 0.0f;
		public float extraY = 0.0f;
		public int cameraDistance = 0;
		public string name = string.Empty;
		public string resourceName = string.Empty;
		public BuildingType type = BuildingType.BUILD_NONE;
		public string spriteName = string.Empty;
		public int textWidth = 0;
		public int textHeight = 0;
	}
	
	public enum BuildingType {
	    BUILD_NONE = -1,
        BUILD_BIG_BEN,
        BUILD_LIBERTY,
        BUILD_EIFFEL,
    }
	
	private ArrayList m_arrList_BuildingBacks;
	private int m_CurreBuildingIndex;
	private ParallaxBuildingCamera m_BuildingBackCamera;
	
	private GameObject m_FarBackObject;
	
	
	/// <summary>
	/// List order is the progression order; index 0, 1 and 2 here must match the cases in AddPoint,
	/// and thresholds rise 36, 72, 100.
	/// </summary>
	void InitBuildingBackData() {
	    m_arrList_BuildingBacks = new ArrayList();
		
		BuildingInfo bigBen = new BuildingInfo();
		bigBen.type = BuildingType.BUILD_BIG_BEN;
		bigBen.height = 36f;
		bigBen.extraY = 7.6f;
		bigBen.name = Localization.Instance.Get("UI_BIG_BEN");
		bigBen.cameraDistance = 1;
		bigBen.resourceName = ResourcesUtil.BIG_BEN_BACK;
		bigBen.spriteName = Localization.Instance.Get("ICON_BIG_BEN_MESSAGE");
		bigBen.textWidth = 304;
		bigBen.textHeight = 44;
		m_arrList_BuildingBacks.Add(bigBen);
		
		BuildingInfo liberty = new BuildingInfo();
		liberty.type = BuildingType.BUILD_LIBERTY;
		liberty.height = 72f;
		liberty.extraY = 0.0f;
		liberty.name = Localization.Instance.Get("UI_LIBERTY");
		liberty.cameraDistance = 4;
		liberty.resourceName = ResourcesUtil.LIBERTY_BACK;
		liberty.spriteName = Localization.Instance.Get("ICON_LIBERTY_MESSAGE");
		liberty.textWidth = 390;
		liberty.textHeight = 46;
		m_arrList_BuildingBacks.Add(liberty);
		
		BuildingInfo eiffel = new BuildingInfo();
		eiffel.type = BuildingType.BUILD_EIFFEL;
		eiffel.height = 100f;
		eiffel.extraY = -0.3f;
		eiffel.name = Localization.Instance.Get("UI_EIFFEL");
		eiffel.cameraDistance = 8;
		eiffel.resourceName = ResourcesUtil.EIFFEL_BACK;
		eiffel.spriteName = Localization.Instance.Get("ICON_EIFFEL_MESSAGE");
		eiffel.textWidth = 390;
		eiffel.textHeight = 46;
		m_arrList_BuildingBacks.Add(eiffel);
	}
	
	void OnDestroy() {
		DestroyFarBack(ref m_FarBackObject);
		
		if ( Singleton<EventManager>.exists ) {
			Singleton<EventManager>.Instance.RemoveEventListener(GameConstants.EVENT_BEYOND_BUILDING_HEIGHT, OnBeyondBuildingHeight);
			Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.START_GAME, OnGameStarted);
		}
	}
	
	void Start() {
		// GameObject.Find returns null when no object has that name, so GetComponent would then
		// throw here.
		m_BuildingBackCamera = GameObject.Find(GameConstants.OBJECT_NAME_PARALLAX_BUILDING_PANORAMA).GetComponent<ParallaxBuildingCamera>();
		Singleton<EventManager>.Instance.AddEventListener(GameConstants.EVENT_BEYOND_BUILDING_HEIGHT, OnBeyondBuildingHeight);
		Singleton<EventManager>.Instance.AddEventListener(GameEvent.START_GAME, OnGameStarted);
		
		// The list must be filled before CreateCurrentBuildingBack indexes it at 0.
		InitBuildingBackData();
		
		m_CurreBuildingIndex = 0;
		CreateCurrentBuildingBack();
		
		gameObject.SetActive(false);
	}
	
	/// <summary>
	/// Maps landmark index 0 to 2 onto the configured rewards; any other index adds and returns 0,
	/// and the string result goes straight into the message label.
	/// </summary>
	private string AddPoint(int index) {
		int point = 0;
		switch (index) {
		case 0:
			point = Singleton<SettingsManager>.Instance.beyondBuildingReward1;
			break;
		case 1:
			point = Singleton<SettingsManager>.Instance.beyondBuildingReward2;
			break;
		case 2:
			point = Singleton<SettingsManager>.Instance.beyondBuildingReward3;
			break;
		}
		
		Singleton<ScoreManager>.Instance.AddScoreForBeyondBuilding(point);
		
		return point.ToString();
	}
	
	/// <summary>
	/// Tweens the old backdrop for 3 seconds using the old landmark's extraY; iTween then calls
	/// _MoveOutComplete by name on this object, so renaming that method breaks the swap.
	/// </summary>
	private void _MoveOut(int index) {
		if ( m_FarBackObject == null ) {
			return;
		}
	    
		float extraY = (m_arrList_BuildingBacks[index] as BuildingInfo).extraY;
		Hashtable parameters = new Hashtable();
		parameters.Add("islocal", true);
	    parameters.Add("amount", new Vector3(0, extraY));
	    parameters.Add("time", 3f);
	    parameters.Add("easetype", iTween.EaseType.easeOutExpo);
	    parameters.Add("oncompletetarget", gameObject );
		parameters.Add("oncomplete", "_MoveOutComplete");
		
		iTween.MoveTo(m_FarBackObject, parameters);
		
	}
	
	/// <summary>
	/// Runs with the index already advanced, so it builds the next landmark before sliding it in.
	/// </summary>
	private void _MoveOutComplete() {
		CreateCurrentBuildingBack();
		
		_MoveIn();
	}
	
	private void _MoveIn() {
		if ( m_FarBackObject == null ) {
			return;
		}
		
		float extraY = (m_arrList_BuildingBacks[m_CurreBuildingIndex] as BuildingInfo).extraY;
		// Overrides the placement from CreateCurrentBuildingBack, starting 10 units left, then
		// tweening to x 0 over 1 second.
		m_FarBackObject.transform.localPosition = new Vector3(-10f, extraY);
		
		Hashtable parameters = new Hashtable();
		parameters.Add("islocal", true);
	    parameters.Add("position", new Vector3(0, extraY));
	    parameters.Add("time", 1f);
	    parameters.Add("easetype", iTween.EaseType.easeOutExpo);
		
		iTween.MoveTo(m_FarBackObject, parameters);
	}
	
	/// <summary>
	/// Destroys the old backdrop before instantiating the new one, and sets camera distance 1, 4 or
	/// 8 for the three landmarks.
	/// </summary>
	private void CreateCurrentBuildingBack() {
		BuildingInfo building = m_arrList_BuildingBacks[m_CurreBuildingIndex] as BuildingInfo;
		string resourceName = building.resourceName;
		DestroyFarBack(ref m_FarBackObject);
		m_BuildingBackCamera.SetDistance(building.cameraDistance);
		m_FarBackObject = Singleton<ResourceManager>.Instance.InstantiateByName(resourceName, gameObject.transform.position, gameObject);
		m_FarBackObject.transform.localPosition = new Vector3(0, building.extraY, 0);
	}
	
	private void OnGameStarted(EventData e) {
		m_CurreBuildingIndex = 0;
		CreateCurrentBuildingBack();
	}
	
	private void OnBeyondBuildingHeight(EventData e) {
		// After all three are passed the index is 3, so later events stop here.
		if ( m_CurreBuildingIndex >= m_arrList_BuildingBacks.Count) {
	        return;
		}
		
		if ( Singleton<GameManager>.Instance.gameType == GameType.TASK ) {
			return;
		}
			
		float currentHeight = Singleton<VarManager>.Instance.GetVar<float>(GameConstants.EVENT_BEYOND_BUILDING_HEIGHT);
		BuildingInfo cb = m_arrList_BuildingBacks[m_CurreBuildingIndex] as BuildingInfo;
		// Example: index 0 and height 40 gives 40 >= 36, so the first landmark's message shows
		// with its reward and the index becomes 1, waiting for 72.
		if( currentHeight >= cb.height ) {
			int oldIndex = m_CurreBuildingIndex;
			m_CurreBuildingIndex++;
			GameObject go = Singleton<ResourceManager>.Instance.InstantiateByName(ResourcesUtil.DRIFTING_BUILD_MESSAGE,
				Vector3.zero,
				null);
			DriftingBuildingMessage message = go.GetComponent<DriftingBuildingMessage>();
			BuildingInfo oldCb = m_arrList_BuildingBacks[oldIndex] as BuildingInfo;
			message.UseSprite(oldCb.spriteName,
				oldCb.textWidth,
				oldCb.textHeight);
			message.UseLabel(StringTable.StringAt135() + AddPoint(oldIndex));
	        
			message.SetMoveInPosition(new Vector3(0, 0));
			message.MoveIn();
			// Past the last landmark the message still shows, but the backdrop is left in place
			// instead of tweening out.
			if ( m_CurreBuildingIndex >= m_arrList_BuildingBacks.Count ) {
				return;
			}
			
			_MoveOut(oldIndex);
		}
	}
	
	/// <summary>
	/// Taken by ref so the caller's field is nulled, which the null checks in _MoveOut and _MoveIn
	/// rely on.
	/// </summary>
	private void DestroyFarBack(ref GameObject go) {
	    if ( go != null ) {
	        Destroy(go);
			go = null;
	    }
	}
}
