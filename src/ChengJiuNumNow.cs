/*
 * Fills the UILabel on the same object with progress text for one achievement, chosen by
 * labelType, and does so each time the object is enabled.
 */
using UnityEngine;
/// <summary>
/// 成就的文字显示
/// </summary>
public class ChengJiuNumNow : MonoBehaviour {
    public enum LabelType
    {
        qiandao1,
        qiandao2,
        qiandao3,
        level1,
        level2,
        level3,
        maoxian1,
        maoxian2,
        maoxian3,
        paingming1,
        paiming2,
        paiming3,
        paiming4,
        paiming5,
    }
    private UILabel nowNumLabel;

    public LabelType labelType;

    void Awake()
    {
        // Cached in Awake, which Unity runs before the first OnEnable, so ShowNum can use it on
        // the first activation.
        nowNumLabel = this.GetComponent<UILabel>();
    }

    /// <summary>
    /// Text is computed only on enable, so it stays unchanged until the object is disabled and
    /// enabled again.
    /// </summary>
    void OnEnable() { 
        ShowNum();
    }

    void ShowNum()
    {
        switch (labelType)
        {
            case LabelType.qiandao1:
                // Builds "[b](count/target)" with NGUI's bold tag; the three sign-in entries
                // differ only in their targets of 7, 15 or 30.
                nowNumLabel.text = "[b](" + UIValue.GetInstance().GetLieJiQiandao() + "/7)";
                break;
            case LabelType.qiandao2:
                nowNumLabel.text = "[b](" + UIValue.GetInstance().GetLieJiQiandao() + "/15)";
                break;
            case LabelType.qiandao3:
                nowNumLabel.text = "[b](" + UIValue.GetInstance().GetLieJiQiandao() + "/30)";
                break;
            case LabelType.level1:
                // One is subtracted from GetJieSuoMax: a value of 6 shows "(5/10)".
                nowNumLabel.text = "[b](" + (UIValue.GetInstance().GetJieSuoMax() - 1) + "/10)";
                break;
            case LabelType.level2:
                nowNumLabel.text = "[b](" + (UIValue.GetInstance().GetJieSuoMax() - 1) + "/20)";
                break;
            case LabelType.level3:
                nowNumLabel.text = "[b](" + (UIValue.GetInstance().GetJieSuoMax() - 1) + "/30)";
                break;
            case LabelType.maoxian1:
                nowNumLabel.text = "[b](" + UIValue.GetInstance().GetShengCunAllNum() + "/1)";
                break;
            case LabelType.maoxian2:
                nowNumLabel.text = "[b](" + UIValue.GetInstance().GetShengCunAllNum() + "/10)";
                break;
            case LabelType.maoxian3:
                nowNumLabel.text = "[b](" + UIValue.GetInstance().GetShengCunAllNum() + "/20)";
                break;
            case LabelType.paingming1:
                // The rank entries show only PaiMing, with no target.
                nowNumLabel.text = "[b]("+UIValue.GetInstance().PaiMing+")";
                break;
            case LabelType.paiming2:
                nowNumLabel.text = "[b](" + UIValue.GetInstance().PaiMing + ")";
                break;
            case LabelType.paiming3:
                nowNumLabel.text = "[b](" + UIValue.GetInstance().PaiMing + ")";
                break;
            case LabelType.paiming4:
                nowNumLabel.text = "[b](" + UIValue.GetInstance().PaiMing + ")";
                break;
            case LabelType.paiming5:
                nowNumLabel.text = "[b](" + UIValue.GetInstance().PaiMing + ")";
                break;
            // Any value not listed above leaves the label text unchanged.
            default:
                break;
        }
    }
}
