/*
 * Wires the wheel panel's three buttons into the shared selector. Start finds the single-spin,
 * ten-spin and close buttons, attaches their handlers through UIEventListener, and passes the
 * array to the selector as MobaiheBtnArrays. On each frame while the wheel is the active UI, the
 * handler of the button under the selector is copied onto the selector's click child, and Escape
 * calls the close handler. Every handler first returns if ZhuanPanItemUI reports a spin in
 * progress, then waits for JiShiTime to reach 0.5 before forwarding or closing.
 */
using UnityEngine;

public class ZhuanPanMenu : MonoBehaviour 
{   
    /// <summary>
    /// Index 0 is the single spin, 1 the ten spins and 2 close. The selector receives the array in
    /// this order.
    /// </summary>
    GameObject[]btnArrays;
    ZhuanPanItemUI itemUI;

    void Start()
    {
        InIt ();
        InItEvent ();
        //向选择数组添加物体
        UIManager._instance.Select.MobaiheBtnArrays = btnArrays;
    }

    void Update()
    {
        if (UIManager._instance.NowUIType == UIType.ZhuanPan)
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
        btnArrays = new GameObject[3];
        btnArrays [0] = transform.Find ("btn_one").gameObject; //单笔购买
        btnArrays [1] = transform.Find ("btn_shi").gameObject; //几笔购买
        btnArrays [2] = transform.Find ("btn_close").gameObject; //关闭
        // ZhuanPanItemUI on the same object. It supplies isRotateNow and does the buying.
        itemUI = GetComponent<ZhuanPanItemUI> ();
    }

    /// <summary>
    /// 添加button的点击事件
    /// </summary>
    void InItEvent()
    {
        UIEventListener.Get(btnArrays[0]).onClick = ClickBuy1;
        UIEventListener.Get(btnArrays[1]).onClick = ClickBuy10;
        UIEventListener.Get(btnArrays[2]).onClick = ClickClose;
    }

    /// <summary>
    /// 处理选择框获得当前选中的按钮并响应
    /// </summary>
    void Click()
    {
        for (int i = 0; i < btnArrays.Length; i++) 
        {
            if (UIManager._instance.SelectObj.transform.position == btnArrays [i].transform.position) 
            {
                // Overwritten on every frame with the matched button's delegate. If no position
                // matches, the previous delegate stays.
                UIManager._instance.SelectObj.transform.Find ("click").GetComponent<UIEventListener>().onClick = btnArrays [i].GetComponent<UIEventListener> ().onClick;
            }
        }

        //返回键
        if(Input.GetKeyUp(KeyCode.Escape))
        {
            ClickClose(this.gameObject);
        }
    }

    /// <summary>
    /// 单笔购买
    /// </summary>
    void ClickBuy1(GameObject go)
    {
        // The spin check comes before the wait check, so a blocked click leaves JiShiTime
        // untouched.
        if (itemUI.isRotateNow) //正在转的时候不可以
        {
            return;
        }

        if (UIManager._instance.Select.JiShiTime >= 0.5f) 
        {
            UIManager._instance.Select.JiShiTime = 0;
            //购买
            itemUI.BuyOne();
        }
    }

    /// <summary>
    /// 几笔购买
    /// </summary>
    void ClickBuy10(GameObject go)
    {
        // A ten-spin purchase is also blocked during a single spin's animation.
        if (itemUI.isRotateNow)
        {
            return;
        }

        if (UIManager._instance.Select.JiShiTime >= 0.5f) 
        {
            UIManager._instance.Select.JiShiTime = 0;
            //购买
            itemUI.BuyTen();
        }
    }

    /// <summary>
    /// 关闭
    /// </summary>
    void ClickClose(GameObject go)
    {
        //当前正在转的时候不可以关闭
        if (itemUI.isRotateNow)
        {
            return;
        }

        if (UIManager._instance.Select.JiShiTime >= 0.5f) 
        {
            UIManager._instance.Select.JiShiTime = 0;
            // Close always returns to the function page. The store, by contrast, checks where it
            // was opened from.
            UIManager._instance.NowUIType = UIType.GongNeng;
            //进入的选择
            UISelect.btn_num = UIManager._instance.toZhuanpanNum; 
            // Hidden after the selection index saved on entry has been restored.
            UIManager._instance.ShowZhuanPan(false);

        }
    }
}
