/*
 * Runs the start screen's help, start and music buttons in the same way as the other menus. Start
 * builds the button array, binds the handlers and shares the array with the selector. Update maps
 * the highlighted button's handler onto the selector while NowUIType is Start, and Escape opens an
 * exit confirmation.
 */
using UnityEngine;

public class StartMenu : MonoBehaviour {
    private GameObject[] btnArrays;//按钮组
    private StartItemUI startItemUI;

    private void Start() {
        startItemUI = GetComponent<StartItemUI>();
        // InIt must run before InItEvent and before the array is handed to Select, since both read
        // btnArrays.
        InIt();
        InItEvent();
        UIManager._instance.Select.StartBtnArrays = btnArrays;
    }

    private void Update() {
        if (UIManager._instance.NowUIType == UIType.Start) {
            Click();
        }
    }
    //初始化
    private void InIt() {
        btnArrays = new GameObject[3];
        btnArrays[0] = transform.Find("btnAll/btn_Help").gameObject;
        btnArrays[1] = transform.Find("btnAll/btn_Start").gameObject;
        btnArrays[2] = transform.Find("btnAll/btn_Music").gameObject;
    }
    //事件监听初始化
    private void InItEvent() {
        UIEventListener.Get(btnArrays[0]).onClick = ClickHelp;
        UIEventListener.Get(btnArrays[1]).onClick = ClickStart;
        UIEventListener.Get(btnArrays[2]).onClick = ClickMusic;
    }
    private void Click() {
        for (int i = 0; i < btnArrays.Length; i++) {
            if (UIManager._instance.SelectObj.transform.position == btnArrays[i].transform.position) {
                UIManager._instance.SelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = btnArrays[i].GetComponent<UIEventListener>().onClick;
            }
        }
        if (Input.GetKeyUp(KeyCode.Escape)) {
            ShowCloseGame();
        }
    }
    //帮助
    private void ClickHelp(GameObject go) {
        if (UIManager._instance.Select.JiShiTime >= 0.5f) {
            UIManager._instance.ShowHelp(true);
            UIManager._instance.Select.JiShiTime = 0;
        }
    }
    //开始
    private void ClickStart(GameObject go) {
        if (UIManager._instance.Select.JiShiTime >= 0.5f) {
            UIManager._instance.Select.JiShiTime = 0;
            UIManager._instance.ShowGongNeng(true);
            UIManager._instance.ShowStart(false);
            // If today's day of the year differs from the stored one, the sign-in page opens with
            // selection 3 and the GongNeng index is kept in toHuoDongNum; otherwise selection goes
            // straight to that index. For example, a GetJieSuoMax() of 2 gives 5.
            if (System.DateTime.Now.DayOfYear != UIValue.GetInstance().GetQianDaoDate()) {
                //签到界面
                UIManager._instance.ShowHuodong(true, 1);
                UIManager._instance.toHuoDongNum = UIValue.GetInstance().GetJieSuoMax() + 3;
                UISelect.btn_num = 3;
            } else {
                UISelect.btn_num = UIValue.GetInstance().GetJieSuoMax() + 3;
            }
        }
    }
    //音乐
    private void ClickMusic(GameObject go) {
        if (UIManager._instance.Select.JiShiTime >= 0.5f) {
            startItemUI.ChangeMusic();
            UIManager._instance.Select.JiShiTime = 0;
        }
    }
    //显示关闭游戏提示
    private void ShowCloseGame() {
        // Uses the same 0.5 debounce as the buttons; the current selection is saved in toErciNum
        // before btn_num is zeroed for the dialog.
        if (UIManager._instance.Select.JiShiTime >= 0.5f) {
            UIManager._instance.Select.JiShiTime = 0;
            UIManager._instance.ShowErci(true, "是否退出游戏");
            UIManager._instance.toErciMenu = Erci_Menu.CloseGame;
            UIManager._instance.toErciNum = UISelect.btn_num;
            UISelect.btn_num = 0;
        }
    }
}
