/*
 * Drives the in-game HUD for the MaoXian mode. Each frame it eases the shown score toward
 * GameManager's NowScore, refreshes the two item counts, counts play time and a countdown, and
 * checks score thresholds for stars and stages. Star changes go through SetStar, which spawns a
 * flying star that a delayed coroutine turns into a lit slot. When the countdown runs out, Change
 * hands off to ShowSelfBaozhaOverWin, which starts the switch to the over state once
 * GameController's conditions hold. Update needs Awake's widget lookups and the gameController
 * that Start finds.
 */
using UnityEngine;
using System.Collections;

public class MaoXianMenu : MonoBehaviour {

    UILabel scoreNow;
    UILabel daojuNum1;
    UILabel daojuNum2;
    UILabel useTime;
    /// <summary>
    /// Seconds of countdown already used; Change advances it and subtracts it from
    /// MaoxianStartTime.
    /// </summary>
    float jishitime;
    /// <summary>
    /// Seconds spent in the game state only; its whole part is published as MaoxianAllTime.
    /// </summary>
    float jishitimeAdd;
    UILabel maxLishiScore;
    UILabel nextStarScore;
    GameObject star;

    UISprite star1;
    UISprite star2;
    UISprite star3;
    UISprite star4;


    void Awake()
    {
        scoreNow = transform.Find("nowScoreBg/nowScore").GetComponent<UILabel>();
        daojuNum1 = transform.Find("daojuJiashiqi/num").GetComponent<UILabel>();
        daojuNum2 = transform.Find("daojuBianshenka/num").GetComponent<UILabel>();
        useTime = transform.Find("timeBg/num").GetComponent<UILabel>();
        star = transform.Find("star").gameObject;

        maxLishiScore = transform.Find("maxScoreBg/score").GetComponent<UILabel>();
        nextStarScore = transform.Find("nextStarScore/mubiaoScore").GetComponent<UILabel>();

        star1 = transform.Find("starBg/star1").GetComponent<UISprite>();
        star2 = transform.Find("starBg/star2").GetComponent<UISprite>();
        star3 = transform.Find("starBg/star3").GetComponent<UISprite>();
        star4 = transform.Find("starBg/star4").GetComponent<UISprite>();

    }
        

    
    void Start()
    {
        // Raises the stored ShengCun count by one each time this HUD starts.
        UIValue.GetInstance().WriteShengCunAllNum(UIValue.GetInstance().GetShengCunAllNum() + 1);

        gameController = GameObject.Find("GameController").GetComponent<GameController>();
        maxLishiScore.text = "[b]" + UIValue.GetInstance().GetMaxScoreNum();

        // Fills the target and countdown labels before the first frame; this call also adds one
        // frame's deltaTime to jishitime.
        Change();
    }

