using System.Linq;
using CatalogueForms.Droid;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class ItemPageTests
    {
        [Fact]
        public void AnItemFromTheCatalogueShowsItsTitleAndDescription()
        {
            var device = App.StartAccepted(App.NewDataFolder());

            device.Run("item item_list 0");
            device.Run("item item_list 0");
            var screen = device.Run("screen");

            Assert.IsType<ProductInfoViewSimple>(device.Current);
            Assert.Contains("headerView TextView \"ЕСЛИ НАЧАЛСЯ ПОЖАР\"", screen);
            Assert.Contains("Выведите людей. Не пользуйтесь лифтом.", screen);
            device.Quit();
        }

        [Fact]
        public void TheShareButtonSendsTheItemsTextAndLinks()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 0");
            device.Run("item item_list 0");

            var shared = device.Run("tap ShareButtonClickable");
            Assert.Contains("intent: android.intent.action.SEND type=text/plain", shared);
            Assert.Contains("Не пользуйтесь лифтом.", shared);
            Assert.Contains(" itemid:202", shared);
            device.Quit();
        }

        [Fact]
        public void TheSendSmsLinkWaitsForTheDevicesPlaceThenOpensTheMessagingAppWithItsMapLink()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 0");
            device.Run("item item_list 0");

            device.Run("tap htmlView sendsms:112");
            Assert.Contains("dialog ProgressDialog: Определение месторасположения", device.Run("screen"));

            var sent = device.Run("geo 53.9045 27.5615");
            Assert.Contains("type=vnd.android-dir/mms-sms", sent);
            Assert.Contains("sms_body=https://www.google.com/maps/@53.9045,27.5615,19z", sent);
            Assert.DoesNotContain("dialog", device.Run("screen"));
            device.Quit();
        }

        [Fact]
        public void AnItemWithASoundPlaysItsClipAndTheButtonPausesAndPlaysIt()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 0");

            var opened = device.Run("item item_list 0");
            Assert.Contains("sound: playing", opened);
            Assert.Contains("/Assets/map/sounds/201.mp3", opened);
            Assert.Contains("MapSoundController ImageButton [pause_btn]", device.Run("screen"));
            device.Run("tap MapSoundController");
            Assert.Contains("MapSoundController ImageButton [play_btn]", device.Run("screen"));
            Assert.Contains("sound: playing", device.Run("tap MapSoundController"));
            device.Quit();
        }

        [Fact]
        public void TheOlderItemPageShowsTheItemAndOpensARelatedOne()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            // Nothing in the app opens this page but its own related-items list.
            device.OnUiThread(() =>
            {
                Model.Instance.CurrentItem = Model.Instance.Items.Single(t => t.Id == 201);
                device.Current.StartActivity(typeof(ProductInfoView));
            });
            var screen = device.Run("screen");
            Assert.Contains("mainText TextView \"ЕСЛИ НАЧАЛСЯ ПОЖАР\"", screen);
            Assert.Equal(new[] { "Огнетушитель" }, App.Rows(screen, "relatedItemsList"));

            device.Run("item relatedItemsList 0");
            Assert.Contains("mainText TextView \"ОГНЕТУШИТЕЛЬ\"", device.Run("screen"));
            device.Quit();
        }

        [Fact]
        public void TheStarAddsTheItemToFavouritesAndTappingItAgainRemovesIt()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 0");
            device.Run("item item_list 0");

            device.Run("tap favouritesButton");
            device.Run("back");
            device.Run("back");
            var screen = device.Run("screen");
            Assert.Equal("Избранное", App.Rows(screen, "item_list").Last());
            device.Run("item item_list " + (App.Rows(screen, "item_list").Count - 1));
            Assert.Equal(new[] { "Если начался пожар" }, App.Rows(device.Run("screen"), "item_list"));

            device.Run("item item_list 0");
            device.Run("tap favouritesButton");
            device.Run("back");
            Assert.DoesNotContain("Избранное", App.Rows(device.Run("screen"), "item_list"));
            device.Quit();
        }

        [Fact]
        public void AFreshInstallStaysOnTheLicenceUntilItIsAccepted()
        {
            var data = App.NewDataFolder();
            var device = App.Start(data);
            Assert.Contains("ЛИЦЕНЗИОННОЕ СОГЛАШЕНИЕ", device.Run("screen"));

            // The page's own back is off, and the back key only sends the app to the background:
            // the next start opens the licence again.
            device.Run("back");
            Assert.Contains("backButton LinearLayout (disabled)", device.Run("screen"));
            device.Quit();
            device = App.Start(data);
            Assert.Contains("ЛИЦЕНЗИОННОЕ СОГЛАШЕНИЕ", device.Run("screen"));

            device.Run("tap License_linearLayout");
            var screen = device.Run("screen");
            Assert.Contains("ИНСТРУКЦИЯ", screen);
            device.Run("tap AcceptLic");
            Assert.Equal("Каталог", App.Title(device.Run("screen")));
            device.Quit();

            device = App.Start(data);
            Assert.IsType<CatalogActivity>(device.Current);
            device.Quit();
        }

        [Fact]
        public void AnItemLinkInTheDescriptionOpensThatItemAndBackReturns()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 0");
            device.Run("item item_list 0");

            device.Run("tap htmlView Как пользоваться огнетушителем");
            Assert.Contains("headerView TextView \"ОГНЕТУШИТЕЛЬ\"", device.Run("screen"));

            device.Run("back");
            Assert.Contains("headerView TextView \"ЕСЛИ НАЧАЛСЯ ПОЖАР\"", device.Run("screen"));
            device.Quit();
        }
    }
}
