using DTO.Models;
using ProtoBuf;
using SharedResources;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.Linq;
using System.IO;
using CatalogueForms.Controllers;
using CatalogueForms.Interfaces;
using System.Threading.Tasks;
using System.Threading;
using System.Globalization;

namespace CatalogueForms
{
    [ProtoContract]
    public class Model
    {
        public static bool WasInFavourites = false;

        private static object syncRoot = new object();

        public static object lockObject = new object();

        #region Instance, constructor

        public static string WebViewContent;

        private volatile static Model instance;

        public static DateTime LastMapTimeUpdate;
        
        #endregion

        /// <summary>
        /// Свойства с точки зрения приложения
        /// </summary>

        #region properties (UI)
        private Galnoria_ItemsTM _currentItem;
        public Galnoria_ItemsTM CurrentItem
        {
            get
            {
                lock (lockObject)
                {
                    return _currentItem;
                }
            }
            set
            {
                lock (lockObject)
                {
                    _currentItem = value;
                    if (_currentItem != null)
                        _currentItem.IsViewed = true;
                }
            }
        }

        public static DataService DataService { get; set; }
        public static IRunOnUi RunOnUI { get; set; }
        public static IUserService UserService { get; set; }
        public static ISaveAndLoadFavourites FavouritesHelper { get; set; }
        public static ISaveAndLoadPicFavourites FavouritesPicHelper { get; set; }
        public static ISaveAndLoad FileHelper { get; set; }
        public static IPreferenceInterface UserPreference { get; set; }

        #endregion
        #region properties for serialization

        [ProtoMember(60)]
        public bool IsLicenseAccepted { get; set; }
        [ProtoMember(61)]
        public bool IsInstructionRead { get; set; }
        [ProtoMember(62)]
        public Guid UserGuid { get; set; }
        [ProtoMember(63)]
        public List<PushData> PushMessages { get; set; }
        [ProtoMember(64)]
        public string Hash { get; set; }

        public int MaxPushId
        {

            get
            {
                if (PushMessages.Any(x => x.MessageId == 0))
                    return PushMessages.Where(x => x.MessageId == 0).Select(t => t.PushId).Max();
                else return 0;
            }
        }

        public int MaxMessagesPushId
        {
            get
            {
                if (PushMessages.Any(x => x.MessageId > 0))
                    return PushMessages.Where(x => x.MessageId > 0).Select(t => t.PushId).Max();
                else return 0;
            }
        }
        /// <summary>
        /// Текущая открытая категория
        /// </summary>
        public Galnoria_CategoriesTM CurrentCategory { get; set; }     
        /// <summary>
        /// Свойства с точки зрения бизнес-логики
        /// </summary>
        #region properties (business logic)

        public bool IsUpdated { get; set; }
        public bool IsUpdating { get; set; }
        private bool mIsLoaded;
        public bool IsLoaded { get { return mIsLoaded; } set { mIsLoaded = value; } }
        public bool SavingData = false;
        private DateTime LastUpdateData;

        #endregion
        #endregion

        #region constructor_initCheck
        private List<CultureInfo> en_US;
        private List<CultureInfo> ru_RU;
        public SearchController SearchController;
        public LinkNavigationController LinkNavigationContoller;

        public Model()
        {
            en_US = new List<CultureInfo>() { new CultureInfo("en-US") };
            ru_RU = new List<CultureInfo>() { new CultureInfo("ru-RU"), new CultureInfo("uk-UA"), new CultureInfo("be-BY") };
            SearchController = new SearchController();
            LinkNavigationContoller = new LinkNavigationController();
            Categories = new ObservableCollection<Galnoria_CategoriesTM>();
            Items = new ObservableCollection<Galnoria_ItemsTM>();
            Images = new ObservableCollection<Galnoria_ImagesTM>();
            mIsLoaded = false;
            IsUpdated = false;
            IsUpdating = false;
            this.Hash = "EMPTY";
        }



        public static Model Instance
        {
            get
            {
                lock (lockObject)
                {
                    if (instance == null)
                    {
                        instance = new Model();
                        instance.FirstLoadFromFileNotAsync();
                         
                        instance.InitCheck();
                    }
                }
                return instance;
            }
            set
            {
                instance = value;
            }
        }
        #endregion

        #region Events
        public delegate void OnDataUpdatedDelegate(bool result);
        public static event OnDataUpdatedDelegate OnDataUpdated;

        public delegate void OnItemLoadedDelegate(int? itemId);
        public static event OnItemLoadedDelegate OnItemLoaded;

        public delegate void OnDataLoadedDelegate(bool result);
        public static event OnDataLoadedDelegate OnDataLoadedFromFile;

        public delegate void OnDataSavedDelegate(bool result);
        public static event OnDataSavedDelegate OnDataSaved;
        #endregion

        #region Methods to change data
        void Reload<T>(List<T> newItems, ObservableCollection<T> oldItems)
        {
            if (newItems == null)
                return;

            foreach (var newItem in newItems)
            {
                var item = oldItems.FirstOrDefault(x => (x as IModelItem).Id == (newItem as IModelItem).Id);
                if (item != null)
                {
                    oldItems.Remove(item);
                }

                item = newItem;
                oldItems.Add(item);
            }
        }

        void ReloadItems(List<Galnoria_ItemsTM> newItems, ObservableCollection<Galnoria_ItemsTM> oldITems)
        {
            if (newItems == null)
                return;

            foreach (var newItem in newItems)
            {
                var item = oldITems.FirstOrDefault(t => t.Id == newItem.Id);
                if (item != null)
                {
                   
                    newItem.IsViewed = item.IsViewed;
                    newItem.IsLicensAaccept = item.IsLicensAaccept;
                    newItem.QuestionStatus = item.QuestionStatus;
                    newItem.QuestionAsnwerSelectedList = item.QuestionAsnwerSelectedList;
                    newItem.IsMyItem = item.IsMyItem;
                    oldITems.Remove(item);
                }

                item = newItem;
                oldITems.Add(item);
            }
        }


        void ReloadWithClear<T>(List<T> newItems, ObservableCollection<T> oldItems, DateTime? lastUpdate = null)
        {
            if (newItems != null)
            {
                List<T> oldItemsCopy = oldItems.ToList();
                oldItems.Clear();
                foreach (var newItem in newItems)
                {
                    if (newItem is Galnoria_ItemsTM)
                    {
                        if (oldItemsCopy.Count == 0)
                        {
                            (newItem as Galnoria_ItemsTM).IsViewed=true;
                        }
                        else
                        {
                            var foundItem = oldItemsCopy.FirstOrDefault(item => 
                                (item as Galnoria_ItemsTM).Id == (newItem as Galnoria_ItemsTM).Id);
                    
                            if (foundItem!=null) 
                                (newItem as Galnoria_ItemsTM).IsViewed = (foundItem as Galnoria_ItemsTM).IsViewed;
                        }
                    }
                    oldItems.Add(newItem);
                }
            }
        }

