using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using CatalogueForms.Droid;
using DTO.Models.Settings;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class PushTests
    {
        [Fact]
        public void AnItemPushShowsANotificationWhoseTapOpensTheItem()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            Assert.Contains("notification: Каталог: Огнетушитель (sound)", device.Run("push PushId=901 ItemId=202 Notify=1"));
            Assert.Contains("0: [my_gcm_channel] Каталог: Огнетушитель (sound)", device.Run("screen"));
            device.Run("notification 0");
            Assert.IsType<ProductInfoViewSimple>(device.Current);
            Assert.Contains("headerView TextView \"ОГНЕТУШИТЕЛЬ\"", device.Run("screen"));
            device.Quit();
        }

        [Fact]
        public void AGcmPushShowsItsItemsNotificationAndOneForAnItemNotInTheCatalogueShowsNone()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            var unknown = device.Run("broadcast com.google.android.c2dm.intent.RECEIVE message={\"ItemId\":999}");
            Assert.DoesNotContain("notification:", unknown + device.Run("wait"));
            Assert.Contains("notification: Каталог: Огнетушитель", device.Run("broadcast com.google.android.c2dm.intent.RECEIVE message={\"ItemId\":202}") + device.Run("wait"));
            device.Quit();
        }

        [Fact]
        public void AMessagePushInTheQuietHoursIsSilentAndItsTapOpensTheChannel()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.OnUiThread(() =>
            {
                var push = SettingsController.Instance.Model.SettingsPush;
                push.IsAffectMessages = true;
                push.PeriodType = DayPeriodType.SINGLE;
                for (int i = 0; i < 7; i++)
                {
                    push.DaysStart[i] = TimeSpan.Zero;
                    push.DaysEnd[i] = new TimeSpan(23, 59, 0);
                }
            });
            Assert.Contains("notification: Каталог: Сбор у штаба (silent)", device.Run("push PushId=902 MessageId=7 MapId=2 Text=Сбор_у_штаба"));
            device.Run("notification 0");
            Assert.Equal("Добровольцы", App.Title(device.Run("screen")));
            device.Quit();
        }

        [Fact]
        public void ANewTokenGoesToBothServersForTheSignedInUsers()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.OnUiThread(() =>
            {
                var user = App.SeedUser();
                new UserService().SaveUser(user);
                MessagesModel.Instance.User = user;
            });
            lock (ServerFixture.Requests) ServerFixture.Requests.Clear();
            Assert.Contains("firebase: subscribed to topic weather", device.Run("token"));
            for (int i = 0; i < 50 && Saved().Count < 2; i++)
                Thread.Sleep(100);
            Assert.Equal(new[] { "POST app.catalogue.example/server/SaveGCMId.php -> 200", "POST m.catalogue.example/server/SaveGCMId.php -> 200" }, Saved().OrderBy(r => r));
            device.Quit();
        }

        private static List<string> Saved()
        {
            lock (ServerFixture.Requests) return ServerFixture.Requests.Where(r => r != null && r.Contains("SaveGCMId")).ToList();
        }
    }
}
