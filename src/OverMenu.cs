/*
 * Fills the end-of-game panel for both play modes and leaves it for the UI scene. Awake caches the
 * widgets. Start wires the single continue button, registers it as gameSelect.OverBtn and hides
 * the second task when the level's IshaveIceNum entry is 0. Update, in the over state only, routes
 * the selection cursor and Escape to ClickHome. LevelOver serves level play: it marks the two
 * tasks and, on a win, shows stars, grants items, keeps the best star count and may unlock the
 * next level. MaoxianOver instead shows score, play time, record rewards and the stage's stars.
 */
using UnityEngine;

public class OverMenu : MonoBehaviour
{
    /// <summary>
    /// The only button; InIt finds it in Start, so Click and ClickHome depend on Start having run.
    /// </summary>
    GameObject btnArrays;

    /// <summary>
    /// These reward icons and labels serve both modes: level wins use them as placed, while
    /// MaoxianOver swaps their sprites for its record rewards.
    /// </summary>
    UISprite leftJishiqiJiangli;
    UILabel leftJishiqiJiangliNum;

    UISprite rightbianshenka;
    UILabel rightbianshenkaNum;

    /// <summary>
    /// Panel for level play; maoxianObj is the MaoXian panel, and each end routine turns one on and
    /// the other off.
    /// </summary>
    GameObject levelObj;
    UILabel taskLabel1;
    UILabel taskLabel2;
    UISprite isFinishSprite1;
    UISprite isFinishSprite2;
    UISprite winOrLoseSprite;
    UILabel nowScoreLevel;
    UISprite star1;
    UISprite star2;
    UISprite star3;
    UISprite star4;


    GameObject maoxianObj;
    UILabel nowScoreMaoxian;
    UILabel takeTime;

    /// <summary>
    /// Every path is relative to this panel, so a renamed child makes Find return null and the
    /// GetComponent call on it throw.
    /// </summary>
    void Awake()
    {
        leftJishiqiJiangli = transform.Find("blackBg/daojuBgLeft/Sprite").GetComponent<UISprite>();
        leftJishiqiJiangliNum = transform.Find("blackBg/daojuBgLeft/Sprite/num").GetComponent<UILabel>();
        rightbianshenka = transform.Find("blackBg/daojuBgrignt/Sprite").GetComponent<UISprite>();
        rightbianshenkaNum = transform.Find("blackBg/daojuBgrignt/Sprite/num").GetComponent<UILabel>();
        levelObj = transform.Find("LevelBg").gameObject;
        taskLabel1 = transform.Find("LevelBg/taskBg/task1").GetComponent<UILabel>();
        taskLabel2 = transform.Find("LevelBg/taskBg/task2").GetComponent<UILabel>();
        isFinishSprite1 = transform.Find("LevelBg/taskBg/task1/isOk1").GetComponent<UISprite>();
        isFinishSprite2 = transform.Find("LevelBg/taskBg/task2/isOk2").GetComponent<UISprite>();
        winOrLoseSprite = transform.Find("LevelBg/winOrLose").GetComponent<UISprite>();
        nowScoreLevel = transform.Find("LevelBg/score").GetComponent<UILabel>();

        star1 = transform.Find("star1").GetComponent<UISprite>();
        star2 = transform.Find("star2").GetComponent<UISprite>();
        star3 = transform.Find("star3").GetComponent<UISprite>();
        star4 = transform.Find("star4").GetComponent<UISprite>();


        maoxianObj = transform.Find("maoxianBg").gameObject;
        nowScoreMaoxian = transform.Find("maoxianBg/score").GetComponent<UILabel>();
        takeTime = transform.Find("maoxianBg/time").GetComponent<UILabel>();


    }

