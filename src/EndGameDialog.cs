/*
 * Pauses the game behind an end-of-round dialog that offers either ending the game or paying to
 * continue. Open compares the amount the player owns (VAR_KEY_USER_HASDIAMOND) with the current
 * continue price (VAR_KEY_USER_DIAMOND), then shows either the continue button or the purchase
 * path. A successful purchase callback runs the same _ContinueGame as the button. Continuing
 * deducts the price, raises the next price, logs and posts the spend, and requests a close. Close
 * unpauses and restores the default darken colour.
 */
using UnityEngine;

using App.Definitions;
using Shop;

public class EndGameDialog : Dialog {
    
    // 对局结束并且元宝不足时本轮续玩消耗
    private const int COST = 6;
    
    // sk sdk
    private StoreKitManager sk;
    
    public GameObject msg1Container;
    public GameObject msg2Container;
    
    public UIDialogButton endGameBtn;
    public UIDialogButton continuedBtn;
    public UIDialogButton purchaseBtn;
    
    public UILabel purchaseLabel;
    public UILabel reminderLabel;
    public UILabel needLabel;
    
    public UILabel nicknameLabel;
    public UILabel diamondLabel;
    
    public override void Open() {
        
        _LockGame();
        
        Singleton<ItemMgr>.Instance.Init();

        endGameBtn.OnClickEvent += _EndGame;
        continuedBtn.OnClickEvent += _ContinueGame;
        purchaseBtn.OnClickEvent += _PurchaseGoods;
        
        // 所有弹板统一调暗
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.DARKEN_ALPHA_CHANGED, new Color(0f, 0f, 0f, 0.8f)));
        
        // 玩家已有的砖石，和续玩需要的砖石
        int hasDiamond = Singleton<VarManager>.Instance.GetVar<int>(AppKeyConstant.VAR_KEY_USER_HASDIAMOND);
        int diamond = Singleton<VarManager>.Instance.GetVar<int>(AppKeyConstant.VAR_KEY_USER_DIAMOND);
        nicknameLabel.text = Singleton<SettingsManager>.Instance.nickname;
        
        // Strictly less selects the purchase path, so owning exactly the price still allows
        // continuing. For example, owning 2 at price 2 shows the continue button.
        if(hasDiamond < diamond) {
            // 提示用户转盘点击，购买
            msg1Container.SetActive(false);
            msg2Container.SetActive(true);
            purchaseBtn.gameObject.SetActive(true);
            continuedBtn.gameObject.SetActive(false);
            
            purchaseLabel.text = "UI_Dialog_EndGame_Ensure" + COST +
                        "UI_Dialog_EndGame_Come" + COST +
                        "UI_Dialog_EndGame_Continued";
            diamondLabel.text = AppKeyConstant.STR_MORE + COST;
        }
        else {
            // 等待用户点击继续游戏按钮
            needLabel.text = AppKeyConstant.STR_MORE + diamond;
            reminderLabel.text = "UI_Dialog_EndGame_Continued_1" + 
                        hasDiamond + 
                        "UI_Dialog_EndGame_Continued_2";
        }
    }

    public override void Close() {

        endGameBtn.OnClickEvent -= _EndGame;
        continuedBtn.OnClickEvent -= _ContinueGame;
        purchaseBtn.OnClickEvent -= _PurchaseGoods;
        _UnlockGame();
        
        // 重置弹板文字颜色
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.DARKEN_ALPHA_CHANGED, Darken.defaultColor));
    }
    
    // 结束游戏，执行后台相关上传业务流程
    private void _EndGame() {
        
        // GAME_OVER is dispatched before the state is switched to STATE_DOWNLOAD_DATA and before
        // the dialog requests its close.
        Singleton<EventManager>.Instance.DispatchEvent(new GameEvent(GameEvent.GAME_OVER, null));
        Singleton<StateManager>.Instance.state = AppKeyConstant.STATE_DOWNLOAD_DATA;
        Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(AppKeyConstant.DIALOG_CLOSE, null));
    }
    
    // 转盘中购买元宝
    private void _PurchaseGoods() {
        NELogger.Log("HowDoIStore");
        HowDoIStore.buyGoods(AppKeyConstant.EQUIPMENT_DIAMOND, _PurchaseCallback, AppKeyConstant.TIPS_BUY_TEXT);
        // Disabled so a second purchase cannot start while one is pending; _PurchaseCallback
        // re-enables it whatever the outcome.
        purchaseBtn.GetComponent<UIButton>().isEnabled = false;
    }
    
    private void _PurchaseCallback(object data) {
        
        UIButton btn = purchaseBtn.GetComponent<UIButton>();
        if(!btn.isEnabled) {
            btn.isEnabled = true;
        }
        
        // Anything that is not a non-empty string, including null, counts as no completed order
        // and leaves the dialog open.
        string orderId = data as string;
        if(string.IsNullOrEmpty(orderId)) {
            return;
        }
        
        // IOS 支付成功之后消耗元宝自动续玩游戏
        _ContinueGame();
    }
    
    // 手动或自动续玩，消耗元宝
    private void _ContinueGame() {
        Singleton<RewardStage>.Instance.SetFullEnergy();        // 补满体力
        Singleton<StateManager>.Instance.state = AppKeyConstant.STATE_IN_GAME;              // 切换为游戏状态
        // The current price is deducted first and then replaced by the next price. For example,
        // owning 5 at price 1 leaves 4 owned and price 2; the next continue leaves 2 owned and
        // price 3.
        int currCost = Singleton<VarManager>.Instance.GetVar<int>(AppKeyConstant.VAR_KEY_USER_DIAMOND);
        Singleton<VarManager>.Instance.AddToVar<int>(AppKeyConstant.VAR_KEY_USER_HASDIAMOND, currCost * -1);
        Singleton<VarManager>.Instance.SetVar<int>(AppKeyConstant.VAR_KEY_USER_DIAMOND, __DiamondCost(currCost));    // 增加砖石消费
        // 保存元宝使用信息
        Singleton<LogUtil>.Instance.SaveYuanbaoUseInfo(AppKeyConstant.YUANBAO_USE_CONTINUD, currCost);
        // 发送元宝使用信息
        Singleton<HttpBusiness>.Instance.PostYuanbaoUseInfo();
        // 延续游戏
        Singleton<EventManager>.Instance.DispatchEvent(new ParameterizedEvent(AppKeyConstant.DIALOG_CLOSE, null));
    }
    
    // 增加砖石消费
    private int __DiamondCost(int currCost) {
        // Prices step from 1 to 2 to 3; any other value, including 3 itself, maps to 65535.
        switch (currCost) {
            case 1:
                return 2;
            case 2:
                return 3;
            default:
                return 65535;
        }
    }
    
    // 每次弹出弹板游戏暂停
    private void _LockGame() {
        Singleton<GameManager>.Instance.paused = true;
    }
    
    // 每次关闭弹板游戏开始
    private void _UnlockGame() {
        Singleton<GameManager>.Instance.paused = false;
    }
}
