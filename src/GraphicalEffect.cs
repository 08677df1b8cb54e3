/*
 * Holds the objects an effect moves and records each object's local position when targets are set,
 * so subclasses can offset from those positions and restore them.
 */
using UnityEngine;
using System.Collections.Generic;

public class GraphicalEffect : Effect {

	protected List<GameObject> _targetObjects;
	protected Dictionary<GameObject, Vector3> _initialPositions;
	
	public virtual void SetTargetObjects(List<GameObject> targetObjects)
	{
		_targetObjects = targetObjects;
		_initialPositions = new Dictionary<GameObject, Vector3>();
		for(int i=0; i < _targetObjects.Count; i++)
		{
			_initialPositions.Add(_targetObjects[i], _targetObjects[i].transform.localPosition);
		}	
	}

}
