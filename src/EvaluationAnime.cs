/*
 * Shows a rating label that pops in and floats away each time the evaluation event fires. The
 * handler reads an integer level stored under the same key and scores the height gained since the
 * last showing; level 0 only resets that baseline. _DisplayEval sets the text and scales the label
 * up from zero with iTween. _OnScaleFinished starts a linear value tween, and _ValueUpdate moves
 * and fades the label.
 */
using UnityEngine;
using System.Collections;

public class EvaluationAnime : MonoBehaviour
{
    Vector3 startPosition;
    UILabel label;
    float lastHeight;

    void OnDestroy ()
    {
        if (Singleton<EventManager>.exists)
        {
            Singleton<EventManager>.Instance.RemoveEventListener(Strings.StringTable.RQ(), _OnToDisplayEval);
        }
    }

    void Start()
    {
        Singleton<EventManager>.Instance.AddEventListener (Strings.StringTable.RQ(), _OnToDisplayEval);

        startPosition = gameObject.transform.position;
        label = gameObject.GetComponent<UILabel>();

        // Zero scale keeps the label invisible until the first evaluation.
        transform.localScale = new Vector3(0, 0, 0);
    }

    void _OnToDisplayEval (G.EventData evt)
    {
        int evalLevel = Singleton<VarManager>.Instance.GetVar<int>(Strings.StringTable.RQ());
        
        // After level 0 the baseline is 0, so the next score counts the full height.
        if ( evalLevel == 0 )
        {
            lastHeight = 0;
        }
        else
        {
            float curHt = Singleton<VarManager>.Instance.GetVar<float>(Strings.StringTable.fk());

            // The score is the ceiling of the gain: going from 120.2 to 125.5 gives 6.
            _DisplayEval(evalLevel, Mathf.CeilToInt( curHt - lastHeight ));

            lastHeight = curHt;
        }
    }

    void _DisplayEval (int evalLevel, int score)
    {
        // Non-positive scores or levels show nothing.
        if ( score <= 0 || evalLevel <= 0)
        {
            return ;
        }

        // Stops any running tween so a new evaluation starts over.
        iTween.Stop(gameObject);
        
        string evalStr = Strings.StringTable.zz();
        
        // Levels 1 to 4 pick their own text; any other level keeps the default.
        switch (evalLevel) 
        {
            case 1:
                evalStr = Strings.StringTable.aAA();
                break;
            case 2:
                evalStr = Strings.StringTable.aAa();
                break;
            case 3:
                evalStr = Strings.StringTable.aAB();
                break;
            case 4:
                evalStr = Strings.StringTable.aAb();
                break;
        }

        evalStr = evalStr + Strings.StringTable.StringAt42() + evalLevel;

        label.text = evalStr;
        label.alpha = 1;
      	// Resets position and alpha, which _ValueUpdate changed during the previous showing.
      	gameObject.transform.position = startPosition;
        
        if (!gameObject.activeSelf)
        {
            gameObject.SetActive(true);
        }

        gameObject.transform.localScale = new Vector3 (0,0,0);
        
        Hashtable ht = new Hashtable();

        ht.Add ( Strings.StringTable.wi(), 0.4f);
        ht.Add ( Strings.StringTable.wW(), iTween.ato.easeOutExpo);
        ht.Add ( Strings.StringTable.StringAt42(), 1f);
        ht.Add ( Strings.StringTable.StringAt43(), 1f);
        ht.Add ( Strings.StringTable.StringAt44(), 1f);
        ht.Add ( Strings.StringTable.wL(), Strings.StringTable.aAC());
        ht.Add ( Strings.StringTable.wk(), gameObject);
        
        iTween.ScaleTo (gameObject, ht);
    }
    
    void _OnScaleFinished ()
    {
        Hashtable ht = new Hashtable();
        
        ht.Add ( Strings.StringTable.wi(), 0.4f);
        ht.Add ( Strings.StringTable.wW(), iTween.ato.linear);
        ht.Add ( Strings.StringTable.wh(), 0f);
        ht.Add ( Strings.StringTable.wI(), 1f);
        ht.Add ( Strings.StringTable.wj(), Strings.StringTable.aAc());
        ht.Add ( Strings.StringTable.wJ(), gameObject);
        
        iTween.ValueTo (gameObject, ht);
    }
    
    void _ValueUpdate (float value)
    {
        // Adds 20 times value to the current y on every call, so the rise builds up across
        // updates. Alpha is 1 minus value, e.g. 0.25 gives 0.75.
        gameObject.transform.localPosition = new Vector3(gameObject.transform.localPosition.x,
                                                         gameObject.transform.localPosition.y + 20 * value,
                                                         gameObject.transform.localPosition.z);
        label.alpha = 1 - value;
    }
}
