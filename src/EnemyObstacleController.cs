/*
 * Obstacle enemy controller: after the base setup it sets its four animation ids. Once the base
 * creates the lightning object, it moves the lightning's start point 20 units above this enemy, or
 * only logs a warning when there is none.
 */
using UnityEngine;

public class EnemyObstacleController : EnemyController
{
    const int littleAnimeOffset = 20;

    protected override void _Init ()
    {
        base._Init();
        
        _idleAnimationId = Strings.StringTable.zS();
        _castAnimationId = Strings.StringTable.zs();
        _talkingAnimationId = Strings.StringTable.zT();
        _laughingAnimationId = Strings.StringTable.zt();
    }

    protected override void _CreateLightning ()
    {
        base._CreateLightning ();


        if (_lightningObject == null)
        {
            NELogger.LogWarning(Strings.StringTable.zU());
            
            return ;
        }

        Lightning lightning = _lightningObject.GetComponent<Lightning>();
        Vector3 pos = gameObject.transform.position;
        pos.y += littleAnimeOffset;
        lightning.start = pos;
    }
}
