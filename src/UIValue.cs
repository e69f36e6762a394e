/*
 * Keeps the game's shared settings and player progress on one lazily created instance, which
 * callers reach through GetInstance. Most lasting values are integers in Unity PlayerPrefs under
 * keys "eliminate0001" to "eliminate0110". Each Get method reads its key, stores the result in a
 * matching field and returns it. Each Write method stores a value under the same key. Five item
 * counters (TangGuo, HuaFei, JiaShiqi, BianshenKa, Ruchangquan) add to the stored amount; every
 * other Write method overwrites it, and spending through WriteTangGuoNum also feeds the HuaFei
 * total and may mark task 3. GameNum, PaiMing, AnimObj, the sound flag and the red-dot flags live
 * only in memory on the instance.
 */
using UnityEngine;

/// <summary>
/// 数据单利化
///  UI Button Key Script
/// </summary>
public class UIValue  {
    /// <summary>
    /// 是否是移动端  for debug
    /// </summary>
	bool isPhone = false;
    /// <summary>
    /// 是否是调试模式
    /// </summary>
	bool isDeBug =  false;
    /// <summary>
    /// 是否调试过关
    /// </summary>
	bool isDeBugLevel = false;
    /// <summary>
    /// 单利
    /// </summary>
	private static UIValue _instance;
    /// <summary>
    /// 版本号
    /// </summary>
    private string verLabel = "1.0";
    /// <summary>
    /// 单位
    /// </summary>
	string danwei = "元";

    #region 声音系数
    /// <summary>
    /// 声音开关
    /// </summary>
	bool sound = false;
    #endregion
    #region animObj
    /// <summary>
    /// 动画显示的物体 
    /// </summary>
	GameObject animObj  = null;
    #endregion
    #region data save
    // 总域数据
    int dataLast = 0;
    //可以完成的难度等级
	private int jiesuo = 3;
    /// <summary>
    /// 历史最高等级
    /// </summary>
	private int jiesuoMax = 1;
    /// <summary>
    /// 玩家能玩的等级数量
    /// </summary>
    int canPlayNum = 0;
    /// <summary>
    /// Kept only in memory and exposed through GameNum. It is never written to PlayerPrefs, so it
    /// is 0 again whenever the static instance is rebuilt, for example on a fresh launch.
    /// </summary>
    private int	gameNum = 0;
    /// <summary>
    /// Kept only in memory behind PaiMing, with the same lifetime as gameNum: not saved and reset
    /// to 0 when the instance is rebuilt.
    /// </summary>
    private int paiming = 0;
    /// <summary>
    /// Holds the value GetPlayerID last read from key eliminate0003. WritePlayerID does not update
    /// it, so it can lag until the getter runs again.
    /// </summary>
    private int player_ID = 0;
    #region npcinfo
    /// <summary>
    /// Replaced with a new ten-element array on every NpcID call, so the field only reflects the
    /// most recent call.
    /// </summary>
    private int[] npcID;
	
	/// <summary>
	/// Replaced with a new ten-element array on every NpcScore call, like npcID.
	/// </summary>
	int[] npcScore;
	
    /// <summary>
    /// npc时间
    /// </summary>
	int[] npcTime;

    /// <summary>
    /// 评分
    /// </summary>
	private int[] scoreArray;
    #endregion

    /// <summary>
    /// 糖果数量
    /// </summary>
	int tangGuoNum = 0;
    /// <summary>
    /// 化肥
    /// </summary>
    int huafei = 0;
    /// <summary>
    /// 加时器数量
    /// </summary>
    int jiashiqiNum = 0;
    /// <summary>
    /// 变身卡数量
    /// </summary>
    int bianshenKaNum = 0;
    /// <summary>
    /// 入场券数量
    /// </summary>
    int ruchangQuan = 0;
    /// <summary>
    /// VIP标记 是否是会员
    /// </summary>
    int vip = 0;
    /// <summary>
    /// vip是否领取礼包
    /// </summary>
    int vipJiangLi = 0;

    #region 签到
    /// <summary>
    /// 签到标记
    /// </summary>
    int qiandaoData = 0;
    /// <summary>
    /// 累计签到次数
    /// </summary>
    int leijiQiandao = 0;
    /// <summary>
    /// 本月签到日期
    /// </summary>
    int qiandaoYue = 0;
    /// <summary>
    /// 补签次数标记
    /// </summary>
    int buqianData = 0;
    /// <summary>
    /// Thirty-one day fields, qiandaoDay1 to qiandaoDay31, each hold the last value read from key
    /// eliminate(0014 + day). Day 1 uses eliminate0015, day 10 uses eliminate0024 and day 31 uses
    /// eliminate0045. A field changes only when its getter runs.
    /// </summary>
    int qiandaoDay1 = 0;
    int qiandaoDay2 = 0;
    int qiandaoDay3 = 0;
    int qiandaoDay4 = 0;
    int qiandaoDay5 = 0;
    int qiandaoDay6 = 0;
    int qiandaoDay7 = 0;
    int qiandaoDay8 =  0;
    int qiandaoDay9 =  0;
    int qiandaoDay10 = 0;
    int qiandaoDay11 = 0;
    int qiandaoDay12 = 0;
    int qiandaoDay13 = 0;
    int qiandaoDay14 = 0;
    int qiandaoDay15 = 0;
    int qiandaoDay16 = 0;
    int qiandaoDay17 = 0;
    int qiandaoDay18 = 0;
    int qiandaoDay19 = 0;
    int qiandaoDay20 = 0;
    int qiandaoDay21 = 0;
    int qiandaoDay22 = 0;
    int qiandaoDay23 = 0;
    int qiandaoDay24 = 0;
    int qiandaoDay25 = 0;
    int qiandaoDay26 = 0;
    int qiandaoDay27 = 0;
    int qiandaoDay28 = 0;
    int qiandaoDay29 = 0;
    int qiandaoDay30 = 0;
    int qiandaoDay31 = 0;
    #endregion
    #region 转盘
    /// <summary>
    /// 剩余免费次数
    /// </summary>
    int zuanPanFreeNum = 0;
    /// <summary>
    /// 总计获得次数
    /// </summary>
    int zhuanPanAllNum = 0;
    /// <summary>
    /// 累计次数
    /// </summary>
    int zhuanPanJiShuNum = 0;

