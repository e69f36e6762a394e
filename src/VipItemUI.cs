/*
 * Shows the state of an offer gated by GetVip and turns the two button actions into a confirm
 * dialog, a reward grant or a notice. OnEnable sets the labels once from the GetVip and
 * GetVipJiangli flags. While GetVip is nonzero, Update keeps the price cleared and the open
 * button's text in step with GetVipJiangli. ClickBuy and ClickLingQu are called from VipMenu.
 */
using UnityEngine;

public class VipItemUI : MonoBehaviour
{
    private UILabel jiageLabel;
    private UILabel btnOpenLabel;
    private UILabel btnLingquLabel;
    /// <summary>
    /// Price shown, together with UIValue's Danwei unit, in the price label and in both dialog
    /// texts.
    /// </summary>
    private int vipJiage = 8;
    void Awake()
    {
        jiageLabel = transform.Find("jiage").GetComponent<UILabel>();
        btnOpenLabel = transform.Find("btn_open/Label").GetComponent<UILabel>();
        btnLingquLabel = transform.Find("btn_lingqu/Label").GetComponent<UILabel>();
    }
    void OnEnable()
    {
        Show();
    }
	void Start ()
    {
      
	}
	
	// Update is called once per frame
	void Update ()
    {
        if (UIValue.GetInstance().GetVip() != 0)
        {
            // Each label is compared first so it is written only when it changes; while GetVip is
            // 0, Update changes nothing.
            if (jiageLabel.text != string.Empty)
            {
                jiageLabel.text = string.Empty;
            }
            if (UIValue.GetInstance().GetVipJiangli() == 0)
            {
                if (btnOpenLabel.text != "马上领取")
                {
                    btnOpenLabel.text = "马上领取";
                }
            }
            else
            {
                if (btnOpenLabel.text != "已领取")
                {
                    btnOpenLabel.text = "已领取";
                }
            }
        }
      
	}
    void Show()
    {
        if (UIValue.GetInstance().GetVip() == 0)
        {
            jiageLabel.text = "[b]" + vipJiage + "[/b]"+UIValue.GetInstance().Danwei;
            btnOpenLabel.text = "马上激活";
            btnLingquLabel.text = "马上领取";
        }
        else
        {
            OpenVip();
        }
    }
    public void ClickBuy()
    {
        UIManager._instance.toHuoDeMenuType = UIType.Vip;
        // Before the dialog opens, the current btn_num is saved in toErciNum and reset to 0, and
        // toErciMenu is set to 14; these values are left on UIManager alongside the dialog.
        if (UIValue.GetInstance().GetVip() == 0)
        {
            UIManager._instance.toErciNum = UISelect.btn_num;
            UISelect.btn_num = 0;
            UIManager._instance.toErciMenu = 14;
            UIManager._instance.ShowErci(true, "是否使用[b]" + vipJiage + "[/b]" + UIValue.GetInstance().Danwei + "激活贵族特权");
        }
        else
        {
            if (UIValue.GetInstance().GetVipJiangli() == 0)
            {
                // Sets the reward flag, grants 1000 through WriteTangGuoNum and relabels the
                // lingqu button; the open button's label follows on the next Update.
                UIValue.GetInstance().WriteVipJiangli(1);
                UIManager._instance.ShowHuoDe(new string[] { "糖果" }, new string[] { "x1000" });
                UIValue.GetInstance().WriteTangGuoNum(1000);
                btnLingquLabel.text = "已领取";
            }
            else
            {
                UIManager._instance.ShowTishi("已领取，明天再来哦");
            }
        }
    }
    public void ClickLingQu()
    {
        UIManager._instance.toHuoDeMenuType = UIType.Vip;
        // When GetVip is nonzero this method does nothing; the reward branch exists only in
        // ClickBuy.
        if (UIValue.GetInstance().GetVip() == 0)
        {
            UIManager._instance.toErciNum = UISelect.btn_num;
            UISelect.btn_num = 0;
            UIManager._instance.toErciMenu = 14;
            UIManager._instance.ShowErci(true, "未激活贵族特权,是否使用[b]" + vipJiage + "[/b]" + UIValue.GetInstance().Danwei + "激活贵族特权");
        }
    }
    void OpenVip()
    {
        jiageLabel.text = string.Empty;
        if(UIValue.GetInstance().GetVipJiangli() == 0)
        {
            btnOpenLabel.text = "马上领取";
        }else
        {
            btnOpenLabel.text = "已领取";
        }
    }
}
