/*
 * Drives the Game scene end to end through a Session, which plays keys and waits and records scene
 * and UI output. Each test seeds saved slots in the Session constructor's callback and reaches a
 * level's start panel with ToGame. Most then start play with Play and check saved slots, labels,
 * GameManager and GameUIManager state and the logged lines. Board and Baby read live scene
 * objects, so they are called only while the Game scene is active.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Jobs 19-26: the Game scene, reached from the hub through Loading.</summary>
    public class GameTests
    {
        // A session on the start panel of a level (the hub opens on the last unlocked one), or of
        // the adventure mode.
        private static Session ToGame(int level, Action<Session> before = null, bool adventure = false)
        {
            // Seeds the save before the hub loads. Slot 80 becomes the last unlocked level, at
            // least 4 for adventure: ToGame(0, adventure: true) saves 4 and ToGame(2) saves 2.
            // Slot 1 gets today's day of year, so the new-day reset seen in MenuStartTests does
            // not run. Slot 8 gets 5, which the adventure tests see drop to 4 on entry. The
            // caller's callback runs last, so its saves override these.
            Session s = new Session(b => { b.Save(80, Math.Max(level, adventure ? 4 : 1)); b.Save(1, DateTime.Now.DayOfYear); b.Save(8, 5); if (before != null) before(b); });
            s.ToHub();
            if (adventure)
            {
                s.Run("down");
                // At most seven presses, so the loop ends even if button 40 is never reached;
                // enter then acts on whatever is selected.
                for (int i = 0; i < 7 && UISelect.btn_num != 40; i++) s.Run("right");
                s.Run("enter", "wait 1");
            }
            // Six seconds cover the Loading scene, and the assert fails the test here if Game did
            // not become active.
            s.Run("enter", "wait 6");
            Assert.Equal("Game", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            return s;
        }

        /// <summary>
        /// Looked up on each call rather than cached, because every session loads a fresh Game
        /// scene.
        /// </summary>
        private static GameController Board() { return GameObject.Find("GameController").GetComponent<GameController>(); }

        private static Spine.Unity.SkeletonAnimation Baby()
        {
            // The selected cell's row and line IDs are where the baby stands, so its Spine
            // skeleton is read from that cell's Player child.
            GameSweet holder = Board().GetGemstone(GameManager.GetInstance().SelectKuangRowID, GameManager.GetInstance().SelectKuangLineID);
            return holder.transform.Find("Player").GetComponent<Spine.Unity.SkeletonAnimation>();
        }

        private static void Play(Session s)
        {
            // Esc on the start panel starts the level, and four seconds cover the countdown before
            // the state becomes game.
            s.Run("esc", "wait 4");
            Assert.Equal(GameUIManager.GameType.game, GameUIManager._instance.gameType);
        }

        [Fact]
        public void StartPanelGoalsBuyAndEquipPropsThenEscapeStarts()
        {
            // 1500 candy pays for one prop at 1000 but not for a second one.
            using (Session s = ToGame(2, b => b.Save(4, 1500)))
            {
                Assert.Equal("分数达到:[b]1200", s.Label("PanelStart/Bg/taskBg/task1"));
                Assert.Equal("消除冰块:[b]4", s.Label("PanelStart/Bg/taskBg/task2"));
                // Left, enter buys one prop: slot 4 goes from 1500 to 500 and slot 6 to 1.
                s.Run("left", "enter");
                Assert.Equal(500, s.Saved(4));
                Assert.Equal(1, s.Saved(6));
                // Too little candy: candy is offered instead.
                var offered = s.Run("wait 1", "enter");
                Assert.Contains(offered, l => l.Contains("PanelTishi/bg/erciBg/Label: 糖果不足"));
                // erCi is the confirm dialog's state; esc closes it back to start, and the check
                // on slot 4 shows that nothing was charged.
                Assert.Equal(GameUIManager.GameType.erCi, GameUIManager._instance.gameType);
                s.Run("esc");
                Assert.Equal(GameUIManager.GameType.start, GameUIManager._instance.gameType);
                Assert.Equal(500, s.Saved(4));
                // Down, enter equips the prop and the button label switches; a second enter
                // unequips it.
                s.Run("down", "enter");
                Assert.True(GameManager.GetInstance().IsUseJiashiqi);
                Assert.Equal("卸下", s.Label("PanelStart/Bg/btn_jiashiqiUse/Label"));
                s.Run("enter");
                Assert.False(GameManager.GetInstance().IsUseJiashiqi);
                // Esc hides the start panel and shows the countdown sprite at 3.
                var started = s.Run("esc");
                Assert.Contains("- UI Root/PanelStart", started);
                Assert.Contains("UI Root/daojishi/Sprite [3]", started);
            }
        }

        [Fact]
        public void CountdownThenTenStepTutorialOnLevelOne()
        {
            using (Session s = ToGame(1))
            {
                // Enter starts level 1 as well; the state is waitForGame while the countdown runs,
                // shows 1 by two seconds and becomes game by four.
                s.Run("enter");
                Assert.Equal(GameUIManager.GameType.waitForGame, GameUIManager._instance.gameType);
                Assert.Contains("UI Root/daojishi/Sprite [1]", s.Run("wait 2"));
                s.Run("wait 2");
                Assert.Equal(GameUIManager.GameType.game, GameUIManager._instance.gameType);
                // isXinshouNum stays true while level 1's tutorial runs; ten enters half a second
                // apart step through it, then it is false and the hint panel is hidden.
                Assert.True(GameUIManager._instance.isXinshouNum);
                for (int i = 0; i < 10; i++) s.Run("enter", "wait 0.5");
                Assert.False(GameUIManager._instance.isXinshouNum);
                Assert.Contains("- UI Root/PanelGame/LevelBg/xinshouTishi", s.Output);
            }
        }

        [Fact]
        public void EatingUsesAStepScoresBreaksIceAndRefills()
        {
            using (Session s = ToGame(2))
            {
                Play(s);
                GameController board = Board();
                // Kept before moving, because the selected cell follows the baby.
                int[] baby = { GameManager.GetInstance().SelectKuangRowID, GameManager.GetInstance().SelectKuangLineID };
                // Left of the baby lies ice on level 2.
                var moved = s.Run("left");
                // One left keeps the row and lowers the line ID by one, and the board's log line
                // for that row shows a bracketed cell.
                Assert.Equal(baby[0], GameManager.GetInstance().SelectKuangRowID);
                Assert.Equal(baby[1] - 1, GameManager.GetInstance().SelectKuangLineID);
                Assert.Contains(moved, l => l.StartsWith("board " + baby[0]) && l.Contains("["));
                // One eat on ice uses one step, scores at least 10 and breaks one ice, so level
                // 2's 20 steps show as 19 and the ice as 1 of 4.
                s.Run("enter", "wait 1");
                Assert.Equal(1, GameManager.GetInstance().HaveUseTakeNum);
                Assert.True(GameManager.GetInstance().NowScore >= 10);
                Assert.Equal(1, GameManager.GetInstance().HaveDesIceNum);
                Assert.Equal("[b]19", s.Label("LevelBg/bushuBg/num"));
                Assert.Equal("[b]1/4", s.Label("LevelBg/ice/num"));
                // The baby stands where it ate, with the frame on it; its old cell was refilled.
                Assert.Equal(GameController.BabyType, board.GetGemstone(baby[0], baby[1] - 1).gemstoneType);
                // The refilled cell holds an ordinary type from 0 to 3, and IsStartDown false
                // shows the fall ended within the second waited.
                Assert.InRange(board.GetGemstone(baby[0], baby[1]).gemstoneType, 0, 3);
                Assert.False(board.IsStartDown);
                // GameClip[7] must be among the clips played by the game UI's AudioSource.
                Assert.Contains(SoundManager.GetInstance().GameClip[7], GameUIManager._instance.GetComponent<AudioSource>().played);
            }
        }

        [Fact]
        public void EquippedTimeAdderAddsStepsAndTransformCardMakesASpecial()
        {
            // Two of each prop in slots 6 and 7, so one of each must be left after use.
            using (Session s = ToGame(2, b => { b.Save(6, 2); b.Save(7, 2); }))
            {
                // Left, down, enter equips the time adder; after a second, right, enter equips the
                // transform card.
                s.Run("left", "down", "enter", "wait 1", "right", "enter");
                Assert.True(GameManager.GetInstance().IsUseJiashiqi);
                Assert.True(GameManager.GetInstance().IsUseBianshenka);
                Play(s);
                // Starting spends one time adder, adding 3 to the level's 20 steps, which shows as
                // 23.
                Assert.Equal(1, s.Saved(6));
                Assert.Equal(3, GameManager.GetInstance().DaojuAddBushu);
                Assert.Equal("[b]23", s.Label("LevelBg/bushuBg/num"));
                // The transform card acts within twelve seconds of play and spends one from slot
                // 7.
                s.Run("wait 12");
                Assert.Equal(1, s.Saved(7));
                GameController board = Board();
                int specials = 0;
                // Counts the cells whose type lies from RowType up to, but not including,
                // BabyType; exactly one special is expected, and the board must still accept
                // eating.
                for (int r = 0; r < board.rowNum; r++)
                    for (int l = 0; l < board.lineNum; l++)
                    {
                        GameSweet sweet = board.GetGemstone(r, l);
                        if (sweet != null && sweet.gemstoneType >= GameController.RowType && sweet.gemstoneType < GameController.BabyType) specials++;
                    }
                Assert.Equal(1, specials);
                Assert.True(board.IsCanEat);
            }
        }

        [Fact]
        public void PauseResumesGoesHomeOrRestartsForATicketInAdventure()
        {
            using (Session s = ToGame(2))
            {
                Play(s);
                // Esc during play opens the pause panel in the stop state; enter resumes the game.
                Assert.Contains("+ UI Root/PanelStop", s.Run("esc"));
                Assert.Equal(GameUIManager.GameType.stop, GameUIManager._instance.gameType);
                s.Run("enter");
                Assert.Equal(GameUIManager.GameType.game, GameUIManager._instance.gameType);
                // Esc, down, enter picks home, which loads the UI scene within six seconds.
                s.Run("esc", "down", "enter");
                Assert.Contains("scene UI", s.Run("wait 6"));
            }
            // Adventure entry costs a ticket (5 to 4); up, enter in the pause panel restarts for
            // another (4 to 3) and goes back through Loading.
            using (Session s = ToGame(0, b => b.Save(4, 0), adventure: true))
            {
                Assert.Equal(4, s.Saved(8));
                Play(s);
                s.Run("esc", "up", "enter");
                Assert.Equal(3, s.Saved(8));
                Assert.Equal("Loading", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            }
        }

        [Fact]
        public void TimedLevelClockWaitsForTheStartPanelAndDrainsInTheBonus()
        {
            using (Session s = ToGame(3))
            {
                // Level 3 is timed: 01:03 holds while the start panel is open, even after five
                // seconds, and counts down only in play, 01:01 after two seconds.
                Assert.Equal("[b]01:03", s.Label("LevelBg/bushuBg/num"));
                s.Run("wait 5");
                Assert.Equal("[b]01:03", s.Label("LevelBg/bushuBg/num"));
                Play(s);
                s.Run("wait 2");
                Assert.Equal("[b]01:01", s.Label("LevelBg/bushuBg/num"));
                // Won with a minute left: the bonus drains the clock, still shown as 00:SS.
                GameManager.GetInstance().NowScore = GameManager.GetInstance().MuBiaoArrays()[2, 0];
                s.Run("wait 0.2");
                // The pattern accepts 00:10 to 00:59, so 0.2 s of bonus has taken more than a
                // second off the clock without emptying it.
                Assert.Matches(@"^\[b\]00:[1-5]\d$", s.Label("LevelBg/bushuBg/num"));
            }
        }

        [Fact]
        public void WinSavesStarsUnlocksNextLevelAndSetsTaskOne()
        {
            // Slot 81 starts at 0, so the check below that it is at least 2 shows the win wrote
            // it.
            using (Session s = ToGame(1, b => b.Save(81, 0)))
            {
                // Starts level 1, then passes its ten-step tutorial as in the countdown test.
                s.Run("esc", "wait 4");
                for (int i = 0; i < 10; i++) s.Run("enter", "wait 0.5");
                // Forces a score of 1600 and 18 used steps; the move and eat that follow then
                // bring the over state within ten seconds.
                GameManager.GetInstance().NowScore = 1600;
                GameManager.GetInstance().HaveUseTakeNum = 18;
                s.Run("up", "enter", "wait 10");
                Assert.Equal(GameUIManager.GameType.over, GameUIManager._instance.gameType);
                Assert.Contains("+ UI Root/PanelOver", s.Output);
                // The win moves slot 80 from 1 to 2, sets slot 52 to 1, gives one prop each in
                // slots 6 and 7, and the baby plays kaixin.
                Assert.Equal(2, s.Saved(80));
                Assert.True(s.Saved(81) >= 2);
                Assert.Equal(1, s.Saved(52));
                Assert.Equal(1, s.Saved(6));
                Assert.Equal(1, s.Saved(7));
                Assert.Equal("kaixin", Baby().state.Current[0].Animation);
            }
        }

        [Fact]
        public void LossShowsTheFailedGoalKeepsTheLockAndGoesBackToTheHub()
        {
            using (Session s = ToGame(2))
            {
                Play(s);
                // 19 of level 2's 20 steps used, so the next eat spends the last step while the
                // 1200 score goal is unmet.
                GameManager.GetInstance().HaveUseTakeNum = 19;
                s.Run("up", "enter", "wait 5");
                Assert.Equal(GameUIManager.GameType.over, GameUIManager._instance.gameType);
                Assert.Equal("shangxin", Baby().state.Current[0].Animation);
                Assert.Contains("UI Root/PanelOver/LevelBg/taskBg/task1/isOk1 [no]", s.Output);
                Assert.Contains("UI Root/PanelOver/LevelBg/winOrLose [未完成]", s.Output);
                // Slot 80 stays 2 and slot 82 stays 0 after the loss; enter then goes back to the
                // hub's GongNeng view.
                Assert.Equal(2, s.Saved(80));
                Assert.Equal(0, s.Saved(82));
                s.Run("enter");
                Assert.Contains("scene UI", s.Run("wait 6"));
                Assert.Equal(UIManager.UIType.GongNeng, UIManager._instance.NowUIType);
            }
        }

        [Fact]
        public void AdventureRecordSavesScoreAndTimeAndPays()
        {
            using (Session s = ToGame(0, b => b.Save(4, 0), adventure: true))
            {
                // Adventure shows maoxianBg in place of LevelBg and writes 1 into slot 79 on
                // entry.
                Assert.True(s.Get<Transform>("UI Root/PanelGame/maoxianBg").gameObject.activeInHierarchy);
                Assert.False(s.Get<Transform>("UI Root/PanelGame/LevelBg").gameObject.activeInHierarchy);
                Assert.Equal(1, s.Saved(79));
                Play(s);
                // The score is read after one eat; with no more input, the adventure ends within
                // the next 62 seconds.
                s.Run("up", "enter", "wait 1");
                int score = GameManager.GetInstance().NowScore;
                Assert.True(score > 0);
                s.Run("wait 62");
                Assert.Equal(GameUIManager.GameType.over, GameUIManager._instance.gameType);
                // Slot 49 holds the score and slot 50 a time from 55 to 62. The end pays 1000
                // candy from 0, moves slot 8 from 4 to 9 and sets slot 55.
                Assert.Equal(score, s.Saved(49));
                Assert.InRange(s.Saved(50), 55, 62);
                Assert.Equal(1000, s.Saved(4));
                Assert.Equal(9, s.Saved(8));
                Assert.Equal(1, s.Saved(55));
            }
        }

        [Fact]
        public void SoundPlaysWhenOnAndStaysQuietWhenOff()
        {
            using (Session s = ToGame(2))
            {
                // Sound is on by default: the camera plays GameClip 0 or 1, and a move plays
                // GameClip[2] on UI Root.
                AudioSource music = Camera.main.GetComponent<AudioSource>();
                Assert.True(music.isPlaying);
                Assert.Contains(music.clip, new[] { SoundManager.GetInstance().GameClip[0], SoundManager.GetInstance().GameClip[1] });
                s.Run("left");
                Assert.Contains(SoundManager.GetInstance().GameClip[2], s.Get<AudioSource>("UI Root").played);
            }
            // Slot 11 is set to today. On the start screen, right, enter turns sound off, as
            // MenuStartTests shows with its music switch.
            using (Session s = new Session(b => b.Save(11, DateTime.Now.DayOfYear)))
            {
                s.ToStartScreen();
                s.Run("right", "enter");
                AudioSource effects = s.Get<AudioSource>("UI Root");
                // The count of played clips is kept so the check can show the two lefts add none.
                int heard = effects.played.Count;
                s.Run("left", "left");
                Assert.Equal(heard, effects.played.Count);
                s.Run("enter", "wait 6");
                // Carrying on into the hub with sound off leaves the camera's music source
                // disabled.
                Assert.False(Camera.main.GetComponent<AudioSource>().enabled);
            }
        }

        [Fact]
        public void CandyBoughtInGameIsGrantedOnlyWhenPaid()
        {
            // Left, enter, enter goes to the candy offer and confirms it; with no pay answer set,
            // slot 4 stays at 0.
            using (Session s = ToGame(2, b => b.Save(4, 0)))
            {
                s.Run("left", "enter", "enter", "wait 1");
                Assert.Equal(0, s.Saved(4));
                // With the Android pay answer set to successPay, the next purchase grants 1000
                // candy and shows x1000.
                AndroidJavaObject.PayAnswer = "successPay";
                s.Run("enter", "enter", "wait 1");
                Assert.Equal(1000, s.Saved(4));
                Assert.Equal("[b]x1000", s.Label("PanelTishi/bg/huodeBg/Sprite/Label"));
            }
        }
    }
}