    void Start()
    {
        // InIt must run before InItEvent, because the handler is attached to the button InIt
        // finds.
        InIt();
        InItEvent();
        GameUIManager._instance.gameSelect.OverBtn = btnArrays;
        // NowLevel is 1-based, so level 1 reads index 0; a 0 entry hides the second task line.
        if (GameManager.GetInstance().IshaveIceNum()[GameManager.GetInstance().NowLevel - 1] == 0)
        {
            taskLabel2.gameObject.SetActive(false);
        }
        else
        {
            taskLabel2.gameObject.SetActive(true);
        }
    }

    void Update()
    {
        // Input is handled only in the over state, so the cursor and Escape do nothing here while
        // the game runs.
        if (GameUIManager._instance.gameType == GameUIManager.GameType.over)
        {
            Click();
        }
    }

    void InIt()
    {
        btnArrays = transform.Find("btn_goon").gameObject;
    }
    void InItEvent()
    {
        UIEventListener.Get(btnArrays).onClick = ClickHome;
    }

    /// <summary>
    /// When the selection cursor sits on the button, the button's click handler is copied onto the
    /// cursor's click child, so activating the cursor acts like clicking the button. Escape calls
    /// ClickHome directly.
    /// </summary>
    void Click()
    {
        if (GameUIManager._instance.GameSelectObj.transform.position == btnArrays.transform.position)
        {
            GameUIManager._instance.GameSelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = btnArrays.GetComponent<UIEventListener>().onClick;
        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            ClickHome(gameObject);
        }
    }

    void ClickHome(GameObject obj)
    {
        // Acts only once gameSelect.JishiTime has reached 0.5, then resets it to 0, so further
        // presses do nothing until it reaches 0.5 again.
        if (GameUIManager._instance.gameSelect.JishiTime >= 0.5f)
        {
            GameUIManager._instance.gameSelect.JishiTime = 0;
            GameUIManager._instance.SceneJumpToUI();
        }
    }

