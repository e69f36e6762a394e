/*
 * Runs one round on a hex board of 9 rows by 8 columns. Awake resets the round's counters, picks
 * the map, fills every cell with a random ordinary sweet and sets the baby on the sweet at row 4,
 * column 3. Select collects sweets to clear, either a connected same-type group found breadth
 * first or a row, bomb or bullet effect, and DesSweets scores them, chips ice and destroys them.
 * Each clear sets IsStartDown, which Update turns into one Fall coroutine once no bullet is in
 * flight. Fall refills empty cells, detonates queued self-bombs one per pass and reopens eating.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// 游戏棋盘: 9 行 x 8 列的六边形格子, 每个格子上一颗糖果, 宝宝站在其中一颗上.
/// 宝宝吃掉选择框里的糖果时, 与它相连的同色糖果一起消除; 四颗以上会留下一颗特殊糖果;
/// 消除过的格子会落下新的糖果.
/// </summary>
public class GameController : MonoBehaviour
{
    /// <summary>
    /// Types 0 to 3 are the ordinary colours; checks such as "&lt; RowType" treat only those as
    /// ordinary, which leaves out BabyType as well.
    /// </summary>
    public const int RowType = 4;     //整行消除
    public const int BombType = 5;    //炸弹
    public const int BulletType = 6;  //子弹
    public const int BabyType = 10;   //宝宝所在的糖果

    /// <summary>
    /// 行数与列数
    /// </summary>
    public int rowNum = 9;
    /// <summary>
    /// Map data is indexed row + rowNum * line, the same number given to each cell's bgID.
    /// </summary>
    public int lineNum = 8;

    /// <summary>
    /// 格子: 每一列一个 ArrayList, 按 [列][行] 取
    /// </summary>
    public ArrayList sweetBgList;

    /// <summary>
    /// 冒险模式使用的地图
    /// </summary>
    public int maoxian_ID;

    /// <summary>
    /// 正在下落补充糖果
    /// </summary>
    public bool IsStartDown = false;
    /// <summary>
    /// Cleared by Select and set again only at the end of Fall, so one eat is settled at a time.
    /// </summary>
    public bool IsCanEat = true;
    public bool isCanMove = true;

    /// <summary>
    /// 结算时自爆的糖果
    /// </summary>
    public bool isHaveSelfBaozha = false;
    /// <summary>
    /// Bombs made by RandomChangeOne and detonated by Fall from the front; DesSweets removes every
    /// destroyed sweet from it, the detonating bomb included.
    /// </summary>
    public List<GameSweet> selfBaoZhaList = new List<GameSweet>();

    private GameObject sweetPrefab;
    private GameObject bgPrefab;
    private GameObject playerPrefab;
    private PlayerMove player;
    /// <summary>
    /// True while a Fall coroutine runs, so Update starts no second one.
    /// </summary>
    private bool isFalling = false;
    /// <summary>
    /// Bullets in flight: ShootZD counts up, ChangeAffterZDFly counts down, and refilling waits
    /// until it is back to 0.
    /// </summary>
    private int zdFlyNum = 0;

    void Awake()
    {
        // 每局重新开始
        GameManager.GetInstance().NowScore = 0;
        GameManager.GetInstance().StarNum = 0;
        GameManager.GetInstance().OneScore = 0;
        GameManager.GetInstance().LianJiNum = 0;
        GameManager.GetInstance().HaveUseTakeNum = 0;
        GameManager.GetInstance().HaveDesIceNum = 0;
        GameManager.GetInstance().DaojuAddBushu = 0;
        GameManager.GetInstance().DaojuAddTime = 0;
        GameManager.GetInstance().MaoxianStartTime = 60;
        GameManager.GetInstance().MaoxianAllTime = 0;
        GameManager.GetInstance().MaoxianJieDuan = 0;
        GameManager.GetInstance().MaoXianStarNum = 0;

        // Integer Random.Range excludes its top, so any adventure map can be chosen; this happens
        // in every mode.
        maoxian_ID = Random.Range(0, LevelMapData.GetInstance().MaoxianMapData().GetLength(0));

        sweetPrefab = Resources.Load("Prefabs/GameSweet") as GameObject;
        bgPrefab = Resources.Load("Prefabs/SweetBg") as GameObject;
        playerPrefab = Resources.Load("Prefabs/Player") as GameObject;
        // The prefabs are loaded first because CreatBoard instantiates them.
        CreatBoard();
    }

    void Update()
    {
        if (IsStartDown && !isFalling && zdFlyNum == 0)
        {
            StartCoroutine(Fall());
        }
    }

    /// <summary>
    /// 地图中这个格子的值: 0 没有格子, 1 普通, 2 薄冰, 3 厚冰
    /// </summary>
    private int MapValue(int _row, int _line)
    {
        if (GameManager.GetInstance().GameMode == 0)
        {
            return LevelMapData.GetInstance().MapData()[GameManager.GetInstance().NowLevel - 1, _row + rowNum * _line];
        }
        return LevelMapData.GetInstance().MaoxianMapData()[maoxian_ID, _row + rowNum * _line];
    }

    private void CreatBoard()
    {
        sweetBgList = new ArrayList();
        for (int line = 0; line < lineNum; line++)
        {
            ArrayList lineList = new ArrayList();
            for (int row = 0; row < rowNum; row++)
            {
                GameObject bg = Instantiate(bgPrefab);
                bg.name = "SweetBg" + row + "_" + line;
                bg.transform.parent = transform;
                SweetBg sweetBg = bg.GetComponent<SweetBg>();
                sweetBg.bgID = row + rowNum * line;
                sweetBg.SetPosition(line, row);
                sweetBg.ShowSameTX(false);
                sweetBg.ShowBox(false);
                sweetBg.ShowIceBox(false);
                // Map values 2 and 3 give IceLv 1 and 2; values 0 and 1 give no ice.
                int value = MapValue(row, line);
                if (value >= 2)
                {
                    sweetBg.IceLv = value - 1;
                    sweetBg.ShowIce(true);
                }
                else
                {
                    sweetBg.ShowIce(false);
                }
                // Every cell gets a sweet, even one whose map value is 0; GetShowBg treats such
                // cells as not shown, so later steps skip them.
                CreatSweet(bg, row, line, Random.Range(0, 4));
                lineList.Add(bg);
            }
            sweetBgList.Add(lineList);
        }

        // 宝宝放在棋盘中间
        int babyRow = rowNum / 2;
        int babyLine = lineNum / 2 - 1;
        GameSweet holder = GetGemstone(babyRow, babyLine);
        // The sweet under the baby becomes BabyType, which Select and AddDes refuse to clear.
        holder.gemstoneType = BabyType;
        GameObject baby = Instantiate(playerPrefab);
        baby.name = "Player";
        baby.transform.parent = holder.transform;
        baby.transform.localPosition = new Vector3(0, -0.4f, 0);
        player = baby.GetComponent<PlayerMove>();
        GameManager.GetInstance().SelectKuangRowID = babyRow;
        GameManager.GetInstance().SelectKuangLineID = babyLine;
    }

    private GameSweet CreatSweet(GameObject _bg, int _row, int _line, int _type)
    {
        // The clone gets the default "(Clone)" name, and GetGemstone and Fall find a cell's sweet
        // by that name.
        GameObject obj = Instantiate(sweetPrefab);
        obj.transform.parent = _bg.transform;
        obj.transform.localPosition = Vector3.zero;
        GameSweet sweet = obj.GetComponent<GameSweet>();
        sweet.rowIndex = _row;
        sweet.lineIndex = _line;
        sweet.gemstoneType = _type;
        return sweet;
    }

    /// <summary>
    /// 格子, 在棋盘外时为 null
    /// </summary>
    private GameObject GetBg(int _row, int _line)
    {
        if (_row < 0 || _row >= rowNum || _line < 0 || _line >= lineNum)
        {
            return null;
        }
        return (sweetBgList[_line] as ArrayList)[_row] as GameObject;
    }

    /// <summary>
    /// 显示着的格子, 隐藏的格子为 null
    /// </summary>
    private GameObject GetShowBg(int _row, int _line)
    {
        GameObject bg = GetBg(_row, _line);
        // A cell counts as shown only when it is on the board, is active and its map value is not
        // 0.
        if (bg == null || !bg.activeSelf || MapValue(_row, _line) == 0)
        {
            return null;
        }
        return bg;
    }

    /// <summary>
    /// 这个格子上的糖果 (隐藏的格子也有), 没有时为 null
    /// </summary>
    public GameSweet GetGemstone(int _row, int _line)
    {
        GameObject bg = GetBg(_row, _line);
        if (bg == null)
        {
            return null;
        }
        Transform sweet = bg.transform.Find("GameSweet(Clone)");
        if (sweet == null)
        {
            return null;
        }
        return sweet.GetComponent<GameSweet>();
    }

    /// <summary>
    /// 显示着的格子上的糖果, 没有时为 null
    /// </summary>
    private GameSweet GetShowGemstone(int _row, int _line)
    {
        return GetShowBg(_row, _line) == null ? null : GetGemstone(_row, _line);
    }

    /// <summary>
    /// 六个相邻的格子, 奇数行向右错开半格
    /// </summary>
    private List<int[]> Neighbours(int _row, int _line)
    {
        int shift = _row % 2 == 0 ? -1 : 0;
        List<int[]> list = new List<int[]>();
        list.Add(new int[] { _row, _line - 1 });
        list.Add(new int[] { _row, _line + 1 });
        list.Add(new int[] { _row + 1, _line + shift });
        list.Add(new int[] { _row + 1, _line + shift + 1 });
        list.Add(new int[] { _row - 1, _line + shift });
        list.Add(new int[] { _row - 1, _line + shift + 1 });
        return list;
    }

    /// <summary>
    /// 宝宝吃掉选择框里的糖果
    /// </summary>
    public void Select(GameSweet _sweet)
    {
        // No eating while an earlier eat is unsettled, while a refill is pending, or on the baby's
        // own sweet.
        if (!IsCanEat || IsStartDown || _sweet.gemstoneType == BabyType)
        {
            return;
        }
        IsCanEat = false;

        player.SetAnimation(PlayerMove.PlayerZhuangTai.eat);
        player.Move();

        // 连击
        GameManager.GetInstance().LianJiNum += 1;
        GameUIManager._instance.JiShiTimeForLiangji = 0;
        // The combo shows from the second eat in a row and is capped at 3: LianJiNum 5 shows
        // min(4, 3) = 3. Only adventure mode (GameMode 1) adds two seconds.
        if (GameManager.GetInstance().LianJiNum >= 2)
        {
            bool isAdd = GameManager.GetInstance().GameMode == 1;
            if (isAdd)
            {
                GameManager.GetInstance().MaoxianStartTime += 2;
            }
            GameUIManager._instance.ShowLianji(Mathf.Min(GameManager.GetInstance().LianJiNum - 1, 3), isAdd, 2);
        }

        List<GameSweet> desList = new List<GameSweet>();
        switch (_sweet.gemstoneType)
        {
            case RowType:
                GameUIManager._instance.PlaySoundElse(16);
                for (int line = 0; line < lineNum; line++)
                {
                    // The whole row of the eaten sweet clears, the row sweet included; hidden
                    // cells and the baby are skipped.
                    AddDes(desList, GetShowGemstone(_sweet.rowIndex, line));
                }
                break;
            case BombType:
                GameUIManager._instance.PlaySoundElse(18);
                AddBomb(desList, _sweet);
                break;
            case BulletType:
                // The bullet sweet clears at once; its targets clear later, each as its bullet
                // lands.
                AddDes(desList, _sweet);
                ShootZD(3);
                break;
            default:
                FindSame(_sweet, desList);
                break;
        }

        // 四颗以上同色: 留下一颗特殊糖果
        GameSweet teshu = null;
        if (_sweet.gemstoneType < RowType && desList.Count >= 4)
        {
            // The last sweet added stays and changes type by group size: 4 gives a row sweet, 5 a
            // bomb, 6 or more a bullet. With 5 the list holds 4 after the removal, and 4 + 1 = 5
            // picks BombType.
            teshu = desList[desList.Count - 1];
            desList.Remove(teshu);
            teshu.gemstoneType = desList.Count + 1 == 4 ? RowType : (desList.Count + 1 == 5 ? BombType : BulletType);
        }

        // The score shows as special when a special was eaten or made.
        DesSweets(desList, _sweet.gemstoneType >= RowType || teshu != null);
        // Set even when nothing was cleared, so every eat ends in a Fall that reopens eating.
        IsStartDown = true;
    }

    private void AddDes(List<GameSweet> _list, GameSweet _sweet)
    {
        // Null, the baby's sweet and duplicates are never added, so each sweet is scored once.
        if (_sweet != null && _sweet.gemstoneType != BabyType && !_list.Contains(_sweet))
        {
            _list.Add(_sweet);
        }
    }

    /// <summary>
    /// 炸弹与它周围显示着的糖果
    /// </summary>
    private void AddBomb(List<GameSweet> _list, GameSweet _bomb)
    {
        AddDes(_list, _bomb);
        foreach (int[] pos in Neighbours(_bomb.rowIndex, _bomb.lineIndex))
        {
            AddDes(_list, GetShowGemstone(pos[0], pos[1]));
        }
    }

    /// <summary>
    /// 与这颗糖果相连的同色糖果
    /// </summary>
    private void FindSame(GameSweet _first, List<GameSweet> _list)
    {
        Queue<GameSweet> open = new Queue<GameSweet>();
        // The start sweet is taken without a type or shown check; the rest must be shown and of
        // its type.
        _list.Add(_first);
        open.Enqueue(_first);
        while (open.Count > 0)
        {
            GameSweet now = open.Dequeue();
            foreach (int[] pos in Neighbours(now.rowIndex, now.lineIndex))
            {
                GameSweet next = GetShowGemstone(pos[0], pos[1]);
                if (next != null && next.gemstoneType == _first.gemstoneType && !_list.Contains(next))
                {
                    _list.Add(next);
                    open.Enqueue(next);
                }
            }
        }
    }

    /// <summary>
    /// 消除糖果: 计分, 打碎冰块
    /// </summary>
    private void DesSweets(List<GameSweet> _list, bool _isTeshu)
    {
        if (_list.Count == 0)
        {
            return;
        }
        // Score grows with the square of the count: 3 sweets give 90, 5 give 250. A sweet turned
        // special is not in the list, so a group of 4 scores 10 * 3 * 3 = 90.
        GameManager.GetInstance().OneScore = 10 * _list.Count * _list.Count;
        GameUIManager._instance.ShowAddScore(GameManager.GetInstance().OneScore, _isTeshu);
        GameSweet first = _list[0];
        // The pop-up goes to the first listed sweet, which for a connected group is the eaten one.
        GameUIManager._instance.ShowAddScoreOne(GameUIManager._instance.GetPointPos[first.rowIndex, first.lineIndex], _isTeshu ? Color.white : Color.gray);
        foreach (GameSweet sweet in _list)
        {
            SweetBg bg = sweet.transform.parent.GetComponent<SweetBg>();
            // Each clear chips one ice level; HaveDesIceNum counts cells whose ice is fully gone.
            if (bg.IceLv > 0)
            {
                GameUIManager._instance.PlaySoundElse(14);
                bg.IceLv -= 1;
                bg.ShowIce(bg.IceLv > 0);
                if (bg.IceLv == 0)
                {
                    GameManager.GetInstance().HaveDesIceNum += 1;
                }
            }
            selfBaoZhaList.Remove(sweet);
            // Detached before destroying, so the cell no longer finds it by name whenever the
            // destroy takes effect, and Fall sees the cell as empty.
            sweet.transform.parent = null;
            Destroy(sweet.gameObject);
        }
    }

    /// <summary>
    /// 发射子弹打掉随机的糖果
    /// </summary>
    private void ShootZD(int _num)
    {
        for (int i = 0; i < _num; i++)
        {
            // Each of the _num shots picks one random cell and is dropped, not retried, if that
            // cell is hidden, empty or special, so fewer bullets may fly; two may aim at the same
            // cell.
            int row = Random.Range(0, rowNum);
            int line = Random.Range(0, lineNum);
            GameSweet target = GetShowGemstone(row, line);
            if (target == null || target.gemstoneType >= RowType)
            {
                continue;
            }
            // Shot i uses the i-th effect prefab.
            GameObject zd = NGUITools.AddChild(GameUIManager._instance.pointObj, GameManager.GetInstance().DesTxArrays[i]);
            zd.transform.position = GameUIManager._instance.creatPointObj.transform.position;
            zd.GetComponent<ZDFly>().SetTargetPos(row, line);
            zdFlyNum++;
        }
    }

    /// <summary>
    /// 子弹打到格子
    /// </summary>
    public void ChangeAffterZDFly(int _rowNum, int _lineNum)
    {
        zdFlyNum--;
        List<GameSweet> list = new List<GameSweet>();
        // The target may already be gone; the list is then empty and DesSweets does nothing, but a
        // refill is still requested.
        AddDes(list, GetShowGemstone(_rowNum, _lineNum));
        DesSweets(list, true);
        IsStartDown = true;
    }

    /// <summary>
    /// 结算时把一颗普通糖果变成自爆的炸弹
    /// </summary>
    public void RandomChangeOne()
    {
        // Up to 100 random tries; if none lands on a shown ordinary sweet, nothing changes.
        for (int i = 0; i < 100; i++)
        {
            GameSweet sweet = GetShowGemstone(Random.Range(0, rowNum), Random.Range(0, lineNum));
            if (sweet != null && sweet.gemstoneType < RowType)
            {
                sweet.gemstoneType = BombType;
                selfBaoZhaList.Add(sweet);
                isHaveSelfBaozha = true;
                return;
            }
        }
    }

    /// <summary>
    /// 补充糖果; 结算时每次自爆一颗炸弹, 直到没有炸弹
    /// </summary>
    IEnumerator Fall()
    {
        isFalling = true;
        yield return new WaitForSeconds(0.4f);
        // A queued bomb goes off only while isHaveSelfBaozha is false; it clears itself and its
        // shown neighbours, one bomb per pass.
        if (!isHaveSelfBaozha && selfBaoZhaList.Count > 0)
        {
            GameUIManager._instance.PlaySoundElse(18);
            List<GameSweet> desList = new List<GameSweet>();
            AddBomb(desList, selfBaoZhaList[0]);
            DesSweets(desList, true);
            yield return new WaitForSeconds(0.4f);
        }
        // New random ordinary sweets are placed directly in every shown empty cell; nothing moves
        // down.
        for (int line = 0; line < lineNum; line++)
        {
            for (int row = 0; row < rowNum; row++)
            {
                GameObject bg = GetShowBg(row, line);
                if (bg != null && bg.transform.Find("GameSweet(Clone)") == null)
                {
                    CreatSweet(bg, row, line, Random.Range(0, 4));
                }
            }
        }
        // While bombs are still queued and the flag is clear, IsStartDown stays true and Update
        // starts another pass.
        IsStartDown = !isHaveSelfBaozha && selfBaoZhaList.Count > 0;
        IsCanEat = true;
        isFalling = false;
    }

    /// <summary>
    /// 宝宝走到新格子后, 选择框回到宝宝身上
    /// </summary>
    public void ResXuanzeKuangPos()
    {
        // The baby's parent is its sweet and that sweet's parent is the cell; the sweet takes the
        // cell's indices so that neighbour lookups follow the move.
        SweetBg bg = player.transform.parent.parent.GetComponent<SweetBg>();
        GameSweet holder = player.transform.parent.GetComponent<GameSweet>();
        holder.rowIndex = bg.rowIndex;
        holder.lineIndex = bg.lineIndex;
        GameManager.GetInstance().SelectKuangRowID = bg.rowIndex;
        GameManager.GetInstance().SelectKuangLineID = bg.lineIndex;
    }

    public void ShowWinAnim()
    {
        isCanMove = false;
        player.SetAnimation(PlayerMove.PlayerZhuangTai.happy);
    }

    public void ShowLoseAnim()
    {
        isCanMove = false;
        player.SetAnimation(PlayerMove.PlayerZhuangTai.cry);
    }
}
