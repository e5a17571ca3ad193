using System;
using System.Collections.Generic;
using System.Linq;
using CatalogueForms.ViewModel;
using DTO.Models;
using SharedResources;
using Xunit;
using static CatalogueForms.Tests.CoreFixture;

namespace CatalogueForms.Tests
{
    public class CatalogueCoreTests
    {
        private readonly CoreFixture fx = new CoreFixture();

        private static void Fill(params IViewItem[] entries)
        {
            foreach (var e in entries)
            {
                if (e is Galnoria_CategoriesTM c) Model.Instance.Categories.Add(c);
                else Model.Instance.Items.Add((Galnoria_ItemsTM)e);
            }
        }

        [Fact]
        public void NavigationListIsMenuUpdateCategoriesThenItemsWithoutHiddenOrMessagesEntries()
        {
            Fill(Category(0, -5, "root"), Category(2, 0, "Второй", 2), Category(1, 0, "Первый", 1),
                Category(AppSettings.HiddenId, 0, "скрытая"), Category(117, 0, "Дежурство", 3),
                Category(118, 0, "Сообщения", 4), Category(7, 2, "вложенная"), Item(10, 0, "Пункт"));
            fx.Replies["getInfo:map"] = p => new List<Channel>();
            MessagesModel.Instance.LoadChannels(null);

            var vm = new BaseViewModel();
            vm.HierarhyUpdate();

            Assert.Equal(new[] { 0, AppSettings.RefreshId, 1, 2, 10 }, vm.NavigationList.Select(t => t.Id));
            Assert.Equal("Меню", vm.NavigationList[0].Name);
            Assert.Equal("Обновить", vm.NavigationList[1].Name);
        }

        [Fact]
        public void SearchFindsTitlesAndDescriptionsAsTheCatalogueSettingAllows()
        {
            Fill(Category(0, -5, "root"), Category(3, 0, "Аптечки"),
                Item(10, 3, "Аптечка первой помощи"), Item(11, 3, "Фонарь", description: "Нужны батарейки"));
            var search = Model.Instance.SearchController;

            Model.Instance.CataloguePreferences = CataloguePreferences.Build(new List<PelderaGlobalParamsTM>
                { new PelderaGlobalParamsTM { Name = "search_type", Value = SearchType.Standard.ToString() } });
            search.Execute("аптеч");
            Assert.Equal(new[] { 10, 3 }, search.Results.Select(t => t.Id));
            Assert.True(search.IsEmpty("батар"));
            // IsEmpty runs off the UI thread: it leaves the screen's results as they are.
            Assert.Equal(new[] { 10, 3 }, search.Results.Select(t => t.Id));

            Model.Instance.CataloguePreferences.SearchType = SearchType.WithDescription;
            Assert.False(search.IsEmpty("батар"));
            search.Execute("батар");
            Assert.Equal(11, search.Results.Single().Id);
            Assert.Equal("батар", search.SearchQuery);
        }

        [Fact]
        public void FavouritesAreListedNewestFirstAndShowInTheDrawerWhileAny()
        {
            Fill(Category(0, -5, "root"), Category(3, 0, "Аптечки"), Item(10, 3, "Бинт"), Item(11, 3, "Жгут"));
            var favourites = FavouritesController.Instance;
            var vm = new CatalogueViewModel();

            favourites.Add(3, 10);
            favourites.Add(3, 11);
            vm.SetFavouritesWithPicCategory();
            vm.HierarhyUpdate();

            Assert.Equal(2, favourites.Count);
            Assert.True(favourites.isAddedToFavourites(3, 11));
            Assert.Equal(new[] { 11, 10 }, vm.FilteredViewItems.Select(t => t.Id));
            Assert.Equal(AppSettings.FavouritesId, vm.NavigationList.Last().Id);

            favourites.Remove(3, 10);
            favourites.Remove(3, 11);
            vm.HierarhyUpdate();

            Assert.Equal(0, favourites.Count);
            Assert.DoesNotContain(vm.NavigationList, t => t.Id == AppSettings.FavouritesId);
        }

        [Fact]
        public void SavedModelIsReadBackAtTheNextStart()
        {
            Fill(Category(0, -5, "root"), Category(3, 0, "Аптечки"), Item(10, 3, "Бинт"));
            Model.Instance.IsLicenseAccepted = true;
            Model.Instance.SaveToFileAsync().Wait();

            Model.Instance = null;

            Assert.True(Model.Instance.IsLoaded);
            Assert.True(Model.Instance.IsLicenseAccepted);
            Assert.Equal(new[] { 0, 3 }, Model.Instance.Categories.Select(t => t.Id));
            Assert.Equal("Бинт", Model.Instance.GetItem(10).Name);
            Assert.Equal(3, Model.Instance.GetParentCategory(3).ChildCategories.Single().Id);
        }