    /// <summary>
    /// Score currently displayed, which trails NowScore while ShowScore counts it up.
    /// </summary>
    private int scoreShow = 0;
    void Update()
    {
        ShowScore();
        if (GameUIManager._instance.gameType == GameUIManager.GameType.game || GameUIManager._instance.gameType == GameUIManager.GameType.start)
        {
            daojuNum1.text = "[b]x" + UIValue.GetInstance().GetJiaShiqiNum();
            daojuNum2.text = "[b]x" + UIValue.GetInstance().GetBianshenKaNum();
        }
        if (GameUIManager._instance.gameType == GameUIManager.GameType.game)
        {
            // Play time and the countdown advance only in the game state, so any other state
            // freezes both.
            jishitimeAdd += Time.deltaTime;
            GameManager.GetInstance().MaoxianAllTime = (int)jishitimeAdd;
            Change();
        }

        // Runs every frame in every state, so a threshold crossing is caught on the frame NowScore
        // reaches it.
        PanDuanStarNum();
    }
    /// <summary>
    /// For star count n, slots before n are lit at once, slot n gets a flying star if it is not lit
    /// yet, and later slots return to star0. A count of 0 clears every slot, and values above 4
    /// change nothing. Each check before an assignment leaves a sprite alone when it already shows
    /// the wanted name.
    /// </summary>
    void SetStar(int _num)
    {
        switch (_num)
        {
            case 0:
                if (star1.spriteName != "star0")
                    star1.spriteName = "star0";
                if (star2.spriteName != "star0")
                    star2.spriteName = "star0";
                if (star3.spriteName != "star0")
                    star3.spriteName = "star0";
                if (star4.spriteName != "star0")
                    star4.spriteName = "star0";
                break;
            case 1:
                if (star1.spriteName != "star1")
                {
                    // The flying star reaches the slot in 1 s and is destroyed at 1.2 s, after
                    // moveStar1 has lit the slot at 1 s.
                    GameObject objStar = CreatStarObj();
                    iTween.MoveTo(objStar, star1.transform.position, 1f);
                    Destroy(objStar, 1.2f);
                    StartCoroutine(moveStar1(1f));
                }



                if (star2.spriteName != "star0")
                    star2.spriteName = "star0";
                if (star3.spriteName != "star0")
                    star3.spriteName = "star0";
                if (star4.spriteName != "star0")
                    star4.spriteName = "star0";
                break;
            case 2:
                if (star1.spriteName != "star1")
                    star1.spriteName = "star1";
                if (star2.spriteName != "star1")
                {
                    GameObject objStar = CreatStarObj();
                    iTween.MoveTo(objStar, star2.transform.position, 1f);
                    Destroy(objStar, 1.2f);
                    StartCoroutine(moveStar2(1f));
                }


                if (star3.spriteName != "star0")
                    star3.spriteName = "star0";
                if (star4.spriteName != "star0")
                    star4.spriteName = "star0";
                break;
            case 3:
                if (star1.spriteName != "star1")
                    star1.spriteName = "star1";
                if (star2.spriteName != "star1")
                    star2.spriteName = "star1";
                if (star3.spriteName != "star1")
                {
                    GameObject objStar = CreatStarObj();
                    iTween.MoveTo(objStar, star3.transform.position, 1f);
                    Destroy(objStar, 1.2f);
                    StartCoroutine(moveStar3(1f));
                }


                if (star4.spriteName != "star0")
                    star4.spriteName = "star0";
                break;
            case 4:
                if (star1.spriteName != "star1")
                    star1.spriteName = "star1";
                if (star2.spriteName != "star1")
                    star2.spriteName = "star1";
                if (star3.spriteName != "star1")
                    star3.spriteName = "star1";
                if (star4.spriteName != "star1")
                {
                    GameObject objStar = CreatStarObj();
                    iTween.MoveTo(objStar, star4.transform.position, 1f);
                    Destroy(objStar, 1.2f);
                    StartCoroutine(moveStar4(1f));
                }

                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Lights the star only after the fly-in delay, so the slot changes when the moving star
    /// reaches it, and not when a new stage has cleared the stars meanwhile.
    /// </summary>
    IEnumerator moveStar1(float _time)
    {
        yield return new WaitForSeconds(_time);
        if (GameManager.GetInstance().MaoXianStarNum >= 1)
            star1.spriteName = "star1";
    }

    IEnumerator moveStar2(float _time)
    {
        yield return new WaitForSeconds(_time);
        if (GameManager.GetInstance().MaoXianStarNum >= 2)
            star2.spriteName = "star1";
    }

    IEnumerator moveStar3(float _time)
    {
        yield return new WaitForSeconds(_time);
        if (GameManager.GetInstance().MaoXianStarNum >= 3)
            star3.spriteName = "star1";
    }

    IEnumerator moveStar4(float _time)
    {
        yield return new WaitForSeconds(_time);
        if (GameManager.GetInstance().MaoXianStarNum >= 4)
            star4.spriteName = "star1";
    }

    /// <summary>
    /// Instantiates the StarObj prefab as a child of this HUD through NGUITools.AddChild; iTween
    /// then moves it to the slot.
    /// </summary>
    GameObject CreatStarObj()
    {
        return NGUITools.AddChild(gameObject, GameManager.GetInstance().StarObj);
    }

    /// <summary>
    /// The stage check comes first, so crossing (MaoxianJieDuan + 1) * JieDuanScore() advances the
    /// stage and resets the stars instead of adding one. With JieDuanScore() at 1000 and stage 0, a
    /// score of 1000 moves to stage 1 with 0 stars. Otherwise reaching MaoxianNextStarScore() adds
    /// one star, so at most one change happens per frame.
    /// </summary>
    void PanDuanStarNum()
    {
       
        if (GameManager.GetInstance().NowScore >= (GameManager.GetInstance().MaoxianJieDuan + 1) * GameManager.GetInstance().JieDuanScore())
        {
            GameManager.GetInstance().MaoxianJieDuan += 1;
            GameManager.GetInstance().MaoXianStarNum = 0;
            SetStar(GameManager.GetInstance().MaoXianStarNum);
            GameUIManager._instance.ShowTixing(0);
        }
        else if (GameManager.GetInstance().NowScore >= GameManager.GetInstance().MaoxianNextStarScore())
        {
           
                GameManager.GetInstance().MaoXianStarNum += 1;
                SetStar(GameManager.GetInstance().MaoXianStarNum);
           
            
        }
    }

    

    /// <summary>
    /// Counts the shown score up in steps of a tenth of NowScore, at least 1: going from 0 to 250
    /// takes ten frames of 25. When the shown value is not below NowScore, for example after the
    /// score dropped, it snaps straight to it.
    /// </summary>
    void ShowScore()
    {
        if (scoreShow < GameManager.GetInstance().NowScore)
        {
            int step = Mathf.Max(1, GameManager.GetInstance().NowScore / 10);
            // Clamps the last step so the display never passes NowScore.
            if (scoreShow + step <= GameManager.GetInstance().NowScore)
            {
                scoreShow += step;
            }
            else
            {
                scoreShow = GameManager.GetInstance().NowScore;
            }
        }
        else
        {
            scoreShow = GameManager.GetInstance().NowScore;
        }
        scoreNow.text = "[b]" + scoreShow;
    }

    /// <summary>
    /// Remaining time is MaoxianStartTime minus jishitime, split into whole minutes and seconds,
    /// with a zero added before seconds below 10. For example, 125.4 s left gives minutes 2 and
    /// seconds 5, shown as 02:05.
    /// </summary>
    void Change()
    {
        nextStarScore.text = "[b]" + GameManager.GetInstance().MaoxianNextStarScore();
        if (GameManager.GetInstance().MaoxianStartTime - jishitime > 0)
        {
            jishitime += Time.deltaTime;
            if ((GameManager.GetInstance().MaoxianStartTime - jishitime) % 60 >= 10)
            {
                useTime.text = "[b]0" + (int)((GameManager.GetInstance().MaoxianStartTime - jishitime) / 60) + ":" + (int)((GameManager.GetInstance().MaoxianStartTime - jishitime) % 60);
            }
            else
            {
                useTime.text = "[b]0" + (int)((GameManager.GetInstance().MaoxianStartTime - jishitime) / 60) + ":0" + (int)((GameManager.GetInstance().MaoxianStartTime - jishitime) % 60);
            }
        }
        else
        {
            // Once time is used up, this branch runs on every later call, so ShowSelfBaozhaOverWin
            // has to guard itself.
            ShowSelfBaozhaOverWin();
        }
    }

    /// <summary>
    /// Set when the end sequence starts, so the per-frame calls from Change start ShowOver only
    /// once.
    /// </summary>
    bool isHaveShowWinOrLose = false;
    public GameController gameController;
    void ShowSelfBaozhaOverWin()
    {
        // The game ends only when selfBaoZhaList holds at most one entry and IsStartDown is false;
        // until both hold, the check repeats each frame.
        if (gameController.selfBaoZhaList.Count <= 1 && !gameController.IsStartDown && !isHaveShowWinOrLose)
        {
            isHaveShowWinOrLose = true;
            StartCoroutine(ShowOver());
        }

    }

    /// <summary>
    /// Waits 1 s before switching to the over state and calling ShowOver(true, true).
    /// </summary>
    IEnumerator ShowOver()
    {
        yield return new WaitForSeconds(1f);
        GameUIManager._instance.gameType = GameUIManager.GameType.over;
        GameUIManager._instance.ShowOver(true, true);
    }




}
