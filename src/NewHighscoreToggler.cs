/*
 * Checks every frame until each listed ScoreItem has finished counting up. At that point it shows
 * the new-highscore label if the stored distance highscore is nonzero, and stops checking.
 */
using UnityEngine;
using Strings;

public class NewHighscoreToggler : MonoBehaviour
{
    public ScoreItem[] scoreItems;
    public GameObject newHighscoreLabel;

    private bool incrementationFinished = false;

    void Start()
    {
        newHighscoreLabel.SetActive(false);
    }

    void Update()
    {
        if (!incrementationFinished)
        {
            bool finished = true;
			
            // An empty scoreItems array counts as finished on the first frame.
            foreach (ScoreItem scoreItem in scoreItems)
            {
		        if (!scoreItem.incrementFinished)
                {
                    finished = false;
                }
            }
			
			if (finished)
			{
				float highscoreDist = Singleton<VarManager>.Instance.GetVar<float>(StringTable.varDistanceHighscore());
				
				if (highscoreDist != 0)
				{
		            newHighscoreLabel.SetActive(true);
				}
				
				// Set whether or not the label was shown, so the check runs to completion only
				// once.
				incrementationFinished = true;				
			}
        }
    }
}
