/*
 * Keeps three red-dot sprites on a panel's buttons in step with flags read from UIValue, and moves
 * the liangKuangObj object onto the button whose content object is active. Awake caches everything
 * by child path. OnEnable refreshes the dots once, and Update repeats that refresh every frame
 * after placing liangKuangObj, so flag changes made elsewhere appear without any further calls.
 */
using UnityEngine;

public class HuoDongMenu : MonoBehaviour
{
    private GameObject liangKuangObj;
    private GameObject qiandaoObj;
    private GameObject renwuObj;
    private GameObject chengjiuObj;

    /// <summary>
    /// Each sprite is the child "Sprite" of its button, so its parent widget's position is the
    /// button position Update uses for liangKuangObj.
    /// </summary>
    private UISprite redQiandao;
    private UISprite redRenwu;
    private UISprite redChengJiu;
	// Use this for initialization

    void Awake()
    {
        liangKuangObj = transform.Find("liangkuang").gameObject;
        qiandaoObj = transform.Find("qiandao").gameObject;
        renwuObj = transform.Find("renwu").gameObject;
        chengjiuObj = transform.Find("chengjiu").gameObject;

        redQiandao = transform.Find("btn_qiandao/Sprite").GetComponent<UISprite>();
        redRenwu = transform.Find("btn_renwu/Sprite").GetComponent<UISprite>();
        redChengJiu = transform.Find("btn_chengjiu/Sprite").GetComponent<UISprite>();
    }
    void OnEnable()
    {
        ShowQiandaoRed();
        ShowRenwuRed();
        ShowChengJiuRed();
    }
	void Start ()
    {
        // Runs UIManager's ShowChengJiuRed once, on the first Start only; re-enabling the panel
        // does not repeat it.
        UIManager._instance.ShowChengJiuRed();
	}
	
	void Update ()
    {
        // Checked in a fixed order, so if several content objects are active the first one wins;
        // if none is, liangKuangObj stays where it was.
        if (qiandaoObj.activeSelf)
        {
            liangKuangObj.transform.position = redQiandao.parent.transform.position;
        }
        else if (renwuObj.activeSelf)
        {
            liangKuangObj.transform.position = redRenwu.parent.transform.position;
        }
        else if (chengjiuObj.activeSelf)
        {
            liangKuangObj.transform.position = redChengJiu.parent.transform.position;
        }
        ShowQiandaoRed();
        ShowRenwuRed();
        ShowChengJiuRed();
	}
    void ShowQiandaoRed()
    {
        // enabled is written only when it differs from the flag, so the per-frame calls leave
        // sprites that already match untouched.
        if (UIValue.GetInstance().IsQianDaoRed)
        {
            if (!redQiandao.enabled)
            {
                redQiandao.enabled = true;
            }
        }
        else
        {
            if (redQiandao.enabled)
            {
                redQiandao.enabled = false;
            }
        }
    }
    void ShowRenwuRed()
    {
        if (UIValue.GetInstance().IsRenwuRed)
        {
            if (!redRenwu.enabled)
            {
                redRenwu.enabled = true;
            }
        }
        else
        {
            if (redRenwu.enabled)
            {
                redRenwu.enabled = false;
            }
        }
    }
    void ShowChengJiuRed()
    {
        if (UIValue.GetInstance().IsChengjiuRed)
        {
            if (!redChengJiu.enabled)
            {
                redChengJiu.enabled = true;
            }
        }
        else
        {
            if (redChengJiu.enabled)
            {
                redChengJiu.enabled = false;
            }
        }
    }
}