        enum ReloadType
        {
            None,
            Item
        }
        void ThreadSafeReloadWithClear<T>(List<T> newItems, ObservableCollection<T> oldItems, DateTime? lastUpdate = null, ReloadType reloadType = ReloadType.None)
        {
            if (newItems != null)
            {
                List<T> oldItemsCopy = oldItems.ToList();
                oldItems.Clear();

                if (reloadType == ReloadType.Item)
                {
                    var old = oldItemsCopy.Select(t => t as IModelItem).ToDictionary(t => t.Id);

                    foreach (var newItem in newItems)
                    {
                        if (IsVisible((newItem as Galnoria_ItemsTM)))
                        {
                            var id = (newItem as Galnoria_ItemsTM).Id;
                            if ((oldItemsCopy.Count != 0) && (old.ContainsKey(id)))
                            {
                                IModelItem value;
                                old.TryGetValue(id, out value);
                                var foundItem = value as Galnoria_ItemsTM;
                                var newItemR = (newItem as Galnoria_ItemsTM);
                                newItemR.IsViewed = foundItem.IsViewed;
                                newItemR.QuestionStatus = foundItem.QuestionStatus;
                                newItemR.IsMyItem = foundItem.IsMyItem;
                                newItemR.QuestionAsnwerSelectedList = foundItem.QuestionAsnwerSelectedList;
                                if (foundItem.CatId == 53 && foundItem.Id == 127)
                                {
                                    newItemR.IsLicensAaccept = foundItem.IsLicensAaccept;
                                }
                            }
                            oldItems.Add(newItem);
                        }
                    }
                    return;
                }

                {
                    var old = oldItemsCopy.Select(t => t as IModelItem).ToDictionary(t => t.Id);

                    foreach (var newItem in newItems)
                    {
                        var id = (newItem as Galnoria_CategoriesTM).Id;
                        if (old.ContainsKey(id))
                        {
                            IModelItem value;
                            old.TryGetValue(id, out value);
                            var foundItem = value as Galnoria_CategoriesTM;
                            var newItemR = (newItem as Galnoria_CategoriesTM);
                            if (foundItem != null)
                            {
                                newItemR.TestTimeLeft = foundItem.TestTimeLeft;
                                newItemR.TestTimePassing = foundItem.TestTimePassing;
                                newItemR.TestStatus = foundItem.TestStatus;
                                newItemR.TestTakesPartDate = foundItem.TestTakesPartDate;
                                newItemR.TestDateCompleted = foundItem.TestDateCompleted;

                                if (foundItem.TestStatus == 2 && foundItem.TestTimePassing == 0)
                                {
                                    newItemR.TestTimePassing = newItemR.TestTime - newItemR.TestTimeLeft;
                                }
                            }
                        }
                    }
                }

                oldItems.AddRange(newItems);
            }
        }

        bool IsCategotyVisible(Galnoria_CategoriesTM categoty)
        {
            DateTime now = DateTime.Now;
            var result = false;
            if (categoty.Published == PublishCode.Published)
            {
                result = true;
            }
            return result;
        }

        private bool IsVisible(Galnoria_ItemsTM item)
        {
            var now = DateTime.Now;
            bool result = false;
            if (item.UsePublicationDates == 0)
            {
                result = true;
            }
            else
            {
                if (item.PublishUp == null && item.PublishDown == null)
                {
                    result = true;
                }
                else if (item.PublishUp == null && item.PublishDown > now)
                {
                    result = true;
                }
                else if (item.PublishUp < now && item.PublishDown == null)
                {
                    result = true;
                }
                else if (item.PublishUp < now && item.PublishDown > now)
                {
                    result = true;
                }
            }
            return result;
        }

        public bool IsNew(Galnoria_ItemsTM oldItem, Galnoria_ItemsTM newItem, DateTime? lastUpdate)
        {
            if (lastUpdate != null && lastUpdate >= newItem.Modified)
                return true;

            if (
                oldItem.Address == newItem.Address
                && oldItem.CatId == newItem.CatId
                && oldItem.City == newItem.City
                && oldItem.ContactMe == newItem.ContactMe
                && oldItem.Country == newItem.Country
                && oldItem.CurrentNumberNotifications == newItem.CurrentNumberNotifications
                && oldItem.Description == newItem.Description
                && oldItem.Email == newItem.Email
                && oldItem.Fax == newItem.Fax
                && oldItem.Website == newItem.Website
                && oldItem.UsePublicationDates == newItem.UsePublicationDates
                && oldItem.TimesOpened == newItem.TimesOpened
                && oldItem.State == newItem.State
                && oldItem.SpecialPrice == newItem.SpecialPrice
                && oldItem.PublishUp == newItem.PublishUp
                && oldItem.Published == newItem.Published
                && oldItem.PublishDown == newItem.PublishDown
                && oldItem.PromoCodeId == newItem.PromoCodeId
                && oldItem.Price == newItem.Price
                && oldItem.PostCode == newItem.PostCode
                && oldItem.GroupId == newItem.GroupId
                && oldItem.IntroDesc == newItem.IntroDesc
                && oldItem.Phone == newItem.Phone
                && oldItem.ParentId == newItem.ParentId
                && oldItem.Latitude == newItem.Latitude
                && oldItem.Longitude == newItem.Longitude
                && oldItem.Mobile == newItem.Mobile
                && oldItem.Name == newItem.Name
                ) { return true; }

            return false;
        }

        public void SendRecipientRegistrationId(string registrationId, string deviceId, string userCode, RequestCallback<bool> callback)
        {
            DataService.SaveRegistrationId(result =>
            {
                callback(result);

            }, (Exception er) =>
            {
                callback(false);
            }, registrationId, deviceId, userCode);
        }

