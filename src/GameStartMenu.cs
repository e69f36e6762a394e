/*
 * Runs the pre-game panel: it shows the level title and goals for the current mode, describes the
 * selected item with its owned counts, and lets the player equip or unequip two items or buy them
 * with candy. Awake caches labels by child path. Start then fills the texts, builds the button
 * array, wires the click handlers and hands the array to gameSelect. While gameType is start,
 * Update routes the shared selection marker's click to the button under it and refreshes the item
 * description. Every handler waits until gameSelect.JishiTime reaches 0.5 and then resets it to 0,
 * so the handlers share one delay.
 */
using UnityEngine;

public class GameStartMenu : MonoBehaviour {
    /// <summary>
    /// Order matters: 0 start, 1 left item, 2 right item, 3 and 4 the two equip buttons. InItEvent
    /// and ShowDaoJuMes rely on these indices.
    /// </summary>
    GameObject[] btnArrays;

    UILabel levellabel;//标题关卡数；
    UILabel maoxianLabel;//标题冒险模式
    UILabel taskLabel1;//目标1；
    UILabel taskLabel2;//目标2；
    UILabel taskLabel3;//目标冒险模式
    Transform nowShowTram;
    /// <summary>
    /// Chooses the item described: 1 is the left item and 2 is the right one. Other values leave
    /// the description unchanged. Being static, it keeps its value across panel instances.
    /// </summary>
    public static int showID=1;
    UILabel daojuName;
    UILabel daojuMes;
    UILabel jishiqiNum;
    UILabel bianshenkaNum;
    UILabel btnJiashiqiUse;
    UILabel btnBianshenkaUse;
   
