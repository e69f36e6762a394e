/*
 * Plays the hub's menus with keys through a Session: tickets, sign-in and make-up, tasks and
 * chests, achievements, the wheel, the leaderboard, adventure entry and the reward and tip popups.
 * Each test seeds saved slots in the Session callback, enters the hub or start screen, then checks
 * saved slots, UIManager's NowUIType and the logged UI lines. HubBottom moves the selection along
 * the bottom row, where the menu buttons are numbered.
 */
using System;
using System.Linq;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Jobs 6-10 and 14-16: the hub's menus, played with the keys.</summary>
    public class MenuJobTests
    {
        // On the hub: down to the bottom row, then right to the button wanted (34 store ... 40 adventure).
        private static void HubBottom(Session s, int rightSteps)
        {
            s.Run("down");
            // Bottom-row buttons are numbered from 34, so rightSteps 4 targets 38 and rightSteps 6
            // targets 40. The loop stops on the target or after seven presses, and the assert
            // fails the test if the target was missed.
            for (int i = 0; i < 7 && UISelect.btn_num != 34 + rightSteps; i++) s.Run("right");
            Assert.Equal(34 + rightSteps, UISelect.btn_num);
        }

        [Fact]
        public void CandyBuysTicketsOrOffersCandy()
        {
            // 1500 candy pays for one purchase of ten tickets at 1000, leaving 500.
            using (Session s = new Session(b => b.Save(4, 1500)))
            {
                s.ToHub();
                // Up, right, enter on the hub's top row asks for the ticket purchase.
                var asked = s.Run("up", "right", "enter");
                Assert.Contains("UI Root/PanelErci/tishiLabel: 是否使用1000糖果购买10入场券", asked);
                var got = s.Run("enter");
                Assert.Equal(500, s.Saved(4));
                Assert.Equal(10, s.Saved(8));
                Assert.Contains("UI Root/PanelHuode/Grid5/huodeBg1/Sprite [入场券]", got);
                // The reward popup closes by itself within three seconds, going back to GongNeng.
                s.Run("wait 3");
                Assert.Equal(UIManager.UIType.GongNeng, UIManager._instance.NowUIType);
                // A second try with 500 candy offers to buy candy instead and changes neither
                // count.
                var offered = s.Run("enter", "enter");
                Assert.Contains(offered, l => l.Contains("tishiLabel: 糖果不足，是否使用[b]1[/b]元购买1000糖果"));
                Assert.Equal(500, s.Saved(4));
                Assert.Equal(10, s.Saved(8));
            }
        }

        [Fact]
        public void SignInOncePerDayCountsAndUnlocksAchievement()
        {
            // Slot 12 starts at 6, and slot 13 holds this month, so the month's sign-ins are not
            // cleared at start.
            using (Session s = new Session(b => { b.Save(12, 6); b.Save(13, DateTime.Now.Month); }))
            {
                s.ToStartScreen();
                // The first enter on the start screen opens the activity panel; the next one signs
                // in.
                var opened = s.Run("enter");
                Assert.Contains("+ UI Root/PanelHuoDong", opened);
                var signed = s.Run("enter");
                // Signing writes today's day of year to slot 11, counts slot 12 up to 7, marks
                // slot 14 plus the day of the month and sets slot 62, which lights the achievement
                // tab.
                Assert.Equal(DateTime.Now.DayOfYear, s.Saved(11));
                Assert.Equal(7, s.Saved(12));
                Assert.Equal(1, s.Saved(14 + DateTime.Now.Day));
                Assert.Equal(1, s.Saved(62));
                Assert.Contains("UI Root/PanelHuoDong/qiandao/btn_qiandao/Label: 已签到", signed);
                Assert.Contains("UI Root/PanelHuoDong/btn_chengjiu/Sprite [on]", signed);
                s.Run("wait 3");
                // A second try the same day is refused with a tip, and the count stays at 7.
                var again = s.Run("up", "enter");
                Assert.Contains(again, l => l.EndsWith("tishiLabel: 明天再来哦"));
                Assert.Equal(7, s.Saved(12));
                // The next day signs again.
                s.Save(11, s.Saved(11) - 1);
                // No new session is made: setting slot 11 back one day is enough for the button to
                // sign again, 7 to 8.
                s.Run("wait 2", "enter");
                Assert.Equal(8, s.Saved(12));
            }
        }

        [Fact]
        public void MakeUpForVipOnceADayAndVipOfferedOtherwise()
        {
            // Slot 9 at 1 makes the player VIP, and slot 11 at today means only a make-up sign-in
            // is left.
            using (Session s = new Session(b => { b.Save(9, 1); b.Save(13, DateTime.Now.Month); b.Save(11, DateTime.Now.DayOfYear); }))
            {
                // On the first day of a month there is no earlier day to make up, so the test
                // passes without checks.
                if (DateTime.Now.Day == 1) return; // no earlier day this month to make up
                s.ToStartScreen();
                s.Run("enter");
                HubBottom(s, 4);
                s.Run("enter", "wait 1");
                Assert.Equal(UIManager.UIType.QianDao, UIManager._instance.NowUIType);
                // Sign-in tab, then the sign button and the make-up button below it.
                s.Run("right", "down", "enter");
                // Make-up sets slot 14, counts slot 12 to 1 and marks exactly one of slots 15 to
                // 45, the 31 slots of Range(15, 31).
                Assert.Equal(1, s.Saved(14));
                Assert.Equal(1, s.Saved(12));
                Assert.Equal(1, Enumerable.Range(15, 31).Sum(s.Saved));
                // A second make-up the same day changes neither the count nor the day slots.
                s.Run("wait 3", "left", "right", "down", "enter");
                Assert.Equal(1, s.Saved(12));
                Assert.Equal(1, Enumerable.Range(15, 31).Sum(s.Saved));
            }
            // Without slot 9 the VIP offer shows, and slot 14 stays 0.
            using (Session s = new Session(b => { b.Save(13, DateTime.Now.Month); b.Save(11, DateTime.Now.DayOfYear); }))
            {
                s.ToStartScreen();
                s.Run("enter");
                HubBottom(s, 4);
                var offered = s.Run("enter", "right", "down", "enter");
                Assert.Contains(offered, l => l.Contains("tishiLabel: 激活贵族才可以补签"));
                Assert.Equal(0, s.Saved(14));
            }
        }

        [Fact]
        public void TasksClaimOnceChestsOpenAndOpenTaskGoesToWheel()
        {
            // Slot 52 at 1, 20 points in slot 51, slot 57 at 1 and no candy; slot 1 at today keeps
            // these from the new-day reset.
            using (Session s = new Session(b => { b.Save(1, DateTime.Now.DayOfYear); b.Save(52, 1); b.Save(51, 20); b.Save(57, 1); b.Save(4, 0); }))
            {
                s.ToHub();
                HubBottom(s, 4);
                // Enter on button 38 opens the activities, and down moves to the RenWu tab.
                s.Run("enter", "down");
                Assert.Equal(UIManager.UIType.RenWu, UIManager._instance.NowUIType);
                // The first chest is open at 20 points; closing its reward returns to the tasks.
                s.Run("right", "up", "enter");
                // Opening the first chest moves slot 57 from 1 to 2 and pays 1000.
                Assert.Equal(2, s.Saved(57));
                Assert.Equal(1000, s.Saved(4));
                s.Run("wait 3");
                Assert.Equal(UIManager.UIType.RenWu, UIManager._instance.NowUIType);
                // The chest is claimed once.
                s.Run("enter");
                // Enter on the claimed chest again pays nothing.
                Assert.Equal(1000, s.Saved(4));
                var claimed = s.Run("wait 2", "down", "enter");
                // Claiming task 1 moves slot 52 from 1 to 2, adds 1000 candy to reach 2000, raises
                // the points from 20 to 40 and sets slot 58.
                Assert.Equal(2, s.Saved(52));
                Assert.Equal(2000, s.Saved(4));
                Assert.Equal(40, s.Saved(51));
                Assert.Equal(1, s.Saved(58));
                Assert.Contains("UI Root/PanelHuode/Grid5/huodeBg1/num: 1000", claimed);
                Assert.Contains("UI Root/PanelHuoDong/renwu/Scroll View/Grid/task1/btn_lingqu/Label: 已领取", claimed);
                s.Run("wait 3");
                Assert.Equal(UIManager.UIType.RenWu, UIManager._instance.NowUIType);
                // The claimed task went to the bottom; task 2 on top is open, and goes to the wheel.
                s.Run("enter", "wait 1");
                Assert.Equal(UIManager.UIType.ZhuanPan, UIManager._instance.NowUIType);
                // Task 2 only opens the wheel, so slot 52 stays 2.
                Assert.Equal(2, s.Saved(52));
            }
        }

        [Fact]
        public void AchievementsShowProgressClaimAndRedDot()
        {
            // Slot 12 at 8 sign-ins, slots 62 and 79 at 1 and no candy; slot 13 at this month
            // keeps slot 12 from being cleared.
            using (Session s = new Session(b => { b.Save(12, 8); b.Save(62, 1); b.Save(79, 1); b.Save(4, 0); b.Save(13, DateTime.Now.Month); }))
            {
                var hub = s.ToHub();
                // Claimable achievements light the red dot on the hub's activity button.
                Assert.True(s.Get<UISprite>("UI Root/PanelGongNeng/TextureBg/btn_huodong/red").enabled);
                Assert.True(UIValue.GetInstance().IsChengjiuRed);
                // Achievement 7 (one adventure) is unlocked at start.
                Assert.Equal(1, s.Saved(68));
                HubBottom(s, 4);
                var shown = s.Run("enter", "down", "down");
                Assert.Equal(UIManager.UIType.ChengJiu, UIManager._instance.NowUIType);
                // Progress is shown even past the target, as (8/7).
                Assert.Contains("UI Root/PanelHuoDong/chengjiu/Scroll View/Grid/task1/num: [b](8/7)", shown);
                Assert.Contains("UI Root/PanelHuoDong/chengjiu/Scroll View/Grid/task7/num: [b](1/1)", shown);
                // Claiming achievement 1 moves slot 62 from 1 to 2 and pays 300.
                s.Run("right", "enter");
                Assert.Equal(2, s.Saved(62));
                Assert.Equal(300, s.Saved(4));
                // The claimed row goes to the bottom, the other claimable one comes up.
                s.Run("wait 3", "enter");
                // The next claim moves slot 68 from 1 to 2 and adds 1000, making 1300; no
                // claimable row is left, so the red flag clears and a third enter pays nothing.
                Assert.Equal(2, s.Saved(68));
                Assert.Equal(1300, s.Saved(4));
                Assert.False(UIValue.GetInstance().IsChengjiuRed);
                s.Run("wait 3", "enter");
                Assert.Equal(1300, s.Saved(4));
            }
        }

        [Fact]
        public void AchievementUnlockedAtStartLightsTheHubDot()
        {
            // Slot 80 at 11 is enough for slot 65's achievement to unlock when the hub opens.
            using (Session s = new Session(b => b.Save(80, 11)))
            {
                s.ToHub();
                Assert.Equal(1, s.Saved(65));
                Assert.True(UIValue.GetInstance().IsChengjiuRed);
                Assert.True(s.Get<UISprite>("UI Root/PanelGongNeng/TextureBg/btn_huodong/red").enabled);
            }
        }

        [Fact]
        public void OpenLevelTaskGoesToTheHubPageOfTheLastLevel()
        {
            // Slot 80 at 15 puts the last unlocked level on the hub's second page.
            using (Session s = new Session(b => { b.Save(80, 15); b.Save(1, DateTime.Now.DayOfYear); }))
            {
                s.ToHub();
                HubBottom(s, 4);
                // Enter opens the activities; down, right selects the open level task.
                s.Run("enter", "down", "right");
                // Go to the grid's first page, then let the open level task bring it back.
                UIManager._instance.XuanguanGrid.transform.localPosition = Vector3.zero;
                s.Run("enter", "wait 1");
                Assert.Equal(UIManager.UIType.GongNeng, UIManager._instance.NowUIType);
                // The open task goes back to the hub with button 18 selected and the grid back at
                // x -1280, the second page.
                Assert.Equal(18, UISelect.btn_num);
                Assert.Equal(-1280, UIManager._instance.XuanguanGrid.transform.localPosition.x);
            }
        }

        [Fact]
        public void WheelUsesFreeSpinThenCandyAndJackpotAfterTenMisses()
        {
            // One free spin in slot 46, 1500 candy and ten misses in slot 47.
            using (Session s = new Session(b => { b.Save(1, DateTime.Now.DayOfYear); b.Save(46, 1); b.Save(4, 1500); b.Save(47, 10); }))
            {
                s.ToHub();
                HubBottom(s, 2);
                s.Run("enter", "wait 1");
                Assert.Equal(UIManager.UIType.ZhuanPan, UIManager._instance.NowUIType);
                // The free spin spends slot 46 and no candy.
                s.Run("enter");
                Assert.Equal(0, s.Saved(46));
                Assert.Equal(1500, s.Saved(4));
                // Ten misses make this spin the jackpot; the daily task is marked all the same.
                Assert.Equal(0, s.Saved(47));
                Assert.Equal(1, s.Saved(53));
                // The wheel turns, the reward shows and closes by itself.
                s.Run("wait 9");
                Assert.Equal(UIManager.UIType.ZhuanPan, UIManager._instance.NowUIType);
                // Candy is read after the reward, since the jackpot spin may have paid out.
                int candy = s.Saved(4);
                s.Run("enter");
                // A paid spin costs 1000 and counts as a miss, moving slot 47 from 0 to 1.
                Assert.Equal(candy - 1000, s.Saved(4));
                Assert.Equal(1, s.Saved(47));
                s.Run("wait 9");
                // Ten spins cost 8000: not enough candy, candy is offered.
                var offered = s.Run("right", "enter");
                Assert.Contains(offered, l => l.Contains("tishiLabel:") && l.Contains("糖果"));
            }
        }

        [Fact]
        public void LeaderboardRanksPlayerAndTopPlaceUnlocks()
        {
            // A score of 2,000,000 with a time of 100 ranks the player first, and the hub sets
            // slots 76 and 72.
            using (Session s = new Session(b => { b.Save(49, 2000000); b.Save(50, 100); }))
            {
                s.ToHub();
                Assert.Equal(1, UIValue.GetInstance().PaiMing);
                Assert.Equal(1, s.Saved(76));
                Assert.Equal(1, s.Saved(72));
                HubBottom(s, 5);
                s.Run("enter");
                Assert.Equal(UIManager.UIType.PaiHangBang, UIManager._instance.NowUIType);
                // The player's row on the leaderboard shows rank 1; esc goes back to GongNeng.
                Assert.Contains("UI Root/PanelGongNeng/TextureBg/paihangbang/nameBg/player/mingci: 1", s.Output);
                s.Run("esc");
                Assert.Equal(UIManager.UIType.GongNeng, UIManager._instance.NowUIType);
            }
            // On a fresh save the top-place slot 72 stays 0.
            using (Session s = new Session())
            {
                s.ToHub();
                Assert.Equal(0, s.Saved(72));
            }
        }

        [Fact]
        public void AdventureLockedThenCostsATicketOrOffersTickets()
        {
            // On a fresh save adventure is locked and only a tip shows.
            using (Session s = new Session())
            {
                s.ToHub();
                HubBottom(s, 6);
                var locked = s.Run("enter");
                Assert.Contains(locked, l => l.EndsWith("tishiLabel: 通过第[b]3[/b]关后解锁"));
            }
            // Slot 80 at 4 unlocks adventure, but with no tickets and no candy the ticket offer
            // appears, and confirming it gives nothing.
            using (Session s = new Session(b => { b.Save(80, 4); b.Save(1, DateTime.Now.DayOfYear); b.Save(8, 0); b.Save(4, 0); }))
            {
                s.ToHub();
                HubBottom(s, 6);
                s.Run("enter", "wait 1");
                Assert.Equal(UIManager.UIType.ShengCunMoShi, UIManager._instance.NowUIType);
                var offered = s.Run("enter");
                Assert.Contains("UI Root/PanelErci/tishiLabel: 是否使用1000糖果购买10入场券", offered);
                s.Run("enter");
                Assert.Equal(0, s.Saved(8));
            }
            // With two tickets, entering goes to Loading, spends one ticket and sets GameMode to
            // 1.
            using (Session s = new Session(b => { b.Save(80, 4); b.Save(1, DateTime.Now.DayOfYear); b.Save(8, 2); }))
            {
                s.ToHub();
                HubBottom(s, 6);
                s.Run("enter", "wait 1");
                Assert.Contains("scene Loading", s.Run("enter"));
                Assert.Equal(1, s.Saved(8));
                Assert.Equal(1, GameManager.GetInstance().GameMode);
            }
        }

        [Fact]
        public void RewardPopupClosesOnKeyOrAfterThreeSecondsAndTipAfterOneAndAHalf()
        {
            // 3000 candy is enough for the two ticket purchases made here.
            using (Session s = new Session(b => b.Save(4, 3000)))
            {
                s.ToHub();
                // Buying tickets opens the HuoDe popup; a key press, here left, closes it at once.
                s.Run("up", "right", "enter", "enter");
                Assert.Equal(UIManager.UIType.HuoDe, UIManager._instance.NowUIType);
                Assert.Contains("- UI Root/PanelHuode", s.Run("left"));
                Assert.Equal(UIManager.UIType.GongNeng, UIManager._instance.NowUIType);
                s.Run("right", "enter", "enter");
                // Left alone, the popup is still open at 1.5 s and closed by 3 s.
                Assert.DoesNotContain("- UI Root/PanelHuode", s.Run("wait 1.5"));
                Assert.Contains("- UI Root/PanelHuode", s.Run("wait 1.5"));
                Assert.Equal(UIManager.UIType.GongNeng, UIManager._instance.NowUIType);
                // A locked level's tip.
                s.Run("down", "right");
                Assert.Contains("+ UI Root/PanelErci", s.Run("enter"));
                Assert.True(UIManager._instance.IsShowTishi);
                Assert.Contains("- UI Root/PanelErci", s.Run("wait 1.5"));
                Assert.False(UIManager._instance.IsShowTishi);
            }
        }
    }
}