    #endregion
    /// <summary>
    /// Holds the last value read from key eliminate0049 by GetMaxScoreNum. maxScoreTime below does
    /// the same for eliminate0050.
    /// </summary>
    int maxScore = 0;
    int maxScoreTime = 0;
    #region  提示
    /// <summary>
    /// 是否有红点
    /// </summary>
    bool qiandaoRed = false;
    /// <summary>
    /// The task and achievement red-dot flags, like qiandaoRed, live only in memory, start false
    /// and are changed only through their properties.
    /// </summary>
    bool renwuRed = false;
    bool chengjiuRed = false;
    #endregion

    #region 任务与成就
    /// <summary>
    /// 今日每日活跃度
    /// </summary>
    int taskHuoyue = 0;
   // 任务任务状态
    int task1= 0;
    /// <summary>
    /// task1 to task5 hold the last values read from keys eliminate0052 to eliminate0056, which is
    /// task number plus 51.
    /// </summary>
    int task2= 0;
    int task3= 0;
    int task4= 0;
    int task5 = 0;
    // 任务宝箱状态
    int taskBox1 = 0;
    /// <summary>
    /// taskBox1 to taskBox5 hold the last values read from keys eliminate0057 to eliminate0061,
    /// which is box number plus 56.
    /// </summary>
    int taskBox2 = 0;
    int taskBox3 = 0;
    int taskBox4 = 0;
    int taskBox5 = 0;
// 成就任务状态
    int chengjiu1 = 0;
    /// <summary>
    /// chengjiu1 to chengjiu15 hold the last values read from keys eliminate0062 to eliminate0076,
    /// which is achievement number plus 61.
    /// </summary>
    int chengjiu2 = 0;
    int chengjiu3 = 0;
    int chengjiu4 = 0;
    int chengjiu5 = 0;
    int chengjiu6 = 0;
    int chengjiu7 = 0;
    int chengjiu8 = 0;
    int chengjiu9 = 0;
    int chengjiu10 =0;
    int chengjiu11 = 0;
    int chengjiu12 = 0;
    int chengjiu13 = 0;
    int chengjiu14 = 0;
    int chengjiu15 = 0;
    #endregion
    /// <summary>
    /// 玩儿过的游戏数量
    /// </summary>
    int playNum = 0;
    /// <summary>
    /// 特殊道具是否可以跳关 0 是不可以 1为可以
    /// </summary>
    int isCanJumpAnim = 0;
    /// <summary>
    /// 累计数量
    /// </summary>
    int shengcunAllNum = 0;
	#endregion

    /// <summary>
    /// level1 to level30 hold the last values read from keys eliminate0081 to eliminate0110, which
    /// is level number plus 80. Each is refreshed only by its GetLevel method.
    /// </summary>
    int level1 = 0;
    int level2 = 0;
    int level3 = 0;
    int level4 = 0;
    int level5 = 0;
    int level6 = 0;
    int level7 = 0;
    int level8 = 0;
    int level9 = 0;
    int level10 = 0;
    int level11 = 0;
    int level12 = 0;
    int level13 = 0;
    int level14 = 0;
    int level15 = 0;
    int level16 = 0;
    int level17 = 0;
    int level18 = 0;
    int level19 = 0;
    int level20 = 0;
    int level21 = 0;
    int level22 = 0;
    int level23 = 0;
    int level24 = 0;
    int level25 = 0;
    int level26 = 0;
    int level27 = 0;
    int level28 = 0;
    int level29 = 0;
    int level30 = 0;

    ////////////////////////////
    /// 方法调用 PlayerPrefs
    /// /////////////////////////
    public UIValue()
    {

    }
    /// <summary>
    /// 获取单利控制类
    /// </summary>
    /// <returns></returns>
    public static UIValue GetInstance(){
	    // Builds the instance on the first call. Every later call returns that same object, so
	    // in-memory values such as GameNum and the red-dot flags are shared by all callers for the
	    // whole session.
	    if (_instance == null) {
		    _instance = new UIValue();		
	    }
	    // Returns the shared object. Callers should not keep their own copies, because state set
	    // on another instance would not be seen here.
	    return _instance;
    }

    /// <summary>
    /// Casts the integer 10 to KeyCode on each call. No field or setting feeds it, so changing the
    /// returned key means editing the cast.
    /// </summary>
    public KeyCode SureKey()
    {
        return (KeyCode)10;
    }

    #region 属性
    /// <summary>
    /// 是否是移动端  for debug
    /// </summary>
    public bool IsPhone
    {
        // There is no setter, and nothing in the class assigns isPhone after its declaration, so
        // this returns false.
        get
        {
            return isPhone;
        }
    }
    /// <summary>
    /// 版本号
    /// </summary>
    public string VerLabel {
        get {
            return verLabel;
        }
        set {
            verLabel = value;
        }
    }
    /// <summary>
    /// Read-only. isDeBug is assigned only where it is declared, so this reports false.
    /// </summary>
    public bool IsDeBug
    {
        get
        {
            return isDeBug;
        }
    }
    /// <summary>
    /// 是否调试过关
    /// </summary>
    public bool IsDeBugLevel
    {
        // Read-only. isDeBugLevel is assigned only where it is declared, so this reports false.
        get
        {
            return isDeBugLevel;
        }
    }
    /// <summary>
    /// Read-only view of the fixed danwei string set where the field is declared.
    /// </summary>
    public string Danwei {
        get {
            return danwei;
        }
    }
    /// <summary>
    /// 是否使用声音
    /// </summary>
    public bool UseSound {
        // The sound flag is not persisted. It starts false on each new instance and keeps whatever
        // a caller last set until the instance is gone.
        get {
            return sound;
        }
        set {
            sound = value;
        }
    }
    /// <summary>
    /// 动画显示的物体
    /// </summary>
    public GameObject AnimObj {
        // Holds whatever reference is assigned, including null. The class neither creates nor
        // destroys the object.
        get
        {
            return animObj;
        }
        set
        {
            animObj = value;
        }
        
    }
    /// <summary>
    /// 获得解锁 的级别
    /// </summary>
    public int JieSuo
    {
        // Returns jiesuo, which stays at 3 because nothing assigns it. This is separate from the
        // saved value that GetJieSuoMax reads.
        get
        {
            return jiesuo;
        }
     }
    #endregion

