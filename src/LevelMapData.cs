/// <summary>
/// 关卡地图: 每关 72 格 (9 行 x 8 列, 下标 = 行 + 9 x 列)
/// 0 没有格子, 1 普通格子, 2 薄冰, 3 厚冰
/// </summary>
public class LevelMapData
{
    private static LevelMapData _instance;

    public static LevelMapData GetInstance()
    {
        if (_instance == null)
        {
            _instance = new LevelMapData();
        }
        return _instance;
    }

    private int[,] mapData;
    private int[,] maoxianMapData;

    private LevelMapData()
    {
        mapData = new int[30, 72];
        for (int lv = 0; lv < 30; lv++)
        {
            for (int i = 0; i < 72; i++)
            {
                // Index 10 is row 1, column 1, and the corners are indices 0, 8, 63 and 71.
                int row = i % 9;
                int line = i / 9;
                // 四个角没有格子
                if ((row == 0 || row == 8) && (line == 0 || line == 7))
                {
                    mapData[lv, i] = 0;
                }
                // 双数关 (第 2, 4 ... 关) 中间一行有冰, 第 10 关以后是厚冰
                else if (lv % 2 == 1 && row == 4 && line >= 2 && line <= 5)
                {
                    // lv counts from 0, so lv 1, 3 ... 29 each get four ice cells: thin up to lv 7
                    // and thick from lv 9.
                    mapData[lv, i] = lv >= 9 ? 3 : 2;
                }
                else
                {
                    mapData[lv, i] = 1;
                }
            }
        }

        maoxianMapData = new int[3, 72];
        for (int id = 0; id < 3; id++)
        {
            for (int i = 0; i < 72; i++)
            {
                int row = i % 9;
                int line = i / 9;
                // The sum row + column + id is at most 17, so a cell is empty only where the sum
                // equals 10. That makes a diagonal of 6, 7 and 8 empty cells for id 0, 1 and 2.
                maoxianMapData[id, i] = (row + line + id) % 11 == 10 ? 0 : 1;
            }
        }
    }

    public int[,] MapData()
    {
        return mapData;
    }

    public int[,] MaoxianMapData()
    {
        return maoxianMapData;
    }

    /// <summary>
    /// 一关的冰块数
    /// </summary>
    public int IceCount(int _level)
    {
        // An index outside 0 to 29 throws IndexOutOfRangeException; every level gives either 4 or
        // 0.
        int num = 0;
        for (int i = 0; i < 72; i++)
        {
            if (mapData[_level, i] >= 2)
            {
                num++;
            }
        }
        return num;
    }
}
