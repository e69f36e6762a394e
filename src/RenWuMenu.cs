/*
 * Drives the task panel of the same three-tab menu, in parallel with the achievement panel. Start
 * finds the tab, close, five box and five task claim buttons, wires their handlers and hands a
 * navigation list to UIManager's selector. It also raises the RenWuItemUI refresh flag so the rows
 * are sorted on the first frame this panel is current. While UIManager reports RenWu, Update
 * points the selector's "click" listener at the matching button and re-sorts task rows on request.
 * Every handler is gated by the shared 0.5 JiShiTime cooldown.
 */
using UnityEngine;

public class RenWuMenu : MonoBehaviour {
    /// <summary>
    /// Index layout: 0–2 are sibling tab buttons, 3 is close, 4–8 are box buttons and 9–13 are the
    /// claim buttons of task1 to task5; Paixu starts at 9, so boxes never move.
    /// </summary>
    GameObject[] btnArrays;
    /// <summary>
    /// Selector targets are the nine entries matching btnArrays 0–8 plus three scroll-view points;
    /// the task claim buttons are not included.
    /// </summary>
    GameObject[] points;
    RenWuItemUI itemUI;
    void Start() {
        InIt();
        InItEvent();

        UIManager._instance.Select.RenwuBtnArrays = points;

        // Set after InIt, since itemUI is only fetched there; this forces one Paixu on the first
        // frame NowUIType is RenWu.
        itemUI.isNeedShuaxin = true;
    }

    void Update() {
        if (UIManager._instance.NowUIType == UIType.RenWu)
        {
            Click();
            
            // Cleared right after sorting, so each request triggers one sort.
            if (itemUI.isNeedShuaxin) {
                this.Paixu();
                itemUI.isNeedShuaxin = false;
            }
            
        }
    }
    //初始化
    private void InIt() {
        // Every Find path must exist, because .gameObject is read directly from the result.
        btnArrays = new GameObject[14];
        btnArrays[0] = transform.parent.transform.Find("btn_qiandao").gameObject;
        btnArrays[1] = transform.parent.transform.Find("btn_renwu").gameObject;
        btnArrays[2] = transform.parent.transform.Find("btn_chengjiu").gameObject;

        btnArrays[3] = transform.Find("btn_close").gameObject;

        btnArrays[4] = transform.Find("btn_box1").gameObject;
        btnArrays[5] = transform.Find("btn_box2").gameObject;
        btnArrays[6] = transform.Find("btn_box3").gameObject;
        btnArrays[7] = transform.Find("btn_box4").gameObject;
        btnArrays[8] = transform.Find("btn_box5").gameObject;

        btnArrays[9] = transform.Find("Scroll View/Grid/task1/btn_lingqu").gameObject; 
        btnArrays[10] = transform.Find("Scroll View/Grid/task2/btn_lingqu").gameObject;
        btnArrays[11] = transform.Find("Scroll View/Grid/task3/btn_lingqu").gameObject;
        btnArrays[12] = transform.Find("Scroll View/Grid/task4/btn_lingqu").gameObject;
        btnArrays[13] = transform.Find("Scroll View/Grid/task5/btn_lingqu").gameObject;

        // RenWuItemUI must be on this same GameObject; boxes, tasks and the refresh flag all go
        // through it.
        itemUI = this.GetComponent<RenWuItemUI>();

        points = new GameObject[12];
        points[0] = transform.parent.transform.Find("btn_qiandao").gameObject;
        points[1] = transform.parent.transform.Find("btn_renwu").gameObject;
        points[2] = transform.parent.transform.Find("btn_chengjiu").gameObject;

        points[3] = transform.Find("btn_close").gameObject;

        points[4] = transform.Find("btn_box1").gameObject;
        points[5] = transform.Find("btn_box2").gameObject;
        points[6] = transform.Find("btn_box3").gameObject;
        points[7] = transform.Find("btn_box4").gameObject;
        points[8] = transform.Find("btn_box5").gameObject;

        points[9] = transform.Find("Scroll View/btn_point1").gameObject;
        points[10] = transform.Find("Scroll View/btn_point2").gameObject;
        points[11] = transform.Find("Scroll View/btn_point3").gameObject;
        
    }

