/*
 * Shows one level button's lock state and star count. Awake caches the button sprite, label and
 * four star sprites. Start sets the colours and x-position tables, then calls ShowStar, which maps
 * levelType to a level number and that level's star count from UIValue and passes both to PanDuan.
 * For a locked level, PanDuan greys the button and hides every star; for an unlocked one, it
 * whitens the button, shows the first N stars and lines them up.
 */
using UnityEngine;

public class LevelStar : MonoBehaviour
{
    public enum LevelType
    {
        a1,
        a2,
        a3,
        a4,
        a5,
        a6,
        a7,
        a8,
        a9,
        a10,
        a11,
        a12,
        a13,
        a14,
        a15,
        a16,
        a17,
        a18,
        a19,
        a20,
        a21,
        a22,
        a23,
        a24,
        a25,
        a26,
        a27,
        a28,
        a29,
        a30
    }
    /// <summary>
    /// Read only once, in Start through ShowStar; a1 to a30 map to levels 1 to 30, so changing it
    /// later does not refresh the display.
    /// </summary>
    public LevelType levelType;


    //界面中各种信息
    UISprite btnSprite;
    UILabel levelLabel;
    UISprite star1;
    UISprite star2;
    UISprite star3;
    UISprite star4;




	void Awake ()
    {
        btnSprite = GetComponent<UISprite>();
        // Child names must match the hierarchy: Find returns null for a missing child, and the
        // GetComponent call would then throw.
        levelLabel = transform.Find("Label").GetComponent<UILabel>();
        star1 = transform.Find("star1").GetComponent<UISprite>();
        star2 = transform.Find("star2").GetComponent<UISprite>();
        star3 = transform.Find("star3").GetComponent<UISprite>();
        star4 = transform.Find("star4").GetComponent<UISprite>();
    }

    /// <summary>
    /// X positions for the visible stars, one table per star count, all at y 40. Each table
    /// averages about -7, so the row stays centred on the same point whatever the count; for
    /// example, four stars at -50, -22, 6 and 34 average -8 and are 28 apart.
    /// </summary>
    int[] si_X;
    int[] san_X;
    int[] er_X;
    int one_X;
    private void Start()
    {
        // The colours and tables are set before ShowStar runs because PanDuan reads them; calling
        // ShowStar earlier would use unset colours and null tables.
        huise = Color.gray;
        baise = Color.white;

        si_X = new int[]{-50,-22,6,34};
        san_X = new int[]{ -35, -6, 23 };
        er_X = new int[]{ -22, 8 };
        one_X = -8;

        ShowStar();
    }

    void Update ()
    {
		
	}





    //显示各种状态
    Color huise;
    Color baise;
    void ShowStar()
    {
        // Each case pairs an enum value with the same level number and the matching UIValue
        // getter. A value outside a1 to a30 falls to default and leaves the button as it was in
        // the scene.
        switch (levelType)
        {
            case LevelType.a1:
                PanDuan(1,UIValue.GetInstance().GetLevel1());
                break;
            case LevelType.a2:
                PanDuan(2, UIValue.GetInstance().GetLevel2());
                break;
            case LevelType.a3:
                PanDuan(3, UIValue.GetInstance().GetLevel3());
                break;
            case LevelType.a4:
                PanDuan(4, UIValue.GetInstance().GetLevel4());
                break;
            case LevelType.a5:
                PanDuan(5, UIValue.GetInstance().GetLevel5());
                break;
            case LevelType.a6:
                PanDuan(6, UIValue.GetInstance().GetLevel6());
                break;
            case LevelType.a7:
                PanDuan(7, UIValue.GetInstance().GetLevel7());
                break;
            case LevelType.a8:
                PanDuan(8, UIValue.GetInstance().GetLevel8());
                break;
            case LevelType.a9:
                PanDuan(9, UIValue.GetInstance().GetLevel9());
                break;
            case LevelType.a10:
                PanDuan(10, UIValue.GetInstance().GetLevel10());
                break;
            case LevelType.a11:
                PanDuan(11, UIValue.GetInstance().GetLevel11());
                break;
            case LevelType.a12:
                PanDuan(12, UIValue.GetInstance().GetLevel12());
                break;
            case LevelType.a13:
                PanDuan(13, UIValue.GetInstance().GetLevel13());
                break;
            case LevelType.a14:
                PanDuan(14, UIValue.GetInstance().GetLevel14());
                break;
            case LevelType.a15:
                PanDuan(15, UIValue.GetInstance().GetLevel15());
                break;
            case LevelType.a16:
                PanDuan(16, UIValue.GetInstance().GetLevel16());
                break;
            case LevelType.a17:
                PanDuan(17, UIValue.GetInstance().GetLevel17());
                break;
            case LevelType.a18:
                PanDuan(18, UIValue.GetInstance().GetLevel18());
                break;
            case LevelType.a19:
                PanDuan(19, UIValue.GetInstance().GetLevel19());
                break;
            case LevelType.a20:
                PanDuan(20, UIValue.GetInstance().GetLevel20());
                break;
            case LevelType.a21:
                PanDuan(21, UIValue.GetInstance().GetLevel21());
                break;
            case LevelType.a22:
                PanDuan(22, UIValue.GetInstance().GetLevel22());
                break;
            case LevelType.a23:
                PanDuan(23, UIValue.GetInstance().GetLevel23());
                break;
            case LevelType.a24:
                PanDuan(24, UIValue.GetInstance().GetLevel24());
                break;
            case LevelType.a25:
                PanDuan(25, UIValue.GetInstance().GetLevel25());
                break;
            case LevelType.a26:
                PanDuan(26, UIValue.GetInstance().GetLevel26());
                break;
            case LevelType.a27:
                PanDuan(27, UIValue.GetInstance().GetLevel27());
                break;
            case LevelType.a28:
                PanDuan(28, UIValue.GetInstance().GetLevel28());
                break;
            case LevelType.a29:
                PanDuan(29, UIValue.GetInstance().GetLevel29());
                break;
            case LevelType.a30:
                PanDuan(30, UIValue.GetInstance().GetLevel30());
                break;
            default:
                break;
        }
    }

