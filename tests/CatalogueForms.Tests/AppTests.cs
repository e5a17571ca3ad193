using System.Linq;
using Android.Widget;
using CatalogueForms.Droid;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class AppTests
    {
        private static readonly string[] RootEntries =
            { "Безопасность", "Тесты", "Происшествия", "Мои события", "Сообщения", "Волонтёры", "Настройки", "О приложении" };

        private readonly ServerFixture server;

        public AppTests(ServerFixture server)
        {
            this.server = server;
        }

        [Fact]
        public void StartShowsTheVersionThenTheRootMenuFromTheServer()
        {
            var device = App.StartAccepted(App.NewDataFolder());

            var splash = device.Created.OfType<SplashActivity>().Single();
            Assert.Equal("Версия 1.0", splash.FindViewById<TextView>(Resource.Id.textVersion).Text);
            Assert.IsType<CatalogActivity>(device.BackStack.Single());
            var screen = device.Run("screen");
            Assert.Equal("Каталог", App.Title(screen));
            Assert.Equal(RootEntries, App.Rows(screen, "item_list"));
            // Drawing the rows reads the server's colours and keeps them.
            Assert.Equal("#1974A9", Model.Instance.Colors.MainColor);

            device.Run("tap menuButton");
            Assert.Equal(new[] { "Меню", "Обновить" }.Concat(RootEntries), App.Rows(device.Run("screen"), "MenuList_right"));
            device.Quit();
        }

        [Fact]
        public void TappingACategoryListsItsEntriesAndBackReturnsThenLeaves()
        {
            var device = App.StartAccepted(App.NewDataFolder());

            device.Run("item item_list 0");
            var screen = device.Run("screen");
            Assert.Equal("Безопасность", App.Title(screen));
            Assert.Equal(new[] { "Если начался пожар", "Карта погоды", "Пожарная безопасность" }, App.Rows(screen, "item_list"));

            device.Run("back");
            Assert.Equal(RootEntries, App.Rows(device.Run("screen"), "item_list"));
            Assert.Contains("(the app has exited)", device.Run("back"));
            device.Quit();
        }

        [Fact]
        public void TheUpdateEntryBringsWhatTheServerGotSince()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.OnUiThread(() => Model.DataService.SendItem(r => { }, e => { }, "", "Дерево упало на дорогу", 53.9, 27.5, 53.9, 27.5, 10));

            device.Run("tap menuButton");
            device.Run("item MenuList_right 1");
            device.Run("item item_list 2");

            Assert.Contains("Дерево упало на дорогу", App.Rows(device.Run("screen"), "item_list"));
            device.Quit();
        }

        [Fact]
        public void AFavouriteSurvivesARestartAndShowsUnderFavourites()
        {
            var data = App.NewDataFolder();
            var device = App.StartAccepted(data);
            device.OnUiThread(() => FavouritesController.Instance.Add(61, 201));
            device.Quit();

            device = App.StartAccepted(data);
            var screen = device.Run("screen");
            Assert.Equal(RootEntries.Concat(new[] { "Избранное" }), App.Rows(screen, "item_list"));
            device.Run("item item_list " + RootEntries.Length);
            screen = device.Run("screen");

            Assert.Equal("Закладки", App.Title(screen));
            Assert.Equal(new[] { "Если начался пожар" }, App.Rows(screen, "item_list"));
            device.Run("back");
            Assert.Equal("Каталог", App.Title(device.Run("screen")));
            device.Quit();
        }

        [Fact]
        public void WithTheServerDownTheSavedCatalogueOpens()
        {
            var data = App.NewDataFolder();
            App.StartAccepted(data).Quit();
            server.Stop();
            try
            {
                var device = App.StartAccepted(data);
                var screen = device.Run("screen");

                Assert.Equal(RootEntries, App.Rows(screen, "item_list"));
                Assert.Contains("Не удалось обновить каталог", device.Toasts);
                device.Quit();
            }
            finally
            {
                server.Start();
            }
        }
    }
}
