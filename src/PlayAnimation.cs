/*
 * Effect whose SetChange turns the sweet at the given cell into RowType plus _type unless that
 * sweet is BabyType. It re-enables eating even when no sweet is found there, then destroys itself
 * a second later.
 */
using UnityEngine;

/// <summary>
/// 变身卡落到糖果上的特效: 把这颗糖果变成特殊糖果, 然后可以继续吃
/// </summary>
public class PlayAnimation : MonoBehaviour
{
    /// <summary>
    /// _type 0 整行消除, 1 炸弹, 2 子弹
    /// </summary>
    public void SetChange(int _type, int _rowNum, int _lineNum)
    {
        GameController gameController = GameObject.Find("GameController").GetComponent<GameController>();
        GameSweet sweet = gameController.GetGemstone(_rowNum, _lineNum);
        if (sweet != null && sweet.gemstoneType != GameController.BabyType)
        {
            sweet.gemstoneType = GameController.RowType + _type;
        }
        gameController.IsCanEat = true;
        Destroy(this.gameObject, 1f);
    }
}