    #region  Data
    #region 
    /// <summary>
    /// All getters read through here. PlayerPrefs.GetInt gives 0 for a key that was never set, so a
    /// fresh install reports 0 for every value except the one GetJieSuoMax seeds.
    /// </summary>
    private int GetPlayPrefs(string _id)
    {
        return PlayerPrefs.GetInt(_id);
    }
    /// <summary>
    /// All writers store through here as integers. A key that was never written is created on its
    /// first write.
    /// </summary>
    private void SetPlayPrefs(string _id, int _num)
    {
        PlayerPrefs.SetInt(_id, _num);
    }
    #endregion

    
    public int GetDataLast()
    {
        // Reads key eliminate0001 on each call and refreshes dataLast, so repeated calls see
        // changes made by WriteDataLast.
        dataLast = GetPlayPrefs("eliminate0001");
		return dataLast;
    }
    public void WriteDataLast(int _num)
    {
        // Overwrites eliminate0001 with _num. It does not add to the old value.
        SetPlayPrefs("eliminate0001", _num);
    }
    public int GetCanPlayNum()
    {
        // Reads key eliminate0002 and caches it in canPlayNum. It returns 0 until WriteCanPlayNum
        // has run once.
        canPlayNum = GetPlayPrefs("eliminate0002");
        return canPlayNum;
    }
    public void WriteCanPlayNum(int _num)
    {
        // Overwrites key eliminate0002 with the given value.
        SetPlayPrefs("eliminate0002", _num);
    }
    /// <summary>
    /// 历史最高游戏关卡
    /// </summary>
    public int GameNum {
        // Not backed by PlayerPrefs. The value lasts only as long as the shared instance.
        get {
            return gameNum;
        }
        set {
            gameNum = value;
        }
    }
    /// <summary>
    /// In-memory only, like GameNum. It starts at 0 and is never saved.
    /// </summary>
    public int PaiMing {
        get {
            return paiming;
        }
        set {
            paiming = value;
        }
    }

    #region
    public int GetPlayerID()
    {
        // Reads key eliminate0003. A player who has never been assigned an ID gets 0.
        player_ID = GetPlayPrefs("eliminate0003");
       
        return player_ID;
    }
 
    public void WritePlayerID(int _num)
    {
        // Overwrites the stored ID. The player_ID field stays stale until GetPlayerID is called
        // again.
        SetPlayPrefs("eliminate0003",_num);
    }
#endregion

    #region NPCINFO

    public int[] NpcID()
    {
        // Builds a fresh array from fixed literals on every call. A caller can change the returned
        // array without affecting what later calls return.
        npcID = new int[] { 138568, 695234, 756328, 865472, 951248, 635884, 956242, 125842, 528545, 995212 };
       
        return npcID;

    }


    public int[] NpcScore()
    {
        // Also rebuilt from literals on every call. It has ten entries, the same length as the
        // NpcID array.
        npcScore = new int[] { 138568, 695234, 756328, 865472, 951248, 635884, 956242, 125842, 528545, 268542 };

        return npcScore;

    }


    public int[] NpcTime()
    {
        // Ten entries, matching the NpcID and NpcScore lengths, so all three can be walked with
        // one index from 0 to 9.
        npcTime = new int[] { 625, 3534, 4012, 4540, 5189, 3152, 5218, 556, 2486, 1532 };
     
        return npcTime;

    }
    #endregion

    public int[] ScoreArray()
    {
        // Six fixed entries in strictly descending order, 130000 down to 60000. The array is
        // rebuilt on every call, so callers get their own copy.
        scoreArray = new int[] { 130000, 100000, 90000, 80000, 70000, 60000 };
      
        return scoreArray;
    }


    public int GetTangGuoNum()
    {
        // Reads key eliminate0004. The additive writer below calls this first to get the current
        // balance.
        tangGuoNum = GetPlayPrefs("eliminate0004");
 
        return tangGuoNum;
    }
    /// <summary>
    ///  
    /// </summary>
    /// <param name="_num"> 正数为领取 负数为花费</param>
    public void WriteTangGuoNum(int _num)
    {
        // Adds _num to the stored balance instead of replacing it. With 500 stored,
        // WriteTangGuoNum(-200) stores 300 and WriteTangGuoNum(50) stores 550. A spend larger than
        // the balance leaves a negative count, and int addition wraps on overflow.
        SetPlayPrefs("eliminate0004", GetTangGuoNum()+_num);
        // A positive amount does nothing beyond the store above. Zero and negative amounts go to
        // the else branch, so a zero call still runs the task check.
        if (_num > 0)
        {
        }
        else {
            // Negates the spend to get the amount consumed. For _num = -200, 200 is added to the
            // cumulative eliminate0005 total.
            WriteHuaFeiNum(-_num);

            #region 任务
            // Task 3 is checked only while its stored state is 0. Once any non-zero state is
            // stored, later spends leave it alone.
            if (GetTask3() == 0)
            {
                // Compares the cumulative total read back after the add. With 1900 stored, a spend
                // of 150 brings it to 2050, which reaches 2000, so task 3 is written as 1.
                if (GetHuaFeiNum() >= 2000)
                {
                    // Overwrites task 3's state with 1 through the same key that WriteTask3 uses
                    // elsewhere.
                    WriteTask3(1);
                }
            }
            #endregion
        }
    }

    public int GetHuaFeiNum()
    {
        // Reads the cumulative total under key eliminate0005. It starts at 0 and is fed by spends
        // in WriteTangGuoNum.
        huafei = GetPlayPrefs("eliminate0005");
        return huafei;
    }
    public void WriteHuaFeiNum(int _num)
    {
        // Additive: the stored total becomes the old total plus _num. WriteTangGuoNum passes the
        // positive size of each spend.
        SetPlayPrefs("eliminate0005", GetHuaFeiNum() + _num);
    }

    public int GetJiaShiqiNum()
    {
        // Reads key eliminate0006, which is 0 until first written.
        jiashiqiNum = GetPlayPrefs("eliminate0006");
        return jiashiqiNum;
    }

    public void WriteJiaShiqiNum(int _num)
    {
        // Additive: with 3 stored, WriteJiaShiqiNum(2) stores 5 and WriteJiaShiqiNum(-1) stores 2.
        // No lower bound is applied.
        SetPlayPrefs("eliminate0006", GetJiaShiqiNum() + _num);
    }

    public int GetBianshenKaNum()
    {
        // Reads key eliminate0007.
        bianshenKaNum = GetPlayPrefs("eliminate0007");
        return bianshenKaNum;
    }

    public void WriteBianshenKaNum(int _num)
    {
        // Additive like the other item counters: it stores the current count plus _num, so pass a
        // negative number to consume.
        SetPlayPrefs("eliminate0007", GetBianshenKaNum() + _num);
    }
    public int GetRuchangquanNum()
    {
        // Reads key eliminate0008.
        ruchangQuan = GetPlayPrefs("eliminate0008");
        return ruchangQuan;
    }

