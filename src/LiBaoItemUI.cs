/*
 * Fills in the price labels of three gift packs and switches which pack is shown. Awake looks up
 * the labels, the pack panels, the background tween and the buy button under blackBg, and Start
 * writes the price text. Change is called with a pack id and a direction: it slides the background
 * in and leaves only that pack's panel active. ClickBuy1 checks which panel is active to choose
 * the prompt text and the Erci_Menu value it passes to UIManager, so it relies on Change having
 * been called first.
 */
using UnityEngine;

public class LiBaoItemUI : MonoBehaviour {
    //礼包原价
    private UILabel libaoYuanjia1;
    private UILabel libaoYuanjia2;
    private UILabel libaoYuanjia3;
    //礼包现价
    private UILabel libaoXianJia1;
    private UILabel libaoXianJia2;
    private UILabel libaoXianJia3;
    private int yuanjia1 = 4;//新手礼包原价
    private int xianjia1 = 1;//新手礼包现价
    private int yuanjia2 = 10;//贵族礼包原价
    private int xianjia2 = 5;//贵族礼包现价
    private int yuanjia3 = 15;//超值礼包原价
    private int xianjia3 = 10;//超值礼包现价
    private int jiashiqiGive1 = 1;//新手礼包加时器数量
    private int tangguoGive1 = 2000;//新手礼包糖果数量
    private int bianshenkaGive1 = 1;//新手礼包兑，变身卡数量
    private int jiashiqiGive2 = 2;//贵族礼包加时器数量
    private int tangguoGive2 = 6000;//贵族礼包糖果数量
    private int bianshenkaGive2 = 2;//贵族礼包兑，变身卡数量
    private int jiashiqiGive3 = 2;//超值礼包加时器数量
    private int tangguoGive3 = 10000;//超值礼包糖果数量
    private int bianshenkaGive3 = 3; //超值礼包兑，变身卡数量
    //礼包UI位置设置
    private GameObject xinshouObj;
    private GameObject guizuObj;
    private GameObject chaozhiObj;
    private TweenPosition bgTween;
    private Transform btnTram;
	/// <summary>
	/// Each Find path must exist in the prefab; a missing child makes Find return null, and the
	/// GetComponent or gameObject access that follows then throws.
	/// </summary>
	void Awake() {
        libaoYuanjia1 = transform.Find("blackBg/xingshoulibao/yuanjia").GetComponent<UILabel>();
        libaoXianJia1 = transform.Find("blackBg/xingshoulibao/xianjia").GetComponent<UILabel>();
        libaoYuanjia2 = transform.Find("blackBg/guizulibao/yuanjia").GetComponent<UILabel>();
        libaoXianJia2 = transform.Find("blackBg/guizulibao/xianjia").GetComponent<UILabel>();
        libaoYuanjia3 = transform.Find("blackBg/chaozhilibao/yuanjia").GetComponent<UILabel>();
        libaoXianJia3 = transform.Find("blackBg/chaozhilibao/xianjia").GetComponent<UILabel>();
        xinshouObj = transform.Find("blackBg/xingshoulibao").gameObject;
        guizuObj = transform.Find("blackBg/guizulibao").gameObject;
        chaozhiObj = transform.Find("blackBg/chaozhilibao").gameObject;
        bgTween=transform.Find("blackBg").GetComponent<TweenPosition>();
        btnTram = transform.Find("blackBg/btn_buy").GetComponent<Transform>();
    }