        [Fact]
        public void UpdateLoadsCategoriesOnceAndKeepsNotificationsAndSecondDbColours()
        {
            fx.Replies["GetAll"] = p => new TransferModel
            {
                Hash = "h1",
                Categories = new List<Galnoria_CategoriesTM> { Category(0, -5, "root"), Category(3, 0, "Аптечки") },
                Items = new List<Galnoria_ItemsTM> { Item(10, 3, "Бинт") },
                Notifications = new List<NotificationTM> { new NotificationTM { Id = 1 } },
                NotifyConnections = new List<NotifyConnectionTM> { new NotifyConnectionTM() },
                DemoDbColors = new ColorsTM { MainColor = "#123456" },
            };

            Model.Instance.Update();

            Assert.True(Model.Instance.IsUpdated);
            Assert.Equal("h1", Model.Instance.Hash);
            Assert.Equal(3, Model.Instance.GetCategory(0).ChildCategories.Single().Id);
            Assert.Single(Model.Instance.AdMessages);
            Assert.Single(Model.Instance.AdMessageConnections);
            Assert.Equal("#123456", Model.Instance.SecondDbColors.MainColor);
        }

        [Fact]
        public void LoadedItemKeepsItsLicenceAcceptanceAndItsCategories()
        {
            var old = Item(127, 53, "Лицензия");
            old.IsLicensAaccept = true;
            Fill(Category(0, -5, "root"), old);
            old.IsViewed = false;
            var link = new Galnoria_Items_CategoriesTM { ItemId = 127, CategoryId = 53 };
            Model.Instance.ItemsCategories.Add(link);
            fx.Replies["GetItem"] = p => new TransferModel { Items = new List<Galnoria_ItemsTM> { Item(127, 53, "Лицензия") },
                ItemsCategories = new List<Galnoria_Items_CategoriesTM> { link } };
            Tuple<int?, bool?> loaded = null;

            Model.Instance.LoadItem(127, r => loaded = r, false);

            Assert.Equal(127, loaded.Item1);
            Assert.True(Model.Instance.GetItem(127).IsLicensAaccept);
            Assert.Contains(link, Model.Instance.ItemsCategories);
        }

        [Fact]
        public void AnUpdateLoadsChannelsOffTheUiThreadAndIndexesTheNewRelatedItems()
        {
            bool channelsAskedOnUi = true;
            fx.Replies["getInfo:map"] = p => { channelsAskedOnUi = fx.OnUi; return new List<Channel>(); };
            var related = new List<Galnoria_Items_RelatedTM> { new Galnoria_Items_RelatedTM { ItemId = 10, RelatedItemId = 11 } };
            fx.Replies["GetAll"] = p => new TransferModel
            {
                Hash = "h1",
                Categories = new List<Galnoria_CategoriesTM> { Category(0, -5, "root"), Category(3, 0, "Аптечки") },
                Items = new List<Galnoria_ItemsTM> { Item(10, 3, "Бинт"), Item(11, 3, "Жгут"), Item(12, 3, "Шина") },
                ItemsRelated = related.ToList(),
            };
            Model.Instance.Update();
            related.Add(new Galnoria_Items_RelatedTM { ItemId = 10, RelatedItemId = 12 });

            Model.Instance.Update();
            Model.Instance.CurrentItem = Model.Instance.GetItem(10);

            Assert.False(channelsAskedOnUi);
            Assert.Equal(new[] { Model.Instance.GetItem(11), Model.Instance.GetItem(12) }, new ProductInfoViewModel().RelatedItems);
        }

        [Fact]
        public void NewestMessagesPushIdIsTheHighest()
        {
            Model.Instance.PushMessages.AddRange(new[]
            {
                new PushData { PushId = 4, MessageId = 7 }, new PushData { PushId = 9, MessageId = 8 },
                new PushData { PushId = 12, MessageId = 0 },
            });

            Assert.Equal(9, Model.Instance.MaxMessagesPushId);
            Assert.Equal(12, Model.Instance.MaxPushId);
        }

        [Fact]
        public void LinksAreRemovedByValueAndPublishedNumbersMapToCodes()
        {
            var related = new List<Galnoria_Items_RelatedTM> { new Galnoria_Items_RelatedTM { ItemId = 1, RelatedItemId = 2 } };
            var groups = new List<Galnoria_Items_GroupsTM> { new Galnoria_Items_GroupsTM { ItemId = 1, GroupId = 5 } };

            Assert.False(groups.Remove(new Galnoria_Items_GroupsTM { ItemId = 1, GroupId = 2 }));
            Assert.True(related.Remove(new Galnoria_Items_RelatedTM { ItemId = 1, RelatedItemId = 2 }));
            Assert.True(groups.Remove(new Galnoria_Items_GroupsTM { ItemId = 1, GroupId = 5 }));
            Assert.Equal(new[] { PublishCode.Published, PublishCode.Unpublished, PublishCode.Removed },
                new[] { 1, 0, 2 }.Select(p => new Galnoria_ItemsTM(new Galnoria_Items { Published = p }).Published));
        }
    }
}
