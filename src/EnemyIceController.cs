/*
 * Ice enemy: after the base setup, swaps in ice idle, cast, talking and laughing clips, keeping
 * base electrocuted and scorched clips.
 */
using UnityEngine;
using Strings;

public class EnemyIceController : EnemyController
{
    protected override void _Init()
    {
        base._Init();
        _idleAnimationId = StringTable.IceEnemyIdleAnimId;
        _castAnimationId = StringTable.IceEnemyCastAnimId;
        _talkingAnimationId = StringTable.IceEnemyTalkingAnimId;
        _laughingAnimationId = StringTable.IceEnemyLaughingAnimId;
    }
}
