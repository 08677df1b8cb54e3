/*
 * Enemy controller that runs the base setup and then assigns its own idle, cast, talking and
 * laughing animation ids.
 */
using UnityEngine;

public class EnemySmallController : EnemyController
{
    protected override void _Init ()
    {
        base._Init();

        _idleAnimationId = Strings.StringTable.zu();
        _castAnimationId = Strings.StringTable.zV();
        _talkingAnimationId = Strings.StringTable.zv();
        _laughingAnimationId = Strings.StringTable.zW();
    }
}