    void PanDuan(int _levelID,int _starNum)
    {
        // A level counts as unlocked when its number is at most GetJieSuoMax(); for example, if it
        // returns 5, levels 1 to 5 show white with stars and level 6 onward is grey.
        if (UIValue.GetInstance().GetJieSuoMax() >= _levelID)
        {
            btnSprite.color = baise;
            levelLabel.color = baise;

            // Star counts 0 to 4 are handled. Each case enables the first N stars, disables the
            // rest and places the enabled ones from the table for N. Any other count changes no
            // star, so the sprites keep their scene state.
            switch (_starNum)
            {
                // Zero: the button is white but every star is hidden.
                case 0:
                    star1.enabled = false;
                    star2.enabled = false;
                    star3.enabled = false;
                    star4.enabled = false;
                    break;
                case 1:
                    star1.enabled = true;
                    star2.enabled = false;
                    star3.enabled = false;
                    star4.enabled = false;
                    star1.transform.localPosition = new Vector3(one_X, 40f, 0);
                    break;
                case 2:
                    star1.enabled = true;
                    star2.enabled = true;
                    star3.enabled = false;
                    star4.enabled = false;
                    star1.transform.localPosition = new Vector3(er_X[0], 40f, 0);
                    star2.transform.localPosition = new Vector3(er_X[1], 40f, 0);
                    break;
                case 3:
                    star1.enabled = true;
                    star2.enabled = true;
                    star3.enabled = true;
                    star4.enabled = false;
                    // Three stars land at x -35, -6 and 23, 29 apart, with star4 hidden.
                    star1.transform.localPosition = new Vector3(san_X[0], 40f, 0);
                    star2.transform.localPosition = new Vector3(san_X[1], 40f, 0);
                    star3.transform.localPosition = new Vector3(san_X[2], 40f, 0);
                    break;
                case 4:
                    star1.enabled = true;
                    star2.enabled = true;
                    star3.enabled = true;
                    star4.enabled = true;
                    star1.transform.localPosition = new Vector3(si_X[0], 40f, 0);
                    star2.transform.localPosition = new Vector3(si_X[1], 40f, 0);
                    star3.transform.localPosition = new Vector3(si_X[2], 40f, 0);
                    star4.transform.localPosition = new Vector3(si_X[3], 40f, 0);
                    break;
                default:
                    break;
            }


            
        }
        else
        {
            // Locked: the button and label take the gray colour, and all four stars are hidden
            // whatever star count is stored.
            btnSprite.color = huise;
            levelLabel.color = huise;

            star1.enabled = false;
            star2.enabled = false;
            star3.enabled = false;
            star4.enabled = false;
        }
    }
}