    /// <summary>
    /// Both targets come from per-level tables indexed by NowLevel - 1: the score target from
    /// column 0 of MuBiaoArrays(), the ice target from IceAllNum(). On a win both tasks are ticked
    /// without checking. On a loss each is judged separately.
    /// </summary>
    public void LevelOver(bool _isWin, bool _isFinishTask)
    {
        taskLabel1.text = "分数达到:[b]" + GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel - 1, 0];
        taskLabel2.text = "消除冰块:[b]" + GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel - 1];
        nowScoreLevel.text = "分数：[b]" + GameManager.GetInstance().NowScore;
      

        if (_isWin)
        {
            isFinishSprite1.spriteName = "ok";
            isFinishSprite2.spriteName = "ok";
            LevelWin();
        }
        else
        {
            LevelLose();
            // With a target of 5000, a score of 5200 and HaveDesIceNum 3 against an IceAllNum
            // entry of 10, the score task shows ok and the ice task no.
            if (GameManager.GetInstance().NowScore >= GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel - 1, 0])
            {
                isFinishSprite1.spriteName = "ok";
            }
            else
            {
                isFinishSprite1.spriteName = "no";
            }
            if (GameManager.GetInstance().HaveDesIceNum >= GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel - 1])
            {
                isFinishSprite2.spriteName = "ok";
            }
            else
            {
                isFinishSprite2.spriteName = "no";
            }
        }
    }

    /// <summary>
    /// Lights the first StarNum slots and dims the rest; a StarNum outside 0 to 4 leaves the
    /// sprites as they were.
    /// </summary>
    void ShowStar()
    {
        switch (GameManager.GetInstance().StarNum)
        {
            case 0:
                star1.spriteName = "star0";
                star2.spriteName = "star0";
                star3.spriteName = "star0";
                star4.spriteName = "star0";
                break;
            case 1:
                star1.spriteName = "star1";
                star2.spriteName = "star0";
                star3.spriteName = "star0";
                star4.spriteName = "star0";
                break;
            case 2:
                star1.spriteName = "star1";
                star2.spriteName = "star1";
                star3.spriteName = "star0";
                star4.spriteName = "star0";
                break;
            case 3:
                star1.spriteName = "star1";
                star2.spriteName = "star1";
                star3.spriteName = "star1";
                star4.spriteName = "star0";
                break;
            case 4:
                star1.spriteName = "star1";
                star2.spriteName = "star1";
                star3.spriteName = "star1";
                star4.spriteName = "star1";
                break;
            default:
                break;
        }
    }
    void LevelWin()
    {
        levelObj.SetActive(true);
        maoxianObj.SetActive(false);
        winOrLoseSprite.spriteName = "完成";
        // MakePixelPerfect gives the widget the size of the sprite just set.
        winOrLoseSprite.MakePixelPerfect();
        ShowStar();
        ShowLevelJiangli();
        // Task1 is written only while it is still 0, so only the first win changes it.
        if (UIValue.GetInstance().GetTask1() == 0)
        {
            UIValue.GetInstance().WriteTask1(1);
        }
    }

    void LevelLose()
    {
        levelObj.SetActive(true);
        maoxianObj.SetActive(false); 
        winOrLoseSprite.spriteName = "未完成";
        winOrLoseSprite.MakePixelPerfect();
        // A loss always shows four dim stars and hides both reward icons, whatever StarNum holds.
        star1.spriteName = "star0";
        star2.spriteName = "star0";
        star3.spriteName = "star0";
        star4.spriteName = "star0";

        leftJishiqiJiangli.gameObject.SetActive(false);
        rightbianshenka.gameObject.SetActive(false);
    }

    /// <summary>
    /// Shows one of each item and passes 1 to WriteJiaShiqiNum and WriteBianshenKaNum before saving
    /// the star count.
    /// </summary>
    void ShowLevelJiangli()
    {
        leftJishiqiJiangli.gameObject.SetActive(true);
        rightbianshenka.gameObject.SetActive(true);

        leftJishiqiJiangliNum.text = "[b]x1";
        rightbianshenkaNum.text = "[b]x1";
        UIValue.GetInstance().WriteJiaShiqiNum(1);
        UIValue.GetInstance().WriteBianshenKaNum(1);
        SaveStarNum();

        // The unlock counter moves only when the won level is the highest unlocked, so replaying
        // an earlier level unlocks nothing: JieSuoMax 7 with NowLevel 7 becomes 8. At level 30 the
        // method returns before the increase, so the counter stays at 30.
        if (UIValue.GetInstance().GetJieSuoMax() == GameManager.GetInstance().NowLevel)
        {
            if(GameManager.GetInstance().NowLevel==30)
                return;
            UIValue.GetInstance().WriteJieSuoMax(UIValue.GetInstance().GetJieSuoMax() + 1);
        }
    }


    /// <summary>
    /// Keeps the best result per level: the stored count for NowLevel is overwritten only when
    /// StarNum is higher. With 2 stored, a new 3 writes 3 and a new 1 keeps 2. Levels outside 1 to
    /// 30 store nothing.
    /// </summary>
    void SaveStarNum()
    {
        switch (GameManager.GetInstance().NowLevel)
        {
            case 1:
                if (UIValue.GetInstance().GetLevel1() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel1(GameManager.GetInstance().StarNum);
                }
                break;
            case 2:
                if (UIValue.GetInstance().GetLevel2() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel2(GameManager.GetInstance().StarNum);
                }
                break;
            case 3:
                if (UIValue.GetInstance().GetLevel3() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel3(GameManager.GetInstance().StarNum);
                }
                break;
            case 4:
                if (UIValue.GetInstance().GetLevel4() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel4(GameManager.GetInstance().StarNum);
                }
                break;
            case 5:
                if (UIValue.GetInstance().GetLevel5() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel5(GameManager.GetInstance().StarNum);
                }
                break;
            case 6:
                if (UIValue.GetInstance().GetLevel6() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel6(GameManager.GetInstance().StarNum);
                }
                break;
            case 7:
                if (UIValue.GetInstance().GetLevel7() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel7(GameManager.GetInstance().StarNum);
                }
                break;
            case 8:
                if (UIValue.GetInstance().GetLevel8() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel8(GameManager.GetInstance().StarNum);
                }
                break;
            case 9:
                if (UIValue.GetInstance().GetLevel9() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel9(GameManager.GetInstance().StarNum);
                }
                break;
            case 10:
                if (UIValue.GetInstance().GetLevel10() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel10(GameManager.GetInstance().StarNum);
                }
                break;
            case 11:
                if (UIValue.GetInstance().GetLevel11() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel11(GameManager.GetInstance().StarNum);
                }
                break;
            case 12:
                if (UIValue.GetInstance().GetLevel12() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel12(GameManager.GetInstance().StarNum);
                }
                break;
            case 13:
                if (UIValue.GetInstance().GetLevel13() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel13(GameManager.GetInstance().StarNum);
                }
                break;
            case 14:
                if (UIValue.GetInstance().GetLevel14() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel14(GameManager.GetInstance().StarNum);
                }
                break;
            case 15:
                if (UIValue.GetInstance().GetLevel15() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel15(GameManager.GetInstance().StarNum);
                }
                break;
            case 16:
                if (UIValue.GetInstance().GetLevel16() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel16(GameManager.GetInstance().StarNum);
                }
                break;
            case 17:
                if (UIValue.GetInstance().GetLevel17() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel17(GameManager.GetInstance().StarNum);
                }
                break;
            case 18:
                if (UIValue.GetInstance().GetLevel18() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel18(GameManager.GetInstance().StarNum);
                }
                break;
            case 19:
                if (UIValue.GetInstance().GetLevel19() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel19(GameManager.GetInstance().StarNum);
                }
                break;
            case 20:
                if (UIValue.GetInstance().GetLevel20() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel20(GameManager.GetInstance().StarNum);
                }
                break;
            case 21:
                if (UIValue.GetInstance().GetLevel21() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel21(GameManager.GetInstance().StarNum);
                }
                break;
            case 22:
                if (UIValue.GetInstance().GetLevel22() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel22(GameManager.GetInstance().StarNum);
                }
                break;
            case 23:
                if (UIValue.GetInstance().GetLevel23() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel23(GameManager.GetInstance().StarNum);
                }
                break;
            case 24:
                if (UIValue.GetInstance().GetLevel24() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel24(GameManager.GetInstance().StarNum);
                }
                break;
            case 25:
                if (UIValue.GetInstance().GetLevel25() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel25(GameManager.GetInstance().StarNum);
                }
                break;
            case 26:
                if (UIValue.GetInstance().GetLevel26() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel26(GameManager.GetInstance().StarNum);
                }
                break;
            case 27:
                if (UIValue.GetInstance().GetLevel27() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel27(GameManager.GetInstance().StarNum);
                }
                break;
            case 28:
                if (UIValue.GetInstance().GetLevel28() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel28(GameManager.GetInstance().StarNum);
                }
                break;
            case 29:
                if (UIValue.GetInstance().GetLevel29() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel29(GameManager.GetInstance().StarNum);
                }
                break;
            case 30:
                if (UIValue.GetInstance().GetLevel30() < GameManager.GetInstance().StarNum)
                {
                    UIValue.GetInstance().WriteLevel30(GameManager.GetInstance().StarNum);
                }
                break;
            default:
                break;
        }
    }

    public void MaoxianOver()
    {
        levelObj.SetActive(false);
        maoxianObj.SetActive(true);
        nowScoreMaoxian.text = "分数：[b]" + GameManager.GetInstance().NowScore;
        // MaoxianAllTime holds whole seconds, split into minutes and seconds. Minutes below 10 get
        // a leading zero, and seconds below 10 a padded zero: 125 gives 02:05, while 605 gives
        // 10:05.
        if (GameManager.GetInstance().MaoxianAllTime / 60 >= 10)
        {
            if (GameManager.GetInstance().MaoxianAllTime % 60 >= 10)
            {
                takeTime.text = "用时：[b]" + GameManager.GetInstance().MaoxianAllTime / 60 + ":" + GameManager.GetInstance().MaoxianAllTime % 60;
            }
            else
            {
                takeTime.text = "用时：[b]" + GameManager.GetInstance().MaoxianAllTime / 60 + ":0" + GameManager.GetInstance().MaoxianAllTime % 60;
            }
        }
        else
        {
            if (GameManager.GetInstance().MaoxianAllTime % 60 >= 10)
            {
                takeTime.text = "用时：[b]0" + GameManager.GetInstance().MaoxianAllTime / 60 + ":" + GameManager.GetInstance().MaoxianAllTime % 60;
            }
            else
            {
                takeTime.text = "用时：[b]0" + GameManager.GetInstance().MaoxianAllTime / 60 + ":0" + GameManager.GetInstance().MaoxianAllTime % 60;
            }
        }
        ShowMaoxianJiangli();
        ShowStarMaoxian();
    }

    /// <summary>
    /// Only a score strictly above the stored best counts. It stores the new best with its play
    /// time, switches both reward icons to the record sprites, shows x1000 and x5, and writes 1000
    /// and 5 through WriteTangGuoNum and WriteRuchangquanNum. An equal or lower score hides both
    /// icons.
    /// </summary>
    void ShowMaoxianJiangli()
    {
        if (GameManager.GetInstance().NowScore > UIValue.GetInstance().GetMaxScoreNum())
        {
            UIValue.GetInstance().WriteMaxScoreNum(GameManager.GetInstance().NowScore);
            UIValue.GetInstance().WriteMaxScoreTime(GameManager.GetInstance().MaoxianAllTime);
            leftJishiqiJiangli.gameObject.SetActive(true);
            rightbianshenka.gameObject.SetActive(true);
            leftJishiqiJiangli.spriteName = "糖果";
            leftJishiqiJiangli.MakePixelPerfect();
            rightbianshenka.spriteName = "入场券";
            rightbianshenka.MakePixelPerfect();
            leftJishiqiJiangliNum.text = "[b]x1000";
            rightbianshenkaNum.text = "[b]x5";
            UIValue.GetInstance().WriteTangGuoNum(1000);
            UIValue.GetInstance().WriteRuchangquanNum(5);
            // Task4 is written only while it is still 0, so only the first record changes it.
            if (UIValue.GetInstance().GetTask4()==0)
            {
                UIValue.GetInstance().WriteTask4(1);
            }
        }
        else
        {
            leftJishiqiJiangli.gameObject.SetActive(false);
            rightbianshenka.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Shows MaoXianStarNum, the stars reached in the current stage, since each stage change in the
    /// HUD resets it to 0; values outside 0 to 4 leave the sprites unchanged.
    /// </summary>
    void ShowStarMaoxian()
    {
        switch (GameManager.GetInstance().MaoXianStarNum)
        {
            case 0:
                star1.spriteName = "star0";
                star2.spriteName = "star0";
                star3.spriteName = "star0";
                star4.spriteName = "star0";
                break;
            case 1:
                star1.spriteName = "star1";
                star2.spriteName = "star0";
                star3.spriteName = "star0";
                star4.spriteName = "star0";
                break;
            case 2:
                star1.spriteName = "star1";
                star2.spriteName = "star1";
                star3.spriteName = "star0";
                star4.spriteName = "star0";
                break;
            case 3:
                star1.spriteName = "star1";
                star2.spriteName = "star1";
                star3.spriteName = "star1";
                star4.spriteName = "star0";
                break;
            case 4:
                star1.spriteName = "star1";
                star2.spriteName = "star1";
                star3.spriteName = "star1";
                star4.spriteName = "star1";
                break;
            default:
                break;
        }
    }
}
