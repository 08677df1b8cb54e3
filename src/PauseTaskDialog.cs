/*
 * Reuses DailyTaskDialog's task view as an in-game pause screen. Open pauses the game, hides the
 * base class's start and switch buttons, shows the pause title and refreshes the task text. Resume
 * and the close button simply close. Quitting starts the curtain animation, saves and posts level
 * info, and waits for CURTAIN_CLOSED before closing and dispatching GAME_QUIT_FOR_TASK.
 */
using UnityEngine;

using App.Definitions;
using Commands;


public class PauseTaskDialog : DailyTaskDialog {
    
    /// <summary>
    /// 暂停任务界面
    /// </summary>
    public UIDialogButton quitBtn;        // 退出按钮
    public UIDialogButton resumeBtn;      // 继续游戏按钮
    
    // 隐藏开始游戏和换个任务按钮
    private void _HideOwnButtons() {
        startTaskGameBtn.gameObject.SetActive(false);
        switchTaskBtn.gameObject.SetActive(false);
        
        GameObject title = gameObject.transform.FindChild(AppKeyConstant.PAUSE_TITLE_CHILD).gameObject;
        title.SetActive(true);
    }
    
    public override void Open() {
        
        _LockGame();
        _HideOwnButtons();
        _UpdateTaskText();
        
        // closeDialogBtn is looked up on each Open, and Close unsubscribes from that same
        // reference, so Close must follow an Open.
        closeDialogBtn = gameObject.transform.FindChild(AppKeyConstant.CLOSE_BTN_CHILD).GetComponent<UIDialogButton>();
        closeDialogBtn.OnClickEvent += _Close;
        resumeBtn.OnClickEvent += _Close;
        quitBtn.OnClickEvent += _QuitGame;
    }

    public override void Close() {
        
        closeDialogBtn.OnClickEvent -= _Close;
        resumeBtn.OnClickEvent -= _Close;
        quitBtn.OnClickEvent -= _QuitGame;
        
        _UnlockGame();
    }

    // 关闭弹板
    private void _Close() {
        
        Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(AppKeyConstant.DIALOG_CLOSE, null));
    }
    
    // 每次弹出弹板游戏暂停
    private void _LockGame() {
        Singleton<GameManager>.Instance.paused = true;
    }
    
    // 每次关闭弹板游戏开始
    private void _UnlockGame() {
        Singleton<GameManager>.Instance.paused = false;
    }

    /// <summary>
    /// 退出游戏
    /// </summary>
    private void _QuitGame() {
        
        // 关幕动画
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.CLOSE_CURTAIN, null));
        // The listener removes itself in _CurtainClosedCallback, so it does not stay registered
        // after the curtain closes.
        Singleton<EventManager>.Instance.AddEventListener(GameEvent.CURTAIN_CLOSED, _CurtainClosedCallback);
        
        // 保存游戏行为数据，异步发送
        Singleton<LogUtil>.Instance.SaveLevelInfo(false, false, true);
        Singleton<HttpBusiness>.Instance.PostLevelInfo();
    }
    
    private void _CurtainClosedCallback(EventData evt) {
        
        // The exists check keeps the removal from touching EventManager when no instance exists.
        if(Singleton<EventManager>.exists) {
            Singleton<EventManager>.Instance.RemoveEventListener(GameEvent.CURTAIN_CLOSED, _CurtainClosedCallback);
        }
        // 成功保存游戏数据后，切换为 Game_Menu 状态
        _Close();
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.GAME_QUIT_FOR_TASK, null));
    }
}
