/*
 * Keeps the function menu's decorations in step with game state. Awake caches labels and sprites
 * under TextureBg. Start sets the page arrows from the level grid's x position and shows or hides
 * the lock. Update switches three red-dot sprites on or off while the GongNeng UI is current,
 * using values read from UIValue.
 */
using UnityEngine;

public class GongNengitemUI : MonoBehaviour
{
    UILabel sayTishi;
    GameObject sayTishiObj;
    UILabel jisuoTiaojian;
    GameObject lockObj;
    UISprite redZhuanPan;

    UISprite redGuiZu;
    UISprite redHuoDong;

    UISprite leftSprite;
    UISprite rightSprite;
    /// <summary>
    /// Called from Awake, so the cached references exist before Start, ShowLeft or ShowRight use
    /// them. Every path must exist under this object.
    /// </summary>
    void InIt()
    {
        sayTishi = transform.Find("TextureBg/btn_say/sayBg/say").GetComponent<UILabel>();
        sayTishiObj = transform.Find("TextureBg/btn_say/sayBg").gameObject;

        jisuoTiaojian = transform.Find("TextureBg/btn_say/lock/Label").GetComponent<UILabel>();
        lockObj = transform.Find("TextureBg/btn_say/lock").gameObject;
        redZhuanPan = transform.Find("TextureBg/btn_zuanpan/red").GetComponent<UISprite>();
        redGuiZu = transform.Find("TextureBg/btn_guizu/red").GetComponent<UISprite>();
        redHuoDong = transform.Find("TextureBg/btn_huodong/red").GetComponent<UISprite>();

        leftSprite = transform.Find("TextureBg/left").GetComponent<UISprite>();
        rightSprite = transform.Find("TextureBg/right").GetComponent<UISprite>();

    }
    void Awake()
    {
        InIt();
    }
    void OnEnable()
    {
    }
    void Start()
    {
        // Pages are 1280 units apart. An x of 0 is the first page (right arrow only), -1280 the
        // middle page (both arrows), and -2560 the last page (left arrow only). Any other x leaves
        // both arrows as they were.
        if (UIManager._instance.XuanguanGrid.transform.localPosition.x == 0)
        {
            ShowLeft(false);
            ShowRight(true);
        }
        else if (UIManager._instance.XuanguanGrid.transform.localPosition.x == -1280)
        {
            ShowLeft(true);
            ShowRight(true);
        }
        else if (UIManager._instance.XuanguanGrid.transform.localPosition.x == -1280 * 2)
        {
            ShowLeft(true);
            ShowRight(false);
        }

        showLock();
    }
    void Update()
    {
        if (UIManager._instance.NowUIType == UIType.GongNeng)
        {
            PanDuanRedGuiZu();
            PanDuanRedHongDong();
            PanDuanRedZhuanPan();
        }
    }
    /// <summary>
    /// Uses the same strict test as GongNengMenu.ClickMaoXian, so the lock overlay agrees with
    /// whether that button opens its menu. It runs only from Start.
    /// </summary>
    void showLock()
    {
        //如果已解锁
        if (UIValue.GetInstance().GetJieSuoMax() > UIValue.GetInstance().JieSuo)
        {
            lockObj.SetActive(false);
        }
        else
        {
            jisuoTiaojian.text = "[b]" + UIValue.GetInstance().JieSuo + "[/b]关后解锁";
            lockObj.SetActive(true);
        }
    }
    public void ShowRight(bool _isShow)
    {
        if (_isShow)
        {
            rightSprite.enabled = true;
        }
        else
        {
            rightSprite.enabled = false;
        }
    }
    public void ShowLeft(bool _isShow)
    {
        if (_isShow)
        {
            leftSprite.enabled = true;
        }
        else
        {
            leftSprite.enabled = false;
        }
    }
    /// <summary>
    /// Each red-dot check writes enabled only when it differs from the wanted state, and it runs
    /// every frame while the menu is current.
    /// </summary>
    void PanDuanRedZhuanPan()
    {
        if (UIValue.GetInstance().GetZhuanPanfreeNum() > 0)
        {
            if (!redZhuanPan.enabled)
            {
                redZhuanPan.enabled = true;
            }
        }
        else
        {
            if (redZhuanPan.enabled)
            {
                redZhuanPan.enabled = false;
            }
        }
    }
    void PanDuanRedGuiZu()
    {
        if (UIValue.GetInstance().GetVip() == 0 || UIValue.GetInstance().GetVipJiangli() == 0)
        {
            if (!redGuiZu.enabled)
            {
                redGuiZu.enabled = true;
            }
        }
        else
        {
            if (redGuiZu.enabled)
            {
                redGuiZu.enabled = false;
            }
        }
    }
    void PanDuanRedHongDong()
    {
        // The activity dot shows if any one of the three flags is set and hides only when all are
        // clear.
        if (UIValue.GetInstance().IsQianDaoRed
            || UIValue.GetInstance().IsRenwuRed
            || UIValue.GetInstance().IsChengjiuRed)
        {
            if (!redHuoDong.enabled)
            {
                redHuoDong.enabled = true;
            }
        }
        else
        {
            if (redHuoDong.enabled)
            {
                redHuoDong.enabled = false;
            }
        }
    }

}
