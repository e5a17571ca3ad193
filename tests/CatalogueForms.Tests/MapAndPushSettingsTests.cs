using System;
using CatalogueForms.Droid;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class MapAndPushSettingsTests
    {
        [Fact]
        public void TheMapShowsTheServicesHazardsAndARegionTapShowsItsInfo()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 0");
            device.Run("item item_list 1");

            var screen = device.Run("screen");
            Assert.IsType<ProductInfoViewWeatherMap>(device.Current);
            Assert.Contains("\"Брестская область\" map_pin1", screen);
            Assert.Contains("\"Могилёвская область\" map_pin2", screen);
            Assert.Contains("\"Витебская область\" map_pin_podtopl", screen);
            // The flooded district is filled with the flood colour.
            Assert.Contains("#FF0066CC]", screen);

            device.Run("map navigation_map_fragment polygon 0");
            Assert.Contains("product_webView WebView \"Брестская область Неблагоприятное явление: гроза", device.Run("screen"));

            device.Run("tap product_phen_map_fire");
            screen = device.Run("screen");
            Assert.Equal("Карта пожаров в экосистемах", App.Title(screen));
            Assert.Contains("#FFE20000]", screen);
            device.Quit();
        }

        [Fact]
        public void ADistrictsRecommendationsLinkShowsTheirTextInThePopup()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 0");
            device.Run("item item_list 1");
            device.Run("tap product_phen_map_water");
            device.Run("tap product_webView Витебская область");
            device.Run("tap product_webView Витебский район");

            device.Run("tap product_webView javascript:open_info('phenomenon_info', 'polovodje_povodok')");
            Assert.Contains("product_phen_info_webView WebView \"Половодье и паводок Следите за сообщениями о подъёме воды.", device.Run("screen"));
            device.Quit();
        }

        [Fact]
        public void QuietHoursOfTheGroupsAreKeptAndHoldBackTheMapsSoundOnlyInThem()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            var now = DateTime.Now;
            device.Run("item item_list 6");
            device.Run("item item_list 1");
            device.Run("tap SettingsPush_CheckBox_Map");
            device.Run("tap SettingsPush_RadioButton_Group");
            SetHours(device, now.AddHours(-2), now.AddHours(2));

            device.Run("back");
            device.Run("item item_list 1");
            var screen = device.Run("screen");
            Assert.Contains("SettingsPush_RadioButton_Group RadioButton \"\" (checked)", screen);
            Assert.Contains("SettingsPush_Button_Group_Ferial_Start Button \"" + now.AddHours(-2).ToString("HH:mm") + "\"", screen);
            Assert.Contains("SettingsPush_Button_Group_WeekEnd_End Button \"" + now.AddHours(2).ToString("HH:mm") + "\"", screen);
            Assert.False(NotificationHelper.IsTimeForSoundNotification(null, 50));
            // Messages are not held back: only the map was chosen.
            Assert.True(NotificationHelper.IsTimeForSoundNotification(118));

            SetHours(device, now.AddHours(3), now.AddHours(4));
            Assert.True(NotificationHelper.IsTimeForSoundNotification(null, 50));
            device.Quit();
        }

        /// <summary>The weekdays and the weekend group both get the window, whatever today is.</summary>
        private static void SetHours(StandIn.Device device, DateTime start, DateTime end)
        {
            foreach (var group in new[] { "Ferial", "WeekEnd" })
            {
                device.Run("tap SettingsPush_Button_Group_" + group + "_Start");
                device.Run("type time " + start.ToString("HH:mm"));
                device.Run("dialog 0");
                device.Run("tap SettingsPush_Button_Group_" + group + "_End");
                device.Run("type time " + end.ToString("HH:mm"));
                device.Run("dialog 0");
            }
        }
    }
}
