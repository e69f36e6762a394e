/*
 * Wires the store panel's six buttons into the shared selector. Start finds the four buy buttons,
 * the noble button and the close button, attaches a handler to each through UIEventListener, and
 * hands the array to UIManager's selector. On each frame while the store is active, Click copies
 * the handler of the button under the selector object onto the selector's own click child, so
 * activating the selector fires that button's handler. Each handler acts only once the selector's
 * JiShiTime has reached 0.5, resets it, and then forwards to StoreItemUI or closes the panel.
 */
using UnityEngine;

public class StoreMenu : MonoBehaviour 
{   
    /// <summary>
    /// Order matters: indexes 0 to 3 are the buy buttons, 4 is the noble button and 5 is close. The
    /// selector receives this same array.
    /// </summary>
    GameObject[]btnArrays;
    /// <summary>
    /// StoreItemUI on the same object. The buy and noble handlers delegate to it.
    /// </summary>
    StoreItemUI itemUI;

    void Start()
    {
        // InIt must run before InItEvent, which indexes into btnArrays.
        InIt ();
        InItEvent ();
        //向选择数组添加物体
        UIManager._instance.Select.StoreBtnArrays = btnArrays;
    }

    void Update()
    {
        if (UIManager._instance.NowUIType == UIType.Store)
        {
            Click ();
        }
    }

    /// <summary>
    /// 初始化
    /// </summary>
    void InIt()
    {
        //按钮
        btnArrays = new GameObject[6];
        btnArrays[0] = transform.Find ("storeBg1/btn_buy").gameObject; //购买到糖果 1
        btnArrays[1] = transform.Find ("storeBg2/btn_buy").gameObject; //购买到糖果 2
        btnArrays[2] = transform.Find ("storeBg3/btn_buy").gameObject; //购买到糖果 3
        btnArrays[3] = transform.Find ("storeBg4/btn_buy").gameObject; //购买到糖果 4
        btnArrays [4] = transform.Find ("btn_guizu").gameObject; //购买贵族
        btnArrays [5] = transform.Find ("btn_close").gameObject; //关闭
        itemUI = GetComponent<StoreItemUI> ();
    }

    /// <summary>
    /// 添加button的点击事件
    /// </summary>
    void InItEvent()
    {
        UIEventListener.Get(btnArrays[0]).onClick = ClickStore1;
        UIEventListener.Get(btnArrays[1]).onClick = ClickStore2;
        UIEventListener.Get(btnArrays[2]).onClick = ClickStore3;
        UIEventListener.Get(btnArrays[3]).onClick = ClickStore4;
        UIEventListener.Get(btnArrays[4]).onClick = ClickGuiZui;
        UIEventListener.Get(btnArrays[5]).onClick = ClickClose;
    }

    /// <summary>
    /// 处理选择框获得当前选中的按钮并响应
    /// </summary>
    void Click()
    {
        for (int i = 0; i < btnArrays.Length; i++) 
        {
            // Buttons are matched by exact world position, so the selector must sit on a button's
            // position to pick up its handler.
            if (UIManager._instance.SelectObj.transform.position == btnArrays [i].transform.position) 
            {
                // Overwrites the selector's click delegate on every frame with the matched
                // button's. If no position matches, the previous delegate stays.
                UIManager._instance.SelectObj.transform.Find ("click").GetComponent<UIEventListener>().onClick = btnArrays [i].GetComponent<UIEventListener> ().onClick;
            }
        }

        //返回键
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape goes through the same close handler, so it is held to the same 0.5 wait.
            ClickClose(this.gameObject);
        }
    }

	/// <summary>
	/// 购买到糖果1
	/// </summary>
	void ClickStore1(GameObject go)
	{
        // Acts only when JiShiTime is at least 0.5. Setting it to 0 makes the next press on any of
        // these handlers wait until it reaches 0.5 again.
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            itemUI.ClickStore1();
        }
    }

	/// <summary>
	/// 购买到糖果2
	/// </summary>
	void ClickStore2(GameObject go)
	{
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            itemUI.ClickStore2();
        }
    }

	/// <summary>
	/// 购买到糖果3
	/// </summary>
	void ClickStore3(GameObject go)
	{
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            itemUI.ClickStore3();
        }
    }

    /// <summary>
    /// 购买到糖果4
    /// </summary>
    void ClickStore4(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            itemUI.ClickStore4();
        }
    }

	/// <summary>
	/// 点击购买贵族
	/// </summary>
	void ClickGuiZui(GameObject go)
	{
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;
            // Whether a prompt or only a notice appears is decided inside StoreItemUI by the VIP
            // flag.
            itemUI.ClickGuiZu();
        }
    }

	/// <summary>
	/// 关闭
	/// </summary>
	void ClickClose(GameObject go)
	{
        if (UIManager._instance.Select.JiShiTime >= 0.5f) 
        {
            UIManager._instance.Select.JiShiTime = 0;
            // toStoreMenu records where the store was opened from. Only case 0 changes anything
            // here: it switches back to the function page, restores the selection and hides the
            // store.
            switch (UIManager._instance.toStoreMenu) //商店是从哪里进来的
            {
            case 0: //从功能页面或者是我的页面
                UIManager._instance.NowUIType = UIType.GongNeng;
                // Restores the selection index saved when the store was opened.
                UISelect.btn_num = UIManager._instance.toStoreNum; //进入的选择
                UIManager._instance.ShowStore (false);
                break;

            case 1: //从夺宝页面进入
                break;

            case 2: //从乐宝页面进入
                break;

            case 3: //从乐宝页面的关闭进入
                break;

            case 4: //从个人中心的按钮进入
                break;
            }
        }
    }
}
