/*
 * Covers first run, the daily and monthly resets, the logo intro, the start screen's music switch,
 * help, quit, the hub's level grid, Loading and the save wipe. Sessions are seeded through the
 * constructor callback, which runs before the game starts, so it can also set the random source
 * that first run draws the player id from. Draws feeds fixed values to that source, so a clash
 * with an NPC id can be forced.
 */
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Jobs 1-5, 17 and 18: first run, the start screen, help, quit, the hub, the save wipe and loading.</summary>
    public class MenuStartTests
    {
        [Fact]
        public void FirstRunWritesPlayerIdAndFlagAndCopiesData()
        {
            using (Session s = new Session())
            {
                // First run sets slot 77 to 1 and writes a six-digit player id into slot 3 that is
                // no NPC's. Data.txt is written starting with 1000|.
                Assert.Equal(1, s.Saved(77));
                int id = s.Saved(3);
                Assert.InRange(id, 100000, 999999);
                Assert.DoesNotContain(id, UIValue.GetInstance().NpcID());
                Assert.StartsWith("1000|", File.ReadAllText(Path.Combine(s.DataDir, "Data.txt")));
                // A new day: one free spin.
                Assert.Equal(1, s.Saved(46));
                // Slot 1 is set to today's day of year.
                Assert.Equal(DateTime.Now.DayOfYear, s.Saved(1));
            }
        }

        private class Draws : System.Random
        {
            private readonly System.Collections.Generic.Queue<int> next;
            public Draws(params int[] values) { next = new System.Collections.Generic.Queue<int>(values); }
            public override int Next(int min, int max) { return next.Count > 0 ? next.Dequeue() : min; }
        }

        [Fact]
        public void NewPlayerIdIsDrawnAgainWhenItIsTheLastNpcs()
        {
            // The first draw is NpcID()[9], an NPC's id, so the id is drawn again and 123456 is
            // kept.
            int lastNpc = UIValue.GetInstance().NpcID()[9];
            using (Session s = new Session(b => UnityEngine.Random.Source = new Draws(lastNpc, 123456)))
            {
                Assert.Equal(123456, s.Saved(3));
            }
        }

        [Fact]
        public void NewDayResetsTasksAndAddsTwoSpinsForVip()
        {
            using (Session s = new Session(b =>
            {
                // Slot 77 at 1 skips first-run setup. Slot 1 holds yesterday, or 2 on the first of
                // January; either way it differs from today, so the new-day reset runs.
                b.Save(77, 1);
                b.Save(1, DateTime.Now.DayOfYear == 1 ? 2 : DateTime.Now.DayOfYear - 1);
                b.Save(52, 2); b.Save(57, 1); b.Save(51, 60); b.Save(10, 1); b.Save(14, 1);
                b.Save(9, 1); b.Save(46, 3);
                b.Save(13, DateTime.Now.Month); b.Save(20, 1); b.Save(12, 4);
            }))
            {
                Assert.Equal(0, s.Saved(52));
                Assert.Equal(0, s.Saved(57));
                Assert.Equal(0, s.Saved(51));
                Assert.Equal(0, s.Saved(10));
                Assert.Equal(0, s.Saved(14));
                // VIP (slot 9 at 1) adds two spins, 3 to 5, after the daily slots above are reset
                // to 0.
                Assert.Equal(5, s.Saved(46));
                // Same month: the sign-in days stay.
                Assert.Equal(1, s.Saved(20));
                Assert.Equal(4, s.Saved(12));
            }
        }

        [Fact]
        public void SameDayKeepsTasksAndNewMonthClearsSignIns()
        {
            using (Session s = new Session(b =>
            {
                b.Save(77, 1);
                b.Save(1, DateTime.Now.DayOfYear);
                b.Save(52, 2); b.Save(46, 3);
                // Month % 12 + 1 is always another month, 12 giving 1, so slots 20 and 12 are
                // cleared, while the same day keeps slots 52 and 46.
                b.Save(13, DateTime.Now.Month % 12 + 1); b.Save(20, 1); b.Save(12, 4);
            }))
            {
                Assert.Equal(2, s.Saved(52));
                Assert.Equal(3, s.Saved(46));
                Assert.Equal(0, s.Saved(20));
                Assert.Equal(0, s.Saved(12));
            }
        }

        [Fact]
        public void LogoIntroThenStartScreenAndMusicSwitch()
        {
            using (Session s = new Session())
            {
                // The logo shows first, nothing is logged for two seconds, the animation panel
                // exists by three, the start panel by eight, and the menu clip plays.
                Assert.Contains("+ UI Root/PanelLogo", s.Output);
                Assert.Empty(s.Run("wait 2"));
                s.Run("wait 1");
                Assert.NotNull(GameObject.Find("UI Root").transform.Find("PanelAnim"));
                Assert.Contains("+ UI Root/PanelStart", s.Run("wait 5"));
                AudioSource music = Camera.main.GetComponent<AudioSource>();
                Assert.Contains(SoundManager.GetInstance().UIClip[0], music.played);

                // Right, enter turns sound off: the mark shows, UseSound is false, the music stops
                // and UI Root's source is disabled. Enter again reverses all of it and plays ui_UI
                // on the camera.
                Assert.Contains("UI Root/PanelStart/btnAll/btn_Music/close [on]", s.Run("right", "enter"));
                Assert.False(UIValue.GetInstance().UseSound);
                Assert.False(music.isPlaying);
                Assert.False(s.Get<AudioSource>("UI Root").enabled);
                var on = s.Run("enter");
                Assert.Contains("UI Root/PanelStart/btnAll/btn_Music/close [off]", on);
                Assert.True(UIValue.GetInstance().UseSound);
                Assert.Contains("sound Main Camera ui_UI", on);
                Assert.True(music.isPlaying);
            }
        }

        [Fact]
        public void MusicMarkShowsSoundOffAfterALevel()
        {
            // Slot 80 at 2 and slot 11 at today.
            using (Session s = new Session(b => { b.Save(80, 2); b.Save(11, DateTime.Now.DayOfYear); }))
            {
                s.ToStartScreen();
                // Turns sound off, enters the hub and plays level 2: load, start, pause, then
                // home, which goes back to the hub.
                s.Run("right", "enter", "left", "enter", "wait 1", "enter", "wait 6", "esc", "wait 4", "esc", "down", "enter", "wait 6");
                Assert.Equal(UIManager.UIType.GongNeng, UIManager._instance.NowUIType);
                s.Run("esc", "wait 1");
                // Back on the start screen the sound-off mark is still shown, and toggling turns
                // sound on again.
                Assert.True(s.Get<UISprite>("UI Root/PanelStart/btnAll/btn_Music/close").enabled);
                Assert.Contains("UI Root/PanelStart/btnAll/btn_Music/close [off]", s.Run("right", "enter"));
                Assert.True(UIValue.GetInstance().UseSound);
            }
        }

        [Fact]
        public void HelpShowsVersionAndGoesBack()
        {
            using (Session s = new Session())
            {
                s.ToStartScreen();
                // Left, enter opens help with the version label; esc closes it back to Start, and
                // enter opens and closes it again.
                var shown = s.Run("left", "enter");
                Assert.Contains("+ UI Root/PanelHelp", shown);
                Assert.Contains("UI Root/PanelHelp/SpriteBlack/banbenhao: 版本号:1.0", shown);
                Assert.Contains("- UI Root/PanelHelp", s.Run("esc"));
                Assert.Equal(UIManager.UIType.Start, UIManager._instance.NowUIType);
                s.Run("enter");
                Assert.Contains("- UI Root/PanelHelp", s.Run("enter"));
            }
        }

        [Fact]
        public void QuitAsksThenNoGoesBackAndOkEnds()
        {
            using (Session s = new Session())
            {
                s.ToStartScreen();
                // Esc asks to quit; right, enter answers no and stays on Start, while esc, enter
                // answers yes and quits the player.
                var asked = s.Run("esc");
                Assert.Contains("UI Root/PanelErci/tishiLabel: 是否退出游戏", asked);
                s.Run("right", "enter", "wait 1");
                Assert.Equal(UIManager.UIType.Start, UIManager._instance.NowUIType);
                Assert.False(s.Player.HasQuit);
                s.Run("esc", "enter");
                Assert.True(s.Player.HasQuit);
            }
        }

        [Fact]
        public void HubShowsLevelsCountsAndHint()
        {
            // Slot 80 at 12, slot 81 at 3, 1500 candy and 7 tickets, which the hub shows as
            // counts.
            using (Session s = new Session(b => { b.Save(80, 12); b.Save(81, 3); b.Save(4, 1500); b.Save(8, 7); }))
            {
                var hub = s.ToHub();
                Assert.Contains("+ UI Root/PanelGongNeng", hub);
                Assert.Contains("UI Root/PanelGongNeng/TextureBg/tangguoNum: [b]1500", hub);
                Assert.Contains("UI Root/PanelGongNeng/TextureBg/quanNum: [b]7", hub);
                string grid = "UI Root/PanelGongNeng/TextureBg/xunaguan/";
                // The hub opens on the page of the last unlocked level; level 13 is locked and grey.
                Assert.Equal(-1280, s.Get<Transform>(grid.TrimEnd('/')).localPosition.x);
                // Level 13 is past the last unlocked level and is tinted 0.5 grey, while unlocked
                // level 12 gets no colour line.
                Assert.Contains(grid + "XuanguanBg2/bg1/btn_Level13 colour 0.50,0.50,0.50", hub);
                Assert.DoesNotContain(hub, l => l.StartsWith(grid + "XuanguanBg2/bg1/btn_Level12 colour"));
                // Level 1's star4 is off and star3 is not, given slot 81 at 3.
                Assert.Contains(grid + "XuanguanBg1/bg1/btn_Level1/star4 [off]", hub);
                Assert.DoesNotContain(grid + "XuanguanBg1/bg1/btn_Level1/star3 [off]", hub);
                // A speech bubble appears within three seconds.
                Assert.Contains(s.Run("wait 3"), l => l.StartsWith("+ UI Root/PanelGongNeng/TextureBg/btn_say/sayBg"));
            }
        }

        [Fact]
        public void HubPagesSlideLockedLevelRefusedUnlockedLoadsGame()
        {
            using (Session s = new Session())
            {
                s.ToHub();
                // Button 4 is selected first; right moves to level 2, which is locked and refused
                // with a tip.
                Assert.Equal(4, UISelect.btn_num);
                var refused = s.Run("right", "enter");
                Assert.Contains("UI Root/PanelErci/tishiLabel: 请先通过上一关", refused);
                s.Run("wait 2");
                // Nine steps right go past level 10 to the second page.
                for (int i = 0; i < 8; i++) s.Run("right");
                // The ninth right shows the left arrow and slides the grid to x -1280; ten lefts
                // bring it back to 0 on button 4.
                Assert.Contains(s.Run("right", "wait 1"), l => l == "UI Root/PanelGongNeng/TextureBg/left [on]");
                Assert.Equal(-1280, UIManager._instance.XuanguanGrid.transform.localPosition.x);
                for (int i = 0; i < 10; i++) s.Run("left");
                Assert.Equal(0, UIManager._instance.XuanguanGrid.transform.localPosition.x);
                Assert.Equal(4, UISelect.btn_num);
                // Enter loads level 1 through Loading, and Game follows within six seconds.
                Assert.Contains("scene Loading", s.Run("enter"));
                Assert.Equal(1, GameManager.GetInstance().NowLevel);
                Assert.Contains("scene Game", s.Run("wait 6"));
            }
        }

        [Fact]
        public void LoadingBarTipsAndPrefabsAtHalfWay()
        {
            using (Session s = new Session())
            {
                s.ToHub();
                var loading = s.Run("enter");
                // Loading shows a tip line, and the score prefab is not yet loaded.
                Assert.Contains(loading, l => l.StartsWith("Loading/tipsLabel: 提示:"));
                Assert.Null(GameManager.GetInstance().AddScoreObj);
                s.Run("wait 2");
                float half = s.Get<UISlider>("Loading/slider").value;
                // At two seconds the bar is between 0.3 and 0.6. By three the score prefab and
                // game clips are loaded and the menu clips released, while Loading is still
                // active; Game follows by six.
                Assert.InRange(half, 0.3f, 0.6f);
                s.Run("wait 1");
                Assert.NotNull(GameManager.GetInstance().AddScoreObj);
                Assert.Null(SoundManager.GetInstance().UIClip);
                Assert.NotNull(SoundManager.GetInstance().GameClip);
                Assert.Equal("Loading", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
                s.Run("wait 3");
                Assert.Equal("Game", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
            }
        }

        [Fact]
        public void DeleteWipesDataAndPrefs()
        {
            using (Session s = new Session())
            {
                s.ToStartScreen();
                // Slot 3 is nonzero before delete; the delete key removes Data.txt and the prefs
                // key checked below.
                Assert.NotEqual(0, s.Saved(3));
                s.Run("delete");
                Assert.False(File.Exists(Path.Combine(s.DataDir, "Data.txt")));
                Assert.False(PlayerPrefs.HasKey("eliminate0003"));
            }
        }
    }
}
