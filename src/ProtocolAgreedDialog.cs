/*
 * Shows the user agreement text. On confirmation it sends the activation, create-role and login
 * requests in that order, sets the background flag and closes.
 */
using UnityEngine;

using App.Definitions;
using App.Levels;

/// <summary>
/// 用户协议
/// </summary>
public class ProtocolAgreedDialog : Dialog {
    
    // 用户协议文本加载
    private ProtocolLoader protocolLoader;
    
    public GameObject bkgContainer;
    public UIDialogButton submitButton;
    public UILabel textLabel;

    public override void Open() {
        
        // The background is visible only once the flag is true. _Submit sets the flag, so opens
        // after a confirmation show the background.
        bkgContainer.SetActive(Singleton<VarManager>.Instance.GetVar<bool>(AppKeyConstant.PROTOCOL_BACKGROUND_VISIBLE_KEY));
        
        submitButton.OnClickEvent += _Submit;
        
        // A new loader is created and the text is reloaded on every Open.
        protocolLoader = new ProtocolLoader();
        string loadedPro = protocolLoader.LoadProtocol();
        textLabel.text = loadedPro;
    }

    public override void Close() {
        submitButton.OnClickEvent -= _Submit;
    }
    
    private void _Submit() {
        // 已确认用户协议，进行三段请求
        Singleton<HttpBusiness>.Instance.PostActivationInfo();
        Singleton<HttpBusiness>.Instance.PostCreateRoleInfo();
        Singleton<HttpBusiness>.Instance.PostLoginInfo();
        Singleton<VarManager>.Instance.SetVar<bool>(AppKeyConstant.PROTOCOL_BACKGROUND_VISIBLE_KEY, true);
        Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(AppKeyConstant.DIALOG_CLOSE, null));
    }
}
