/*
 * Plays levels on the hexagonal board through a Session and checks score, ice, sweet types, sounds
 * and saved ints after each move. Playing saves the level in key 80 and today in key 1, walks from
 * the hub into a level and asserts that play has begun. Paint then recolours every sweet except
 * the baby so that no neighbours match, and writes the given {row, line, type} cells last, which
 * lets each test control exactly which group an eat reaches. The asserted scores fit 10 times the
 * square of the number cleared in one group: 2 give 40, 3 give 90, 6 give 360 and 7 give 490.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>The board's rules, played through the baby: what an eat clears, specials, ice, refill, adventure stars.</summary>
    public class BoardRuleTests
    {
        private static Session Playing(int level)
        {
            Session s = new Session(b => { b.Save(80, level); b.Save(1, DateTime.Now.DayOfYear); });
            s.ToHub();
            s.Run("enter", "wait 6", "esc", "wait 4");
            Assert.Equal(GameUIManager.GameType.game, GameUIManager._instance.gameType);
            return s;
        }

        // No two neighbours alike: colour (q - r) mod 3 in axial co-ordinates (odd rows sit right).
        private static GameController Paint(params int[][] cells)
        {
            GameController board = GameObject.Find("GameController").GetComponent<GameController>();
            for (int row = 0; row < board.rowNum; row++)
                for (int line = 0; line < board.lineNum; line++)
                {
                    GameSweet sweet = board.GetGemstone(row, line);
                    if (sweet == null || sweet.gemstoneType == GameController.BabyType) continue;
                    int q = line - (row - (row & 1)) / 2;
                    // Adding 3 before the second mod keeps C#'s negative remainder in 0..2: for q
                    // 0 and row 4, (0 - 4) % 3 is -1, so the colour is 2. Type 3 is never painted
                    // by the pattern, so cells a test sets to 3 group only with each other.
                    sweet.gemstoneType = ((q - row) % 3 + 3) % 3;
                }
            foreach (int[] c in cells) board.GetGemstone(c[0], c[1]).gemstoneType = c[2];
            return board;
        }

        private static int Type(GameController board, int row, int line) { return board.GetGemstone(row, line).gemstoneType; }

        [Fact]
        public void EatClearsTheSameColourGroupBreaksIceAndRefills()
        {
            using (Session s = Playing(2))
            {
                // The baby stands at row 4, line 3; left of it is thin ice.
                GameController board = Paint(new[] { 4, 2, 3 }, new[] { 4, 1, 3 }, new[] { 6, 0, 3 });
                // The baby eats at (4,2), where the group is (4,2) and (4,1): two sweets give 10 *
                // 2 * 2 = 40, and the thin ice there drops to 0.
                s.Run("left", "enter");
                Assert.Equal(40, GameManager.GetInstance().NowScore);
                Assert.Equal(1, GameManager.GetInstance().HaveDesIceNum);
                Assert.Equal(0, board.GetGemstone(4, 2).transform.parent.GetComponent<SweetBg>().IceLv);
                s.Run("wait 1");
                // The baby moves into the cell it ate, and the cleared cells, its old one
                // included, are refilled with types 0 to 3.
                Assert.Equal(GameController.BabyType, Type(board, 4, 2));
                Assert.InRange(Type(board, 4, 1), 0, 3);
                Assert.InRange(Type(board, 4, 3), 0, 3);
                // Not joined to the group: left alone.
                Assert.Equal(3, Type(board, 6, 0));
            }
        }

        [Fact]
        public void FourInAGroupLeaveARowSpecialThatClearsItsRow()
        {
            using (Session s = Playing(1 + 2))
            {
                GameController board = Paint(new[] { 4, 2, 3 }, new[] { 4, 1, 3 }, new[] { 4, 0, 3 }, new[] { 5, 0, 3 });
                s.Run("left", "enter", "wait 1");
                // Of the four alike, three are cleared for 10 * 3 * 3 = 90, and the fourth stays
                // as the single row special counted below.
                Assert.Equal(90, GameManager.GetInstance().NowScore);
                int specials = 0;
                foreach (int[] c in new[] { new[] { 4, 1 }, new[] { 4, 0 }, new[] { 5, 0 } })
                    if (Type(board, c[0], c[1]) == GameController.RowType) specials++;
                Assert.Equal(1, specials);

                // A row special next to the baby (now at line 2) clears its whole row.
                Paint(new[] { 4, 1, GameController.RowType });
                GameManager.GetInstance().NowScore = 0;
                s.Run("left", "enter");
                // The seven sweets of the row give 10 * 7 * 7 = 490.
                Assert.Equal(10 * 7 * 7, GameManager.GetInstance().NowScore);
            }
        }

        [Fact]
        public void BombClearsItsNeighboursAndThickIceTakesTwo()
        {
            using (Session s = Playing(10))
            {
                GameController board = Paint(new[] { 4, 2, GameController.BombType });
                SweetBg ice = board.GetGemstone(4, 4).transform.parent.GetComponent<SweetBg>();
                Assert.Equal(2, ice.IceLv);
                s.Run("left", "enter", "wait 1");
                // The bomb and its six neighbours but the baby: six sweets.
                Assert.Equal(10 * 6 * 6, GameManager.GetInstance().NowScore);
                // One hit leaves the ice under the eaten cell at level 1, and no ice counts as
                // broken yet.
                Assert.Equal(1, board.GetGemstone(4, 2).transform.parent.GetComponent<SweetBg>().IceLv);
                Assert.Equal(0, GameManager.GetInstance().HaveDesIceNum);
            }
        }

        [Fact]
        public void BulletSweetShootsSweetsThatClearWhereTheyLand()
        {
            using (Session s = Playing(3))
            {
                GameController board = Paint(new[] { 4, 2, GameController.BulletType });
                s.Run("left", "enter", "wait 1");
                // 10 for the bullet sweet; each bullet that found a sweet cleared it for 10 more.
                Assert.InRange(GameManager.GetInstance().NowScore, 20, 40);
                // GameClip[15] must be among the sounds played by UI Root's AudioSource. After the
                // wait the board has settled: it is no longer falling and can take the next eat.
                Assert.Contains(SoundManager.GetInstance().GameClip[15], s.Get<AudioSource>("UI Root").played);
                Assert.False(board.IsStartDown);
                Assert.True(board.IsCanEat);
            }
        }

        [Fact]
        public void BonusBombsGoOffOneAfterAnotherEachScoredAsItsOwnGroup()
        {
            using (Session s = Playing(5))
            {
                GameManager game = GameManager.GetInstance();
                // Level 5 reads index 4 of the targets and step counts, so the score already meets
                // the target and four steps remain; the eat then leaves three.
                game.NowScore = game.MuBiaoArrays()[4, 0];
                game.HaveUseTakeNum = game.TakeAllNum()[4] - 4;
                s.Run("left", "enter");
                int won = game.NowScore;
                var sounds = s.Get<AudioSource>("UI Root").played;
                int heard = sounds.Count;
                s.Run("wait 8");
                // Three steps left: three bombs, each going off with at most its six neighbours.
                Assert.Equal(3, sounds.Skip(heard).Count(c => c == SoundManager.GetInstance().GameClip[18]));
                // Three bombs of one to seven sweets each score from 3 * 10 = 30 up to 3 * 490 =
                // 1470.
                Assert.InRange(game.NowScore - won, 3 * 10, 3 * 10 * 7 * 7);
                Assert.Contains("+ UI Root/PanelOver", s.Output);
            }
        }

        // Hands out the lowest value for the first picks: row 0, line 0, a corner with no cell.
        private class CornerFirst : System.Random
        {
            private int low = 2;
            public CornerFirst() : base(7) { }
            /// <summary>
            /// low-- &gt; 0 holds for the first two calls (2, then 1), so those calls return min.
            /// Later calls fall back to the generator seeded with 7. Only Next(int, int) is
            /// overridden.
            /// </summary>
            public override int Next(int min, int max) { return low-- > 0 ? min : base.Next(min, max); }
        }

        [Fact]
        public void TransformCardPassesOverCellsTheMapHides()
        {
            Session s = new Session(b => { b.Save(80, 3); b.Save(1, DateTime.Now.DayOfYear); b.Save(6, 2); b.Save(7, 2); });
            using (s)
            {
                s.ToHub();
                s.Run("enter", "wait 6", "left", "down", "enter", "wait 1", "right", "enter", "esc", "wait 4");
                Assert.True(GameManager.GetInstance().IsUseBianshenka);
                // The generator is set only once the level is running, so the session's earlier
                // draws are not forced to min.
                UnityEngine.Random.Source = new CornerFirst();
                s.Run("wait 21");
                Assert.Equal(0, s.Saved(7));
            }
        }

        [Fact]
        public void AdventureStarsMoveOnWithTheScoreAndStagesReset()
        {
            Session s = new Session(b => { b.Save(80, 4); b.Save(1, DateTime.Now.DayOfYear); b.Save(8, 1); });
            using (s)
            {
                s.ToHub();
                s.Run("down");
                for (int i = 0; i < 7 && UISelect.btn_num != 40; i++) s.Run("right");
                s.Run("enter", "wait 1", "enter", "wait 6", "esc", "wait 4");
                // The score is set directly and each one-second wait lets the game react. 450
                // gives two stars with the next at 600, while 1050 moves to stage 1 with stars
                // back at 0 and the next at 1200.
                GameManager.GetInstance().NowScore = 450;
                s.Run("wait 1");
                Assert.Equal(2, GameManager.GetInstance().MaoXianStarNum);
                Assert.Equal(600, GameManager.GetInstance().MaoxianNextStarScore());
                GameManager.GetInstance().NowScore = 1050;
                s.Run("wait 1");
                Assert.Equal(1, GameManager.GetInstance().MaoxianJieDuan);
                Assert.Equal(0, GameManager.GetInstance().MaoXianStarNum);
                Assert.Equal(1200, GameManager.GetInstance().MaoxianNextStarScore());
            }
        }
    }
}
