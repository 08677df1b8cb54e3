/*
 * Counts a score label up from 0 to the value of the VarManager variable chosen by
 * scoreValuePicker and reports when the count is done.
 */
using UnityEngine;

public class ScoreItem : MonoBehaviour {

    public UIVarIncrementerLabel uiVarIncrementLabel;
    public UILabel nameLabel;
    public UILabel valueLabel;
	
	public VarPicker scoreValuePicker;
	public VarPicker scoreNewHighscorePicker;

    private bool isIncrementing = false;

    public bool incrementFinished
    {
        get
        {
            // Read straight from the label, so it is correct even before Update clears
            // isIncrementing.
            return uiVarIncrementLabel.incrementFinished;
        }
    }
	
	void Start () 
	{
        isIncrementing = true;
		// The float variable is cast to int, so 12.9 shows as 12.
		uiVarIncrementLabel.startIncrement(0, (int)Singleton<VarManager>.Instance.GetVarFloat(scoreValuePicker.selected));
	}

    void Update()
    {
        if (isIncrementing && uiVarIncrementLabel.incrementFinished )
        {
            isIncrementing = false;
        }
    }
}
