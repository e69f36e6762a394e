/*
 * Drives a task panel of five task rows and five reward boxes, reading and writing all progress
 * through the UIValue singleton and routing screen changes through UIManager._instance. Awake
 * caches the widgets by child path, and OnEnable redraws the rows, boxes, slider and score from
 * stored state each time the panel is shown. Each row and each box has a stored state of 0, 1 or
 * 2, and clicking one in state 1 writes 2, grants its reward and redraws it. Task rewards raise
 * the TaskHuoYue score, and ShowBoxAndSlider turns that score into box states, so claiming a task
 * can make boxes claimable.
 */
using UnityEngine;

public class RenWuItemUI : MonoBehaviour
{
    /// <summary>
    /// Each task row has a button background sprite and a label, cached in Awake. InItTaskN
    /// rewrites both from that task's stored state.
    /// </summary>
    private UISprite btnBg1;
    private UILabel btnLabel1;

    private UISprite btnBg2;
    private UILabel btnLabel2;

    private UISprite btnBg3;
    private UILabel btnLabel3;

    private UISprite btnBg4;
    private UILabel btnLabel4;

    private UISprite btnBg5;
    private UILabel btnLabel5;

    /// <summary>
    /// Shows the TaskHuoYue value as plain text. It is set by ShowHuoYueNum.
    /// </summary>
    private UILabel nowScore;

    /// <summary>
    /// Check-mark sprites on the five boxes. One is enabled only when its box is in state 2.
    /// </summary>
    private UISprite boxOk1;
    private UISprite boxOk2;
    private UISprite boxOk3;
    private UISprite boxOk4;
    private UISprite boxOk5;

    /// <summary>
    /// Scale tweens on the five box buttons. One runs only while its box is in state 1, which makes
    /// a claimable box pulse.
    /// </summary>
    private TweenScale boxTween1;
    private TweenScale boxTween2;
    private TweenScale boxTween3;
    private TweenScale boxTween4;
    private TweenScale boxTween5;
    
    /// <summary>
    /// Its value is TaskHuoYue divided by 100, so a score of 60 gives 0.6.
    /// </summary>
    private UISlider sliderScore;

    /// <summary>
    /// Enabled or disabled each frame by Update, depending on where the task grid sits.
    /// </summary>
    private UISprite jianTou;

    /// <summary>
    /// Sprite names for the row button. The first is used only in state 0, and the second in states
    /// 1 and 2.
    /// </summary>
    private string lvBtnName = "btnlan";
    private string huangBtnName = "btn";

    /// <summary>
    /// Label texts for the row button in states 0, 1 and 2, in that order.
    /// </summary>
    private string qianwangName = "去完成";
    private string lingquName = "领取";
    private string yilingquName = "已领取";

    /// <summary>
    /// Public flag set to true on every OnEnable and after every task reward. No code here reads it
    /// or clears it.
    /// </summary>
    public bool isNeedShuaxin = true;

