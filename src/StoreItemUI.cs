/*
 * Drives the store panel's visible state and its purchase prompts. Awake caches the four price
 * labels plus the noble sprite, the noble button's label and its scale tween. Start fills the
 * price array and writes each price, followed by the currency unit from UIValue, into the labels.
 * While the store is the current UI, Update keeps the noble sprite and button text in line with
 * the VIP flag. The public click methods, called from StoreMenu, record on UIManager the return
 * menu, a prompt id and the current selection index, open a confirmation prompt, and then clear
 * the shared selection index.
 */
using UnityEngine;

public class StoreItemUI : MonoBehaviour {
	//物体
    UILabel[]jiageLabelArrays;
    UISprite guizuSprite; //贵族
    UILabel guizuBtnLabel; //大按钮上的文字
    /// <summary>
    /// Scale tween on the noble button, switched on in OnEnable only while the player has no VIP.
    /// </summary>
    TweenScale guizuBtnTween;
	//值
    int[]jiageArrays; //价格
    /// <summary>
    /// Candy amounts quoted by ClickStore1 to ClickStore4 in order, so give1 goes with
    /// jiageArrays[0].
    /// </summary>
    int give1 = 12000;
    int giveGuiZu1 = 3000;
    int give2 = 6000;
    int giveGuiZu2 = 1000;
    int give3 = 3200;
    int giveGuiZu3 = 500;
    int give4 = 1000;
    int giveGuiZu4 = 100;

	/// <summary>
	/// Null until Start runs, because the array is created there and not in Awake.
	/// </summary>
	public int[] GetJiageArrays{get{return jiageArrays;}}

	void Awake()
	{
        jiageLabelArrays = new UILabel[4];
        // Label order matches jiageArrays, so the storeBg1 label shows price index 0.
        jiageLabelArrays[0] = transform.Find ("storeBg1/jiage").GetComponent<UILabel>();
        jiageLabelArrays[1] = transform.Find ("storeBg2/jiage").GetComponent<UILabel>();
        jiageLabelArrays[2] = transform.Find ("storeBg3/jiage").GetComponent<UILabel>();
        jiageLabelArrays[3] = transform.Find ("storeBg4/jiage").GetComponent<UILabel>();
        guizuSprite = transform.Find ("guizuSprite").GetComponent<UISprite>();
        guizuBtnLabel = transform.Find ("btn_guizu/Label").GetComponent<UILabel>();
        guizuBtnTween = transform.Find ("btn_guizu").GetComponent<TweenScale>();
	}

    void OnEnable()
    {
        // Re-checked every time the panel is enabled, so the button tween runs again only while
        // VIP is 0.
        if (UIValue.GetInstance().GetVip() == 0)
        {
            guizuBtnTween.enabled = true;
        } else
        {
            guizuBtnTween.enabled = false;
        }
    }

	void Start()
	{
        // Prices in the UIValue currency unit. They are filled in Start, so the click methods
        // depend on Start having run.
        jiageArrays = new int[]{10,5,3,1};
		InIt ();
	}

	void Update()
	{
		if (UIManager._instance.NowUIType == UIType.Store) 
		{
            ChangeGuiZu();
		}
	}

	/// <summary>
	/// 初始化
	/// </summary>
	void InIt()
	{
        for (int i = 0; i < jiageArrays.Length; i++)
        {
            // For example, price 10 becomes a bold 10 followed by the unit text.
            jiageLabelArrays[i].text = "[b]" + jiageArrays[i] + "[/b]" + UIValue.GetInstance().Danwei;
        }
    }

	/// <summary>
	/// 改变贵族的显示
	/// </summary>
	void ChangeGuiZu()
	{
        // Only a VIP value of exactly 1 shows the open state. Any other value falls to the
        // not-open branch.
        if (UIValue.GetInstance().GetVip() == 1)
        {
            // Compares before writing, so the sprite and label are assigned only when the state
            // flips, not every frame.
            if(guizuSprite.spriteName != "open")
            {
                guizuSprite.spriteName = "open";
                guizuBtnLabel.text = "已激活";
            }
        } else
        {
            if (guizuSprite.spriteName != "noopen")
            {
                guizuSprite.spriteName = "noopen";
                guizuBtnLabel.text = "马上激活";
            }
        }
	}

	/// <summary>
	/// 购买糖果点击
	/// </summary>
    public void ClickStore1()
    {
        // Tells UIManager which menu to return to, which prompt id to handle (2 for the first
        // pack) and which selection to restore afterwards.
        UIManager._instance.toHuoDeMenuType = UIType.Store;
        UIManager._instance.toErciMenu = 2; //在商店页面
        UIManager._instance.toErciNum = UISelect.btn_num;
        UIManager._instance.ShowErci(true,"是否使用[b]" + jiageArrays[0] + "[/b]" + UIValue.GetInstance().Danwei + "购买糖果" + give1);
        // Cleared only after its value has been saved into toErciNum above, so these two lines
        // must stay in this order.
        UISelect.btn_num = 0;
    }
	public void ClickStore2()
    {
        UIManager._instance.toHuoDeMenuType = UIType.Store;
        // Prompt ids run from 2 to 5 for the four packs, each the price index plus two.
        UIManager._instance.toErciMenu = 3; //在商店页面
        UIManager._instance.toErciNum = UISelect.btn_num;
        UIManager._instance.ShowErci(true,"是否使用[b]" + jiageArrays[1]+ "[/b]" + UIValue.GetInstance().Danwei + "购买糖果" + give2);
        UISelect.btn_num = 0;
    }
	public void ClickStore3()
    {
        UIManager._instance.toHuoDeMenuType = UIType.Store;
        UIManager._instance.toErciMenu = 4; //在商店页面
        UIManager._instance.toErciNum = UISelect.btn_num;
        UIManager._instance.ShowErci(true,"是否使用[b]" + jiageArrays[2] + "[/b]" + UIValue.GetInstance().Danwei + "购买糖果" + give3);
        UISelect.btn_num = 0;
    }
	public void ClickStore4()
    {
        UIManager._instance.toHuoDeMenuType = UIType.Store;
        UIManager._instance.toErciMenu = 5; //在商店页面
        UIManager._instance.toErciNum = UISelect.btn_num;
        UIManager._instance.ShowErci(true,"是否使用[b]" + jiageArrays[3] + "[/b]" + UIValue.GetInstance().Danwei + "购买糖果" + give4);
        UISelect.btn_num = 0;
    }

    public void ClickGuiZu()
    {
        // VIP 0 opens prompt id 6 at a fixed price of 8 units. Any other VIP value only shows a
        // notice.
        if (UIValue.GetInstance().GetVip() == 0)
        {
            UIManager._instance.toHuoDeMenuType = UIType.Store;
            UIManager._instance.toErciMenu = 6;
            UIManager._instance.toErciNum = UISelect.btn_num;
            UIManager._instance.ShowErci(true,"是否使用[b]" + 8 + "[/b]" + UIValue.GetInstance().Danwei + "获得贵族特权");
            UISelect.btn_num = 0;
        } else
        {
            UIManager._instance.ShowTishi("已获得贵族特权");
        }
    }
}
