/*
 * Runs the pause menu. Start gathers the continue, home and restart buttons, attaches their
 * handlers and hands the array to gameSelect as StopBtnArrays. Update, in the stop state only,
 * lets the selection cursor trigger the button it sits on and maps Escape to continue. Each
 * handler acts only when gameSelect.JishiTime has reached 0.5 and then resets it to 0, so presses
 * inside that window are ignored.
 */
using UnityEngine;

public class StopMenu : MonoBehaviour
{
    GameObject[] btnArrays;

    void Start()
    {
        InIt();
        InItEvent();
        GameUIManager._instance.gameSelect.StopBtnArrays = btnArrays;
    }

    void Update()
    {
        if (GameUIManager._instance.gameType == GameUIManager.GameType.stop)
        {
            Click();
        }
    }

    void InIt()
    {
        // Click checks positions in this array order; InIt must run before InItEvent, which
        // indexes it.
        btnArrays=new GameObject[3];
        btnArrays[0]=transform.Find("btnGoon").gameObject;
        btnArrays[1] = transform.Find("btnHome").gameObject;
        btnArrays[2] = transform.Find("btnResStart").gameObject;
    }
    void InItEvent()
    {
        UIEventListener.Get(btnArrays[0]).onClick = ClickGoOn;
        UIEventListener.Get(btnArrays[1]).onClick = ClickBack;
        UIEventListener.Get(btnArrays[2]).onClick = ClickResStart;
    }

    void Click()
    {
        for (int i = 0; i < btnArrays.Length; i++)
        {
            if (GameUIManager._instance.GameSelectObj.transform.position == btnArrays[i].transform.position)
            {
                GameUIManager._instance.GameSelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = btnArrays[i].GetComponent<UIEventListener>().onClick;
            }
        }

        if(Input.GetKeyUp(KeyCode.Escape))
        {
            ClickGoOn(gameObject);
        }
    }
    void ClickGoOn(GameObject obj)
    {
        if (GameUIManager._instance.gameSelect.JishiTime >= 0.5f)
        {
            GameUIManager._instance.gameSelect.JishiTime = 0;
            GameUIManager._instance.ShowStop(false);
            GameUIManager._instance.gameType = GameUIManager.GameType.game;
        }
    }
    void ClickBack(GameObject obj)
    {
        if (GameUIManager._instance.gameSelect.JishiTime >= 0.5f)
        {
            GameUIManager._instance.gameSelect.JishiTime = 0;
            GameUIManager._instance.SceneJumpToUI();
        }
    }
    void ClickResStart(GameObject obj)
    {
        if (GameUIManager._instance.gameSelect.JishiTime >= 0.5f)
        {
            GameUIManager._instance.gameSelect.JishiTime = 0;
            // GameMode 0 restarts at once. In other modes, a GetRuchangquanNum value of at least 1
            // leads to WriteRuchangquanNum(-1) and then the restart. With none, the ErCi dialog
            // opens with toerciMenu 1 and toerciNum 0, and the state becomes erCi.
            if (GameManager.GetInstance().GameMode == 0)
            {
                GameUIManager._instance.SceneJumpToGame();
            }
            else
            {
                if (UIValue.GetInstance().GetRuchangquanNum() >= 1)
                {
                    UIValue.GetInstance().WriteRuchangquanNum(-1);
                    GameUIManager._instance.SceneJumpToGame();
                }
                else
                {
                    GameUIManager._instance.toerciMenu = 1;
                    GameUIManager._instance.toerciNum = 0;
                    GameUIManager._instance.ShowErCi(true, "入场券不足,是否花费[b]1000[/b]糖果购买10入场券");
                    GameUIManager._instance.gameType = GameUIManager.GameType.erCi;
                }
            }

        }
    }
}
