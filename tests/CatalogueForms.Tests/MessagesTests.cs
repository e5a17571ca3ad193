using System.Linq;
using Android.Views;
using Android.Widget;
using CatalogueForms.Droid;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class MessagesTests
    {
        private static readonly string[] Newest = { "Проверка связи", "В Гомеле отключили свет", "На ул. Садовой задымление" };

        /// <summary>Whether row N of the messages list shows its red unread dot.</summary>
        private static bool Unread(StandIn.Device device, int row)
        {
            bool shown = false;
            device.OnUiThread(() =>
            {
                var list = device.Current.FindViewById<ListView>(Resource.Id.messagesList);
                shown = list.Adapter.GetView(row, null, list).FindViewById<LinearLayout>(Resource.Id.redCircleLayout).Visibility == ViewStates.Visible;
            });
            return shown;
        }

        [Fact]
        public void AMessageOpenedFromItsChannelIsReadAndShowsItsRepliesAndMap()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 4");
            Assert.Equal("Общий канал", App.Title(device.Run("screen")));
            Assert.Equal(Newest, App.Rows(device.Run("screen"), "messagesList"));
            Assert.True(Unread(device, 2));

            device.Run("item messagesList 2");
            var screen = device.Run("screen");
            Assert.IsType<MessageInfoView>(device.Current);
            Assert.Contains("html_text TextView \"На ул. Садовой задымление\"", screen);
            Assert.Contains("\"Диспетчер: Пожарные выехали\"", screen);

            device.Run("map mapFragment 53.9 27.5");
            Assert.Contains("map MapSurface map at 53.9045,27.5615 zoom 15 [marker 0 53.9045,27.5615]", device.Run("screen"));
            device.Run("back");
            device.Run("back");
            Assert.False(Unread(device, 2));
            Assert.True(Unread(device, 0));
            device.Quit();
        }

        [Fact]
        public void NearMeKeepsTheMessagesWithinTheRadiusAndLeavesOutThoseWithoutAPlace()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 4");

            // About 400 m from the smoke on Sadovaya, 300 km from Gomel.
            device.Run("geo 53.9010 27.5600");
            device.Run("tap filterByLocationButton");

            Assert.True(MessagesModel.ServerOptions.NearbyMessageRadius > 400);
            Assert.Equal(new[] { "На ул. Садовой задымление" }, App.Rows(device.Run("screen"), "messagesList"));
            device.Quit();
        }
    }
}