    public void WriteRuchangquanNum(int _num)
    {
        // Additive: with 1 stored, WriteRuchangquanNum(-1) leaves 0 and a second call leaves -1.
        SetPlayPrefs("eliminate0008", GetRuchangquanNum() + _num);
    }
    #region vip

    public int GetVip()
    {
        // Reads key eliminate0009. An install that never wrote it reports 0.
        vip = GetPlayPrefs("eliminate0009");
        return vip;
    }

    public void WriteVip(int _num)
    {
        // Overwrites the stored VIP value. Unlike the item counters, this does not add.
        SetPlayPrefs("eliminate0009", _num);
    }

    public int GetVipJiangli()
    {
        // Reads key eliminate0010, which defaults to 0 when never written.
        vipJiangLi = GetPlayPrefs("eliminate0010");
        return vipJiangLi;
    }

    public void WriteVipJiangli(int _num)
    {
        // Overwrites eliminate0010, so a caller recording a claim writes the final value directly.
        SetPlayPrefs("eliminate0010", _num);
    }
    #endregion 
    #region 签到

    public int GetQianDaoDate()
    {
        // Reads key eliminate0011 and caches it in qiandaoData.
        qiandaoData = GetPlayPrefs("eliminate0011");
        return qiandaoData;
    }
    public void WriteQianDaoDate(int _num)
    {
        // Overwrites eliminate0011. Any comparison with the previous value has to be done by the
        // caller before writing.
        SetPlayPrefs("eliminate0011", _num);
    }

    public int GetLieJiQiandao()
    {
        // Reads the sign-in total under key eliminate0012.
        leijiQiandao = GetPlayPrefs("eliminate0012");
        return leijiQiandao;
    }

    public void WriteLeijiQiandao(int _num)
    {
        // Overwrites instead of adding. To count one more sign-in, a caller writes
        // GetLieJiQiandao() + 1.
        SetPlayPrefs("eliminate0012", _num);
    }

    public int GetQiandaoYue()
    {
        // Reads key eliminate0013.
        qiandaoYue = GetPlayPrefs("eliminate0013");
        return qiandaoYue;
    }
    public void WriteQiandaoYue(int _num)
    {
        // Overwrites eliminate0013 with the given value.
        SetPlayPrefs("eliminate0013", _num);
    }

    public int GetBuqianData()
    {
        // Reads key eliminate0014, the key just before the day-1 key eliminate0015.
        buqianData = GetPlayPrefs("eliminate0014");
        return buqianData;
    }

    public void WriteBuQianData(int _num)
    {
        // Overwrites eliminate0014.
        SetPlayPrefs("eliminate0014", _num);
    }

    public int GetQiandaoDay1()
    {
        // Day 1 maps to key eliminate0015. Each following day adds one to the key number.
        qiandaoDay1 = GetPlayPrefs("eliminate0015");
        return qiandaoDay1;
    }
    
    public void WriteQiandaoDay1(int _num)
    {
        // Overwrites the day-1 slot only. Other days are kept in separate keys and are not
        // touched.
        SetPlayPrefs("eliminate0015", _num);
    }

    public int GetQiandaoDay2()
    {
        qiandaoDay2 = GetPlayPrefs("eliminate0016");
        return qiandaoDay2;
    }

    public void WriteQiandaoDay2(int _num)
    {
        SetPlayPrefs("eliminate0016", _num);
    }

    public int GetQiandaoDay3()
    {
        qiandaoDay3 = GetPlayPrefs("eliminate0017");
        return qiandaoDay3;
    }

    public void WriteQiandaoDay3(int _num)
    {
        SetPlayPrefs("eliminate0017", _num);
    }

    public int GetQiandaoDay4()
    {
        qiandaoDay4 = GetPlayPrefs("eliminate0018");
        return qiandaoDay4;
    }

    public void WriteQiandaoDay4(int _num)
    {
        SetPlayPrefs("eliminate0018", _num);
    }

    public int GetQiandaoDay5()
    {
        qiandaoDay5 = GetPlayPrefs("eliminate0019");
        return qiandaoDay5;
    }

    public void WriteQiandaoDay5(int _num)
    {
        SetPlayPrefs("eliminate0019", _num);
    }

    public int GetQiandaoDay6()
    {
        qiandaoDay6 = GetPlayPrefs("eliminate0020");
        return qiandaoDay6;
    }

    public void WriteQiandaoDay6(int _num)
    {
        SetPlayPrefs("eliminate0020", _num);
    }

    public int GetQiandaoDay7()
    {
        qiandaoDay7 = GetPlayPrefs("eliminate0021");
        return qiandaoDay7;
    }

    public void WriteQiandaoDay7(int _num)
    {
        SetPlayPrefs("eliminate0021", _num);
    }

    public int GetQiandaoDay8()
    {
        qiandaoDay8 = GetPlayPrefs("eliminate0022");
        return qiandaoDay8;
    }

    public void WriteQiandaoDay8(int _num)
    {
        SetPlayPrefs("eliminate0022", _num);
    }

    public int GetQiandaoDay9()
    {
        qiandaoDay9 = GetPlayPrefs("eliminate0023");
        return qiandaoDay9;
    }

    public void WriteQiandaoDay9(int _num)
    {
        SetPlayPrefs("eliminate0023", _num);
    }

    public int GetQiandaoDay10()
    {
        qiandaoDay10 = GetPlayPrefs("eliminate0024");
        return qiandaoDay10;
    }

    public void WriteQiandaoDay10(int _num)
    {
        SetPlayPrefs("eliminate0024", _num);
    }

    public int GetQiandaoDay11()
    {
        qiandaoDay11 = GetPlayPrefs("eliminate0025");
        // Day 11 uses key eliminate0025, which is 14 + 11.
        return qiandaoDay11;
    }

    public void WriteQiandaoDay11(int _num)
    {
        // Overwrites the day-11 slot.
        SetPlayPrefs("eliminate0025", _num);
    }

    public int GetQiandaoDay12()
    {
        qiandaoDay12 = GetPlayPrefs("eliminate0026");
        return qiandaoDay12;
    }

    public void WriteQiandaoDay12(int _num)
    {
        SetPlayPrefs("eliminate0026", _num);
    }

    public int GetQiandaoDay13()
    {
        qiandaoDay13 = GetPlayPrefs("eliminate0027");
        return qiandaoDay13;
    }

    public void WriteQiandaoDay13(int _num)
    {
        SetPlayPrefs("eliminate0027", _num);
    }