        /// <summary>
        /// Load item from remote server
        /// </summary>
        /// <param name="itemId"></param>
        /// <param name="callback"></param>
        /// <param name="isNeedCreateNotify">notofy about finishing</param>
        public void LoadItem(int itemId, RequestCallback<Tuple<int?, bool?>> callback,bool isNeedCreateNotify)
        {
            if (Instance.Categories.Count == 0)
                LoadCurrentDataFromFileNotAsync(); 
            DataService.GetItem(result =>
            {
                RunOnUI.Run(() =>
                {

                    if (result != null && result.Items != null)
                    {
                        var tModel = result;
                        lock (lockObject)
                        {
                            if (tModel.Categories != null)
                            {
                                foreach (var category in tModel.Categories)
                                {
                                    category.CategoryType += 100;
                                }

                                if (tModel.Categories.FirstOrDefault(t => t.Id == 54) != null)
                                {
                                    if (Categories.FirstOrDefault(x => x.Id == 54) == null)
                                        tModel.Categories.Remove(tModel.Categories.FirstOrDefault(t => t.Id == 54));
                                }
                                Reload(tModel.Categories, this.Categories);
                            }
                            ReloadItems(tModel.Items, Items);
                            Reload(tModel.Images, Images);
                            Reload(tModel.ExtraFields, ExtraFields);
                            Reload(tModel.ExtraFieldsGroups, ExtraFieldsGroups);
                            Reload(tModel.ExtraFieldsOptions, ExtraFieldsOptions);
                            Reload(tModel.ExtraFieldsValueText, ExtraFieldsValueText);
                            Reload(tModel.ExtraFieldsValueInt, ExtraFieldsValueInt);
                            Reload(tModel.ExtraFieldsValueDate, ExtraFieldsValueDate);
                            Reload(tModel.ExtraFieldsOptions, ExtraFieldsOptions);
                            if (tModel.ItemsRelated != null)
                            {
                                foreach (var tItem in tModel.ItemsRelated)
                                {
                                    var item = ItemsRelated.FirstOrDefault(x =>
                                        x.ItemId == tItem.ItemId && x.RelatedItemId == tItem.RelatedItemId);
                                    if (item != null)
                                    {
                                        ItemsRelated.Remove(item);
                                    }

                                    item = tItem;
                                    ItemsRelated.Add(item);
                                }
                            }
                            if (tModel.ItemsCategories != null)
                            {
                                foreach (var tItem in tModel.ItemsCategories)
                                {
                                    var item = ItemsCategories.FirstOrDefault(x =>
                                        x.ItemId == tItem.ItemId && x.CategoryId == tItem.CategoryId);
                                    if (item != null)
                                    {
                                        ItemsCategories.Remove(item);
                                    }

                                    item = tItem;
                                    if (Instance.Categories.FirstOrDefault(t => t.Id == 54) != null
                                        || tItem.CategoryId != 54)
                                    {

                                        ItemsCategories.Add(item);
                                    }
                                }
                            }
                        }
                        SaveToFileAsync(true);

                        if (OnDataUpdated != null)
                            OnDataUpdated(true);
                        callback(new Tuple<int?,bool?>(itemId,isNeedCreateNotify));
                        return;
                    }
                    if (OnDataUpdated != null)
                        OnDataUpdated(false);
                    callback(null);
                });
            },
            t =>
            {
                if (OnDataUpdated != null)
                    OnDataUpdated(false);                
                callback(null);
            },
            itemId, UserService.GetUser().UserCode);
        }

        public void LoadItem(int itemId, RequestCallback<int?> callback)
        {
            if (Instance.Categories.Count == 0)
                LoadCurrentDataFromFileNotAsync(); 

            if (GetItem(itemId) != null)
            {
               callback(itemId);
                return;
            }

            DataService.GetItem(result =>
            {
                if (result != null && result.Items != null)
                {
                    var tModel = result;
                    lock (lockObject)
                    {
                        if (tModel.Categories != null)
                        {
                            foreach (var category in tModel.Categories)
                            {
                                category.CategoryType += 100;
                            }


                            Reload(tModel.Categories, this.Categories);
                        }
                        Reload(tModel.Items, Items);
                        Reload(tModel.Images, Images);
                        Reload(tModel.ExtraFields, ExtraFields);
                        Reload(tModel.ExtraFieldsGroups, ExtraFieldsGroups);
                        Reload(tModel.ExtraFieldsOptions, ExtraFieldsOptions);
                        Reload(tModel.ExtraFieldsValueText, ExtraFieldsValueText);
                        Reload(tModel.ExtraFieldsValueInt, ExtraFieldsValueInt);
                        Reload(tModel.ExtraFieldsValueDate, ExtraFieldsValueDate);
                        Reload(tModel.ExtraFieldsOptions, ExtraFieldsOptions);
                        if (tModel.ItemsRelated != null)
                        {
                            foreach (var tItem in tModel.ItemsRelated)
                            {
                                var item = ItemsRelated.FirstOrDefault(x =>
                                    x.ItemId == tItem.ItemId && x.RelatedItemId == tItem.RelatedItemId);
                                if (item != null)
                                {
                                    ItemsRelated.Remove(item);
                                }

                                item = tItem;
                                ItemsRelated.Add(item);
                            }
                        }
                        if (tModel.ItemsCategories != null)
                        {
                            foreach (var tItem in tModel.ItemsCategories)
                            {
                                var item = ItemsCategories.FirstOrDefault(x =>
                                    x.ItemId == tItem.ItemId && x.CategoryId == tItem.CategoryId);
                                if (item != null)
                                {
                                    ItemsCategories.Remove(item);
                                }

                                item = tItem;
                                ItemsCategories.Add(item);
                            }
                        }
                    }


                    SaveToFileAsync(true);
                    if (OnDataUpdated != null)
                        OnDataUpdated(true);
                    callback(itemId);
                    return;
                }
                callback(null);
                if (OnDataUpdated != null)
                    OnDataUpdated(false);
            },
            t =>
            {
                callback(null);
                if (OnDataUpdated != null)
                    OnDataUpdated(false);                
            },
            itemId, UserService.GetUser().UserCode);
        }

        public void Update(string code)
        {
            LastUpdate = null;
            Update(code, false, null);

        }

