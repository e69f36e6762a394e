/*
 * Runs the help panel. Start finds the close button and version label, fills in the version text
 * and gives the button to UIManager's selector. While the UI type is Help, each frame sends either
 * the highlighted selection or Escape to the close handler.
 */
using UnityEngine;

public class HelpMenu : MonoBehaviour {
    GameObject btn;
    UILabel ver;

    private void Start()
    {
        InIt();
        InItEvent();
        UIManager._instance.Select.HelpBtn = btn;
        ver.text = "版本号:" + UIValue.GetInstance().VerLabel;

    }

    private void Update()
    {
        if (UIManager._instance.NowUIType == UIType.Help)
        {
            Click();
        }
    }

    void InIt()
    {
        btn = transform.Find("SpriteBlack/btn_close").gameObject;
        ver = transform.Find("SpriteBlack/banbenhao").GetComponent<UILabel>();
    }

    void InItEvent()
    {
        UIEventListener.Get(btn).onClick = ClickClose;
    }

    void Click()
    {
        // When the highlight sits on the close button, its click child takes the button's own
        // handler, so confirming the highlight closes the panel; Unity's Vector3 == compares with
        // a small tolerance.
        if (UIManager._instance.SelectObj.transform.position == btn.transform.position)
        {
            UIManager._instance.SelectObj.transform.Find("click").GetComponent<UIEventListener>().onClick = btn.GetComponent<UIEventListener>().onClick;
        }


        if (Input.GetKeyDown(KeyCode.Escape))
        {
            ClickClose(this.gameObject);
        }
    }

    void ClickClose(GameObject go)
    {
        // The close acts only once Select.JiShiTime reaches 0.5, and it then resets JiShiTime to
        // 0, so a second press straight after is ignored.
        if (UIManager._instance.Select.JiShiTime >= 0.5f)
        {
            UIManager._instance.ShowHelp(false);
            UIManager._instance.NowUIType = UIType.Start;
            UIManager._instance.Select.JiShiTime = 0;

        }
    }


}
