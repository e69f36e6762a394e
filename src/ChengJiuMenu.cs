/*
 * Drives the achievement panel of a three-tab menu. Start finds the tab, close and fifteen claim
 * buttons, wires their click handlers, and hands a separate list of navigation targets to
 * UIManager's selector. While UIManager reports this panel as the current UI, Update points the
 * selector's "click" listener at whichever button it sits on. Update also re-sorts the task rows
 * whenever the ChengjiuItemUI component on the same object raises its refresh flag. Every handler
 * first checks the selector's shared JiShiTime against 0.5 and then resets it, so these buttons
 * share one cooldown with the task panel.
 */
using UnityEngine;

public class ChengJiuMenu : MonoBehaviour {
    /// <summary>
    /// Index layout that the other methods rely on: 0–2 are the sibling tab buttons under the
    /// parent, 3 is close, and 4–18 are the claim buttons of task1 to task15; Paixu only touches
    /// index 4 onward.
    /// </summary>
    GameObject[] btnArrays;
    /// <summary>
    /// Navigation targets for the selector: the same four buttons as btnArrays 0–3, followed by the
    /// four scroll-view point objects, which have no handlers here.
    /// </summary>
    GameObject[] points;
    //成就数据内容控制
    ChengjiuItemUI itemUi;
	// Use this for initialization
	void Start () {
        // InIt must run first because InItEvent reads the btnArrays slots it fills.
        InIt();
        InItEvent();

        // The selector is handed points rather than btnArrays, while Click still matches only
        // against btnArrays.
        UIManager._instance.Select.ChengjiuBtnArrays = points;
	}
	
	// Update is called once per frame
	void Update () {
        // Input and sorting are skipped unless this panel is the current UI, so when ClickClose
        // switches NowUIType to GongNeng, both stop.
        if (UIManager._instance.NowUIType == UIType.ChengJiu)
        {
            Click();
            // The flag is cleared after one Paixu call, so each refresh request sorts once rather
            // than every frame.
            if (itemUi.isNeedShuaxin)
            {
                this.Paixu();
                itemUi.isNeedShuaxin = false;
            }
        }
	}

    //初始化
    private void InIt()
    {
        // Each Find path has to exist in the hierarchy, since .gameObject is read directly from
        // its result.
        btnArrays = new GameObject[19];
        btnArrays[0] = transform.parent.transform.Find("btn_qiandao").gameObject;
        btnArrays[1] = transform.parent.transform.Find("btn_renwu").gameObject;
        btnArrays[2] = transform.parent.transform.Find("btn_chengjiu").gameObject;
        btnArrays[3] = transform.Find("btn_close").gameObject;
        btnArrays[4] = transform.Find("Scroll View/Grid/task1/btn_lingqu").gameObject;
        btnArrays[5] = transform.Find("Scroll View/Grid/task2/btn_lingqu").gameObject;
        btnArrays[6] = transform.Find("Scroll View/Grid/task3/btn_lingqu").gameObject;
        btnArrays[7] = transform.Find("Scroll View/Grid/task4/btn_lingqu").gameObject;
        btnArrays[8] = transform.Find("Scroll View/Grid/task5/btn_lingqu").gameObject;
        btnArrays[9] = transform.Find("Scroll View/Grid/task6/btn_lingqu").gameObject;
        btnArrays[10] = transform.Find("Scroll View/Grid/task7/btn_lingqu").gameObject;
        btnArrays[11] = transform.Find("Scroll View/Grid/task8/btn_lingqu").gameObject;
        btnArrays[12] = transform.Find("Scroll View/Grid/task9/btn_lingqu").gameObject;
        btnArrays[13] = transform.Find("Scroll View/Grid/task10/btn_lingqu").gameObject;
        btnArrays[14] = transform.Find("Scroll View/Grid/task11/btn_lingqu").gameObject;
        btnArrays[15] = transform.Find("Scroll View/Grid/task12/btn_lingqu").gameObject;
        btnArrays[16] = transform.Find("Scroll View/Grid/task13/btn_lingqu").gameObject;
        btnArrays[17] = transform.Find("Scroll View/Grid/task14/btn_lingqu").gameObject;
        btnArrays[18] = transform.Find("Scroll View/Grid/task15/btn_lingqu").gameObject;

        points = new GameObject[8];
        points[0] = transform.parent.transform.Find("btn_qiandao").gameObject;
        points[1] = transform.parent.transform.Find("btn_renwu").gameObject;
        points[2] = transform.parent.transform.Find("btn_chengjiu").gameObject;
        points[3] = transform.Find("btn_close").gameObject;
        points[4] = transform.Find("Scroll View/btn_point1").gameObject;
        points[5] = transform.Find("Scroll View/btn_point2").gameObject;
        points[6] = transform.Find("Scroll View/btn_point3").gameObject;
        points[7] = transform.Find("Scroll View/btn_point4").gameObject;

        // ChengjiuItemUI must sit on this same GameObject; Update and every claim handler go
        // through it.
        itemUi = this.GetComponent<ChengjiuItemUI>();
    }

