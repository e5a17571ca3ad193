using System.Linq;
using System.Threading;
using CatalogueForms.Droid;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class DutyAndTrackingTests
    {
        [Fact]
        public void DutyStartsWithTheDeviceLocationAndEndsOnlyWhenOnDuty()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("geo 53.9010 27.5600");
            device.Run("item item_list 5");
            Assert.Contains("marker 0 53.901,27.56", device.Run("screen"));

            // Not on duty: the server refuses "end", and the screen offers "start" again.
            device.Run("item state_spinner 1");
            device.Run("tap sendBtn");
            Assert.Contains("Вы не на посту", device.Run("screen"));
            device.Run("dialog 0");
            Assert.Contains("state_spinner Spinner \"Заступить на пост\"", device.Run("screen"));

            device.Run("tap sendBtn");
            Assert.Contains("Волонтёры Сообщение отправлено", device.Run("screen"));
            device.Run("dialog 0");
            Assert.IsType<CatalogActivity>(device.Current);

            device.Run("item item_list 5");
            Assert.Contains("state_spinner Spinner \"Покинуть пост\"", device.Run("screen"));
            device.Run("tap sendBtn");
            Assert.Contains("Волонтёры Сообщение отправлено", device.Run("screen"));
            device.Quit();
        }

        [Fact]
        public void TrackingSendsTheDevicesMovesAndABootStartsItAgainUntilItIsSwitchedOff()
        {
            var data = App.NewDataFolder();
            var device = App.StartAccepted(data);
            // A signed-in messages user sees the duty category.
            device.OnUiThread(() => MessagesModel.Instance.User = App.SeedUser());
            device.Run("item item_list 4");
            device.Run("back");
            device.Run("item item_list 5");
            device.Run("tap activity_settings_tracking_state_button");
            Assert.Contains("notification: Каталог: Сбор координат включён", device.Run("dialog 1"));
            device.Run("geo 53.9010 27.5600");
            Assert.Contains("W/!ELRARIO location!: OnLocationChanged 53.901 27.56", device.Logs);
            device.Quit();

            // The phone restarts: the kept point goes to the server as the service starts again.
            device = App.Start(data);
            Assert.Contains("notification: Каталог: Сбор координат включён", device.Run("broadcast android.intent.action.BOOT_COMPLETED"));
            for (int i = 0; i < 100 && !device.Logs.Any(l => l.Contains("sent with result True")); i++)
                Thread.Sleep(100);
            Assert.Contains("W/!ELRARIO location!: sent with result True", device.Logs);

            device.Run("item item_list 5");
            device.Run("tap activity_settings_tracking_state_button");
            device.Run("dialog 1");
            Assert.Contains("W/!ELRARIO location!: stop", device.Logs);
            Assert.Contains("\"Включить готовность\n(сбор координат)\"", device.Run("screen"));
            device.Quit();
        }
    }
}
