/*
 * Fills the best-score and player ID labels once in Start. On start, ClickStart spends one
 * Ruchangquan count to enter the game or, with none left, opens a purchase prompt through
 * UIManager.
 */
using UnityEngine;

public class ShengCunItemUI : MonoBehaviour {
    UILabel maxScoreLabel;
    UILabel idLabel;

    private void Awake()
    {
        maxScoreLabel = transform.Find("maxScore").GetComponent<UILabel>();
        idLabel = transform.Find("ID_Label").GetComponent<UILabel>();
    }


    private void OnEnable()
    {
        
    }
    private void Start()
    {

        maxScoreLabel.text = UIValue.GetInstance().GetMaxScoreNum()+"";
        idLabel.text = "用户[b]ID:" + UIValue.GetInstance().GetPlayerID();
    }


    private void Update()
    {

    }

    public void ClickStart()
    {
        // With a count above zero, -1 is written back before the jump. Otherwise the prompt state
        // is stored on UIManager, and UISelect.btn_num is saved in toErciNum before being reset to
        // 0.
        if (UIValue.GetInstance().GetRuchangquanNum() > 0)
        {
            UIValue.GetInstance().WriteRuchangquanNum(-1);
            UIManager._instance.SceneJumpToGame(1);
        }
        else
        {
            UIManager._instance.toHuoDeMenuType = UIType.ShengCunMoShi;
            UIManager._instance.toErciMenu = 17;
            UIManager._instance.toErciNum = UISelect.btn_num;
            UIManager._instance.ShowErci(true, "是否使用1000糖果购买10入场券");
            UISelect.btn_num = 0;
        }
    }
}
