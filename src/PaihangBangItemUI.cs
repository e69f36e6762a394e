/*
 * Fills a ten-row leaderboard and a separate player row, and works out the player's rank. Start
 * builds an 11-row table from ten NPC entries plus the player's best score. InItPaiMing maps each
 * row index to its score, and Sort orders the rows by score, records the player's position in
 * minci and writes the top ten rows to the labels. Paiming then fills the player row, stores a
 * rank in UIValue.PaiMing and sets ChengJiu states 11 to 15 according to that rank. All of this
 * runs once in Start; OnEnable is empty, so showing the object again does not recompute anything.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;

public class PaihangBangItemUI : MonoBehaviour
{
    /// <summary>
    /// Index i holds the label of child "name(i+1)", or its "score" or "time" child; Sort fills row
    /// i from the i-th highest score.
    /// </summary>
    private UILabel[] nameLabel;
    private UILabel[] scoreLabel;
    private UILabel[] timeLabel;

    private UILabel playerName;
    private UILabel playerScore;
    private UILabel playerTime;
    private UILabel playerMingci;
    /// <summary>
    /// 11 rows by 3 columns: column 0 is the score, 1 the ID and 2 the time. Rows 0 to 9 are the
    /// NPC entries and row 10 is the player.
    /// </summary>
    int[,] allNameAndScore;
    /// <summary>
    /// 1-based position of row 10, the player, after sorting by score; it is set in Sort and, with
    /// 11 rows, ranges from 1 to 11.
    /// </summary>
    int minci;
    /// <summary>
    /// Key is a row index of allNameAndScore and value is that row's score; the map is cleared and
    /// refilled in InItPaiMing.
    /// </summary>
    Dictionary<int, int> zidian = new Dictionary<int, int>();
    void Awake()
    {
        nameLabel = new UILabel[10];
        nameLabel[0] = transform.Find("nameBg/name1").GetComponent<UILabel>();
        nameLabel[1] = transform.Find("nameBg/name2").GetComponent<UILabel>();
        nameLabel[2] = transform.Find("nameBg/name3").GetComponent<UILabel>();
        nameLabel[3] = transform.Find("nameBg/name4").GetComponent<UILabel>();
        nameLabel[4] = transform.Find("nameBg/name5").GetComponent<UILabel>();
        nameLabel[5] = transform.Find("nameBg/name6").GetComponent<UILabel>();
        nameLabel[6] = transform.Find("nameBg/name7").GetComponent<UILabel>();
        nameLabel[7] = transform.Find("nameBg/name8").GetComponent<UILabel>();
        nameLabel[8] = transform.Find("nameBg/name9").GetComponent<UILabel>();
        nameLabel[9] = transform.Find("nameBg/name10").GetComponent<UILabel>();


        scoreLabel = new UILabel[10];
        scoreLabel[0] = transform.Find("nameBg/name1/score").GetComponent<UILabel>();
        scoreLabel[1] = transform.Find("nameBg/name2/score").GetComponent<UILabel>();
        scoreLabel[2] = transform.Find("nameBg/name3/score").GetComponent<UILabel>();
        scoreLabel[3] = transform.Find("nameBg/name4/score").GetComponent<UILabel>();
        scoreLabel[4] = transform.Find("nameBg/name5/score").GetComponent<UILabel>();
        scoreLabel[5] = transform.Find("nameBg/name6/score").GetComponent<UILabel>();
        scoreLabel[6] = transform.Find("nameBg/name7/score").GetComponent<UILabel>();
        scoreLabel[7] = transform.Find("nameBg/name8/score").GetComponent<UILabel>();
        scoreLabel[8] = transform.Find("nameBg/name9/score").GetComponent<UILabel>();
        scoreLabel[9] = transform.Find("nameBg/name10/score").GetComponent<UILabel>();

        timeLabel = new UILabel[10];
        timeLabel[0] = transform.Find("nameBg/name1/time").GetComponent<UILabel>();
        timeLabel[1] = transform.Find("nameBg/name2/time").GetComponent<UILabel>();
        timeLabel[2] = transform.Find("nameBg/name3/time").GetComponent<UILabel>();
        timeLabel[3] = transform.Find("nameBg/name4/time").GetComponent<UILabel>();
        timeLabel[4] = transform.Find("nameBg/name5/time").GetComponent<UILabel>();
        timeLabel[5] = transform.Find("nameBg/name6/time").GetComponent<UILabel>();
        timeLabel[6] = transform.Find("nameBg/name7/time").GetComponent<UILabel>();
        timeLabel[7] = transform.Find("nameBg/name8/time").GetComponent<UILabel>();
        timeLabel[8] = transform.Find("nameBg/name9/time").GetComponent<UILabel>();
        timeLabel[9] = transform.Find("nameBg/name10/time").GetComponent<UILabel>();

        playerName = transform.Find("nameBg/player").GetComponent<UILabel>();
        playerScore = transform.Find("nameBg/player/score").GetComponent<UILabel>();
        playerTime = transform.Find("nameBg/player/time").GetComponent<UILabel>();
        playerMingci = transform.Find("nameBg/player/mingci").GetComponent<UILabel>();
    }
    void OnEnable()
    {
      
    }
	void Start ()
    {
        // Each cell calls the NPC accessor again with a fixed index, so NpcScore, NpcID and
        // NpcTime must each return at least ten entries.
        allNameAndScore = new int[,]
        {
            {UIValue.GetInstance().NpcScore()[0],UIValue.GetInstance().NpcID()[0],UIValue.GetInstance().NpcTime()[0]},
            {UIValue.GetInstance().NpcScore()[1],UIValue.GetInstance().NpcID()[1],UIValue.GetInstance().NpcTime()[1]},
            {UIValue.GetInstance().NpcScore()[2],UIValue.GetInstance().NpcID()[2],UIValue.GetInstance().NpcTime()[2]},
            {UIValue.GetInstance().NpcScore()[3],UIValue.GetInstance().NpcID()[3],UIValue.GetInstance().NpcTime()[3]},
            {UIValue.GetInstance().NpcScore()[4],UIValue.GetInstance().NpcID()[4],UIValue.GetInstance().NpcTime()[4]},
            {UIValue.GetInstance().NpcScore()[5],UIValue.GetInstance().NpcID()[5],UIValue.GetInstance().NpcTime()[5]},
            {UIValue.GetInstance().NpcScore()[6],UIValue.GetInstance().NpcID()[6],UIValue.GetInstance().NpcTime()[6]},
            {UIValue.GetInstance().NpcScore()[7],UIValue.GetInstance().NpcID()[7],UIValue.GetInstance().NpcTime()[7]},
            {UIValue.GetInstance().NpcScore()[8],UIValue.GetInstance().NpcID()[8],UIValue.GetInstance().NpcTime()[8]},
            {UIValue.GetInstance().NpcScore()[9],UIValue.GetInstance().NpcID()[9],UIValue.GetInstance().NpcTime()[9]},
            {UIValue.GetInstance().GetMaxScoreNum(),UIValue.GetInstance().GetPlayerID(),UIValue.GetInstance().GetMaxScoreTime()}
        };
        // The order matters: InItPaiMing sets minci through Sort, and Paiming reads it.
        InItPaiMing();
		Paiming();
	}
	// Update is called once per frame
	void Update ()
    {
       
	}
    void Paiming()
    {
        // "[b]" is NGUI bold markup, and appending the empty string turns the number into text.
        playerName.text = "[b]"+UIValue.GetInstance().GetPlayerID()+"";
        playerScore.text = "[b]"+UIValue.GetInstance().GetMaxScoreNum()+"";
        playerTime.text = "[b]"+UIValue.GetInstance().GetMaxScoreTime()+"";
        // A minci of 10 or less means the player's best score placed among the ten shown rows; 11
        // means it sorted below all ten NPCs. Example: if the player has the highest score, key 10
        // sorts first and minci is 1.
        if (minci <= 10)
        {
            playerMingci.text = minci + "";
            UIValue.GetInstance().PaiMing = minci;
            // State 15 is set only at rank 1, while states 11 to 14 are set for any rank from 1 to
            // 10. Each state is written only while it still reads 0, so any other value is left
            // alone.
            if (minci == 1)
            {
                if (UIValue.GetInstance().GetChengjiuState15() == 0)
                {
                    UIValue.GetInstance().WriteChengJiuState15(1);
                }
            }
           if (UIValue.GetInstance().GetChengjiuState14() == 0)
            {
                UIValue.GetInstance().WriteChengJiuState14(1);
            }
           if (UIValue.GetInstance().GetChengjiuState13() == 0)
           {
               UIValue.GetInstance().WriteChengJiuState13(1);
           }
           if (UIValue.GetInstance().GetChengjiuState12() == 0)
           {
               UIValue.GetInstance().WriteChengJiuState12(1);
           }
           if (UIValue.GetInstance().GetChengjiuState11() == 0)
           {
               UIValue.GetInstance().WriteChengJiuState11(1);
           }
        }
        else
        {
            // Outside the top ten, the best score is compared with ScoreArray entries 0 to 5 in
            // order, and the first entry it strictly exceeds picks a random rank range. A score
            // equal to an entry falls through to the next check.
            if (UIValue.GetInstance().GetMaxScoreNum() > UIValue.GetInstance().ScoreArray()[0])
            {
                // Integer Random.Range excludes its upper bound, so this rolls 11 to 50. State 14
                // is set only when the roll is 20 or less; states 11 to 13 are set regardless.
                int mingci = UnityEngine.Random.Range(11, 51);
                playerMingci.text = mingci + "";
                UIValue.GetInstance().PaiMing = mingci;
                if (mingci <= 20)
                {
                    if (UIValue.GetInstance().GetChengjiuState14() == 0)
                    {
                        UIValue.GetInstance().WriteChengJiuState14(1);
                    }
                }
                if (UIValue.GetInstance().GetChengjiuState13() == 0)
                {
                    UIValue.GetInstance().WriteChengJiuState13(1);
                }
                if (UIValue.GetInstance().GetChengjiuState12() == 0)
                {
                    UIValue.GetInstance().WriteChengJiuState12(1);
                }
                if (UIValue.GetInstance().GetChengjiuState11() == 0)
                {
                    UIValue.GetInstance().WriteChengJiuState11(1);
                }
            }
            else if (UIValue.GetInstance().GetMaxScoreNum() > UIValue.GetInstance().ScoreArray()[1])
            {
                // Rolls 50 to 100 and sets states 11 to 13.
                int mingci = UnityEngine.Random.Range(50, 101);
                playerMingci.text = mingci + "";
                UIValue.GetInstance().PaiMing = mingci;
                if (UIValue.GetInstance().GetChengjiuState13() == 0)
                {
                    UIValue.GetInstance().WriteChengJiuState13(1);
                }
                if (UIValue.GetInstance().GetChengjiuState12() == 0)
                {
                    UIValue.GetInstance().WriteChengJiuState12(1);
                }
                if (UIValue.GetInstance().GetChengjiuState11() == 0)
                {
                    UIValue.GetInstance().WriteChengJiuState11(1);
                }
            }
            else if (UIValue.GetInstance().GetMaxScoreNum() > UIValue.GetInstance().ScoreArray()[2])
            {
                // Rolls 101 to 500 and sets states 11 and 12.
                int mingci = UnityEngine.Random.Range(101, 501);
                playerMingci.text = mingci + "";
                UIValue.GetInstance().PaiMing = mingci;
                if (UIValue.GetInstance().GetChengjiuState12() == 0)
                {
                    UIValue.GetInstance().WriteChengJiuState12(1);
                }
                if (UIValue.GetInstance().GetChengjiuState11() == 0)
                {
                    UIValue.GetInstance().WriteChengJiuState11(1);
                }
            }
            else if (UIValue.GetInstance().GetMaxScoreNum() > UIValue.GetInstance().ScoreArray()[3])
            {
                // Rolls 501 to 1000 and sets state 11 only.
                int mingci = UnityEngine.Random.Range(501, 1001);
                playerMingci.text = mingci + "";
                UIValue.GetInstance().PaiMing = mingci;
                if (UIValue.GetInstance().GetChengjiuState11() == 0)
                {
                    UIValue.GetInstance().WriteChengJiuState11(1);
                }
            }
            else if (UIValue.GetInstance().GetMaxScoreNum() > UIValue.GetInstance().ScoreArray()[4])
            {
                // Rolls 1000 to 5000; this tier and the ones below it touch no states.
                int mingci = UnityEngine.Random.Range(1000, 5001);
                playerMingci.text = mingci + "";
                UIValue.GetInstance().PaiMing = mingci;
            }
            else if (UIValue.GetInstance().GetMaxScoreNum() > UIValue.GetInstance().ScoreArray()[5])
            {
                int mingci = UnityEngine.Random.Range(5000, 10001);
                playerMingci.text = mingci + "";
                UIValue.GetInstance().PaiMing = mingci;
            }
            else
            {
                // The label shows fixed text, while PaiMing still gets a number rolled from 10001
                // to 20000.
                playerMingci.text = "10000+";
                UIValue.GetInstance().PaiMing = UnityEngine.Random.Range(10001, 20001);
            }
        }
    }
    void InItPaiMing()
    {
        zidian.Clear();
        // Keys 0 to 10 are each added once after Clear, so Add never meets a duplicate key here.
        zidian.Add(0, allNameAndScore[0, 0]);
        zidian.Add(1, allNameAndScore[1, 0]);
        zidian.Add(2, allNameAndScore[2, 0]);
        zidian.Add(3, allNameAndScore[3, 0]);
        zidian.Add(4, allNameAndScore[4, 0]);
        zidian.Add(5, allNameAndScore[5, 0]);
        zidian.Add(6, allNameAndScore[6, 0]);
        zidian.Add(7, allNameAndScore[7, 0]);
        zidian.Add(8, allNameAndScore[8, 0]);
        zidian.Add(9, allNameAndScore[9, 0]);
        zidian.Add(10, allNameAndScore[10, 0]);

        Sort(ref zidian);
    }
    /// <summary>
    /// Besides ordering the rows, this sets minci and writes the ten row labels. dic is only read
    /// and is never reassigned, despite being passed by ref.
    /// </summary>
    public void Sort(ref Dictionary<int, int> dic)
    {
        //排序名次
        int[] keys = new int[dic.Count];
        int[] values = new int[dic.Count];
        dic.Keys.CopyTo(keys, 0);
        dic.Values.CopyTo(values, 0);
        // Array.Sort(values, keys) sorts the scores ascending and moves each key along with its
        // score; reversing both arrays gives descending order. Example: scores {5, 9, 7} under
        // keys {0, 1, 2} become values {9, 7, 5} and keys {1, 2, 0}.
        Array.Sort(values, keys);
        Array.Reverse(values);
        Array.Reverse(keys);
        IDictionary<int, int> newdic = new Dictionary<int, int>();
        for (int i = 0; i < keys.Length; i++)
        {
            // newdic is filled in rank order, and the loops below take position i of its Keys as
            // rank i+1. The score is looked up again in dic; it equals values[i].
            newdic.Add(keys[i], dic[keys[i]]);
        }
        for (int i = 0; i < newdic.Count; i++)
        {
            // All 11 positions are scanned for key 10, the player's row.
            if (newdic.Keys.ElementAt(i) == 10)
            {
                minci = i + 1;
            }
        }
        // Only the first ten positions are shown. When the player ranks 1 to 10, the player's row
        // appears here and the lowest of the eleven entries is dropped; for example, a player
        // ranked second is shown between the top NPC and eight more NPCs.
        for (int i = 0; i < 10; i++)
        {
            // The key is an allNameAndScore row, so columns 1, 0 and 2 give that row's ID, score
            // and time.
            nameLabel[i].text = "[b]" + allNameAndScore[newdic.Keys.ElementAt(i), 1];
            scoreLabel[i].text = allNameAndScore[newdic.Keys.ElementAt(i), 0] + "";
            timeLabel[i].text = allNameAndScore[newdic.Keys.ElementAt(i), 2] + "";
        }
    }
}