    public int GetQiandaoDay14()
    {
        qiandaoDay14 = GetPlayPrefs("eliminate0028");
        return qiandaoDay14;
    }

    public void WriteQiandaoDay14(int _num)
    {
        SetPlayPrefs("eliminate0028", _num);
    }

    public int GetQiandaoDay15()
    {
        qiandaoDay15 = GetPlayPrefs("eliminate0029");
        return qiandaoDay15;
    }

    public void WriteQiandaoDay15(int _num)
    {
        SetPlayPrefs("eliminate0029", _num);
    }

    public int GetQiandaoDay16()
    {
        qiandaoDay16 = GetPlayPrefs("eliminate0030");
        return qiandaoDay16;
    }

    public void WriteQiandaoDay16(int _num)
    {
        SetPlayPrefs("eliminate0030", _num);
    }

    public int GetQiandaoDay17()
    {
        qiandaoDay17 = GetPlayPrefs("eliminate0031");
        return qiandaoDay17;
    }

    public void WriteQiandaoDay17(int _num)
    {
        SetPlayPrefs("eliminate0031", _num);
    }

    public int GetQiandaoDay18()
    {
        qiandaoDay18 = GetPlayPrefs("eliminate0032");
        return qiandaoDay18;
    }

    public void WriteQiandaoDay18(int _num)
    {
        SetPlayPrefs("eliminate0032", _num);
    }

    public int GetQiandaoDay19()
    {
        qiandaoDay19 = GetPlayPrefs("eliminate0033");
        return qiandaoDay19;
    }

    public void WriteQiandaoDay19(int _num)
    {
        SetPlayPrefs("eliminate0033", _num);
    }

    public int GetQiandaoDay20()
    {
        qiandaoDay20 = GetPlayPrefs("eliminate0034");
        return qiandaoDay20;
    }

    public void WriteQiandaoDay20(int _num)
    {
        SetPlayPrefs("eliminate0034", _num);
    }

    public int GetQiandaoDay21()
    {
        qiandaoDay21 = GetPlayPrefs("eliminate0035");
        return qiandaoDay21;
    }

    public void WriteQiandaoDay21(int _num)
    {
        SetPlayPrefs("eliminate0035", _num);
    }

    public int GetQiandaoDay22()
    {
        qiandaoDay22 = GetPlayPrefs("eliminate0036");
        return qiandaoDay22;
    }

    public void WriteQiandaoDay22(int _num)
    {
        SetPlayPrefs("eliminate0036", _num);
    }

    public int GetQiandaoDay23()
    {
        qiandaoDay23 = GetPlayPrefs("eliminate0037");
        return qiandaoDay23;
    }

    public void WriteQiandaoDay23(int _num)
    {
        SetPlayPrefs("eliminate0037", _num);
    }

    public int GetQiandaoDay24()
    {
        qiandaoDay24 = GetPlayPrefs("eliminate0038");
        return qiandaoDay24;
    }

    public void WriteQiandaoDay24(int _num)
    {
        SetPlayPrefs("eliminate0038", _num);
    }

    public int GetQiandaoDay25()
    {
        qiandaoDay25 = GetPlayPrefs("eliminate0039");
        return qiandaoDay25;
    }

    public void WriteQiandaoDay25(int _num)
    {
        SetPlayPrefs("eliminate0039", _num);
    }

    public int GetQiandaoDay26()
    {
        qiandaoDay26 = GetPlayPrefs("eliminate0040");
        return qiandaoDay26;
    }

    public void WriteQiandaoDay26(int _num)
    {
        SetPlayPrefs("eliminate0040", _num);
    }

    public int GetQiandaoDay27()
    {
        qiandaoDay27 = GetPlayPrefs("eliminate0041");
        return qiandaoDay27;
    }

    public void WriteQiandaoDay27(int _num)
    {
        SetPlayPrefs("eliminate0041", _num);
    }

    public int GetQiandaoDay28()
    {
        qiandaoDay28 = GetPlayPrefs("eliminate0042");
        return qiandaoDay28;
    }

    public void WriteQiandaoDay28(int _num)
    {
        SetPlayPrefs("eliminate0042", _num);
    }

    public int GetQiandaoDay29()
    {
        qiandaoDay29 = GetPlayPrefs("eliminate0043");
        return qiandaoDay29;
    }

    public void WriteQiandaoDay29(int _num)
    {
        SetPlayPrefs("eliminate0043", _num);
    }

    public int GetQiandaoDay30()
    {
        qiandaoDay30 = GetPlayPrefs("eliminate0044");
        return qiandaoDay30;
    }

    public void WriteQiandaoDay30(int _num)
    {
        SetPlayPrefs("eliminate0044", _num);
    }

    public int GetQiandaoDay31()
    {
        // Day 31 uses key eliminate0045, the last sign-in key. The next key, eliminate0046,
        // belongs to the wheel data.
        qiandaoDay31 = GetPlayPrefs("eliminate0045");
        return qiandaoDay31;
    }

    public void WriteQiandaoDay31(int _num)
    {
        // Overwrites the day-31 slot. Nothing here clears the other 30 days, so resetting a month
        // means writing each day separately.
        SetPlayPrefs("eliminate0045", _num);
    }




    #endregion
    #region 转盘数据
    public int GetZhuanPanfreeNum()
    {
        // Reads key eliminate0046 into zuanPanFreeNum.
        zuanPanFreeNum = GetPlayPrefs("eliminate0046");
        return zuanPanFreeNum;
    }
    public void WriteZhuanPanfreeNum(int _num)
    {
        // Overwrites rather than adds, so using a free spin means writing the current value minus
        // one.
        SetPlayPrefs("eliminate0046", _num);
    }