        public void Update(string code = null, bool showUnpublished = false, Action<bool> callback = null)
        {
            IsUpdating = true;
           code= UserService.GetUser().UserCode; // защита от вызова событий с левым кодом
            code = code ?? "";
            DataService.GetData(result =>
            {
                ManualResetEvent mre = new ManualResetEvent(false);
                MessagesModel.Instance.LoadChannels(channelsResult =>
                    {
                        mre.Set();
                    });
                mre.WaitOne(10000);
                RunOnUI.Run(() =>
                {
                    try
                    {
                        if (result != null && result.Hash != null)
                        {
                            TransferModel tModel = result;
                            if (tModel.Categories != null)
                            {
                                lock (lockObject)
                                {
                                    if (tModel.Categories != null)
                                    {
                                        foreach (var category in tModel.Categories)
                                        {
                                            category.CategoryType += 100;
                                        }
                                        this.ThreadSafeReloadWithClear(tModel.Categories, Instance.Categories);
                                    }
                                    this.ThreadSafeReloadWithClear(tModel.Items, Instance.Items, LastUpdate, ReloadType.Item);
                                    this.ReloadWithClear(tModel.Images, Instance.Images);
                                    this.ReloadWithClear(tModel.ExtraFields, Instance.ExtraFields);
                                    this.ReloadWithClear(tModel.ExtraFieldsGroups, Instance.ExtraFieldsGroups);
                                    this.ReloadWithClear(tModel.ExtraFieldsOptions, Instance.ExtraFieldsOptions);
                                    this.ReloadWithClear(tModel.ExtraFieldsValueText, Instance.ExtraFieldsValueText);
                                    this.ReloadWithClear(tModel.ExtraFieldsValueInt, Instance.ExtraFieldsValueInt);
                                    this.ReloadWithClear(tModel.ExtraFieldsValueDate, Instance.ExtraFieldsValueDate);
                                    this.ReloadWithClear(tModel.ExtraFieldsOptions, Instance.ExtraFieldsOptions);

                                    if (tModel.ItemsRelated != null)
                                    {
                                        Instance.ItemsRelated.Clear();
                                        foreach (var tItem in tModel.ItemsRelated)
                                        {
                                            Instance.ItemsRelated.Add(tItem);
                                        }
                                        Instance.RelatedItemsDictionary = null;
                                        FillRelatedItemsDictionary();
                                    }

                                    if (tModel.ItemsCategories != null)
                                    {
                                        lock (lockObject)
                                        {
                                            Instance.ItemsCategories.Clear();
                                            Instance.ItemsCategories = new ObservableCollection<Galnoria_Items_CategoriesTM>();
                                            Instance.ItemsCategoriesDictionary = new Dictionary<int, List<int>>();


                                            foreach (var tItem in tModel.ItemsCategories)
                                            {
                                                Instance.ItemsCategories.Add(tItem);
                                            }
                                            FillItemsCategoriesDictionary();
                                        }
                                    }
                                    var items = Instance.Items.Where(t => t.IsMyItem).ToList();
                                    foreach (var galnoriaItemsTM in items)
                                    {
                                        Instance.ItemsCategories.Add(new Galnoria_Items_CategoriesTM()
                                        {
                                            CategoryId = 46,
                                            ItemId = galnoriaItemsTM.Id
                                        });
                                    }
                                    Instance.Colors = tModel.Colors ?? new ColorsTM();
                                    Instance.SecondDbColors = tModel.DemoDbColors;
                                    this.ReloadWithClear(tModel.Notifications, Instance.AdMessages);
                                    this.ReloadWithClear(tModel.NotifyConnections, Instance.AdMessageConnections);


                                     if (tModel.PromoCode != null)
                                    {
                                        Instance.PromoCode = tModel.PromoCode;
                                        if (tModel.PromoCode.Id == AppSettings.PromocodeId)
                                        {
                                            if (Instance.Categories.FirstOrDefault(t=>t.Id==AppSettings.PromocodeId) == null)
                                            {
                                                var category = new Galnoria_CategoriesTM()
                                                {
                                                    Id = AppSettings.PromocodeId,
                                                    Name = string.IsNullOrEmpty(Instance.PromoCode.Name)
                                                        ? "Промо-коды"
                                                        : Instance.PromoCode.Name,
                                                    ParentId =
                                                        Instance.Categories.FirstOrDefault(
                                                            t => t.Id == AppSettings.RootCategoryId).Id,
                                                    CategoryType = Instance.PromoCode.CategoryType + 100,
                                                    Ordering = int.MaxValue


                                                };
                                                Instance.Categories.Add(category);
                                            }
                                        }
                                    }
                                    if (tModel.PelderaGlobalParams != null)
                                    {
                                        Instance.CataloguePreferences = CataloguePreferences.Build(tModel.PelderaGlobalParams); 
                                    }
                                    tModel.TestResultText = result.TestResultText;
                                    
                                }
                            }
                            instance.TestTextResult = tModel.TestResultText;
                            instance.Hash = tModel.Hash;
                            instance.mIsLoaded = true;
                            if (result.LastUpdate.HasValue && (LastUpdate==null || (result.LastUpdate>LastUpdate)))
                                LastUpdate = result.LastUpdate;
                                                           
                            IsUpdated = true;
                            IsUpdating = false;

                            if (OnDataUpdated != null)
                                OnDataUpdated(true);
                            if (callback != null)
                            {
                                callback(true);
                            }
                            Hash = result.Hash;
                            SaveToFileAsync();
                        }
                        else                            
                        {
                            IsUpdated = false;
                            IsUpdating = false;
                            if (string.IsNullOrEmpty(Hash))
                            {
                                if (OnDataUpdated != null)
                                    OnDataUpdated(false);
                                if (callback != null)
                                {
                                    callback(false);
                                }
                            }
                            else
                            {
                                if (OnDataUpdated != null)
                                    OnDataUpdated(true);
                                if (callback != null)
                                {
                                    callback(true);
                                }
                                if (OnDataSaved != null)
                                    OnDataSaved(true);
                            }
                        }
                    }
                    catch (Exception)
                    {
                        IsUpdated = false;
                        IsUpdating = false;
                        if (OnDataUpdated != null)
                            OnDataUpdated(false);
                        if (callback != null)
                        {
                            callback(false);
                        }
                    }
                });
            },
            t =>
            {
                IsUpdated = false;
                IsUpdating = false;
                if (OnDataUpdated != null)
                    OnDataUpdated(false);
                if (callback != null)
                {
                    callback(false);
                }
            }, code, showUnpublished, Hash, LastUpdate);
        }

        public bool FirstLoadFromFileNotAsync()
        {
            lock (lockObject)
            {
                if (!IsLocalFileExist)
                    return false;
                var result = FileHelper.GetDataFromFile();
                if (result == null)
                    return false;
                try
                {
                    var data = (Model)Deserialize(result);
                    
                    instance.FirstFill(data);                    
                    FillRelatedItemsDictionary();
                    instance.mIsLoaded = true;
                    return true;
                }
                catch (Exception)
                {
                    instance = new Model();
                    instance.InitCheck();
                    return false;
                }
            } 
        }

        public bool LoadCurrentDataFromFileNotAsync()
        {
            lock (lockObject)
            {
                if (!IsLocalFileExist)
                    return false;
                var result = FileHelper.GetDataFromFile();
                try
                {
                    var data = (Model) Deserialize(result);
                    instance.Fill(data);
                    FillRelatedItemsDictionary();
                    instance.mIsLoaded = true;
                    return true;
                }
                catch (Exception)
                {
                    instance = new Model();
                    instance.InitCheck();
                    return false;
                }
            } 
        }
        
