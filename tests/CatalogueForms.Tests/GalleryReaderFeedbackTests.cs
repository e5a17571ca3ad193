using System.Collections.Generic;
using System.Linq;
using CatalogueForms.Droid;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class GalleryReaderFeedbackTests
    {
        /// <summary>The catalogue's "Если начался пожар" page: two pictures, a phone and a contact form.</summary>
        private static StandIn.Device OpenFireItem()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 0");
            device.Run("item item_list 0");
            return device;
        }

        [Fact]
        public void AGalleryTapOpensTheFullScreenPictureAtThatImage()
        {
            var device = OpenFireItem();
            var page = (ProductInfoViewSimple)device.Current;
            device.OnUiThread(() => page.ImageGallery.SetCurrentItem(1, true));

            device.Run("tap fullImage");

            var full = Assert.IsType<FullScreenImageActivity>(device.Current);
            Assert.Equal(1, full.ImageGallery.CurrentItem);
            Assert.Equal("Если начался пожар", App.Title(device.Run("screen")));
            device.Quit();
        }

        [Fact]
        public void TheTextReaderPagesTheItemAndResumesAtTheSavedPage()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.OnUiThread(() =>
            {
                Model.Instance.CurrentItem = Model.Instance.Items.Single(t => t.Id == 71);
                device.Current.StartActivity(typeof(FullScreenTextActivity));
            });
            var screen = device.Run("screen");
            var pages = int.Parse(System.Text.RegularExpressions.Regex.Match(screen, "Страница 1 из (\\d+)").Groups[1].Value);
            Assert.True(pages > 1);
            Assert.Contains("Приложение собирает в одном месте", screen);

            device.Run("tap toEnd");
            screen = device.Run("screen");
            Assert.Contains("Страница " + pages + " из " + pages, screen);
            Assert.Contains("сначала позвоните 112", screen);

            device.Run("back");
            device.OnUiThread(() =>
            {
                Model.Instance.CurrentItem = Model.Instance.Items.Single(t => t.Id == 71);
                device.Current.StartActivity(typeof(FullScreenTextActivity));
            });
            Assert.Contains("Страница " + pages + " из " + pages, device.Run("screen"));
            device.Quit();
        }

        [Fact]
        public void PictureFavouritesOpenTheGridOfTheChosenPicturesAndTheItemKeepsItsPage()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.OnUiThread(() => PicFavouritesController.Instance.Favourites[201] = new List<int> { 2 });

            device.Run("tap favouritesButton");
            var screen = device.Run("screen");
            Assert.Equal(new[] { "Если начался пожар" }, App.Rows(screen, "item_list"));
            device.Run("item item_list 0");

            Assert.IsType<ProductsGalleryActivity>(device.Current);
            Assert.Equal(new[] { "Фото 1 (фотографий в коллекции: 1)" }, App.Rows(device.Run("screen"), "mygallery"));

            // In its own category the item still opens its page.
            device.Run("back");
            device.Run("back");
            device.Run("item item_list 0");
            device.Run("item item_list 0");
            Assert.IsType<ProductInfoViewSimple>(device.Current);
            device.Quit();
        }

        [Fact]
        public void TheFeedbackFormRefusesAnEmptyNameThenSendsAndCloses()
        {
            var device = OpenFireItem();
            device.Run("tap fullImage");
            device.Run("tap sendMail");
            device.Run("dialog 2");
            Assert.IsType<FeedBackActivity>(device.Current);

            device.Run("type emailEditText ivan@mail.example");
            device.Run("type messageEditText Нужна помощь");
            Assert.Contains("toast: Введите имя", device.Run("tap sendMail"));
            Assert.IsType<FeedBackActivity>(device.Current);

            device.Run("type nameEditText Иван");
            Assert.Contains("toast: Сообщение отправлено", device.Run("tap sendMail"));
            Assert.IsType<FullScreenImageActivity>(device.Current);
            device.Quit();
        }
    }
}