    public int GetZhuanPanAllNum()
    {
        // Reads key eliminate0047.
        zhuanPanAllNum = GetPlayPrefs("eliminate0047");
        return zhuanPanAllNum;
    }
    /// <summary>
    ///  转盘领取累计次数为了兑换钻石
    /// </summary>
    /// <param name="_num"></param>
    public void WriteZhuanPanAllNum(int _num)
    {
        // Overwrites eliminate0047. The caller supplies the new running total.
        SetPlayPrefs("eliminate0047", _num);
    }
    /// <summary>
    /// 转盘累计计数 为了兑换道具
    /// </summary>
    /// <returns></returns>
    public int GetZhuanPanJiShuNum()
    {
        // Reads key eliminate0048, a separate counter from eliminate0047.
        zhuanPanJiShuNum = GetPlayPrefs("eliminate0048");
        return zhuanPanJiShuNum;
    }
    public void WriteZhuanPanJiShuNum(int _num)
    {
        // Overwrites eliminate0048. Both wheel counters are written separately and neither write
        // updates the other.
        SetPlayPrefs("eliminate0048", _num);
    }
    #endregion
    /// <summary>
    /// 玩一关严最高显示记录 全局
    /// </summary>
    /// <returns></returns>
    public int GetMaxScoreNum() {
        // Reads key eliminate0049, which is 0 before any record is written.
        maxScore = GetPlayPrefs("eliminate0049");
        return maxScore;
    }
    /// <summary>
    /// 玩一关严最高显示记录 全局
    /// </summary>
    /// <param name="_num"></param>
    public void WriteMaxScoreNum(int _num) {
        // Stores whatever it is given with no comparison. Keeping only the highest score depends
        // on the caller checking GetMaxScoreNum first.
        SetPlayPrefs("eliminate0049", _num);
    }


    /// <summary>
    /// 玩一关严最高显示记录花费时间 全局
    /// </summary>
    /// <returns></returns>
    public int GetMaxScoreTime()
    {
        // Reads key eliminate0050, which is kept apart from the score itself.
        maxScoreTime = GetPlayPrefs("eliminate0050");
        return maxScoreTime;
    }
    /// <summary>
    /// 玩一关严最高显示记录花费时间 全局
    /// </summary>
    /// <param name="_num"></param>
    public void WriteMaxScoreTime(int _num)
    {
        // Overwrites eliminate0050 on its own. Writing a score and its time means two separate
        // calls.
        SetPlayPrefs("eliminate0050", _num);
    }
    /// <summary>
    /// 是否有签到的红点
    /// </summary>
    public bool IsQianDaoRed {
        get {
            // In-memory only. It starts false on each new instance and is not saved.
            return qiandaoRed;
        }
        set {
            qiandaoRed = value;
        }
    }
    /// <summary>
    /// 是否有任务的小红点
    /// </summary>
    public bool IsRenwuRed {
        get {
            // In-memory only, set and read on the shared instance.
            return renwuRed;
        }
        set {
            renwuRed = value;
        }
    }
    /// <summary>
    /// 成就小红点是否显示
    /// </summary>
    public bool IsChengjiuRed {
        get {
            // In-memory only, like the other two red-dot flags.
            return chengjiuRed;
        }
        set {
            chengjiuRed = value;
        }
    }

  
#region 任务
    public int GetTaskHuoYue()
    {
        // Reads key eliminate0051.
        taskHuoyue = GetPlayPrefs("eliminate0051");
        return taskHuoyue;
    }

    public void WriteTaskHuoYue(int _num)
    {
        // Overwrites eliminate0051, so adding points means writing the current value plus the
        // gain.
        SetPlayPrefs("eliminate0051", _num);
    }
    #region 任务
    public int GetTask1()
    {
        // Task 1 maps to eliminate0052. Tasks 2 to 5 follow in order up to eliminate0056.
        task1 = GetPlayPrefs("eliminate0052");
        return task1;
    }
    public void WriteTask1(int _num)
    {
        // Overwrites task 1's state.
        SetPlayPrefs("eliminate0052", _num);
    }
    public int GetTask2()
    {
        task2 = GetPlayPrefs("eliminate0053");
        return task2;
    }
    public void WriteTask2(int _num)
    {
        SetPlayPrefs("eliminate0053", _num);
    }
    public int GetTask3()
    {
        // Also read by WriteTangGuoNum, where a value of 0 lets the spend threshold mark the task.
        task3 = GetPlayPrefs("eliminate0054");
        return task3;
    }
    public void WriteTask3(int _num)
    {
        // Also called from WriteTangGuoNum with 1. Writing 0 here makes that automatic check
        // active again.
        SetPlayPrefs("eliminate0054", _num);
    }
    public int GetTask4()
    {
        task4 = GetPlayPrefs("eliminate0055");
        return task4;
    }
    public void WriteTask4(int _num)
    {
        SetPlayPrefs("eliminate0055", _num);
    }
    public int GetTask5()
    {
        task5 = GetPlayPrefs("eliminate0056");
        return task5;
    }
    public void WriteTask5(int _num)
    {
        SetPlayPrefs("eliminate0056", _num);
    }
#endregion