        public void LoadDataFromFile(bool isExistsConnection)
        {
            if (FileHelper.IsFileExist())
            {
                FileHelper.GetDataFromFileAsync(result =>
                {
                    lock (lockObject)
                    {
                        try
                        {
                            var data = ((DataResult)result).Data;
                            instance.Fill((Model)Deserialize(data));
                            instance.mIsLoaded = true;
                            if (OnDataLoadedFromFile != null)
                            {
                                OnDataLoadedFromFile(true);

#if !__WP7__
                                if (isExistsConnection)
                                    Update();
#endif
                            }
                            return;
                        }
                        catch (Exception)
                        {
                            instance = new Model();
                            instance.InitCheck();
                        }
                        if (OnDataLoadedFromFile != null)
                            OnDataLoadedFromFile(false);
                    }
                },
                error =>
                {
                    lock (lockObject)
                    {
                        instance = new Model();
                        instance.InitCheck();
                        if (OnDataLoadedFromFile != null)
                            OnDataLoadedFromFile(false);
                    }
                });
            }
            else
            {
                lock (lockObject)
                {
                    instance = new Model();
                    instance.InitCheck();
                    if (OnDataLoadedFromFile != null)
                        OnDataLoadedFromFile(false);
                }
            }
        }

        public async Task SaveToFileAsync(bool onlySave = false)
        {
            SavingData = true;
            var result = await FileHelper.SaveDataFromFileAsync(Instance.Serialize());
            SavingData = false;
            if (!onlySave)
            {
                if (OnDataSaved != null)
                {
                    if (result)
                        OnDataSaved(true);
                    else
                        OnDataSaved(false);
                }
            }
        }

        public async Task SaveCurrentDataToFileAsync()
        {
           
            await FileHelper.SaveCurrentDataAsync(Instance.Serialize());
           
        }

        /// <summary>
        /// Check: if the local data file exists
        /// </summary>
        /// <returns></returns>
        public static bool IsLocalFileExist
        {
            get
            {
                return FileHelper.IsFileExist();
            }
        }
        #endregion

        #region properrties and collections

        [ProtoMember(1)]
        public ObservableCollection<Galnoria_CategoriesTM> _categories;
        public ObservableCollection<Galnoria_CategoriesTM> Categories
        {
            get
            {
                lock (lockObject)
                {
                    return _categories;
                }
            }
            private set
            {
                lock (lockObject)
                {
                    if (_categories != null)
                        _categories.CollectionChanged -= Categories_CollectionChanged;
                    _categories = value;
                    if (_categories != null)
                        _categories.CollectionChanged += Categories_CollectionChanged;
                }
            }
        }

        [ProtoMember(2)]
        public ObservableCollection<Galnoria_ItemsTM> _items;
        public ObservableCollection<Galnoria_ItemsTM> Items
        {
            get
            {
                lock (lockObject)
                {
                    return _items;
                }
            }
            private set
            {
                lock (lockObject)
                {
                    if (_items != null) 
                        _items.CollectionChanged -= Items_CollectionChanged;
                    _items = value;
                    if (_items != null)
                        _items.CollectionChanged += Items_CollectionChanged;
                }
            }
        }

        [ProtoMember(3)]
        public ObservableCollection<Galnoria_ImagesTM> Images { get; set; }
        [ProtoMember(5)]
        public ObservableCollection<Galnoria_Extra_FieldsTM> ExtraFields { get; set; }
        [ProtoMember(6)]
        public ObservableCollection<Galnoria_Extra_Fields_GroupsTM> ExtraFieldsGroups { get; set; }
        [ProtoMember(7)]
        public ObservableCollection<Galnoria_Extra_Fields_OptionsTM> ExtraFieldsOptions { get; set; }
        [ProtoMember(8)]
        public ObservableCollection<Galnoria_Extra_Fields_Values_TextTM> ExtraFieldsValueText { get; set; }
        [ProtoMember(9)]
        public ObservableCollection<Galnoria_Extra_Fields_Values_IntTM> ExtraFieldsValueInt { get; set; }
        [ProtoMember(10)]
        public ObservableCollection<Galnoria_Extra_Fields_Values_DateTM> ExtraFieldsValueDate { get; set; }
        [ProtoMember(11)]
        public PromoCodeTM PromoCode { get; set; }
        [ProtoMember(12)]
        public ObservableCollection<NotificationTM> AdMessages { get; set; }
        [ProtoMember(13)]
        public ObservableCollection<NotifyConnectionTM> AdMessageConnections { get; set; }

        [ProtoMember(15)]
        public ObservableCollection<Galnoria_Items_RelatedTM> ItemsRelated { get; set; }

        [ProtoMember(16)]
        public ColorsTM Colors { get; set; }

        [ProtoMember(18)]
        public ObservableCollection<Galnoria_Items_CategoriesTM> _itemsCategories; // инициализацию не трогать !!!
        public ObservableCollection<Galnoria_Items_CategoriesTM> ItemsCategories
        {
            get
            {
                lock (lockObject)
                {
                    return _itemsCategories;
                }
            }
            private set
            {
                lock (lockObject)
                {
                    if (_itemsCategories != null)
                        _itemsCategories.CollectionChanged -= ItemsCategories_CollectionChanged;
                    _itemsCategories = value;
                    if (_itemsCategories != null)
                        _itemsCategories.CollectionChanged += ItemsCategories_CollectionChanged;
                }
            }
        }
        [ProtoMember(19)]
        public DateTime? LastUpdate { get; set; }

        [ProtoMember(20)]
        public string GCMRegistrationID { get; set; }
        [ProtoMember(21)]
        public Dictionary<int, int> BookPosition { get; set; }
        /// <summary>
        /// Сохраненное положение в конкретном елементе
        /// </summary>
        [ProtoMember(22)]
        public Dictionary<int, List<string>> BookContent { get; set; }
        /// <summary>
        /// Сохраненное положение в WebView
        /// </summary>
        [ProtoMember(23)]
        public Dictionary<int, int> WebViewPositions;
        [ProtoMember(24)]
        public Dictionary<int, List<int>> ItemsCategoriesDictionary { get; set; }

        [ProtoMember(25)]
        public Dictionary<int, Dictionary<int, Galnoria_ItemsTM>> RelatedItemsDictionary { get; set; }
        
        /// <summary>
        /// На сколько этот параметр нам вообще нужен - непонятно..
        /// </summary>
        [ProtoMember(26)]        
        public ColorsTM SecondDbColors { get; set; }

        [ProtoMember(27)]
        public CataloguePreferences CataloguePreferences { get; set; }

