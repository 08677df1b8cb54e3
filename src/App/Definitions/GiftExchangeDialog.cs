/*
 * Runs a gift-code redemption dialog: on open it shows the input prompt and wires the close and
 * submit buttons. Submitting checks the code locally, then hands it to HttpBusiness, whose
 * callback either swaps the dialog into a reward view or shows a floating tip. GiftErrorCodes
 * holds localization keys that _Tip resolves through LanguageManager. The close button's position
 * is saved in shared fields when the reward view moves it, and restored on the next Open.
 */
using UnityEngine;

using App.Definitions;
using GameData;

namespace App.Definitions {
    /// <summary>
    /// Each constant is a LanguageManager key, not display text; _Tip looks it up to produce the
    /// tip message.
    /// </summary>
    public class GiftErrorCodes {
        
        // 输入为空
        public const string INPUT_EMPTY = "GiftAndroidErrorCodeInputEmpty";
        // 输入长度不正确
        public const string INPUT_LESS = "GiftAndroidErrorCodeInputLess";
        // 此设备上次已兑换过
        public const string RECEIVED = "GiftAndroidErrorCodeReceived";
        // 输入的兑换码无渠道专属标识
        public const string CHANNEL_EXCLUSIVE = "GiftAndroidErrorCodeChannelExclusive";
        // 兑换码无效
        public const string INVALID_CODE = "GiftAndroidErrorCodeInvalidCode";
        // 失败
        public const string FAILED = "GiftAndroidErrorCodeFailed";
        // 网络异常
        public const string NETWORK_ERROR = "GiftAndroidErrorCodeNetwork";
    }
}

/// <summary>
/// 礼包兑换弹板
/// </summary>
public class GiftExchangeDialog : Dialog {
    
    // 每次输入长度必须八位
    private const int INPUT_LEN = 8;
    
    // 关闭按钮移动前的位置
    private Vector3 _closeBtnPos;
    /// <summary>
    /// Set once the reward layout has captured _closeBtnPos. It stops a second success from
    /// overwriting the saved position with the moved one, and tells Open whether there is a
    /// position to restore.
    /// </summary>
    private bool _closeBtnMoved;
    
    public UIDialogButton closeBtn;
    public UIDialogButton submitBtn;
    public UIInput codeInput;
    public GameObject bonusContainer;
    
    public UILabel msg1Label;
    public UILabel msg2Label;
    
    public UILabel coinLabel;
    public UILabel diamondLabel;
    public UILabel bashLabel;
    public UILabel scoreLabel;
    public UILabel energyLabel;
    
    /// <summary>
    /// Index 0 feeds msg1Label and index 1 feeds msg2Label. CONTENT is the input prompt, and BONUS
    /// replaces it after a successful redemption.
    /// </summary>
    private readonly string[] CONTENT = {
        AppKeyConstant.TIP_INPUT_MSG_0,
        AppKeyConstant.TIP_INPUT_MSG_1
    };
    
    private readonly string[] BONUS = {
        AppKeyConstant.TIP_EXCHANGE_AFTER_0,
        AppKeyConstant.TIP_EXCHANGE_AFTER_1
    };
    
    private string _GetText(string key) {
        return Singleton<LanguageManager>.Instance.GetById(key);
    }

    /// <summary>
    /// Resets to the input view because an earlier session may have left the reward view showing.
    /// Handlers are added here and removed in Close, so each Open needs a matching Close or every
    /// click would fire twice.
    /// </summary>
    public override void Open() {

        bonusContainer.SetActive(false);
        submitBtn.gameObject.SetActive(true);
        codeInput.gameObject.SetActive(true);
        if(_closeBtnMoved) {
            closeBtn.transform.localPosition = _closeBtnPos;
            _closeBtnMoved = false;
        }
        msg1Label.text = Singleton<LanguageManager>.Instance.GetById(CONTENT[0]);
        msg2Label.text = Singleton<LanguageManager>.Instance.GetById(CONTENT[1]);
        
        closeBtn.OnClickEvent += _Close;
        submitBtn.OnClickEvent += _Submit;
    }

    public override void Close() {
        
        closeBtn.OnClickEvent -= _Close;
        submitBtn.OnClickEvent -= _Submit;
    }
    
    // 关闭界面
    private void _Close() {
        Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(AppKeyConstant.DIALOG_CLOSE, null));
    }
    
    /// <summary>
    /// 提交输入的兑换
    /// </summary>
    private void _Submit() {
        string input = codeInput.value;
        // The checks run in order. Null or empty input gives the empty tip, and anything under 8
        // characters gives the length tip. For example, "ABC12" (5) is rejected, while a code of 8
        // or more characters, such as 10, is sent unchanged.
        if(string.IsNullOrEmpty(input)) {
            _Tip(GiftErrorCodes.INPUT_EMPTY);
            return;
        }
        if(input.Length < INPUT_LEN) {
            _Tip(GiftErrorCodes.INPUT_LESS);
            return;
        }
        NELogger.Log("发送兑换码: " + codeInput.value);
        Singleton<HttpBusiness>.Instance.HttpSendAndroidGiftRoutine(input, _OnHttpResponseReceived);
    }
    
    /// <summary>
    /// 兑换信息返回
    /// </summary>
    private void _OnHttpResponseReceived(GiftResult responseCode, GiftRewards response) {
        
        // Only GiftResult.OK reads response. A network error gets its own tip, and every other
        // result falls back to the generic failed tip.
        if(responseCode == GiftResult.OK) {
            msg1Label.text = Singleton<LanguageManager>.Instance.GetById(BONUS[0]);
            msg2Label.text = Singleton<LanguageManager>.Instance.GetById(BONUS[1]);
            
            coinLabel.text = response.coin.ToString();
            diamondLabel.text = response.diamond.ToString();
            bashLabel.text = response.brick_dash.ToString();
            scoreLabel.text = response.more_score.ToString();
            energyLabel.text = response.more_energy.ToString();
            
            _SetUpBonusMenuLayout(response);
        }
        else if(responseCode == GiftResult.NETWORK_ERROR) {
            _Tip(GiftErrorCodes.NETWORK_ERROR);
        }
        else {
            _Tip(GiftErrorCodes.FAILED);
        }
    }
    
    /// <summary>
    /// 弹窗提示
    /// </summary>
    private void _Tip(string key) {
        
        // Each call instantiates a new GradientNumberPanel under the tips root object and gives it
        // a liveTime of 2.
        GradientNumberPanel prefab = Singleton<ResourceManager>.Instance.InstantiateByName(AppKeyConstant.PREFAB_GRADIENT_NUMBER, Vector3.zero, Singleton<SceneManager>.Instance.GetObject(AppKeyConstant.OBJECT_TIPS_ROOT)).GetComponent<GradientNumberPanel>();
        prefab.liveTime = 2f;
        prefab.numberLabel.text = _GetText(key);
    }
    
    /// <summary>
    /// 布局显示兑换奖励菜单列表
    /// </summary>
    private void _SetUpBonusMenuLayout(GiftRewards response) {
        
        if(!bonusContainer.activeSelf) {
            bonusContainer.SetActive(true);
        }
        // Hiding the input and the submit button means no further code can be sent until Open
        // restores them.
        submitBtn.gameObject.SetActive(false);
        codeInput.gameObject.SetActive(false);
        if(!_closeBtnMoved) {
            _closeBtnPos = closeBtn.transform.localPosition;
            _closeBtnMoved = true;
        }
        NETools.SetTranPosX(closeBtn.transform, 0f);
    }
}