    private void InItEvent()
    {
        // Each listener is stored on the button itself, which is what lets Click later copy a
        // button's onClick to the selector.
        UIEventListener.Get(btnArrays[0]).onClick = ClickQiandao;
        UIEventListener.Get(btnArrays[1]).onClick = ClickRenWu;
        UIEventListener.Get(btnArrays[2]).onClick = ClickChengjiu;
        UIEventListener.Get(btnArrays[3]).onClick = ClickClose;
        UIEventListener.Get(btnArrays[4]).onClick = ClickChengJiu1;
        UIEventListener.Get(btnArrays[5]).onClick = ClickChengJiu2;
        UIEventListener.Get(btnArrays[6]).onClick = ClickChengJiu3;
        UIEventListener.Get(btnArrays[7]).onClick = ClickChengJiu4;
        UIEventListener.Get(btnArrays[8]).onClick = ClickChengJiu5;
        UIEventListener.Get(btnArrays[9]).onClick = ClickChengJiu6;
        UIEventListener.Get(btnArrays[10]).onClick = ClickChengJiu7;
        UIEventListener.Get(btnArrays[11]).onClick = ClickChengJiu8;
        UIEventListener.Get(btnArrays[12]).onClick = ClickChengJiu9;
        UIEventListener.Get(btnArrays[13]).onClick = ClickChengJiu10;
        UIEventListener.Get(btnArrays[14]).onClick = ClickChengJiu11;
        UIEventListener.Get(btnArrays[15]).onClick = ClickChengJiu12;
        UIEventListener.Get(btnArrays[16]).onClick = ClickChengJiu13;
        UIEventListener.Get(btnArrays[17]).onClick = ClickChengJiu14;
        UIEventListener.Get(btnArrays[18]).onClick = ClickChengJiu15;
        
    }

    private void Click()
    {
        // Matching uses Unity's Vector3 equality, which tolerates tiny differences. The loop does
        // not stop at a match, so if several buttons share a position, the last one in array order
        // wins; if none matches, the selector keeps its previous delegate.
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
            // Escape goes through ClickClose, so it is subject to the same 0.5 cooldown as the
            // close button.
            ClickClose(this.gameObject);
        }
    }
    //点击方法
    private void ClickQiandao(GameObject go)
    {
        // JiShiTime must have reached 0.5; setting it to 0 makes further presses be ignored until
        // something raises it back to that level.
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            // The sign-in tab opens only when UIValue reports a phone; otherwise the press just
            // consumes the cooldown.
            if (UIValue.GetInstance().IsPhone)
            {
                UIManager._instance.ShowHuodong(true, 1);
            }
        }
    }

    //点击方法
    private void ClickRenWu(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            if (UIValue.GetInstance().IsPhone)
            {
                UIManager._instance.ShowHuodong(true, 2);
            }
        }
    }

    //点击方法
    private void ClickChengjiu(GameObject go)
    {
        // This is already the current tab, so the press only consumes the cooldown.
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
        }
    }

    //点击方法
    private void ClickChengJiu1(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            // ChengjiuItemUI handles the claim itself; Paixu runs afterwards only if that call
            // sets isNeedShuaxin.
            itemUi.ClickChengjiu1();
        }
    }
    //点击方法
    private void ClickChengJiu2(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu2();
        }
    }
    //点击方法
    private void ClickChengJiu3(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu3();
        }
    }
    //点击方法
    private void ClickChengJiu4(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu4();
        }
    }
    //点击方法
    private void ClickChengJiu5(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu5();
        }
    }
    //点击方法
    private void ClickChengJiu6(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu6();
        }
    }
    //点击方法
    private void ClickChengJiu7(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu7();
        }
    }
    //点击方法
    private void ClickChengJiu8(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu8();
        }
    }
    //点击方法
    private void ClickChengJiu9(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu9();
        }
    }
    //点击方法
    private void ClickChengJiu10(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu10();
        }
    }
    //点击方法
    private void ClickChengJiu11(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu11();
        }
    }
    //点击方法
    private void ClickChengJiu12(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu12();
        }
    }
    //点击方法
    private void ClickChengJiu13(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu13();
        }
    }
    //点击方法
    private void ClickChengJiu14(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu14();
        }
    }
    //点击方法
    private void ClickChengJiu15(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            itemUi.ClickChengjiu15();
        }
    }
    //点击方法
    private void ClickClose(GameObject go)
    {
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.Select.JiShiTime = 0f;
            // Both grids are put back at fixed local positions before the panel is left, so the
            // task and achievement lists reopen there rather than where they were left.
            UIManager._instance.RenwuGridTra.localPosition = new Vector3(-300, 22, 0);
            UIManager._instance.ChengjiuGridTra.localPosition = new Vector3(-300, 130, 0);
            UIManager._instance.ShowHuodong(false, 1);
            // The selector index is restored from toHuoDongNum before NowUIType changes, and that
            // change ends this panel's Update handling.
            UISelect.btn_num = UIManager._instance.toHuoDongNum;
            UIManager._instance.NowUIType = UIType.GongNeng;
        }
    }

    //根据领取状态排序
    private void Paixu()
    {
        // Reorders task rows by swapping the world positions of their parent objects; the array
        // order never changes. The two helper objects only hold a position during a swap. Example:
        // row A at y 0 reads "已领取" and row B at y -1 reads "领取". The first pass swaps them because
        // B is lower, leaving B at 0 and A at -1. The second pass then finds A already below B and
        // leaves both in place.
        GameObject goFirst = new GameObject();
        GameObject goSecond = new GameObject();

        //领取的往前走
        for (int i = 4; i < btnArrays.Length; i++)
        {
            for (int j = 4; j < btnArrays.Length; j++)
            {
                // Pass one: a row whose button text is exactly "领取" trades places with any row
                // showing other text that sits above it.
                if (btnArrays[i].transform.Find("Label").GetComponent<UILabel>().text == "领取" &&
                    btnArrays[j].transform.Find("Label").GetComponent<UILabel>().text != "领取")
                {
                    // A lower y means further down, so a swap here moves the matching row up.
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
        for (int i = 4; i < btnArrays.Length; i++)
        {
            for (int j = 4; j < btnArrays.Length; j++)
            {
                // Pass two: a row reading exactly "已领取" trades places with any row showing other
                // text that sits below it, pushing it down.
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
        // Destroy takes effect at the end of the frame, after all swaps above are already applied.
        Destroy(goFirst);
        Destroy(goSecond);
    }
}