        [ProtoMember(28)]
        public List<TestResultStats> TestTextResult { get; set; }

        #endregion

        #region FillIndexThings
        public void FillRelatedItemsDictionary(Galnoria_ItemsTM item)
        {
            if (Instance.RelatedItemsDictionary == null)
            {
                Instance.RelatedItemsDictionary = new Dictionary<int, Dictionary<int, Galnoria_ItemsTM>>();
            }
            if (!Instance.RelatedItemsDictionary.ContainsKey(item.Id))
            {
                Instance.RelatedItemsDictionary.Add(item.Id, new Dictionary<int, Galnoria_ItemsTM>());

                foreach (var relatedItem in Instance.ItemsRelated.Where(t => t.ItemId == item.Id))
                {
                    var relItem = Instance.Items.FirstOrDefault(t => t.Id == relatedItem.RelatedItemId);
                    if (relItem != null && !Instance.RelatedItemsDictionary[item.Id].ContainsKey(relItem.Id))
                    {
                        Instance.RelatedItemsDictionary[item.Id].Add(relItem.Id, relItem);
                    }
                }
            }
        }
        public void FillRelatedItemsDictionary()
        {
            if (Instance.RelatedItemsDictionary == null)
            {
                Instance.RelatedItemsDictionary = new Dictionary<int, Dictionary<int, Galnoria_ItemsTM>>();
            }

            foreach (var relatedItemsCollection in Instance.ItemsRelated.GroupBy(t => t.ItemId))
            {
                if (!Instance.RelatedItemsDictionary.ContainsKey(relatedItemsCollection.Key))
                {
                    Instance.RelatedItemsDictionary.Add(relatedItemsCollection.Key, new Dictionary<int, Galnoria_ItemsTM>());
                    foreach (var relatedItem in relatedItemsCollection.ToList())
                    {
                        var relItem = Instance.Items.FirstOrDefault(t => t.Id == relatedItem.RelatedItemId);
                        if (relItem != null)
                        {
                            if (!Instance.RelatedItemsDictionary[relatedItemsCollection.Key].ContainsKey(relItem.Id))
                            {
                                Instance.RelatedItemsDictionary[relatedItemsCollection.Key].Add(relItem.Id, relItem);
                            }
                        }
                    }
                }
            }
        }

        public void FillItemsCategoriesDictionary()
        {
            if (Instance.ItemsCategoriesDictionary == null)
            {
                Instance.ItemsCategoriesDictionary = new Dictionary<int, List<int>>();
                foreach (var itemsCategory in Instance.ItemsCategories)
                {
                    if (Instance.ItemsCategoriesDictionary.ContainsKey(itemsCategory.CategoryId))
                    {
                        Instance.ItemsCategoriesDictionary[itemsCategory.CategoryId].Add(itemsCategory.ItemId);
                    }
                    else
                    {
                        Instance.ItemsCategoriesDictionary.Add(itemsCategory.CategoryId, new List<int>() { itemsCategory.ItemId });
                    }
                }
            }
        }
        #endregion

        public void InitCheck()
        {
            PushMessages = PushMessages ?? new List<PushData>();

            PushMessages.RemoveAll(pm => pm == null);
            
            Items = Items ?? new ObservableCollection<Galnoria_ItemsTM>();
            Categories = Categories ?? new ObservableCollection<Galnoria_CategoriesTM>();
            Images = Images ?? new ObservableCollection<Galnoria_ImagesTM>();
            ExtraFields = ExtraFields ?? new ObservableCollection<Galnoria_Extra_FieldsTM>();
            ExtraFieldsGroups = ExtraFieldsGroups ?? new ObservableCollection<Galnoria_Extra_Fields_GroupsTM>();
            ExtraFieldsOptions = ExtraFieldsOptions ?? new ObservableCollection<Galnoria_Extra_Fields_OptionsTM>();
            ExtraFieldsValueText = ExtraFieldsValueText ?? new ObservableCollection<Galnoria_Extra_Fields_Values_TextTM>();
            ExtraFieldsValueInt = ExtraFieldsValueInt ?? new ObservableCollection<Galnoria_Extra_Fields_Values_IntTM>();
            ExtraFieldsValueDate = ExtraFieldsValueDate ?? new ObservableCollection<Galnoria_Extra_Fields_Values_DateTM>();
            AdMessages = AdMessages ?? new ObservableCollection<NotificationTM>();
            AdMessageConnections = AdMessageConnections ?? new ObservableCollection<NotifyConnectionTM>();
            ItemsRelated = ItemsRelated ?? new ObservableCollection<Galnoria_Items_RelatedTM>();
            PromoCode = PromoCode ?? new PromoCodeTM { Id = -1 };
            Colors = Colors ?? new ColorsTM();
            ItemsCategories = ItemsCategories ?? new ObservableCollection<Galnoria_Items_CategoriesTM>();
            ExtraFieldsOptions = ExtraFieldsOptions ??
                                 new ObservableCollection<Galnoria_Extra_Fields_OptionsTM>();
            this.CataloguePreferences = this.CataloguePreferences ?? CatalogueForms.CataloguePreferences.Build();
            TestTextResult = TestTextResult ?? new List<TestResultStats>();

            if (UserGuid == Guid.Empty)
                UserGuid = Guid.NewGuid();
        }