    private void InItEvent() {
        UIEventListener.Get(btnArrays[0]).onClick = ClickQianDaoLeft;
        UIEventListener.Get(btnArrays[1]).onClick = ClickRenWuLeft;
        UIEventListener.Get(btnArrays[2]).onClick = ClickChengJiuLeft;
       
        UIEventListener.Get(btnArrays[3]).onClick = ClickClose;

        UIEventListener.Get(btnArrays[4]).onClick = ClickBox1;
        UIEventListener.Get(btnArrays[5]).onClick = ClickBox2;
        UIEventListener.Get(btnArrays[6]).onClick = ClickBox3;
        UIEventListener.Get(btnArrays[7]).onClick = ClickBox4;
        UIEventListener.Get(btnArrays[8]).onClick = ClickBox5;

        UIEventListener.Get(btnArrays[9]).onClick = ClickTask1;
        UIEventListener.Get(btnArrays[10]).onClick = ClickTask2;
        UIEventListener.Get(btnArrays[11]).onClick = ClickTask3;
        UIEventListener.Get(btnArrays[12]).onClick = ClickTask4;
        UIEventListener.Get(btnArrays[13]).onClick = ClickTask5;
    }
    //鼠标的移动选择
    private void Click()
    {
        // Copies the onClick of whichever button shares the selector's position (by Vector3
        // equality) onto the selector's "click" child. With no break, the last match in array
        // order wins, and no match leaves the old delegate.
        for (int i = 0; i < btnArrays.Length; i++)
        {
            if (UIManager._instance.SelectObj.transform.position == btnArrays[i].transform.position)
            {
                (UIManager._instance.SelectObj.transform.Find("click").GetComponent<UIEventListener>()).onClick =
               btnArrays[i].GetComponent<UIEventListener>().onClick;
            }
        }
        //esc
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape shares the close button's cooldown because it calls ClickClose directly.
            ClickClose(this.gameObject);
        }
    }
    //点击方法
    private void ClickQianDaoLeft(GameObject go)
    {
        // Tab 1 opens only on phones; elsewhere the press just uses up the cooldown.
        if(UIManager._instance.Select.JiShiTime>=0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            if (UIValue.GetInstance().IsPhone)
            {
                UIManager._instance.ShowHuodong(true, 1);
            }
        }
    }

    //点击方法
    private void ClickRenWuLeft(GameObject go)
    {
        // Already on this tab, so only the cooldown is reset.
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
        }
    }

    //点击方法
    private void ClickChengJiuLeft(GameObject go)
    {
        if(UIManager._instance.Select.JiShiTime>=0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            if (UIValue.GetInstance().IsPhone)
            {
                // Opens tab 3 under the same phone-only rule.
                UIManager._instance.ShowHuodong(true, 3);
            }
        }
    }

    //点击方法
    private void ClickBox1(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            // Box claims go to RenWuItemUI; boxes take no part in sorting.
            itemUI.ClickBox1();
        }
    }
    //点击方法
    private void ClickBox2(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUI.ClickBox2();
        }
    }
    //点击方法
    private void ClickBox3(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUI.ClickBox3();
        }
    }
    //点击方法
    private void ClickBox4(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUI.ClickBox4();
        }
    }
    //点击方法
    private void ClickBox5(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUI.ClickBox5();
        }
    }

    //点击方法
    private void ClickTask1(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            // Whether rows get re-sorted depends on RenWuItemUI setting isNeedShuaxin during this
            // call.
            itemUI.ClickTask1();
        }
    }
    //点击方法
    private void ClickTask2(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUI.ClickTask2();
        }
    }
    //点击方法
    private void ClickTask3(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUI.ClickTask3();
        }
    }
    //点击方法
    private void ClickTask4(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUI.ClickTask4();
        }
    }
    //点击方法
    private void ClickTask5(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUI.ClickTask5();
        }
    }

    private void ClickClose(GameObject go) {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            // Resets both grids to fixed local positions, calls ShowHuodong(false, 1), restores
            // the selector index from toHuoDongNum, then leaves RenWu so Update stops handling
            // this panel.
            UIManager._instance.RenwuGridTra.localPosition = new Vector3(-300, 22, 0);
            UIManager._instance.ChengjiuGridTra.localPosition = new Vector3(-300, 130, 0);
            UIManager._instance.ShowHuodong(false, 1);
            UISelect.btn_num = UIManager._instance.toHuoDongNum;
            UIManager._instance.NowUIType = UIType.GongNeng;
        }
    }

    //根据领取状态排序
    private void Paixu()
    {
        // Uses the same two-pass reorder as the achievement panel, limited to indexes 9–13: each
        // pair of task rows is compared, and their parent objects' world positions are swapped.
        // Example: task1 at y 0 reads "已领取" and task2 at y -1 reads "领取". Pass one swaps them
        // because task2 is lower, and pass two leaves them, since task1 is now below.
        GameObject goFirst = new GameObject();
        GameObject goSecond = new GameObject();

        //领取的往前走
        for (int i = 9; i < btnArrays.Length; i++)
        {
            for (int j = 9; j < btnArrays.Length; j++)
            {
                // Rows reading exactly "领取" move above rows showing any other text.
                if (btnArrays[i].transform.Find("Label").GetComponent<UILabel>().text == "领取" &&
                    btnArrays[j].transform.Find("Label").GetComponent<UILabel>().text != "领取")
                {
                    if (btnArrays[i].transform.parent.transform.position.y < btnArrays[j].transform.parent.transform.position.y)
                    {
                        goFirst.transform.position = btnArrays[i].transform.parent.transform.position;
                        btnArrays[i].transform.parent.transform.position = btnArrays[j].transform.parent.transform.position;
                        btnArrays[j].transform.parent.transform.position = goFirst.transform.position;
                    }
                }
            }
        }
        //已领取的往后走
        for (int i = 9; i < btnArrays.Length; i++)
        {
            for (int j = 9; j < btnArrays.Length; j++)
            {
                // Rows reading exactly "已领取" move below rows showing any other text.
                if (btnArrays[i].transform.Find("Label").GetComponent<UILabel>().text == "已领取" &&
                    btnArrays[j].transform.Find("Label").GetComponent<UILabel>().text != "已领取")
                {
                    if (btnArrays[i].transform.parent.transform.position.y > btnArrays[j].transform.parent.transform.position.y)
                    {
                        goSecond.transform.position = btnArrays[i].transform.parent.transform.position;
                        btnArrays[i].transform.parent.transform.position = btnArrays[j].transform.parent.transform.position;
                        btnArrays[j].transform.parent.transform.position = goSecond.transform.position;
                    }
                }
            }
        }
        // The helper objects only held positions during swaps and are removed at the end of the
        // frame.
        Destroy(goFirst);
        Destroy(goSecond);
    }
}
