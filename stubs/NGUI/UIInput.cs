// Stand-in for NGUI's UIInput (plain: keeps the typed value; Submit runs onSubmit)
using System.Collections.Generic;
using UnityEngine;

public class UIInput : MonoBehaviour
{
	public List<EventDelegate> onSubmit = new List<EventDelegate>();

	[SerializeField] string _value = "";

	public string value
	{
		get { return _value; }
		set { _value = value; }
	}

	public void Submit()
	{
		EventDelegate.Execute(onSubmit);
	}
}