    /// <summary>
    /// Looks up each widget by its path under this transform. If a child is renamed or moved, Find
    /// returns null and the GetComponent call on it throws, so these paths must match the prefab.
    /// </summary>
    void Awake()
    {
        btnBg1 = this.transform.Find("Scroll View/Grid/task1/btn_lingqu").GetComponent<UISprite>();
        btnLabel1 = this.transform.Find("Scroll View/Grid/task1/btn_lingqu/Label").GetComponent<UILabel>();

        btnBg2 = this.transform.Find("Scroll View/Grid/task2/btn_lingqu").GetComponent<UISprite>();
        btnLabel2 = this.transform.Find("Scroll View/Grid/task2/btn_lingqu/Label").GetComponent<UILabel>();
        
        btnBg3 = this.transform.Find("Scroll View/Grid/task3/btn_lingqu").GetComponent<UISprite>();
        btnLabel3 = this.transform.Find("Scroll View/Grid/task3/btn_lingqu/Label").GetComponent<UILabel>();

        btnBg4 = this.transform.Find("Scroll View/Grid/task4/btn_lingqu").GetComponent<UISprite>();
        btnLabel4 = this.transform.Find("Scroll View/Grid/task4/btn_lingqu/Label").GetComponent<UILabel>();

        btnBg5 = this.transform.Find("Scroll View/Grid/task5/btn_lingqu").GetComponent<UISprite>();
        btnLabel5 = this.transform.Find("Scroll View/Grid/task5/btn_lingqu/Label").GetComponent<UILabel>();

        nowScore = this.transform.Find("huoyueduBg/num").GetComponent<UILabel>();

        boxOk1 = this.transform.Find("btn_box1/Sprite").GetComponent<UISprite>();
        boxOk2 = this.transform.Find("btn_box2/Sprite").GetComponent<UISprite>();
        boxOk3 = this.transform.Find("btn_box3/Sprite").GetComponent<UISprite>();
        boxOk4 = this.transform.Find("btn_box4/Sprite").GetComponent<UISprite>();
        boxOk5 = this.transform.Find("btn_box5/Sprite").GetComponent<UISprite>();

        boxTween1 = this.transform.Find("btn_box1").GetComponent<TweenScale>();
        boxTween2 = this.transform.Find("btn_box2").GetComponent<TweenScale>();
        boxTween3 = this.transform.Find("btn_box3").GetComponent<TweenScale>();
        boxTween4 = this.transform.Find("btn_box4").GetComponent<TweenScale>();
        boxTween5 = this.transform.Find("btn_box5").GetComponent<TweenScale>();

        sliderScore = this.transform.Find("jinduBg").GetComponent<UISlider>();

        jianTou = this.transform.Find("jiantou").GetComponent<UISprite>();

        // Only the score label is filled here. Rows, boxes and slider are drawn in OnEnable, which
        // Unity runs after Awake when the object becomes active.
        ShowHuoYueNum();
    }

    /// <summary>
    /// Maps Task1's stored state to the button look. State 0 gives lvBtnName with qianwangName, 1
    /// gives huangBtnName with lingquName, and 2 gives huangBtnName with yilingquName. Any other
    /// value leaves the button as it was. InItTask2 to InItTask5 follow the same pattern for their
    /// own rows.
    /// </summary>
    private void InItTask1()
    {
        if (UIValue.GetInstance().GetTask1() == 0)
        {
            btnBg1.spriteName = lvBtnName;
            btnLabel1.text = qianwangName;
        }
        else if (UIValue.GetInstance().GetTask1() == 1)
        {
            btnBg1.spriteName = huangBtnName;
            btnLabel1.text = lingquName;
        }
        else if (UIValue.GetInstance().GetTask1() == 2)
        {
            btnBg1.spriteName = huangBtnName;
            btnLabel1.text = yilingquName;
        }
    }

    private void InItTask2()
    {
        if (UIValue.GetInstance().GetTask2() == 0)
        {
            btnBg2.spriteName = lvBtnName;
            btnLabel2.text = qianwangName;
        }
        else if (UIValue.GetInstance().GetTask2() == 1)
        {
            btnBg2.spriteName = huangBtnName;
            btnLabel2.text = lingquName;
        }
        else if (UIValue.GetInstance().GetTask2() == 2)
        {
            btnBg2.spriteName = huangBtnName;
            btnLabel2.text = yilingquName;
        }
    }

    private void InItTask3()
    {
        if (UIValue.GetInstance().GetTask3() == 0)
        {
            btnBg3.spriteName = lvBtnName;
            btnLabel3.text = qianwangName;
        }
        else if (UIValue.GetInstance().GetTask3() == 1)
        {
            btnBg3.spriteName = huangBtnName;
            btnLabel3.text = lingquName;
        }
        else if (UIValue.GetInstance().GetTask3() == 2)
        {
            btnBg3.spriteName = huangBtnName;
            btnLabel3.text = yilingquName;
        }
    }

    private void InItTask4()
    {
        if (UIValue.GetInstance().GetTask4() == 0)
        {
            btnBg4.spriteName = lvBtnName;
            btnLabel4.text = qianwangName;
        }
        else if (UIValue.GetInstance().GetTask4() == 1)
        {
            btnBg4.spriteName = huangBtnName;
            btnLabel4.text = lingquName;
        }
        else if (UIValue.GetInstance().GetTask4() == 2)
        {
            btnBg4.spriteName = huangBtnName;
            btnLabel4.text = yilingquName;
        }
    }