        /// <summary>
        /// copy from another model
        /// </summary>
        /// <param name="model"></param>
        public void Fill(Model model)
        {
            this.IsLicenseAccepted = model.IsLicenseAccepted;
            this.IsInstructionRead = model.IsInstructionRead;
            this.GCMRegistrationID = model.GCMRegistrationID;
            this.UserGuid = model.UserGuid;
            this.PushMessages = model.PushMessages;
            this.Hash = model.Hash;


            this.InitCheck();

            this.Items.Clear();
            if (model.Items != null)
            {
                foreach (Galnoria_ItemsTM itemsTm in model.Items)
                {
                    if (this.IsVisible(itemsTm))
                        this.Items.Add(itemsTm);
                }
            }

            this.Categories.Clear();
            if (model.Categories != null)
            {
                foreach (Galnoria_CategoriesTM categoriesTm in model.Categories)
                {
                    this.Categories.Add(categoriesTm);
                }
            }

            this.Images.Clear();
            if (model.Images != null)
            {
                foreach (Galnoria_ImagesTM item in model.Images)
                {
                    this.Images.Add(item);
                }
            }

            this.ExtraFields.Clear();
            if (model.ExtraFields != null)
            {
                foreach (Galnoria_Extra_FieldsTM item in model.ExtraFields)
                {
                    this.ExtraFields.Add(item);
                }
            }

            this.ExtraFieldsGroups.Clear();
            if (model.ExtraFieldsGroups != null)
            {
                foreach (Galnoria_Extra_Fields_GroupsTM item in model.ExtraFieldsGroups)
                {
                    this.ExtraFieldsGroups.Add(item);
                }
            }

            this.ExtraFieldsOptions.Clear();
            if (model.ExtraFieldsOptions != null)
            {
                foreach (Galnoria_Extra_Fields_OptionsTM item in model.ExtraFieldsOptions)
                {
                    this.ExtraFieldsOptions.Add(item);
                }
            }

            this.ExtraFieldsValueText.Clear();
            if (model.ExtraFieldsValueText != null)
            {
                foreach (Galnoria_Extra_Fields_Values_TextTM item in model.ExtraFieldsValueText)
                {
                    this.ExtraFieldsValueText.Add(item);
                }
            }


            this.ExtraFieldsValueInt.Clear();
            if (model.ExtraFieldsValueInt != null)
            {
                foreach (Galnoria_Extra_Fields_Values_IntTM item in model.ExtraFieldsValueInt)
                {
                    this.ExtraFieldsValueInt.Add(item);
                }
            }

            this.ExtraFieldsValueDate.Clear();
            if (model.ExtraFieldsValueDate != null)
            {
                foreach (Galnoria_Extra_Fields_Values_DateTM item in model.ExtraFieldsValueDate)
                {
                    this.ExtraFieldsValueDate.Add(item);
                }
            }

            this.AdMessages.Clear();
            if (model.AdMessages != null)
            {
                foreach (NotificationTM ad in model.AdMessages)
                {
                    this.AdMessages.Add(ad);
                }
            }

            this.AdMessageConnections.Clear();
            if (model.AdMessageConnections != null)
            {
                foreach (NotifyConnectionTM ad in model.AdMessageConnections)
                {
                    this.AdMessageConnections.Add(ad);
                }
            }

            this.ItemsRelated.Clear();
            if (model.ItemsRelated != null)
            {
                foreach (Galnoria_Items_RelatedTM item in model.ItemsRelated)
                {
                    this.ItemsRelated.Add(item);
                }
            }


            this.ItemsCategories.Clear();
            if (model.ItemsCategories != null)
            {
                foreach (Galnoria_Items_CategoriesTM item in model.ItemsCategories)
                {
                    this.ItemsCategories.Add(item);
                }
            }

            this.ExtraFieldsOptions.Clear();
            if (model.ExtraFieldsOptions != null)
            {
                foreach (Galnoria_Extra_Fields_OptionsTM item in model.ExtraFieldsOptions)
                {
                    this.ExtraFieldsOptions.Add(item);
                }
            }

            if (model.PromoCode != null)
                this.PromoCode = model.PromoCode;

            if (model.Colors != null)
                this.Colors = model.Colors;

            if (model.BookPosition != null)
                this.BookPosition = model.BookPosition;

            if (model.BookContent != null)
                this.BookContent = model.BookContent;

            if (model.WebViewPositions != null)
                this.WebViewPositions = model.WebViewPositions;
            if (model.CataloguePreferences != null)
                this.CataloguePreferences = model.CataloguePreferences;

            if (model.TestTextResult!=null)
                this.TestTextResult = model.TestTextResult;
        }

        public void FirstFill(Model model)
        {
            this.IsLicenseAccepted = model.IsLicenseAccepted;
            this.IsInstructionRead = model.IsInstructionRead;
            this.GCMRegistrationID = model.GCMRegistrationID;
            this.UserGuid = model.UserGuid;
            this.PushMessages = model.PushMessages;
            this.Hash = model.Hash;

            this.Items = model.Items;
            this.Categories = model.Categories;
            this.Images = model.Images;
            this.ExtraFields = model.ExtraFields;
            this.ExtraFieldsGroups = model.ExtraFieldsGroups;
            this.ExtraFieldsOptions = model.ExtraFieldsOptions;
            this.ExtraFieldsValueText = model.ExtraFieldsValueText;
            this.ExtraFieldsValueInt = model.ExtraFieldsValueInt;
            this.ExtraFieldsValueDate = model.ExtraFieldsValueDate;
            this.AdMessages = model.AdMessages;
            this.AdMessageConnections = model.AdMessageConnections;
            this.ItemsRelated = model.ItemsRelated;

            this.ItemsCategories = model.ItemsCategories;
            this.ExtraFieldsOptions = model.ExtraFieldsOptions;
            this.PromoCode = model.PromoCode;

            this.Colors = model.Colors;
            this.BookPosition = model.BookPosition;
            this.BookContent = model.BookContent;
            this.WebViewPositions = model.WebViewPositions;
            this.CataloguePreferences = model.CataloguePreferences;
            this.TestTextResult = model.TestTextResult;
            this.InitCheck();
        }
        

        private void Clear()
        {
            if (Items != null)
                Items.Clear();

            if (Categories != null)
                Categories.Clear();

            if (Images != null)
                Images.Clear();

            if (ExtraFields != null)
                ExtraFields.Clear();

            if (ExtraFieldsGroups != null)
                ExtraFieldsGroups.Clear();

            if (ExtraFieldsOptions != null)
                ExtraFieldsOptions.Clear();

            if (ExtraFieldsValueText != null)
                ExtraFieldsValueText.Clear();

            if (ExtraFieldsValueInt != null)
                ExtraFieldsValueInt.Clear();

            if (ExtraFieldsValueDate != null)
                ExtraFieldsValueDate.Clear();

            if (AdMessages != null)
                AdMessages.Clear();

            if (AdMessageConnections != null)
                AdMessageConnections.Clear();

            if (ItemsRelated != null)
                ItemsRelated.Clear();

            if (ItemsCategories != null)
                ItemsCategories.Clear();

            if (ExtraFieldsOptions != null)
                ExtraFieldsOptions.Clear();

            Colors = new ColorsTM();
            CataloguePreferences = CatalogueForms.CataloguePreferences.Build();
        }

        #region Collections actions
        public int GetNumberUnviewedItemsForCategory(int id)
        {
            lock (lockObject)
            {
                var category = Categories.FirstOrDefault(x => x.Id == id);

                List<Galnoria_CategoriesTM> query = Categories.Where(t => t.Id == id || t.ParentId == id).ToList();
                int nonViewedItems = 0;
                foreach (Galnoria_CategoriesTM cat in query)
                {
                    nonViewedItems += (from item in Items.Distinct()
                                       where item.CatId == cat.Id && !item.IsViewed
                                       select item).Count();
                }

                return nonViewedItems;
            }
        }