	void Start () {
        InIt();
	}
    /// <summary>
    /// Original-price lines start with the NGUI [s] tag so they render struck through, and both
    /// lines bold the number and append UIValue's Danwei text; for pack 1 that shows 4 on the
    /// original line and 1 on the current line.
    /// </summary>
    private void InIt() {
        libaoYuanjia1.text = "[s]原价:[b]" + yuanjia1 + "[/b]"+UIValue.GetInstance().Danwei;
        libaoXianJia1.text = "现价:[b]" + xianjia1 + "[/b]" + UIValue.GetInstance().Danwei;
        libaoYuanjia2.text = "[s]原价:[b]" + yuanjia2 + "[/b]" + UIValue.GetInstance().Danwei;
        libaoXianJia2.text = "现价:[b]" + xianjia2 + "[/b]" + UIValue.GetInstance().Danwei;
        libaoYuanjia3.text = "[s]原价:[b]" + yuanjia3 + "[/b]" + UIValue.GetInstance().Danwei;
        libaoXianJia3.text = "现价:[b]" + xianjia3 + "[/b]" + UIValue.GetInstance().Danwei;
    }
    //按钮点击,购买礼包1
    public void ClickBuy1() {
        // The current selection index is saved into toErciNum before btn_num is reset to 0;
        // swapping these two lines would store 0 instead.
        UIManager._instance.toHuoDeMenuType = UIType.LiBao;
        UIManager._instance.toErciNum = UISelect.btn_num;
        UISelect.btn_num = 0;
        // Panels are tested in order 1, 2, 3 and only the first active one is used; if none is
        // active, no dialog opens, although the three UIManager fields above are already set.
        if (xinshouObj.activeSelf) {
            UIManager._instance.toErciMenu = Erci_Menu.Buy_LiBao1;
            UIManager._instance.ShowErci(true, "是否使用[b]" + xianjia1 + "[/b]" + UIValue.GetInstance().Danwei + "购买新手礼包");
        } else if (guizuObj.activeSelf) {
            // The second pack requires GetVip() to return exactly 1; any other value switches the
            // dialog to Buy_Vip, with its own fixed price in the text.
            if (UIValue.GetInstance().GetVip() == 1) {
                UIManager._instance.toErciMenu = Erci_Menu.Buy_LiBao2;
                UIManager._instance.ShowErci(true, "是否使用[b]" + xianjia2 + "[/b]" + UIValue.GetInstance().Danwei + "购买贵族礼包");
            } else {
                //未激活贵族,提示激活
                UIManager._instance.toErciMenu = Erci_Menu.Buy_Vip;
                UIManager._instance.ShowErci(true, "激活贵族才可购买,是否使用[b]8[/b]" + UIValue.GetInstance().Danwei + "激活贵族特权");
            }
        } else if (chaozhiObj.activeSelf) {
            UIManager._instance.toErciMenu = Erci_Menu.Buy_LiBao3;
            UIManager._instance.ShowErci(true, "是否使用[b]" + xianjia3 + "[/b]" + UIValue.GetInstance().Danwei + "购买超值礼包");
        }
    }
    public void Change(int _id, bool _isleft) {
        // Left slides the background in from x -1280 and right from x 1280, both ending at the
        // origin; ResetToBeginning lets the tween replay from its new start on each call.
        if (_isleft) {
            bgTween.from = new Vector3(-1280, 0, 0);
            bgTween.to = new Vector3(0, 0, 0);
        } else {
            bgTween.from = new Vector3(1280, 0, 0);
            bgTween.to = new Vector3(0, 0, 0);
        }
        bgTween.ResetToBeginning();
        bgTween.PlayForward();

        // Ids 1 to 3 move the buy button and leave just that pack's panel active; any other id
        // still plays the slide but leaves the panels and the button as they were.
        switch (_id) {
            case 1:
                btnTram.localPosition = new Vector3(-100, -140);
                xinshouObj.SetActive(true);
                guizuObj.SetActive(false);
                chaozhiObj.SetActive(false);
                break;
            case 2:
                btnTram.localPosition = new Vector3(140, -140);
                xinshouObj.SetActive(false);
                guizuObj.SetActive(true);
                chaozhiObj.SetActive(false);
                break;
            case 3:
                btnTram.localPosition = new Vector3(-140, -140);
                xinshouObj.SetActive(false);
                guizuObj.SetActive(false);
                chaozhiObj.SetActive(true);
                break;
            default:
                break;
        }
    }
}
