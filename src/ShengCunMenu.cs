/*
 * Runs the ShengCun panel's two buttons. Start finds them, attaches click handlers and gives the
 * array to UIManager's selector. In the ShengCunMoShi UI type, each frame copies the highlighted
 * button's handler onto the highlight, and Escape closes the panel.
 */
using UnityEngine;

public class ShengCunMenu : MonoBehaviour {
    GameObject[] btnArrays;
    ShengCunItemUI itemUI;

    private void Start()
    {
        InIt();
        InItEvent();
        UIManager._instance.Select.ShengcunBtnArrays = btnArrays;
    }

    private void Update()
    {
        if (UIManager._instance.NowUIType == UIType.ShengCunMoShi)
        {
            Click();
        }
    }
    void InIt()
    {
        // Index 0 is start and index 1 is close, matching the handlers set in InItEvent; the array
        // is handed to UIManager.Select in that order.
        btnArrays = new GameObject[2];
        btnArrays[0] = transform.Find("btn_start").gameObject;
        btnArrays[1] = transform.Find("btn_close").gameObject;
        // Start delegates to the ShengCunItemUI on this same GameObject; GetComponent returns null
        // if there is none.
        itemUI = GetComponent<ShengCunItemUI>();

    }
    void InItEvent()
    {
        UIEventListener.Get(btnArrays[0]).onClick = ClickStart;
        UIEventListener.Get(btnArrays[1]).onClick = ClickClose;
        
    }


    void Click()
    {
        for (int i = 0; i < btnArrays.Length; i++)
        {
            if (UIManager._instance.SelectObj.transform.position == btnArrays[i].transform.position)
            {
                UIManager._instance.SelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick
                    = btnArrays[i].GetComponent<UIEventListener>().onClick;
            }
        }

        if (Input.GetKeyUp(KeyCode.Escape))
        {
            ClickClose(this.gameObject);
        }
    }
    void ClickStart(GameObject go)//开始按钮
    {
        // Both handlers act only once Select.JiShiTime reaches 0.5 and then reset it to 0, so a
        // second action straight after is ignored.
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;



            itemUI.ClickStart();
        }
    }
    void ClickClose(GameObject go)//关闭按钮
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0;


            // Closing returns the UI type to GongNeng and restores UISelect.btn_num from
            // toShengCunNum before hiding the panel.
            UIManager._instance.NowUIType = UIType.GongNeng;
            UISelect.btn_num = UIManager._instance.toShengCunNum;
            UIManager._instance.ShowShengCun(false);
        }
    }
}