    void Awake() {
        levellabel = transform.Find("Bg/titleBg/LevelLabel").GetComponent<UILabel>();
        maoxianLabel = transform.Find("Bg/titleBg/maoxianMoshi").GetComponent<UILabel>();
        taskLabel1 = transform.Find("Bg/taskBg/task1").GetComponent<UILabel>();
        taskLabel2 = transform.Find("Bg/taskBg/task2").GetComponent<UILabel>();
        taskLabel3 = transform.Find("Bg/taskBg/task3").GetComponent<UILabel>();
        nowShowTram = transform.Find("Bg/nowShow").GetComponent<Transform>();
        daojuName = transform.Find("Bg/daojuName").GetComponent<UILabel>();
        jishiqiNum = transform.Find("Bg/jiashiqiNum").GetComponent<UILabel>();
        bianshenkaNum = transform.Find("Bg/bianshenkaNum").GetComponent<UILabel>();
        daojuMes = transform.Find("Bg/daojuMessage").GetComponent<UILabel>();
        btnJiashiqiUse = transform.Find("Bg/btn_jiashiqiUse/Label").GetComponent<UILabel>();
        btnBianshenkaUse = transform.Find("Bg/btn_bianshenkaUse/Label").GetComponent<UILabel>();
    }
    void Start() {
        // InIt must run before InItEvent, the hand-off to gameSelect and ShowDaoJuMes, because all
        // of them read btnArrays.
        InItMessage();
        InIt();
        InItEvent();
        GameUIManager._instance.gameSelect.StartBtnArrays = btnArrays;
        ShowUse();
        ShowDaoJuMes();
    }
    void Update()
    {
        if (GameUIManager._instance.gameType == GameUIManager.GameType.start)
        {
            Click();
            ShowDaoJuMes();
        }
    }
    void InIt() {
        btnArrays = new GameObject[5];
        btnArrays[0] = transform.Find("Bg/btn_start").gameObject;
        btnArrays[1] = transform.Find("Bg/daojuBgLeft").gameObject;
        btnArrays[2] = transform.Find("Bg/daojuBgrignt").gameObject;
        btnArrays[3] = transform.Find("Bg/btn_jiashiqiUse").gameObject;
        btnArrays[4] = transform.Find("Bg/btn_bianshenkaUse").gameObject;
    }
    void InItEvent() {
        UIEventListener.Get(btnArrays[0]).onClick = ClickStart;
        UIEventListener.Get(btnArrays[1]).onClick = ClickDaojuLeft;
        UIEventListener.Get(btnArrays[2]).onClick = ClickDaojuRight;
        UIEventListener.Get(btnArrays[3]).onClick = ClickJiashiqiUse;
        UIEventListener.Get(btnArrays[4]).onClick = ClickBianshenkaUse;
    }
    void InItMessage() {
         
        if (GameManager.GetInstance().GameMode == 0) {
            levellabel.enabled = true;
            maoxianLabel.enabled = false;
            levellabel.text = "第[b]" + GameManager.GetInstance().NowLevel + "[/b]关";
            // NowLevel counts from 1, so level 3 reads row 2, column 0 of the goal table.
            taskLabel1.text = "分数达到:[b]" + GameManager.GetInstance().MuBiaoArrays()[GameManager.GetInstance().NowLevel - 1, 0];
            // The second goal appears only when the level has ice to clear. A count of 0 hides its
            // label.
            if (GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel - 1] != 0) {
                taskLabel2.text = "消除冰块:[b]" + GameManager.GetInstance().IceAllNum()[GameManager.GetInstance().NowLevel - 1];
                taskLabel2.enabled = true;
            }
            else {
                taskLabel2.enabled = false;
            }
            taskLabel1.enabled = true;
            taskLabel3.enabled = false;
        }
        else {
            taskLabel1.enabled = false;
            taskLabel2.enabled = false;
            taskLabel3.enabled = true;
            levellabel.enabled = false;
            maoxianLabel.enabled = true;
            taskLabel3.text = "消除更多水果，获取更高分数";
            
        }
    }
    void ShowDaoJuMes()
    {
        if (showID == 1)
        {
            // The position check makes the text rewrite run only when the marker is moved onto
            // this item, so calling this every frame from Update stays cheap. Counts changed by a
            // purchase are written separately in the buy handlers for this reason.
            if (nowShowTram.position != btnArrays[1].transform.position)
            {
                
                nowShowTram.position = btnArrays[1].transform.position;
                daojuName.text = "名称: 加时器";
                jishiqiNum.text = "[b]x" + UIValue.GetInstance().GetJiaShiqiNum();
                bianshenkaNum.text = "[b]x" + UIValue.GetInstance().GetBianshenKaNum();
                daojuMes.text = "功能:开局自动增加游戏时间[b]10[/b]秒或步数[b]3[/b]步。";
            }
        }
        else if (showID == 2)
        {
            if (nowShowTram.position != btnArrays[2].transform.position)
            {
                nowShowTram.position = btnArrays[2].transform.position;
                daojuName.text = "名称: 变身卡";
                jishiqiNum.text = "[b]x" + UIValue.GetInstance().GetJiaShiqiNum();
                bianshenkaNum.text = "[b]x" + UIValue.GetInstance().GetBianshenKaNum();
                daojuMes.text = "功能:每隔[b]10[/b]秒钟自动将任意一个糖果变身为技能糖果";
            }
        }
    }
    void ShowUse()
    {
        // When an item is equipped, its button reads "卸下" and GameUIManager receives false. When
        // it is not equipped, the button reads "装备" and GameUIManager receives true.
        if (GameManager.GetInstance().IsUseJiashiqi)
        {
            btnJiashiqiUse.text = "卸下";
            GameUIManager._instance.ShowJiashiqiUse(false);
        }
        else
        {
            btnJiashiqiUse.text = "装备";
            GameUIManager._instance.ShowJiashiqiUse(true);
        }
        if (GameManager.GetInstance().IsUseBianshenka)
        {
            btnBianshenkaUse.text = "卸下";
            GameUIManager._instance.ShowBianshenKaUse(false);
        }
        else
        {
            btnBianshenkaUse.text = "装备";
            GameUIManager._instance.ShowBianshenKaUse(true);
        }
    }
    void Click()
    {
        for (int a=0;a<btnArrays.Length;a++)
        {
            // The marker counts as over a button only when their positions match. That button's
            // onClick is then copied onto the marker's "click" child, so pressing the marker fires
            // the handler of the button it covers.
            if (GameUIManager._instance.GameSelectObj.transform.position == btnArrays[a].transform.position&&this.gameObject.activeSelf)
            {
               
               GameUIManager._instance.GameSelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = btnArrays[a].GetComponent<UIEventListener>().onClick;
            }
        }
        if (Input.GetKeyUp(KeyCode.Escape))
        {
            // Escape goes through ClickStart, so it is still subject to the 0.5 delay.
            ClickStart(this.gameObject);
        }
    }
    void ClickStart(GameObject obj) {
        if (GameUIManager._instance.gameSelect.JishiTime >= 0.5f)//时间延迟
        {
            GameUIManager._instance.gameSelect.JishiTime = 0;
            GameUIManager._instance.ShowStart(false);
            // After gameType leaves start, Update stops polling this panel.
            GameUIManager._instance.gameType = GameUIManager.GameType.waitForGame;
            GameUIManager._instance.ShowDaojishi();
        }        
    }
    void ClickJiashiqiUse(GameObject obj) {
        if (GameUIManager._instance.gameSelect.JishiTime >= 0.5f)//时间延迟
        {
            GameUIManager._instance.gameSelect.JishiTime = 0;
            // Flips the equip flag. ShowUse then refreshes the button label and the in-game
            // indicator to match.
            if (GameManager.GetInstance().IsUseJiashiqi) 
            {
                GameManager.GetInstance().IsUseJiashiqi = false;
                ShowUse();
            }
            else {
                GameManager.GetInstance().IsUseJiashiqi = true;
                ShowUse();
            }            
        }        
    }
    void ClickBianshenkaUse(GameObject obj)
    {
        if (GameUIManager._instance.gameSelect.JishiTime >= 0.5f)//时间延迟
        {
            GameUIManager._instance.gameSelect.JishiTime = 0;
            if (GameManager.GetInstance().IsUseBianshenka)
            {
                GameManager.GetInstance().IsUseBianshenka = false;
                ShowUse();
            }
            else
            {
                GameManager.GetInstance().IsUseBianshenka = true;
                ShowUse();
            }
        }
    }
    void ClickDaojuLeft(GameObject obj) {
        if (GameUIManager._instance.gameSelect.JishiTime >= 0.5f)//时间延迟
        {
            GameUIManager._instance.gameSelect.JishiTime = 0;
            // On phones, tapping the item also selects it for the description, because no marker
            // movement does that.
            if (UIValue.GetInstance().IsPhone)
            {
                showID = 1;
            }
            // Buying costs 1000 candy. For example, with 1500 candy the count drops to 500 and one
            // more 加时器 is recorded, and only the label for that count is updated here.
            if (UIValue.GetInstance().GetTangGuoNum() >= 1000)
            {
                GameUIManager._instance.ShowTishi("加时器", "[b]X1");
                UIValue.GetInstance().WriteTangGuoNum(-1000);
                UIValue.GetInstance().WriteJiaShiqiNum(1);
                jishiqiNum.text = "[b]x" + UIValue.GetInstance().GetJiaShiqiNum();
            }
            else {
                BuyTangGuo();
            }
        }        
    }
    void ClickDaojuRight(GameObject obj) {
        if (GameUIManager._instance.gameSelect.JishiTime >= 0.5f)//时间延迟
        {
            GameUIManager._instance.gameSelect.JishiTime = 0;
            // Same flow as the left item, but it selects showID 2 and adds one 变身卡.
            if (UIValue.GetInstance().IsPhone)
            {
                showID = 2;
            }
            if (UIValue.GetInstance().GetTangGuoNum() >= 1000)
            {
                GameUIManager._instance.ShowTishi("变身卡", "[b]X1");
                UIValue.GetInstance().WriteTangGuoNum(-1000);
                UIValue.GetInstance().WriteBianshenKaNum(1);
                bianshenkaNum.text = "[b]x" + UIValue.GetInstance().GetBianshenKaNum();
            }
            else {
                BuyTangGuo();
            }
        }        
    }
    void BuyTangGuo() {
      
            // Stores menu 0 and the current GameSelect.btnNum on GameUIManager, then opens the
            // confirmation dialog. Setting gameType to erCi also stops Update's polling here until
            // the type returns to start.
            GameUIManager._instance.toerciMenu = 0;
            GameUIManager._instance.toerciNum = GameSelect.btnNum;
            GameUIManager._instance.ShowErCi(true, "糖果不足，是否花费[b]1[/b]" + UIValue.GetInstance().Danwei + "购买1000糖果");
            GameUIManager._instance.gameType = GameUIManager.GameType.erCi;        
    }
}