    private void InItTask5()
    {
        if (UIValue.GetInstance().GetTask5() == 0)
        {
            btnBg5.spriteName = lvBtnName;
            btnLabel5.text = qianwangName;
        }
        else if (UIValue.GetInstance().GetTask5() == 1)
        {
            btnBg5.spriteName = huangBtnName;
            btnLabel5.text = lingquName;
        }
        else if (UIValue.GetInstance().GetTask5() == 2)
        {
            btnBg5.spriteName = huangBtnName;
            btnLabel5.text = yilingquName;
        }
    }

    /// <summary>
    /// Redraws all five rows from stored state. It is called by OnEnable so that the rows reflect
    /// progress made while the panel was hidden.
    /// </summary>
    public void InItAllTask()
    {
        InItTask1();
        InItTask2();
        InItTask3();
        InItTask4();
        InItTask5();
    }

    /// <summary>
    /// The order matters only in that every part is rebuilt from UIValue. ShowBoxAndSlider may
    /// promote boxes from state 0 to 1 based on the current score before they are drawn.
    /// </summary>
    void OnEnable()
    {
        InItAllTask();
        ShowBoxAndSlider();
        ShowHuoYueNum();
        isNeedShuaxin = true;
    }


    /// <summary>
    /// Polls the grid position every frame and writes jianTou.enabled only when it has to change.
    /// Unity's Vector3 == compares approximately, so a grid within a tiny distance of (-300, 176,
    /// 0) counts as there and hides the sprite.
    /// </summary>
    void Update()
    {
        if (UIManager._instance.RenwuGridTra.localPosition == new Vector3(-300, 176, 0))
        {
            if (jianTou.enabled == true)
                jianTou.enabled = false;
        }
        else
        {
            if (jianTou.enabled == false)
                jianTou.enabled = true;
        }
    }