    #region 任务宝箱
    /// <summary>
    /// 活跃任务宝箱领取状态 0 领取  1 未领取
    /// </summary>
    /// <returns></returns>
    public int GetTaskBox1()
    {
        // Box 1 maps to eliminate0057, right after the last task key.
        taskBox1 = GetPlayPrefs("eliminate0057");
        return taskBox1;
    }
    public void WriteTaskBox1(int _num)
    {
        // Overwrites box 1's state.
        SetPlayPrefs("eliminate0057", _num);

    }
    public int GetTaskBox2()
    {
        taskBox2 = GetPlayPrefs("eliminate0058");
        return taskBox2;
    }
    public void WriteTaskBox2(int _num)
    {
        SetPlayPrefs("eliminate0058", _num);
    }
    public int GetTaskBox3()
    {
        taskBox3 = GetPlayPrefs("eliminate0059");
        return taskBox3;
    }
    public void WriteTaskBox3(int _num)
    {
        SetPlayPrefs("eliminate0059", _num);
    }
    public int GetTaskBox4()
    {
        taskBox4 = GetPlayPrefs("eliminate0060");
        return taskBox4;
    }
    public void WriteTaskBox4(int _num)
    {
        SetPlayPrefs("eliminate0060", _num);
    }
    public int GetTaskBox5()
    {
        taskBox5 = GetPlayPrefs("eliminate0061");
        return taskBox5;
    }
    public void WriteTaskBox5(int _num)
    {
        // Box 5 uses eliminate0061, the key just before the first achievement key.
        SetPlayPrefs("eliminate0061", _num);
    }
#endregion
#endregion 

#region 成就任务
    public int GetChengjiuState1()
    {
        // Achievement 1 maps to eliminate0062. Each following achievement adds one, up to
        // eliminate0076.
        chengjiu1 = GetPlayPrefs("eliminate0062");
        return chengjiu1;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState1(int _num)
    {
        // Overwrites achievement 1's state. The value range is not checked.
        SetPlayPrefs("eliminate0062", _num);
    }

    public int GetChengjiuState2()
    {
        chengjiu2 = GetPlayPrefs("eliminate0063");
        return chengjiu2;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState2(int _num)
    {
        SetPlayPrefs("eliminate0063", _num);
    }
    public int GetChengjiuState3()
    {
        chengjiu3 = GetPlayPrefs("eliminate0064");
        return chengjiu3;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState3(int _num)
    {
        SetPlayPrefs("eliminate0064", _num);
    }
    public int GetChengjiuState4()
    {
        chengjiu4 = GetPlayPrefs("eliminate0065");
        return chengjiu4;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState4(int _num)
    {
        SetPlayPrefs("eliminate0065", _num);
    }

    public int GetChengjiuState5()
    {
        chengjiu5 = GetPlayPrefs("eliminate0066");
        return chengjiu5;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState5(int _num)
    {
        // Overwrites achievement 5, key eliminate0066.
        SetPlayPrefs("eliminate0066", _num);
    }
    public int GetChengjiuState6()
    {
        chengjiu6 = GetPlayPrefs("eliminate0067");
        return chengjiu6;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState6(int _num)
    {
        SetPlayPrefs("eliminate0067", _num);
    }
    public int GetChengjiuState7()
    {
        chengjiu7 = GetPlayPrefs("eliminate0068");
        return chengjiu7;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState7(int _num)
    {
        SetPlayPrefs("eliminate0068", _num);
    }
    public int GetChengjiuState8()
    {
        chengjiu8 = GetPlayPrefs("eliminate0069");
        return chengjiu8;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState8(int _num)
    {
        SetPlayPrefs("eliminate0069", _num);
    }
    public int GetChengjiuState9()
    {
        chengjiu9 = GetPlayPrefs("eliminate0070");
        return chengjiu9;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState9(int _num)
    {
        SetPlayPrefs("eliminate0070", _num);
    }
    public int GetChengjiuState10()
    {
        chengjiu10 = GetPlayPrefs("eliminate0071");
        return chengjiu10;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState10(int _num)
    {
        SetPlayPrefs("eliminate0071", _num);
    }
    public int GetChengjiuState11()
    {
        chengjiu11 = GetPlayPrefs("eliminate0072");
        return chengjiu11;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState11(int _num)
    {
        SetPlayPrefs("eliminate0072", _num);
    }
    public int GetChengjiuState12()
    {
        chengjiu12 = GetPlayPrefs("eliminate0073");
        return chengjiu12;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState12(int _num)
    {
        SetPlayPrefs("eliminate0073", _num);
    }
    public int GetChengjiuState13()
    {
        chengjiu13 = GetPlayPrefs("eliminate0074");
        return chengjiu13;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState13(int _num)
    {
        SetPlayPrefs("eliminate0074", _num);
    }
    public int GetChengjiuState14()
    {
        chengjiu14 = GetPlayPrefs("eliminate0075");
        return chengjiu14;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState14(int _num)
    {
        SetPlayPrefs("eliminate0075", _num);
    }
    public int GetChengjiuState15()
    {
        chengjiu15 = GetPlayPrefs("eliminate0076");
        return chengjiu15;
    }
    /// <summary>
    /// 累计玩游戏的数量 0 没任务 1 已领取 2完成
    /// </summary>
    /// <param name="_num"></param>      
    public void WriteChengJiuState15(int _num)
    {
        // Overwrites achievement 15, key eliminate0076, the last achievement key.
        SetPlayPrefs("eliminate0076", _num);
    }
#endregion
#region 玩儿过的游戏数量
    public int GetPlayNum()
    {
        // Reads key eliminate0077.
        playNum = GetPlayPrefs("eliminate0077");
        return playNum;
    }

    public void WritePlayNum(int _num)
    {
        // Overwrites the count, so increasing it means writing GetPlayNum() + 1.
        SetPlayPrefs("eliminate0077", _num);
    }
    #endregion 

#region 特殊道具是否可以越关
    /// <summary>
    /// 特殊道具是否可以跳关 0 是不可以 1为可以
    /// </summary>
    /// <returns></returns>
    public int GetIsCanJumpAnim()
    {
        // Reads key eliminate0078, which is 0 until written.
        isCanJumpAnim=GetPlayPrefs("eliminate0078");
        return isCanJumpAnim;
    }
    public void WriteIsCanJumpAnim(int _num)
    {
        // Overwrites eliminate0078. Values other than 0 and 1 are stored unchanged.
        SetPlayPrefs("eliminate0078", _num);
    }
#endregion
#region 生存关卡中收集数量
    public int GetShengCunAllNum()
    {
        // Reads key eliminate0079.
        shengcunAllNum = GetPlayPrefs("eliminate0079");
        return shengcunAllNum;
    }
    public void WriteShengCunAllNum(int _num)
    {
        // Overwrites eliminate0079. The caller keeps the running total.
        SetPlayPrefs("eliminate0079", _num);
    }
#endregion

#region 获得最大解锁数量
    public int GetJieSuoMax()
    {
        // Checks whether the key exists at all, not its value. That lets a missing key be told
        // apart from a stored 0.
        if (!PlayerPrefs.HasKey("eliminate0080"))
        {
            // Seeds 1 on first use, so a fresh install reads 1 instead of GetInt's default 0.
            // After this the key exists, and a later WriteJieSuoMax(0) is kept as 0.
            WriteJieSuoMax(1);
        }
        // Reads the value after any seeding. On a first run this is the 1 just written.
        jiesuoMax = GetPlayPrefs("eliminate0080");
        return jiesuoMax;
    }

    public void WriteJieSuoMax(int _num)
    {
        // Overwrites eliminate0080 with no check against the current maximum.
        SetPlayPrefs("eliminate0080",_num);
    }
#endregion
#region past level

    #region level 1
    public int GetLevel1()
    {
        // Level n uses key eliminate(0080 + n). Level 1 is eliminate0081 and level 30 is
        // eliminate0110.
        level1 = GetPlayPrefs("eliminate0081");
        return level1;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel1(int _num)
    {
        // Overwrites level 1's state.
        SetPlayPrefs("eliminate0081", _num);
    }
#endregion 
#region level2
    public int GetLevel2()
    {
        level2 = GetPlayPrefs("eliminate0082");
        return level2;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel2(int _num)
    {
        SetPlayPrefs("eliminate0082", _num);
    }
    #endregion

#region level3
    public int GetLevel3()
    {
        level3 = GetPlayPrefs("eliminate0083");
        return level3;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel3(int _num)
    {
        SetPlayPrefs("eliminate0083", _num);
    }
    #endregion
#region level4
    public int GetLevel4()
    {
        level4 = GetPlayPrefs("eliminate0084");
        return level4;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel4(int _num)
    {
        SetPlayPrefs("eliminate0084", _num);
    }
    #endregion
#region level5
    public int GetLevel5()
    {
        level5 = GetPlayPrefs("eliminate0085");
        return level5;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel5(int _num)
    {
        SetPlayPrefs("eliminate0085", _num);
    }
#endregion
#region level6
    public int GetLevel6()
    {
        level6 = GetPlayPrefs("eliminate0086");
        return level6;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel6(int _num)
    {
        SetPlayPrefs("eliminate0086", _num);
    }
    #endregion
#region level7
    public int GetLevel7()
    {
        level7 = GetPlayPrefs("eliminate0087");
        return level7;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel7(int _num)
    {
        SetPlayPrefs("eliminate0087", _num);
    }
    #endregion
#region level8
    public int GetLevel8()
    {
        level8 = GetPlayPrefs("eliminate0088");
        return level8;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel8(int _num)
    {
        SetPlayPrefs("eliminate0088", _num);
    }
    #endregion
#region level9
    public int GetLevel9()
    {
        level9 = GetPlayPrefs("eliminate0089");
        return level9;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel9(int _num)
    {
        SetPlayPrefs("eliminate0089", _num);
    }
    #endregion
#region level10
    public int GetLevel10()
    {
        level10 = GetPlayPrefs("eliminate0090");
        return level10;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel10(int _num)
    {
        // Level 10's slot is eliminate0090, which is 80 + 10.
        SetPlayPrefs("eliminate0090", _num);
    }
    #endregion
#region level11
    public int GetLevel11()
    {
        level11 = GetPlayPrefs("eliminate0091");
        return level11;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel11(int _num)
    {
        SetPlayPrefs("eliminate0091", _num);
    }
    #endregion
#region level12
    public int GetLevel12()
    {
        level12 = GetPlayPrefs("eliminate0092");
        return level12;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel12(int _num)
    {
        SetPlayPrefs("eliminate0092", _num);
    }
    #endregion
#region level13
    public int GetLevel13()
    {
        level13 = GetPlayPrefs("eliminate0093");
        return level13;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel13(int _num)
    {
        SetPlayPrefs("eliminate0093", _num);
    }
    #endregion
#region level14
    public int GetLevel14()
    {
        level14 = GetPlayPrefs("eliminate0094");
        return level14;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel14(int _num)
    {
        SetPlayPrefs("eliminate0094", _num);
    }
    #endregion
#region level15
    public int GetLevel15()
    {
        level15 = GetPlayPrefs("eliminate0095");
        return level15;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel15(int _num)
    {
        SetPlayPrefs("eliminate0095", _num);
    }
    #endregion
#region level16
    public int GetLevel16()
    {
        level16 = GetPlayPrefs("eliminate0096");
        return level16;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel16(int _num)
    {
        SetPlayPrefs("eliminate0096", _num);
    }
    #endregion
#region level17
    public int GetLevel17()
    {
        level17 = GetPlayPrefs("eliminate0097");
        return level17;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel17(int _num)
    {
        SetPlayPrefs("eliminate0097", _num);
    }
#endregion
#region level18
    public int GetLevel18()
    {
        level18 = GetPlayPrefs("eliminate0098");
        return level18;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel18(int _num)
    {
        SetPlayPrefs("eliminate0098", _num);
    }
    #endregion
#region level19
    public int GetLevel19()
    {
        level19 = GetPlayPrefs("eliminate0099");
        return level19;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel19(int _num)
    {
        SetPlayPrefs("eliminate0099", _num);
    }
#endregion

#region  LEVEL20
    public int GetLevel20()
    {
        // Level 20 reads eliminate0100, the first key with a non-zero hundreds digit. The
        // four-digit padding keeps it distinct.
        level20 = GetPlayPrefs("eliminate0100");
        return level20;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel20(int _num)
    {
        SetPlayPrefs("eliminate0100", _num);
    }
    #endregion
#region level 21 
    public int GetLevel21()
    {
        level21 = GetPlayPrefs("eliminate0101");
        return level21;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel21(int _num)
    {
        SetPlayPrefs("eliminate0101", _num);
    }
    #endregion

#region level 22
    public int GetLevel22()
    {
        level22 = GetPlayPrefs("eliminate0102");
        return level22;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel22(int _num)
    {
        SetPlayPrefs("eliminate0102", _num);
    }
#endregion

#region level 23
    public int GetLevel23()
    {
        level23 = GetPlayPrefs("eliminate0103");
        return level23;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel23(int _num)
    {
        SetPlayPrefs("eliminate0103", _num);
    }
#endregion
#region level 24
    public int GetLevel24()
    {
        level24 = GetPlayPrefs("eliminate0104");
        return level24;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel24(int _num)
    {
        SetPlayPrefs("eliminate0104", _num);
    }
#endregion
#region level25
    public int GetLevel25()
    {
        level25 = GetPlayPrefs("eliminate0105");
        return level25;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel25(int _num)
    {
        SetPlayPrefs("eliminate0105", _num);
    }
#endregion
#region level26
    public int GetLevel26()
    {
        level26 = GetPlayPrefs("eliminate0106");
        return level26;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel26(int _num)
    {
        SetPlayPrefs("eliminate0106", _num);
    }
    #endregion
#region level27
    public int GetLevel27()
    {
        level27 = GetPlayPrefs("eliminate0107");
        return level27;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel27(int _num)
    {
        SetPlayPrefs("eliminate0107", _num);
    }
#endregion
#region level28
    public int GetLevel28()
    {
        level28 = GetPlayPrefs("eliminate0108");
        return level28;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel28(int _num)
    {
        SetPlayPrefs("eliminate0108", _num);
    }
    #endregion
#region level29
    public int GetLevel29()
    {
        level29 = GetPlayPrefs("eliminate0109");
        return level29;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel29(int _num)
    {
        SetPlayPrefs("eliminate0109", _num);
    }
#endregion
#region level30
    public int GetLevel30()
    {
        // Level 30 reads eliminate0110, the highest key the class uses.
        level30 = GetPlayPrefs("eliminate0110");
        return level30;
    }
    /// <summary>
    /// 是否玩过
    /// </summary>
    /// <param name="_num">
    ///0 放弃玩儿 1成功玩儿过一次  2 玩儿过并且触发星级评分
    /// </param>
    public void WriteLevel30(int _num)
    {
        // Overwrites level 30's state. No level beyond 30 has a key here, so adding levels means
        // adding methods with new key numbers.
        SetPlayPrefs("eliminate0110", _num);
    }
#endregion
    #endregion
#endregion
}
