/*
 * Singleton that calls HttpBusiness's cheating routine from Start, first right away and then every
 * 300 seconds, and holds two block flags. Setting forbiddenRanking to true forces the
 * ranking-block var to false and listens for an event of the same name, forcing the var back
 * whenever it reads true. Setting it to false removes that listener.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using Strings;

public class CheatingManager:Singleton<CheatingManager> {

	private const float RANK_MAX_SEND_TIME=300f;
	
	//Variables
	private UIButton _CheatingWebsiteLink;
	private bool _forbiddenRanking;
	private bool _forbiddenPurchase;

	public void Init(){
	}

	
	private void Start(){
		_CheatingWebsiteLink = GameObject.Find("buzzButton").GetComponent<UIButton>(); 
		StartCoroutine(_SlowSend());
	}

	IEnumerator _SlowSend(){
		while(true){
			Singleton<HttpBusiness>.Instance.HttpSendCheatingRoutine();
			yield return new WaitForSeconds(RANK_MAX_SEND_TIME);
		}
	}

	//Get And Set
	public bool forbiddenRanking{
		set{
			if (value ==true){
				Singleton<VarManager>.Instance.SetVar<bool>(StringTable.RankingBlockVar(),false);
				// Added only if absent, so repeated true assignments do not stack listeners.
				if(!Singleton<EventManager>.Instance.HasEventListener(StringTable.RankingBlockVar(),_NotifyChange)){
					Singleton<EventManager>.Instance.AddEventListener(StringTable.RankingBlockVar(),_NotifyChange);
				}
			}
			else{
				if(Singleton<EventManager>.Instance.HasEventListener(StringTable.RankingBlockVar(),_NotifyChange)){
					Singleton<EventManager>.Instance.RemoveEventListener(StringTable.RankingBlockVar(),_NotifyChange);
				}
			}
			_forbiddenRanking=value;
		}
		get{
			return _forbiddenRanking;
		}
	}

	private void _NotifyChange(EventData event_){
		if(Singleton<VarManager>.Instance.GetVar<bool>(StringTable.RankingBlockVar())){
			Singleton<VarManager>.Instance.SetVar<bool>(StringTable.RankingBlockVar(),false);
		}
	}

	public bool forbiddenPurchase{
		set{
			_forbiddenPurchase=value;
		}
		get{
			return _forbiddenPurchase;
		}
	}

	public void PunishToClearData(){
		// Only these seven vars are reset, each to 0.
		foreach (string m in new string[]{StringTable.ClearedVar1(),StringTable.ClearedVar2(),StringTable.ClearedVar3(),StringTable.ClearedVar4(),StringTable.ClearedVar5(),StringTable.ClearedVar6(),StringTable.ClearedVar7()}) {
			Singleton<VarManager>.Instance.SetVar<int>(m,0);
		}
	}
	
}
