/*
 * Singleton that holds one game's counters, builds level tables for 30 levels once in its
 * constructor, and keeps prefab references for the game scene. The constructor asks LevelMapData
 * for ice counts, so the first GetInstance call also creates that singleton. The prefab fields
 * stay null until loadAllPrefabs runs and go back to null after disLoad.
 */
using UnityEngine;

/// <summary>
/// 游戏数据单例: 一局的状态, 30 关的配置, 以及游戏场景用到的预制体; 切换场景时一直保留
/// </summary>
public class GameManager
{
    private static GameManager _instance;

    public static GameManager GetInstance()
    {
        if (_instance == null)
        {
            _instance = new GameManager();
        }
        return _instance;
    }

    #region 一局的状态
    /// <summary>
    /// 游戏模式 0 闯关 1 冒险
    /// </summary>
    public int GameMode = 0;
    /// <summary>
    /// 当前关卡, 从 1 开始
    /// </summary>
    public int NowLevel = 1;
    public int NowScore = 0;
    public int StarNum = 0;
    /// <summary>
    /// 最近一次消除的得分
    /// </summary>
    public int OneScore = 0;
    /// <summary>
    /// 连击数与连击间隔(秒)
    /// </summary>
    public int LianJiNum = 0;
    public float lianjiJianGe = 2f;
    /// <summary>
    /// 选择框所在的行列
    /// </summary>
    public int SelectKuangRowID = 0;
    public int SelectKuangLineID = 0;
    public int HaveUseTakeNum = 0;
    public int HaveDesIceNum = 0;
    /// <summary>
    /// 加时器增加的步数与时间
    /// </summary>
    public int DaojuAddBushu = 0;
    public int DaojuAddTime = 0;
    /// <summary>
    /// 冒险模式: 剩余时间起点, 用时, 阶段, 本阶段星数
    /// </summary>
    public float MaoxianStartTime = 60;
    public int MaoxianAllTime = 0;
    public int MaoxianJieDuan = 0;
    public int MaoXianStarNum = 0;
    public bool IsUseJiashiqi = false;
    public bool IsUseBianshenka = false;
    public int WidthScreenHalf;
    public int HeighScreenHalf;
    #endregion

    #region 关卡配置
    private int[,] muBiaoArrays;
    private int[] timeAllNum;
    private int[] takeAllNum;
    private int[] isTimeOrTake;
    private int[] iceAllNum;
    private int[] ishaveIceNum;

    private GameManager()
    {
        muBiaoArrays = new int[30, 4];
        timeAllNum = new int[30];
        takeAllNum = new int[30];
        isTimeOrTake = new int[30];
        iceAllNum = new int[30];
        ishaveIceNum = new int[30];
        for (int i = 0; i < 30; i++)
        {
            // 过关分数与四颗星的分数
            for (int j = 0; j < 4; j++)
            {
                // With i = 5 the base is 2000, which gives 2000, 3000, 4000 and 5000. The base is
                // a multiple of 200, so halving it is exact.
                muBiaoArrays[i, j] = (1000 + i * 200) * (j + 2) / 2;
            }
            // 每三关有一关限时, 其余限步
            isTimeOrTake[i] = i % 3 == 2 ? 1 : 0;
            // Integer division: indices 0 to 2 allow 20 steps, 3 to 5 allow 21, and index 29
            // allows 29. The time value runs from 60 to 118.
            takeAllNum[i] = 20 + i / 3;
            timeAllNum[i] = 60 + i * 2;
            // 与 LevelMapData 中每关的冰块数一致
            iceAllNum[i] = LevelMapData.GetInstance().IceCount(i);
            ishaveIceNum[i] = iceAllNum[i] == 0 ? 0 : 1;
        }
    }

    /// <summary>
    /// 每关的目标分数 [关卡, 0] 过关, [关卡, 1..3] 更多星
    /// </summary>
    public int[,] MuBiaoArrays()
    {
        // Returns the shared array, not a copy, as the other table accessors do, so anything a
        // caller writes into it stays.
        return muBiaoArrays;
    }
    public int[] TimeAllNum()
    {
        return timeAllNum;
    }
    public int[] TakeAllNum()
    {
        return takeAllNum;
    }
    /// <summary>
    /// 0 限步, 1 限时
    /// </summary>
    public int[] IsTimeOrTake()
    {
        return isTimeOrTake;
    }
    public int[] IceAllNum()
    {
        return iceAllNum;
    }
    /// <summary>
    /// 0 没有冰块
    /// </summary>
    public int[] IshaveIceNum()
    {
        return ishaveIceNum;
    }
    /// <summary>
    /// 冒险模式每个阶段的分数
    /// </summary>
    public int JieDuanScore()
    {
        return 1000;
    }
    /// <summary>
    /// 冒险模式下一颗星的分数: 每个阶段分五份, 前四份各得一星
    /// </summary>
    public int MaoxianNextStarScore()
    {
        // With MaoxianJieDuan 2 and MaoXianStarNum 1 this is 2 x 1000 + 2 x 1000 / 5 = 2400. The
        // multiplication runs before the division, so no fraction is lost.
        return MaoxianJieDuan * JieDuanScore() + (MaoXianStarNum + 1) * JieDuanScore() / 5;
    }
    #endregion

    #region 预制体
    public GameObject GameSelectKuang;
    public GameObject AddScoreObj;
    public GameObject StarObj;
    public GameObject GameBgObj;
    public GameObject[] DesTxArrays;

    /// <summary>
    /// 加载游戏场景的预制体
    /// </summary>
    public void loadAllPrefabs()
    {
        // A missing asset, or one that is not a GameObject, leaves the field null without an
        // exception.
        GameSelectKuang = Resources.Load("Prefabs/GameSelectKuang") as GameObject;
        AddScoreObj = Resources.Load("Prefabs/AddScore") as GameObject;
        StarObj = Resources.Load("Prefabs/Star") as GameObject;
        GameBgObj = Resources.Load("Prefabs/GameBg") as GameObject;
        DesTxArrays = new GameObject[10];
        for (int i = 0; i < DesTxArrays.Length; i++)
        {
            DesTxArrays[i] = Resources.Load("Prefabs/DesTx" + i) as GameObject;
        }
    }

    /// <summary>
    /// 释放游戏场景的预制体
    /// </summary>
    public void disLoad()
    {
        // Only the references are dropped; the session counters and level tables stay, and
        // loadAllPrefabs must run again before these fields are used.
        GameSelectKuang = null;
        AddScoreObj = null;
        StarObj = null;
        GameBgObj = null;
        DesTxArrays = null;
    }
    #endregion
}
