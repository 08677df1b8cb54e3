/*
 * Lets the player confirm or dismiss the nickname taken from SettingsManager. The choice is
 * recorded in the IS_MODIFY_NICKNAME flag before the dialog asks to close, and the score toggle
 * gates the submit button.
 */
using UnityEngine;

using App.Definitions;

/// <summary>
/// 昵称输入弹框
/// </summary>
public class NicknameInputDialog : Dialog {
    
    // 昵称标签显示
    public UILabel nickLabel;
    // 确认按钮
    public UIDialogButton submitBtn;
    // 高分选项
    public UIEventToggle scoreToggle;
    // 关闭按钮
    public UIDialogButton closeBtn;
    
    public override void Open() {
        
        submitBtn.OnClickEvent += _Submit;
        scoreToggle.OnToggleEvent += _OnToggleEvent;
        // The toggle is forced on at every open, so the ranking option starts selected whatever
        // the last session left.
        scoreToggle.GetComponent<UIToggle>().value = true;
        closeBtn.OnClickEvent += _Close;
        nickLabel.text = Singleton<SettingsManager>.Instance.nickname;
    }
    
    // 昵称输入限制
    private char _PredicateInputValidation(string str, int charIndex, char addedChar) {
        // 汉字
        if(addedChar >= 0x4E00 && addedChar <= 0x9FA5) {
            return addedChar;
        }
        // 英文
        if(addedChar >= 'A' && addedChar <= 'Z') {
            return addedChar;
        }
        // 英文小写
		if(addedChar >= 'a' && addedChar <= 'z') {
            return addedChar;
        }
		// 阿拉伯数字
        if(addedChar >= '0' && addedChar <= '9') {
            return addedChar;
        }
        // 特定的符号
        if(addedChar == '-' || addedChar == '_' || addedChar == ' ') {
            return addedChar;
        }
        return '\u0000';
    }

    public override void Close() {
        
        submitBtn.OnClickEvent -= _Submit;
        scoreToggle.OnToggleEvent -= _OnToggleEvent;
        closeBtn.OnClickEvent -= _Close;
    }
    
    // 开放排行
    private void _OnToggleEvent(bool state) {
        NELogger.Log("开放排行榜");
        // Submit is clickable only while the toggle is on; switching the toggle off disables the
        // button.
        submitBtn.GetComponent<UIButton>().isEnabled = state;
    }
   
    // 完成
    private void _Submit() {
        
        // Submit stores true and _Close stores false, so the flag records which of the two buttons
        // closed the dialog last. Both then dispatch the same close event.
        Singleton<VarManager>.Instance.SetVar<bool>(AppKeyConstant.IS_MODIFY_NICKNAME, true);
        Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(AppKeyConstant.DIALOG_CLOSE, null));
    }
    
    // 关闭弹板  完成按钮不可用
    private void _Close() {
        
        Singleton<VarManager>.Instance.SetVar<bool>(AppKeyConstant.IS_MODIFY_NICKNAME, false);
        Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(AppKeyConstant.DIALOG_CLOSE, null));
    }
}