    /// <summary>
    /// Runs in two passes. The first promotes boxes from state 0 to 1 once the score reaches their
    /// thresholds of 20, 40, 60, 80 and 100. It never lowers a state, so a claimed box stays at 2.
    /// The second pass draws every box from its resulting state.
    /// </summary>
    private void ShowBoxAndSlider()
    {
        sliderScore.value = UIValue.GetInstance().GetTaskHuoYue() / 100.0f;

        // The branches are checked from the highest threshold down, and each one promotes every
        // box at or below its level. For example, a score of 50 fails the 100, 80 and 60 checks
        // and enters the 40 branch, promoting boxes 1 and 2. The fifth box is promoted only in
        // this branch, when the score equals exactly 100.
        if (UIValue.GetInstance().GetTaskHuoYue() == 100)
        {
            if (UIValue.GetInstance().GetTaskBox1() == 0)
                UIValue.GetInstance().WriteTaskBox1(1);
            if (UIValue.GetInstance().GetTaskBox2() == 0)
                UIValue.GetInstance().WriteTaskBox2(1);
            if (UIValue.GetInstance().GetTaskBox3() == 0)
                UIValue.GetInstance().WriteTaskBox3(1);
            if (UIValue.GetInstance().GetTaskBox4() == 0)
                UIValue.GetInstance().WriteTaskBox4(1);
            if (UIValue.GetInstance().GetTaskBox5() == 0)
                UIValue.GetInstance().WriteTaskBox5(1);
        }
        else if (UIValue.GetInstance().GetTaskHuoYue() >= 80)
        {
            if (UIValue.GetInstance().GetTaskBox1() == 0)
                UIValue.GetInstance().WriteTaskBox1(1);
            if (UIValue.GetInstance().GetTaskBox2() == 0)
                UIValue.GetInstance().WriteTaskBox2(1);
            if (UIValue.GetInstance().GetTaskBox3() == 0)
                UIValue.GetInstance().WriteTaskBox3(1);
            if (UIValue.GetInstance().GetTaskBox4() == 0)
                UIValue.GetInstance().WriteTaskBox4(1);
        }
        else if (UIValue.GetInstance().GetTaskHuoYue() >= 60)
        {
            if (UIValue.GetInstance().GetTaskBox1() == 0)
                UIValue.GetInstance().WriteTaskBox1(1);
            if (UIValue.GetInstance().GetTaskBox2() == 0)
                UIValue.GetInstance().WriteTaskBox2(1);
            if (UIValue.GetInstance().GetTaskBox3() == 0)
                UIValue.GetInstance().WriteTaskBox3(1);
        }
        else if (UIValue.GetInstance().GetTaskHuoYue() >= 40)
        {
            if (UIValue.GetInstance().GetTaskBox1() == 0)
                UIValue.GetInstance().WriteTaskBox1(1);
            if (UIValue.GetInstance().GetTaskBox2() == 0)
                UIValue.GetInstance().WriteTaskBox2(1);
        }
        else if (UIValue.GetInstance().GetTaskHuoYue() >= 20)
        {
            if (UIValue.GetInstance().GetTaskBox1() == 0)
                UIValue.GetInstance().WriteTaskBox1(1);
        }
        else
        {
            // Below 20 no box is promoted, and the check marks are hidden here. The box blocks
            // below then set them again from each box's stored state.
            boxOk1.enabled = false;
            boxOk2.enabled = false;
            boxOk3.enabled = false;
            boxOk4.enabled = false;
            boxOk5.enabled = false;
        }


        #region 宝箱1
        // State 0 stops the tween and state 2 stops it and shows the check. Both reset the scale
        // to 1 because disabling a TweenScale leaves the transform at whatever scale the tween
        // last set. State 1 starts the pulse. Boxes 2 to 5 repeat this logic.
        if (UIValue.GetInstance().GetTaskBox1() == 0)
        {
            boxOk1.enabled = false;
            boxTween1.enabled = false;
            boxTween1.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (UIValue.GetInstance().GetTaskBox1() == 1)
        {
            boxOk1.enabled = false;
            boxTween1.enabled = true;
            
        }
        else if (UIValue.GetInstance().GetTaskBox1() == 2)
        {
            boxOk1.enabled = true;
            boxTween1.enabled = false;
            boxTween1.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        #endregion

        #region 宝箱2
        if (UIValue.GetInstance().GetTaskBox2() == 0)
        {
            boxOk2.enabled = false;
            boxTween2.enabled = false;
            boxTween2.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (UIValue.GetInstance().GetTaskBox2() == 1)
        {
            boxOk2.enabled = false;
            boxTween2.enabled = true;

        }
        else if (UIValue.GetInstance().GetTaskBox2() == 2)
        {
            boxOk2.enabled = true;
            boxTween2.enabled = false;
            boxTween2.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        #endregion

        #region 宝箱3
        if (UIValue.GetInstance().GetTaskBox3() == 0)
        {
            boxOk3.enabled = false;
            boxTween3.enabled = false;
            boxTween3.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (UIValue.GetInstance().GetTaskBox3() == 1)
        {
            boxOk3.enabled = false;
            boxTween3.enabled = true;
        }
        else if (UIValue.GetInstance().GetTaskBox3() == 2)
        {
            boxOk3.enabled = true;
            boxTween3.enabled = false;
            boxTween3.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        #endregion

        #region 宝箱4
        if (UIValue.GetInstance().GetTaskBox4() == 0)
        {
            boxOk4.enabled = false;
            boxTween4.enabled = false;
            boxTween4.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (UIValue.GetInstance().GetTaskBox4() == 1)
        {
            boxOk4.enabled = false;
            boxTween4.enabled = true;
        }
        else if (UIValue.GetInstance().GetTaskBox4() == 2)
        {
            boxOk4.enabled = true;
            boxTween4.enabled = false;
            boxTween4.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        #endregion

        #region 宝箱5
        if (UIValue.GetInstance().GetTaskBox5() == 0)
        {
            boxOk5.enabled = false;
            boxTween5.enabled = false;
            boxTween5.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        else if (UIValue.GetInstance().GetTaskBox5() == 1)
        {
            boxOk5.enabled = false;
            boxTween5.enabled = true;
        }
        else if (UIValue.GetInstance().GetTaskBox5() == 2)
        {
            boxOk5.enabled = true;
            boxTween5.enabled = false;
            boxTween5.gameObject.transform.localScale = new Vector3(1, 1, 1);
        }
        #endregion
    }

    /// <summary>
    /// Converts the score to text by concatenating it with an empty string.
    /// </summary>
    private void ShowHuoYueNum()
    {
        nowScore.text = UIValue.GetInstance().GetTaskHuoYue() + "";
    }

    /// <summary>
    /// Closes the current panel, marks the UI type as GongNeng, and pages the level grid according
    /// to GetJieSuoMax. For example, 15 falls into the second band, so the grid moves to x = -1280
    /// and both arrows show. The first band hides the left arrow and the third band hides the right
    /// one. Above 30, the arrows and the grid position are left unchanged.
    /// </summary>
    private void GoLevel()
    {
        UIManager._instance.ShowHuodong(false, 2);
        UIManager._instance.NowUIType = UIType.GongNeng;

        // UISelect.btn_num is set to 3 plus GetJieSuoMax, so a value of 15 gives 18. The task
        // branches that open other screens set it to 0 instead.
        UISelect.btn_num = 3 + UIValue.GetInstance().GetJieSuoMax();
        if (UIValue.GetInstance().GetJieSuoMax() <= 10)
        {
            UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowLeft(false);
            UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowRight(true);
            UIManager._instance.XuanguanGrid.transform.localPosition = new Vector3(0, 0, 0);
        }
        else if (UIValue.GetInstance().GetJieSuoMax() <= 20)
        {
            UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowLeft(true);
            UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowRight(true);
            UIManager._instance.XuanguanGrid.transform.localPosition = new Vector3(-1280, 0, 0);
        }
        else if (UIValue.GetInstance().GetJieSuoMax() <= 30)
        {
            UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowLeft(true);
            UIManager._instance.GongnengObj.GetComponent<GongNengitemUI>().ShowRight(false);
            UIManager._instance.XuanguanGrid.transform.localPosition = new Vector3(-2560, 0, 0);
        }
    }

    /// <summary>
    /// State 0 navigates to the levels and state 1 claims the reward. State 2 only shows a message.
    /// The state is written to 2 before the button is redrawn, so InItTask1 picks up the claimed
    /// look.
    /// </summary>
    public void ClickTask1()
    {
        if (UIValue.GetInstance().GetTask1() == 0)
        {
            GoLevel();
        }
        else if (UIValue.GetInstance().GetTask1() == 1)
        {
            UIValue.GetInstance().WriteTask1(2);
            InItTask1();
            // Task 1 grants 1000 of the reward amount and 20 score. The other tasks differ only in
            // these two numbers and in where state 0 leads.
            ShowJiangli(1000, 20);
        }
        else if (UIValue.GetInstance().GetTask1() == 2)
        {
            ShowFinish();
        }
    }

    /// <summary>
    /// In state 0 this closes the current panel, opens ShowZhuanPan and zeroes UISelect.btn_num.
    /// Task 3 does the same.
    /// </summary>
    public void ClickTask2()
    {
        if (UIValue.GetInstance().GetTask2() == 0)
        {
            UIManager._instance.ShowHuodong(false, 2);
            UIManager._instance.ShowZhuanPan(true);
            UISelect.btn_num = 0;
        }
        else if (UIValue.GetInstance().GetTask2() == 1)
        {
            UIValue.GetInstance().WriteTask2(2);
            InItTask2();
            ShowJiangli(1000, 10);
        }
        else if (UIValue.GetInstance().GetTask2() == 2)
        {
            ShowFinish();
        }
    }

    public void ClickTask3()
    {
        if (UIValue.GetInstance().GetTask3() == 0)
        {
            UIManager._instance.ShowHuodong(false, 2);
            UIManager._instance.ShowZhuanPan(true);
            UISelect.btn_num = 0;
        }
        else if (UIValue.GetInstance().GetTask3() == 1)
        {
            UIValue.GetInstance().WriteTask3(2);
            InItTask3();
            ShowJiangli(1500, 20);
        }
        else if (UIValue.GetInstance().GetTask3() == 2)
        {
            ShowFinish();
        }
    }

    /// <summary>
    /// In state 0 the destination depends on comparing GetJieSuoMax with the JieSuo field. When the
    /// first is greater, ShowShengCun opens; otherwise the levels open through GoLevel. Task 5 uses
    /// the same test.
    /// </summary>
    public void ClickTask4()
    {
        if (UIValue.GetInstance().GetTask4() == 0)
        {
            if (UIValue.GetInstance().GetJieSuoMax() > UIValue.GetInstance().JieSuo)
            {
                UIManager._instance.ShowHuodong(false, 2);
                UIManager._instance.ShowShengCun(true);
                UISelect.btn_num = 0;
            }
            else
            {
                GoLevel();
            }
        }
        else if (UIValue.GetInstance().GetTask4() == 1)
        {
            UIValue.GetInstance().WriteTask4(2);
            InItTask4();
            // Task 4 grants the largest task reward, 2000 and 40 score. From a score of 40, this
            // reaches 80, which promotes boxes 3 and 4 in the same ShowJiangli call.
            ShowJiangli(2000, 40);
        }
        else if (UIValue.GetInstance().GetTask4() == 2)
        {
            ShowFinish();
        }
    }

    public void ClickTask5()
    {
        if (UIValue.GetInstance().GetTask5() == 0)
        {
            if (UIValue.GetInstance().GetJieSuoMax() > UIValue.GetInstance().JieSuo)
            {
                UIManager._instance.ShowHuodong(false, 2);
                UIManager._instance.ShowShengCun(true);
                UISelect.btn_num = 0;
            }
            else
            {
                GoLevel();
            }
        }
        else if (UIValue.GetInstance().GetTask5() == 1)
        {
            UIValue.GetInstance().WriteTask5(2);
            InItTask5();
            ShowJiangli(1000, 10);
        }
        else if (UIValue.GetInstance().GetTask5() == 2)
        {
            ShowFinish();
        }
    }



    /// <summary>
    /// State 0 shows a tip through ShowTishi and changes nothing. State 1 writes state 2 first,
    /// then shows the reward screen and grants the reward. State 2 shows a different tip.
    /// </summary>
    public void ClickBox1()
    {
        if (UIValue.GetInstance().GetTaskBox1() == 0)
        {
            UIManager._instance.ShowTishi("活跃度还不够哦");
        }
        else if (UIValue.GetInstance().GetTaskBox1() == 1)
        {
            UIValue.GetInstance().WriteTaskBox1(2);
            // toHuoDeMenuType is set before ShowHuoDe so the reward screen knows which menu it
            // came from. The same order is used in every claim.
            UIManager._instance.toHuoDeMenuType = UIType.RenWu;
            UIManager._instance.ShowHuoDe(new string[] { "糖果" }, new string[] { "x1000" });
            UIValue.GetInstance().WriteTangGuoNum(1000);
            // Redraws the boxes so the claimed one stops pulsing and shows its check mark at
            // normal scale.
            ShowBoxAndSlider();
        }
        else if (UIValue.GetInstance().GetTaskBox1() == 2)
        {
            UIManager._instance.ShowTishi("已领取奖励");
        }

    }

    public void ClickBox2()
    {
        if (UIValue.GetInstance().GetTaskBox2() == 0)
        {
            UIManager._instance.ShowTishi("活跃度还不够哦");
        }
        else if (UIValue.GetInstance().GetTaskBox2() == 1)
        {
            UIValue.GetInstance().WriteTaskBox2(2);
            UIManager._instance.toHuoDeMenuType = UIType.RenWu;
            UIManager._instance.ShowHuoDe(new string[] { "糖果" }, new string[] { "x2000" });
            UIValue.GetInstance().WriteTangGuoNum(2000);
            ShowBoxAndSlider();
        }
        else if (UIValue.GetInstance().GetTaskBox2() == 2)
        {
            UIManager._instance.ShowTishi("已领取奖励");
        }

    }

    public void ClickBox3()
    {
        if (UIValue.GetInstance().GetTaskBox3() == 0)
        {
            UIManager._instance.ShowTishi("活跃度还不够哦");
        }
        else if (UIValue.GetInstance().GetTaskBox3() == 1)
        {
            UIValue.GetInstance().WriteTaskBox3(2);
            UIManager._instance.toHuoDeMenuType = UIType.RenWu;
            UIManager._instance.ShowHuoDe(new string[] { "糖果" }, new string[] { "x5000" });
            UIValue.GetInstance().WriteTangGuoNum(5000);
            ShowBoxAndSlider();
        }
        else if (UIValue.GetInstance().GetTaskBox3() == 2)
        {
            UIManager._instance.ShowTishi("已领取奖励");
        }

    }

    public void ClickBox4()
    {
        if (UIValue.GetInstance().GetTaskBox4() == 0)
        {
            UIManager._instance.ShowTishi("活跃度还不够哦");
        }
        else if (UIValue.GetInstance().GetTaskBox4() == 1)
        {
            UIValue.GetInstance().WriteTaskBox4(2);
            UIManager._instance.toHuoDeMenuType = UIType.RenWu;
            // Box 4 passes two parallel arrays, names and amounts, whose entries line up by index.
            // WriteJiaShiqiNum is then called with the same count of 3 that the screen shows.
            UIManager._instance.ShowHuoDe(new string[] { "糖果", "加时器" }, new string[] { "x5000", "x3" });
            UIValue.GetInstance().WriteTangGuoNum(5000);
            UIValue.GetInstance().WriteJiaShiqiNum(3);
            ShowBoxAndSlider();
        }
        else if (UIValue.GetInstance().GetTaskBox4() == 2)
        {
            UIManager._instance.ShowTishi("已领取奖励");
        }
    }

    public void ClickBox5()
    {
        if (UIValue.GetInstance().GetTaskBox5() == 0)
        {
            UIManager._instance.ShowTishi("活跃度还不够哦");
        }
        else if (UIValue.GetInstance().GetTaskBox5() == 1)
        {
            UIValue.GetInstance().WriteTaskBox5(2);
            UIManager._instance.toHuoDeMenuType = UIType.RenWu;
            // Box 5 pairs its reward name with "x10000" and "x5". The matching WriteTangGuoNum and
            // WriteBianshenKaNum calls pass the same numbers.
            UIManager._instance.ShowHuoDe(new string[] { "糖果", "变身卡" }, new string[] { "x10000", "x5" });
            UIValue.GetInstance().WriteTangGuoNum(10000);
            UIValue.GetInstance().WriteBianshenKaNum(5);
            ShowBoxAndSlider();
        }
        else if (UIValue.GetInstance().GetTaskBox5() == 2)
        {
            UIManager._instance.ShowTishi("已领取奖励");
        }
    }

    /// <summary>
    /// Shared reward path for task claims. It shows the amount without the "x" prefix the boxes
    /// use, passes it to WriteTangGuoNum, and stores the score as its current value plus
    /// _huoyueNum. For example, 40 plus 20 is stored as 60.
    /// </summary>
    private void ShowJiangli(int _tangguoNum, int _huoyueNum)
    {
        UIManager._instance.toHuoDeMenuType = UIType.RenWu;
        UIManager._instance.ShowHuoDe(new string[] { "糖果" }, new string[] { "" + _tangguoNum });
        UIValue.GetInstance().WriteTangGuoNum(_tangguoNum);
        UIValue.GetInstance().WriteTaskHuoYue(UIValue.GetInstance().GetTaskHuoYue() + _huoyueNum);
        isNeedShuaxin = true;
        // Called after the new score is written so that boxes newly past a threshold become
        // claimable and the slider moves in the same click. ShowRenwuRed runs last, after all
        // state has been stored.
        ShowBoxAndSlider();
        ShowHuoYueNum();
        UIManager._instance.ShowRenwuRed();
    }

    /// <summary>
    /// Reached when a task already in state 2 is clicked again. It only shows a tip and writes
    /// nothing.
    /// </summary>
    private void ShowFinish()
    {
        UIManager._instance.ShowTishi("已领取");
    }
}
