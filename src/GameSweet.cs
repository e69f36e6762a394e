using UnityEngine;

/// <summary>
/// 格子上的糖果: 所在的行列与类型
/// 0-3 普通糖果, 4 整行消除, 5 炸弹, 6 子弹, 10 宝宝所在的位置
/// </summary>
public class GameSweet : MonoBehaviour
{
    /// <summary>
    /// 行.
    /// </summary>
    public int rowIndex;
    /// <summary>
    /// 列.
    /// </summary>
    public int lineIndex;
    /// <summary>
    /// 类型
    /// </summary>
    public int gemstoneType;
}