        int RecursionUnviewdCounter(int categoryId)
        {
            var category = Categories.FirstOrDefault(x => x.Id == categoryId);
            
            return 0;
        }
        #endregion

        #region Actions with data
        private void Items_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {

            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (var item in e.NewItems)
                {
                    var itemsTm = (Galnoria_ItemsTM)item;
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (var item in e.OldItems)
                {
                    var itemsTm = (Galnoria_ItemsTM)item;
                }
            }
        }

        private void Item_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            var item = sender as Galnoria_ItemsTM;
            if (e.PropertyName == "IsViewed")
            {
                var category = Categories.FirstOrDefault(t => t.Id == item.CatId);
                if (category != null)
                {
                    category.Refresh("NumberUnviewedItems");
                    var number = category.NumberUnviewedItems;
                }
                SaveToFileAsync(true);                
            }
        }

        private void Categories_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
            {
                foreach (Galnoria_CategoriesTM category in e.NewItems)
                {
                    foreach (Galnoria_ItemsTM item in new List<Galnoria_ItemsTM>(Items.Where(x => x.CatId == category.Id)))
                    {
                        category.Items.Add(item);
                    }

                    foreach (
                        Galnoria_CategoriesTM parentCategory in
                            new List<Galnoria_CategoriesTM>(Categories.Where(x => x.Id == category.ParentId)))
                    {
                        parentCategory.ChildCategories.Add(category);
                        category.ParentCategories.Add(parentCategory);
                    }
                }
            }

            if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
            {
                foreach (Galnoria_CategoriesTM category in e.OldItems)
                {
                    category.Items.Clear();

                    foreach (
                         Galnoria_CategoriesTM parentCategory in
                             new List<Galnoria_CategoriesTM>(Categories.Where(x => x.Id == category.ParentId)))
                    {
                        parentCategory.ChildCategories.Remove(category);
                        category.ParentCategories.Remove(parentCategory);
                    }

                    foreach (
                        Galnoria_CategoriesTM subCategory in
                         new List<Galnoria_CategoriesTM>(Categories.Where(x => x.ParentId == category.Id)))
                    {
                        category.ChildCategories.Remove(subCategory);
                        subCategory.ParentCategories.Remove(category);
                    }
                }
            }
        }

        private void ItemsCategories_CollectionChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            if (ItemsCategoriesDictionary != null)
            {
                if (e.Action == NotifyCollectionChangedAction.Add && e.NewItems != null)
                {
                    foreach (Galnoria_Items_CategoriesTM itemsCategory in e.NewItems)
                    {
                        if (ItemsCategoriesDictionary.ContainsKey(itemsCategory.CategoryId))
                        {
                            ItemsCategoriesDictionary[itemsCategory.CategoryId].Add(itemsCategory.ItemId);
                        }
                        else
                        {
                            ItemsCategoriesDictionary.Add(itemsCategory.CategoryId, new List<int>() { itemsCategory.ItemId });
                        }
                    }
                }

                if (e.Action == NotifyCollectionChangedAction.Remove && e.OldItems != null)
                {
                    foreach (Galnoria_Items_CategoriesTM itemsCategory in e.OldItems)
                    {
                        if (ItemsCategoriesDictionary.ContainsKey(itemsCategory.CategoryId))
                        {
                            ItemsCategoriesDictionary[itemsCategory.CategoryId].Remove(itemsCategory.ItemId);
                        }
                    }
                }
            }
        }
        #endregion

        #region Get Data
        public Galnoria_ItemsTM GetItem(int itemId)
        {
            Galnoria_ItemsTM item = null;

            lock (lockObject)
            {
                item = Items.FirstOrDefault(x => x.Id == itemId);
            }

            return item;
        }

        public Galnoria_CategoriesTM GetCategory(int categoryId)
        {
            Galnoria_CategoriesTM category = null;

            lock (lockObject)
            {
                category = Categories.FirstOrDefault(x => x.Id == categoryId);
            }

            return category;
        }

        public Galnoria_CategoriesTM GetParentCategory(int categoryId)
        {
            Galnoria_CategoriesTM category = null;

            lock (lockObject)
            {
                var c = Categories.FirstOrDefault(x => x.Id == categoryId);
                if (c != null)
                {
                    category = Categories.FirstOrDefault(t => t.Id == c.ParentId);
                }
            }

            return category;
        }
#endregion

        public void ClearTestResults()
        {
            lock (lockObject)
            {
                foreach (var category in Categories)
                {
                    category.TestStatus = 0;
                    category.TestTimeLeft = category.TestTime;
                    category.TestTimePassing = 0;
                    category.TestDateCompleted = null;
                    category.TestTakesPartDate = null;
                }

                foreach (Galnoria_ItemsTM item in Items)
                {
                    item.QuestionStatus = 0;
                }
            }
        }

        public byte[] Serialize()
        {
                byte[] buffer = null;
                using (var ms = new MemoryStream())
                {
                    Serializer.Serialize(ms, this);
                    buffer = ms.ToArray();
                }
            return buffer;
        }

        public static object Deserialize(byte[] data)
        {
            using (var ms = new MemoryStream(data))
            {
                ms.Position = 0;
                return Serializer.Deserialize<Model>(ms);
            }
        }

        void PrepareSerializers()
        {
            Serializer.PrepareSerializer<Galnoria_CategoriesTM>(); Serializer.PrepareSerializer<Galnoria_Items_CategoriesTM>(); Serializer.PrepareSerializer<Galnoria_ItemsTM>(); Serializer.PrepareSerializer<Galnoria_ImagesTM>();
            Serializer.PrepareSerializer<Galnoria_FilesTM>(); Serializer.PrepareSerializer<Galnoria_Extra_FieldsTM>(); Serializer.PrepareSerializer<Galnoria_Extra_Fields_GroupsTM>(); Serializer.PrepareSerializer<Galnoria_Extra_Fields_OptionsTM>();
            Serializer.PrepareSerializer<Galnoria_Extra_Fields_Values_DateTM>(); Serializer.PrepareSerializer<Galnoria_Extra_Fields_Values_IntTM>(); Serializer.PrepareSerializer<Galnoria_Extra_Fields_Values_IntTM>();
            Serializer.PrepareSerializer<Galnoria_Extra_Fields_Values_TextTM>(); Serializer.PrepareSerializer<Galnoria_Items_RelatedTM>(); Serializer.PrepareSerializer<Template_StylesTM>();
            Serializer.PrepareSerializer<ColorsTM>(); Serializer.PrepareSerializer<Model>(); Serializer.PrepareSerializer<NotificationTM>(); Serializer.PrepareSerializer<NotifyConnectionTM>();
        }
    }


}
