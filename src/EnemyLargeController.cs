/*
 * Large enemy: after the base setup, swaps in large idle, cast, talking and laughing clips,
 * keeping the base electrocuted and scorched clips.
 */
using UnityEngine;
using Strings;

public class EnemyLargeController : EnemyController
{
    protected override void _Init()
    {
        base._Init();
        _idleAnimationId = StringTable.LargeEnemyIdleAnimId;
        _castAnimationId = StringTable.LargeEnemyCastAnimId;
        _talkingAnimationId = StringTable.LargeEnemyTalkingAnimId;
        _laughingAnimationId = StringTable.LargeEnemyLaughingAnimId;
    }
}
