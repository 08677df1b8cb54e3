/*
 * Totals collision counts from every TriggerTest on this object and its children, gathered once at
 * Start.
 */
using UnityEngine;

public class CombinedTrigger : MonoBehaviour
{
    public TriggerTest[] children;

    // Use this for initialization
    void Start()
    {
        children = gameObject.GetComponentsInChildren<TriggerTest>();
    }
	
	public int getCollisions() {
			
			int numCollisions = 0;
			// Before Start fills children, this returns 0.
			if (children != null) {
				foreach(TriggerTest child in children) {
					numCollisions += child.numCollisions;	
				}
			}
				
		return numCollisions;
	}
}
