using CatalogueForms.Droid;
using Xunit;

namespace CatalogueForms.Tests
{
    [Collection("app")]
    public class SearchTests
    {
        [Fact]
        public void AQueryFindsNamesAndDescriptionsGroupedByCategory()
        {
            var device = App.StartAccepted(App.NewDataFolder());

            device.Run("type SearchView кнопка");
            device.Run("tap SearchView");

            Assert.IsType<SearchResultActivity>(device.Current);
            Assert.Equal(new[] { "Настройки", "Красная кнопка", "О приложении", "Инструкция", "О программе" },
                App.Rows(device.Run("screen"), "itemsExpListResult"));
            device.Quit();
        }

        [Fact]
        public void NoHitsShowTheNotFoundTextAndAnEmptyQueryDoesNothing()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("tap SearchView");
            Assert.Contains("notFoundResultsTextView TextView \"Введите текст для поиска\"", device.Run("screen"));
            device.Run("tap btnSearch");
            Assert.IsType<SearchResultActivity>(device.Current);

            device.Run("type etSearch ыыы");
            var screen = device.Run("screen");
            Assert.Contains("notFoundResultsTextView TextView \"По вашему запросу ничего не найдено\"", screen);
            Assert.DoesNotContain("itemsExpListResult", screen);

            device.Run("type etSearch пожар");
            screen = device.Run("screen");
            Assert.Contains("itemsExpListResult", screen);
            Assert.DoesNotContain("notFoundResultsTextView", screen);
            device.Quit();
        }

        [Fact]
        public void AResultOpensItsItemAndBackReturnsToTheResultsThenWhereTheSearchStarted()
        {
            var device = App.StartAccepted(App.NewDataFolder());
            device.Run("item item_list 0");
            device.Run("type SearchView пожар");
            device.Run("tap SearchView");

            device.Run("item itemsExpListResult 1");
            Assert.Contains("headerView TextView \"ЕСЛИ НАЧАЛСЯ ПОЖАР\"", device.Run("screen"));

            device.Run("back");
            Assert.Equal(new[] { "Пожарная безопасность", "Если начался пожар", "О приложении", "О программе" }, App.Rows(device.Run("screen"), "itemsExpListResult"));
            device.Run("back");
            Assert.Equal("Безопасность", App.Title(device.Run("screen")));
            device.Quit();
        }
    }
}
