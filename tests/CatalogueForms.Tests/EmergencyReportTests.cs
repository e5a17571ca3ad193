using System.IO;
using Android.Content;
using CatalogueForms.Droid;
using CatalogueForms.Droid.Views;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class EmergencyReportTests
    {
        /// <summary>A picture in the gallery of the device, for the pickers.</summary>
        private static string Photo()
        {
            var path = Path.Combine(App.NewDataFolder(), "photo.png");
            File.WriteAllBytes(path, System.Convert.FromBase64String(
                "iVBORw0KGgoAAAANSUhEUgAAAAQAAAADCAIAAAA7ljmRAAAAEElEQVR4nGP4z8AARww4OQD1MQv1NXv7ggAAAABJRU5ErkJggg=="));
            return path;
        }

        [Fact]
        public void AReportWithAPhotoFromTheMessagesListReachesTheChannelAndAReplyToItComesBackOnItsPage()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 4");
            device.Run("tap redButton2");
            device.Run("type emText Дым во дворе");
            device.Run("tap emAddBtn");
            device.Run("result OK file://" + Photo());
            Assert.Contains("0: не отправлено", device.Run("screen"));

            device.Run("tap emSendBtn");
            Assert.Contains("Сообщение отправлено, передано файлов: 1", device.Run("screen"));
            device.Run("dialog 0");
            Assert.Equal("Дым во дворе", App.Rows(device.Run("screen"), "messagesList")[0]);

            // The page shows the picture the server kept; the reply's id comes back to the page.
            device.Run("item messagesList 0");
            Assert.Contains("fullImage RecyclingImageView [png 4x3]", device.Run("screen"));
            device.Run("tap bottomPanel");
            device.Run("type emText Потушили сами");
            device.Run("tap emSendBtn");
            device.Run("dialog 0");
            Assert.IsType<MessageInfoView>(device.Current);
            Assert.Contains("Потушили сами", device.Run("screen"));
            device.Quit();
        }

        [Fact]
        public void AReportFromTheCatalogueNeedsATextAndIsAnItemOfMyEventsThenOfTheIncidentsAfterTheNextUpdate()
        {
            var data = App.NewDataFolder();
            var device = App.StartAccepted(data);
            device.Run("geo 53.9010 27.5600");
            device.OnUiThread(() => device.Current.StartActivity(new Intent(device.Current, typeof(EmergencySituation))));
            device.Run("wait");
            Assert.Contains("toast: Пожалуйста, введите текст сообщения", device.Run("tap emSendBtn"));

            device.Run("type emText ДТП на перекрёстке");
            device.Run("tap emSendBtn");
            Assert.Contains("marker 0 53.901,27.56", device.Run("screen"));
            device.Run("dialog 0");
            device.Run("item item_list 3");
            Assert.Contains("ДТП на перекрёстке", App.Rows(device.Run("screen"), "item_list"));
            device.Quit();

            device = App.StartAccepted(data);
            device.Run("item item_list 2");
            Assert.Contains("ДТП на перекрёстке", App.Rows(device.Run("screen"), "item_list"));
            device.Quit();
        }
    }
}
