/*
 * Drives the game through a Session, as keys and waits, into the hub's purchase screens, then
 * checks both the lines the screens print and the saved ints. Each test opens a fresh session
 * through Hub. Hub saves key 1 as today's day of the year and key 4 as 100, lets the test add
 * keys, and then selects a hub button by its number. AndroidJavaObject.PayAnswer decides whether a
 * confirmed purchase comes back paid, so each test sets it to successPay before the confirmation
 * it expects to grant.
 */
using System;
using UnityEngine;
using Xunit;

namespace Game.Tests
{
    /// <summary>Jobs 11-13: money purchases through the billing stand-in, which answers unpaid unless a test says paid.</summary>
    public class BillingTests
    {
        private static Session Hub(int button, Action<Session> before = null)
        {
            // before runs after the two defaults, so a test can add keys or overwrite them, as the
            // VIP claim does with key 9.
            Session s = new Session(b => { b.Save(1, DateTime.Now.DayOfYear); b.Save(4, 100); if (before != null) before(b); });
            s.ToHub();
            s.Run("down");
            // At most seven presses right, stopping once UISelect.btn_num is the wanted button;
            // each test then asserts the screen that opened.
            for (int i = 0; i < 7 && UISelect.btn_num != button; i++) s.Run("right");
            s.Run("enter", "wait 1");
            return s;
        }

        [Fact]
        public void StorePackUnpaidGrantsNothingPaidGrantsAndShowsReward()
        {
            using (Session s = Hub(34))
            {
                Assert.Equal(UIManager.UIType.Store, UIManager._instance.NowUIType);
                var asked = s.Run("enter");
                Assert.Contains(asked, l => l.StartsWith("UI Root/PanelErci/tishiLabel: ") && l.Contains("元"));
                // The second enter confirms while the answer is still unpaid, so key 4 stays 100
                // and the store stays open.
                s.Run("enter", "wait 1");
                Assert.Equal(100, s.Saved(4));
                Assert.Equal(UIManager.UIType.Store, UIManager._instance.NowUIType);

                AndroidJavaObject.PayAnswer = "successPay";
                s.Run("enter");
                var got = s.Run("enter", "wait 0.5");
                // The paid pack adds 12000 to the 100 that Hub saved, which is the same number the
                // reward panel prints.
                Assert.Equal(12100, s.Saved(4));
                Assert.Contains("UI Root/PanelHuode/Grid5/huodeBg1/num: x12000", got);
                s.Run("wait 3");
                Assert.Equal(UIManager.UIType.Store, UIManager._instance.NowUIType);
            }
        }

        [Fact]
        public void VipBoughtInStoreSetsVipAndAchievement()
        {
            using (Session s = Hub(34))
            {
                s.Run("up");
                Assert.Equal(4, UISelect.btn_num);
                AndroidJavaObject.PayAnswer = "successPay";
                s.Run("enter", "enter", "wait 0.5");
                Assert.Equal(1, s.Saved(9));
                Assert.Equal(1, s.Saved(71));
            }
        }

        [Fact]
        public void GiftPacksCycleAndNoblePackNeedsVip()
        {
            using (Session s = Hub(35))
            {
                Assert.Equal(UIManager.UIType.LiBao, UIManager._instance.NowUIType);
                var noble = s.Run("right", "wait 1", "enter");
                Assert.Contains(noble, l => l.Contains("tishiLabel: 激活贵族才可购买"));
                s.Run("enter", "wait 1");
                Assert.Equal(0, s.Saved(9));
                AndroidJavaObject.PayAnswer = "successPay";
                s.Run("right", "wait 1", "enter", "enter", "wait 0.5");
                Assert.Equal(10100, s.Saved(4));
                Assert.Equal(3, s.Saved(7));
            }
        }

        [Fact]
        public void VipClaimsOnceADayAndNonVipIsOfferedVip()
        {
            using (Session s = Hub(37))
            {
                Assert.Equal(UIManager.UIType.Vip, UIManager._instance.NowUIType);
                var offered = s.Run("enter");
                Assert.Contains(offered, l => l.StartsWith("UI Root/PanelErci/tishiLabel: ") && l.Contains("贵族"));
                s.Run("enter", "wait 1");
                Assert.Equal(0, s.Saved(9));
            }
            using (Session s = Hub(37, b => b.Save(9, 1)))
            {
                s.Run("enter");
                // Because key 9 is set before the start, the first enter claims at once: 100 plus
                // 1000 gives 1100.
                Assert.Equal(1100, s.Saved(4));
                Assert.Equal(1, s.Saved(10));
                var refused = s.Run("wait 3", "enter");
                Assert.Contains(refused, l => l.EndsWith("tishiLabel: 已领取，明天再来哦"));
                Assert.Equal(1100, s.Saved(4));
            }
        }
    }
}
