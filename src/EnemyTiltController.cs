/*
 * Enemy controller that runs the base setup, then uses one animation id for idle, talking and
 * laughing and another for casting.
 */
using UnityEngine;

public class EnemyTiltController : EnemyController
{
    protected override void _Init ()
    {
        base._Init();

        _idleAnimationId = Strings.StringTable.zy();
        _castAnimationId = Strings.StringTable.zZ();
        _talkingAnimationId = Strings.StringTable.zy();
        _laughingAnimationId = Strings.StringTable.zy();
    }
}
