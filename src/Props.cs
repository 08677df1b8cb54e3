/*
 * Base class for in-game power-up buttons. Clicking calls UseTool, which slides the button up and
 * consumes one stored charge named by _varName. When no charges remain, the count stays 0, the
 * price _payNumber is deducted from the currency named by _payName, and the subclass's _PostLog
 * records the spend. UpdateTime refreshes the count label and switches between the count and price
 * displays, disabling the button when the price exceeds the balance. Subclasses set the three
 * protected fields in their Start.
 */
using System.Collections;
using UnityEngine;

public class Props : MonoBehaviour
{
	private const float regularY = -165;
	private const float showY = 0;

	public int time;
	public UILabel lblItemNum;
	public GameObject payContainer;
	public UILabel payLabel;
	public GameObject timeContainer;

	protected int _payNumber;
	protected string _varName = string.Empty;
	protected string _payName = string.Empty;

	public string PropsName
	{
		get
		{
			return _varName;
		}
	}

	public int UpdateTime ()
	{
		time = Singleton<VarManager>.Instance.GetVar<int>(_varName);
		GetComponent<UIButton>().isEnabled = true;
		
		if(lblItemNum!=null)
		{
			lblItemNum.text = time.ToString();

			if (time <= 0)
			{
				payContainer.SetActive(true);
				timeContainer.SetActive(false);

				payLabel.text = _payNumber.ToString();
				if ( _payNumber > Singleton<VarManager>.Instance.GetVar<int>(_payName))
				{
					GetComponent<UIButton>().isEnabled = false;
				}
			}
			else
			{
				payContainer.SetActive(false);
				timeContainer.SetActive(true);
			}
		}
		return time;
	}
	
	public bool affordable
	{
		get
		{
			return ( _payNumber <= Singleton<VarManager>.Instance.GetVar<int>( _payName ));
		}
	}

	public void MoveOut()
	{
		Hashtable ht = new Hashtable();
		ht.Add(iTween.Hash.time, 0.5f);
		ht.Add(iTween.Hash.ignoretimescale, true);
		ht.Add(iTween.Hash.easetype, iTween.TweenType.easeOutExpo);
		ht.Add(iTween.Hash.y, showY);

		iTween.MoveTo(gameObject, ht);
	}

	public void MoveIn ()
	{
		Hashtable ht = new Hashtable();
		ht.Add(iTween.Hash.time, 0.5f);
		ht.Add(iTween.Hash.ignoretimescale, true);
		ht.Add(iTween.Hash.easetype, iTween.TweenType.easeInExpo);
		ht.Add(iTween.Hash.y, regularY);

		iTween.MoveTo(gameObject, ht);
	}

	private void OnClick ()
	{
		UseTool();
	}
	
	public virtual void UseTool ()
	{
		MoveOut();

		// Example: with 2 charges the variable becomes 1 and nothing is paid. With 0 charges it
		// would go to -1, so it is clamped to 0 and the price is charged.
		int var = Singleton<VarManager>.Instance.GetVar<int>( _varName );
		var--;
		if (var < 0)
		{
			var = 0;
			Singleton<VarManager>.Instance.AddToVar<int>(_payName,  - _payNumber);
			_PostLog();
		}
		Singleton<VarManager>.Instance.SetVar<int>( _varName, var );

		Singleton<LogUtil>.Instance.SaveItemChangeInfo(LogUtil.ItemOriginate.IN_GAME, _varName, false);
		Singleton<HttpBusiness>.Instance.PostItemChangeInfo();
	}
	
	protected virtual void _PostLog ()
	{
		NELogger.Log("Props POST log :");
	}
}
