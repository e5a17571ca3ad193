/*
 * Shows a hazard map screen: a Google Map with clickable region polygons, lazily drawn district
 * polygons and markers, plus a WebView panel whose HTML is built here as strings. On each resume,
 * cached JSON files are read from the personal folder and deserialized into a region info
 * dictionary, a region/district dictionary and a flattened list of district items; then the map,
 * buttons, HTML list and district fills are redrawn. When online, a background thread downloads
 * both documents, saves them, and the callback repeats that pipeline on the UI thread. The field
 * _mapSelected (0 to 3, set by four buttons) picks the layer, and every filter, color, legend and
 * title reads it. Links in the loaded pages call back through a JavaScript interface to open
 * regions, districts, info popups or push settings. UpdateMap needs the GoogleMap from OnMapReady;
 * called earlier, it only sets NeedMapUpdate.
 */
#pragma warning disable 1591

using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.OS;
using Android.Support.V4.Widget;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using CatalogueForms.ViewModel;
using DTO.Models;
using Google.Analytics.Tracking;
using Newtonsoft.Json;
using Org.Json;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Android.Graphics;
using Newtonsoft.Json.Linq;
using Newtonsoft.Json.Serialization;
using Tweetinvi.Core.Extensions;
using System.Text;
using System.Text.RegularExpressions;

namespace CatalogueForms.Droid
{
	[Activity (Label = "Product info", FinishOnTaskLaunch = true, NoHistory = true, ScreenOrientation = ScreenOrientation.Portrait, Theme = "@android:style/Theme.Light.NoTitleBar")]
	public class ProductInfoViewWeatherMap : BaseFragmentActivity, IOnMapReadyCallback
	{
        /// <summary>
        /// Created on first access and kept for the activity's lifetime; CurrentItem and
        /// NavigationList are read from it.
        /// </summary>
        private ProductInfoViewModel _vm;
        public ProductInfoViewModel VM { get { return _vm ?? (_vm = new ProductInfoViewModel()); } }

		LinearLayout _backButton;
		/// <summary>
		/// Each view property caches its FindViewById result. A null lookup, such as one made
		/// before SetContentView, is not cached, so the next access tries again.
		/// </summary>
		public LinearLayout BackButton { get { return _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.backButton)); } }

		LinearLayout _menuButton;
		public LinearLayout MenuButton { get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.menuButton)); } }

        LinearLayout _closePopupButton;
        public LinearLayout ClosePopupButton { get { return _closePopupButton ?? (_closePopupButton = FindViewById<LinearLayout>(Resource.Id.product_image_close_container)); } }
        
        WebView _htmlView;
        public WebView HtmlView { get { return _htmlView ?? (_htmlView = FindViewById<WebView>(Resource.Id.product_webView)); } }

        View _weatherPopup;
        public View WeatherPopup { get { return _weatherPopup ?? (_weatherPopup = FindViewById<View>(Resource.Id.product_phen_info_view)); } }

        WebView _htmlPopupView;
        public WebView HtmlPopupView { get { return _htmlPopupView ?? (_htmlPopupView = FindViewById<WebView>(Resource.Id.product_phen_info_webView)); } }
        
        LinearLayout _mapFragmentContainer;
        public LinearLayout MapFragmentContainer { get { return _mapFragmentContainer ?? (_mapFragmentContainer = FindViewById<LinearLayout>(Resource.Id.navigation_map_fragment_container)); } }

        ImageButton _mapHomeButton;
        public ImageButton MapHomeButton { get { return _mapHomeButton ?? (_mapHomeButton = FindViewById<ImageButton>(Resource.Id.product_phen_map_home)); } }

        ImageButton _mapFireButton;
        public ImageButton MapFireButton { get { return _mapFireButton ?? (_mapFireButton = FindViewById<ImageButton>(Resource.Id.product_phen_map_fire)); } }

        ImageButton _mapWaterButton;
        public ImageButton MapWaterButton { get { return _mapWaterButton ?? (_mapWaterButton = FindViewById<ImageButton>(Resource.Id.product_phen_map_water)); } }

        ImageButton _mapForestButton;
        public ImageButton MapForestButton { get { return _mapForestButton ?? (_mapForestButton = FindViewById<ImageButton>(Resource.Id.product_phen_map_forest)); } }

        private GoogleMap _map;
        /// <summary>
        /// Null until OnMapReady stores the instance; UpdateMap checks for null, while FillDistrict
        /// and HighlightDistrict call it directly.
        /// </summary>
        public GoogleMap Map { get { return _map; } }

        /// <summary>
        /// Not cached: each access asks the FragmentManager again.
        /// </summary>
        public MapFragment MapFrag { get { return (MapFragment)FragmentManager.FindFragmentById(Resource.Id.navigation_map_fragment); } }

        /// <summary>
        /// Set true by UpdateMap when it runs before the map exists; OnCreate resets it to false
        /// after requesting the map.
        /// </summary>
        public bool NeedMapUpdate { get; set; }

        private ObservableNavigationPanelAdapter _navigationAadapter;

        private ListView _navigationListView;
        /// <summary>
        /// NavigationListView and RightPanel resolve the same id, so one view serves as the adapter
        /// target and as the drawer child opened and closed by the menu button.
        /// </summary>
        public ListView NavigationListView { get { return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.right_menu)); } }

        private View _rightPanel;
        public View RightPanel { get { return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.right_menu)); } }

        private DrawerLayout _slidingPanel;
        public DrawerLayout SlidingPanel { get { return _slidingPanel ?? (_slidingPanel = FindViewById<DrawerLayout>(Resource.Id.right_menu_drawer_layout)); } }

        /// <summary>
        /// Legend labels for the fire map, one per FireColors entry 1 to 5. They are read from the
        /// "FireColors" object of the district document, and DEFAULT_FIRE_INTERVALS is used when
        /// that fails or the count is not five.
        /// </summary>
        private List<String> _fireIntervals;

        /// <summary>
        /// Five labels in order, matching FireColors indexes 1 to 5 in GetMapLegend; the last one
        /// is open-ended.
        /// </summary>
        private readonly List<String> DEFAULT_FIRE_INTERVALS = new List<String>
        {
            "1 - 3",
            "4 - 7",
            "8 - 10",
            "11 - 13",
            "14 и более"
        };
        
        /// <summary>
        /// Fill for "opasnost" items in FillDistricts and the first forest-map legend row.
        /// </summary>
        private const string DangerColor = "#FFD228";

        /// <summary>
        /// Fill for "zapret" items in FillDistricts and the second forest-map legend row.
        /// </summary>
        private const string ForbidColor = "#FF7417";

        /// <summary>
        /// On the home map (0), every flooding district gets this one color whatever its status.
        /// </summary>
        private const string UnderfloodingColor = "#0066CC";

        /// <summary>
        /// Indexed by the integer value of UnderflooringStatus: 0 Unknown, 1 Registered, 2
        /// Forecasting, 3 Eliminated. The legend shows entries 1 to 3, and any out-of-range status
        /// falls back to entry 0.
        /// </summary>
        private readonly string[] UnderflooringColors = new[] { UnderfloodingColor, "#74E4FF", "#6656CF", "#005F68" };

        /// <summary>
        /// Indexed by a fire item's color_number. Entry 0 is the fallback for out-of-range numbers,
        /// and the legend uses entries 1 to 5.
        /// </summary>
        private readonly string[] FireColors = new[] { "#FFE137", "#FFE137", "#E89900", "#F35E0C", "#E20000", "#A10100" };

        string logOpenTimeMessage = "";

        /// <summary>
        /// Set when the activity object is constructed; OnCreate appends the milliseconds elapsed
        /// since then to logOpenTimeMessage.
        /// </summary>
        DateTime logOpenTime = DateTime.Now;

        /// <summary>
        /// Keyed by region obtalixCode; null when the regions file is missing or fails to parse.
        /// ShowPhenInfo, OnMarkerClick and OnPolygonClick do nothing while it is null.
        /// </summary>
        private Dictionary<string, ObtalixPhenInfoItem> _obtalixPhenInfo;

        /// <summary>
        /// Keyed by the region keys of the district document; holds region-level layers plus
        /// per-district dictionaries.
        /// </summary>
        private Dictionary<string, ObtalixPhenRegionDataItem> _obtalixPhenData;

        /// <summary>
        /// Flattened view of every district phenomenon, with a visibility mask; set to null when
        /// the district document fails to parse, which hides all four map buttons.
        /// </summary>
        private List<ObtalixPhenDistrictDataItem> _obtalixPhenRegionInfo;

        /// <summary>
        /// HTML descriptions keyed by the id that open_info passes to ShowMoreInfo; read from an
        /// asset file by LoadObtalixPhenDescription.
        /// </summary>
        private Dictionary<string, string> _obtalixPhenDescription;

        /// <summary>
        /// Region outlines; reloaded from assets on every UpdateMap call.
        /// </summary>
        private GeoJFeatureCollection _geoJsonPolygons;

        /// <summary>
        /// District outlines; reloaded from assets on every UpdateMap call and turned into stored
        /// PolygonOptions, not drawn polygons.
        /// </summary>
        private GeoJFeatureCollection _geoJsonDistrictPolygons;

        /// <summary>
        /// Current layer: 0 home, 1 flooding, 2 fire, 3 forest. It starts at 0, and its bit
        /// position 1 &lt;&lt; _mapSelected is tested against item masks.
        /// </summary>
        private int _mapSelected;

        /// <summary>
        /// Kept in a field so the object stays referenced while the WebView calls into it.
        /// </summary>
        private ElrarioMapJsInterface mapJsInterface;

        protected override void OnCreate (Bundle bundle)
        {
            // Records how long passed between construction of the activity and OnCreate.
            logOpenTimeMessage = logOpenTimeMessage + " " + (DateTime.Now - logOpenTime).TotalMilliseconds.ToString();
			base.OnCreate (bundle);

		    // Optional extra. When present it is parsed with int.Parse, so a non-numeric value
		    // throws; an unknown id sets CurrentItem to null, and the selection is then saved
		    // through CurrentStateHelper.
		    string ItemId = Intent.GetStringExtra("ItemId");
            if (!string.IsNullOrEmpty(ItemId))
            {
                Model.Instance.CurrentItem = Model.Instance.Items.FirstOrDefault(x => x.Id == int.Parse(ItemId));
                var currentState = new CurrentStateHelper(ApplicationContext);
                currentState.SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
            }

			// Must come before SetHtmlView, MapFrag and every view property below, since they all
			// look up views in this layout.
			SetContentView (Resource.Layout.ProductInfoViewWeatherMap);
            
            SetHtmlView();
            // The map arrives later in OnMapReady; until then UpdateMap only flags NeedMapUpdate.
            MapFrag.GetMapAsync (this);
            NeedMapUpdate = false;

			// Depends on VM.CurrentItem being set, either from the extra above or earlier; when no
			// category matches, the title is left unchanged.
			Galnoria_CategoriesTM cat = Model.Instance.GetCategory (VM.CurrentItem.CatId);

			if (cat != null)
			{
				SetCustomTitle (cat.Name);
			}

			BackButton.Click += (sender, e) => OnBackPressed ();

			MenuButton.Click += (sender, e) =>
			{
				if (SlidingPanel.IsDrawerOpen (RightPanel))
				{
					SlidingPanel.CloseDrawer (RightPanel);
				}
				else
				{
					SlidingPanel.OpenDrawer (RightPanel);
				}
			};
            
            // The navigation adapter is only wired when the layout has the list; its row views
            // come from UpdateNavigationTemplate.
            if (NavigationListView != null)
			{
                _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList);

                _navigationAadapter.GetTemplate = UpdateNavigationTemplate;

                NavigationListView.Adapter = _navigationAadapter;
                NavigationListView.ItemClick += navigationList_ItemClick;
			}

            // The info popup starts hidden; ShowMoreInfo shows it and the close button hides it
            // again.
            WeatherPopup.Visibility = ViewStates.Gone;
            ClosePopupButton.Click += (sender, e) =>
            {
                WeatherPopup.Visibility = ViewStates.Gone;
            };

            // The four buttons select layers 0 to 3; SwitchMap ignores a tap on the layer already
            // selected.
            MapHomeButton.Click += delegate(object sender, EventArgs args)
            {
                SwitchMap(0);
            };

            MapWaterButton.Click += delegate(object sender, EventArgs args)
            {
                SwitchMap(1);
            };

            MapFireButton.Click += delegate(object sender, EventArgs args)
            {
                SwitchMap(2);
            };

            MapForestButton.Click += delegate(object sender, EventArgs args)
            {
                SwitchMap(3);
            };
            
		    RedButtonHelper.InitRedButton(this);

            // Sends a screen view whose screen name ("&cd") is the current item's name.
            var tracker = EasyTracker.GetInstance(this);
            tracker.Send(MapBuilder.CreateAppView().Set("&cd", VM.CurrentItem.Name).Build());
        }

	    /// <summary>
	    /// Redraws everything for a new layer, in order: button icons and title, map clear and
	    /// redraw (markers only on layer 0), HTML region list, then district fills. FillDistricts
	    /// must come after UpdateMap, because Map.Clear removes the district polygons and
	    /// FillDistrict recreates them from the stored options.
	    /// </summary>
	    private void SwitchMap(int num)
	    {
	        if (_mapSelected == num)
	        {
	            return;
	        }
            _mapSelected = num;
	        ChangeMapButtons();
	        UpdateMap();
            ShowAllRegions();
            FillDistricts();
        }

	    void ChangeMapButtons()
	    {
	        // With no district data, all four buttons are hidden and only the icons and title
	        // below still change.
	        if (_obtalixPhenRegionInfo != null)
	        {
                MapHomeButton.Visibility = _obtalixPhenRegionInfo.Any() ? ViewStates.Visible : ViewStates.Gone;
                MapWaterButton.Visibility = _obtalixPhenRegionInfo.Any(d => d.type == "podtoplenie") ? ViewStates.Visible : ViewStates.Gone;
                MapFireButton.Visibility = _obtalixPhenRegionInfo.Any(d => d.type == "pozar") ? ViewStates.Visible : ViewStates.Gone;
                // The forest button needs zapret or opasnost items, and then shows either on
                // layers 2 and 3 or when there are no fire items at all. Example: data with both
                // fire and zapret items on layer 0 shows home, fire and water (if any), but forest
                // appears only after the user opens the fire map.
                var isVisible = _obtalixPhenRegionInfo.Any(d => d.type == "zapret" || d.type == "opasnost") && (_mapSelected >= 2 || (_mapSelected < 2 && _obtalixPhenRegionInfo.All(d => d.type != "pozar")));
                MapForestButton.Visibility = isVisible ? ViewStates.Visible : ViewStates.Gone;
	        }
	        else
	        {
	            MapHomeButton.Visibility = ViewStates.Gone;
	            MapWaterButton.Visibility = ViewStates.Gone;
	            MapFireButton.Visibility = ViewStates.Gone;
	            MapForestButton.Visibility = ViewStates.Gone;
	        }

	        // Each button shows its "_on" drawable only when its layer is selected.
	        MapHomeButton.SetImageResource(_mapSelected == 0 ? Resource.Drawable.map_home_button_on : Resource.Drawable.map_home_button);
	        MapWaterButton.SetImageResource(_mapSelected == 1 ? Resource.Drawable.map_water_button_on : Resource.Drawable.map_water_button);
	        MapFireButton.SetImageResource(_mapSelected == 2 ? Resource.Drawable.map_fire_button_on : Resource.Drawable.map_fire_button);
	        MapForestButton.SetImageResource(_mapSelected == 3 ? Resource.Drawable.map_forest_button_on : Resource.Drawable.map_forest_button);

	        string text;
	        // Layers 2 and 3 share one title; 0 and any other value use the default one.
	        switch (_mapSelected)
	        {
	            case 1:
	                text = @"Карта паводков";
	                break;
	            case 2:
	            case 3:
	                text = @"Карта пожаров в экосистемах";
	                break;
	            default:
	                text = @"Карта неблагоприятных явлений";
	                break;
	        }
	        SetCustomTitle(text);
	    }

        /// <summary>
        /// The hardware Menu key toggles the drawer like the menu button: it returns false after
        /// closing and true after opening. Other keys go to the base class.
        /// </summary>
        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            if (e.KeyCode == Keycode.Menu)
            {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                {
                    SlidingPanel.CloseDrawer(RightPanel);
                    return false;
                }
                SlidingPanel.OpenDrawer(RightPanel);
                return true;
            }
            return base.OnKeyDown(keyCode, e);
        }

        protected override void OnStart()
        {
            base.OnStart();
        }

        /// <summary>
        /// Configures both WebViews and registers the JavaScript bridge under the name
        /// "JSMapInterface", which is the name the functions in htmlPrefix call. Each bridge event
        /// is marshalled with RunOnUiThread before it touches views or map state.
        /// </summary>
        private void SetHtmlView()
        {
            HtmlView.Settings.SetAppCacheEnabled(false);
            HtmlView.Settings.SetPluginState(WebSettings.PluginState.Off);
            HtmlView.Settings.SetSupportMultipleWindows(false);
            HtmlView.Settings.SetSupportZoom(false);
            HtmlView.Settings.SetGeolocationEnabled(false);
            HtmlView.Settings.JavaScriptEnabled = true;
            HtmlView.Settings.DomStorageEnabled = false;
            mapJsInterface = new ElrarioMapJsInterface(this);
            HtmlView.AddJavascriptInterface(mapJsInterface, "JSMapInterface");

            // open_info passes an id here. Only ids found in _obtalixPhenDescription open the
            // popup; others are ignored.
            mapJsInterface.OnShowMoreInfo += delegate(string data)
            {
                RunOnUiThread(() =>
                {
                    string val;
                    if (_obtalixPhenDescription.TryGetValue(data, out val))
                    {
                        // Turns absolute upload paths into paths relative to the base URL, so
                        // images resolve under the map asset folder.
                        val = val.Replace("/uploads/images", "uploads");
                        // Uses htmlPrefixInfo, which opens a wrapper div with the
                        // "phenomenon_info" id, instead of the panel prefix.
                        HtmlPopupView.LoadDataWithBaseURL("file:///android_asset/map/", htmlPrefixInfo + val + "<div></br></body></html>", mime, encoding, null);
                        WeatherPopup.Visibility = ViewStates.Visible;
                    }
                }); 
            };

            mapJsInterface.OnOpenRegion += delegate(string data)
            {
                RunOnUiThread(() =>
                {
                    // On any layer other than home, a tap on region "7" opens the page of the
                    // "minsk_stolitsa" district, whose items were copied under region "7" during
                    // deserialization. On the home layer it falls through to the normal region
                    // page.
                    if (data == "7" && _mapSelected != 0)
                    {
                        var district = _mapDistrictRegions.FirstOrDefault(r => r.obtalixCode.Equals("minsk_stolitsa"));
                        if (district != null)
                        {
                            ShowPhenDistrictInfo(district);
                            return;
                        }
                    }
                    // Looks up regions by code, not obtalixCode, because the HTML links are
                    // written with r.code. For example, open_region("3") finds the entry whose
                    // obtalixCode is "4".
                    var region = _mapRegions.FirstOrDefault(r => r.code.Equals(data));
                    if (region != null)
                    {
                        ShowPhenInfo(region);
                    }
                });
            };

            mapJsInterface.OnOpenDistrict += delegate(string data)
            {
                RunOnUiThread(() =>
                {
                    // District links carry the obtalixCode, such as "8" or "minsk_stolitsa".
                    var district = _mapDistrictRegions.FirstOrDefault(r => r.obtalixCode.Equals(data));
                    if (district != null)
                    {
                        ShowPhenDistrictInfo(district);
                    }
                });
            };

            // The "all regions" link: rebuilds the region list, which also clears highlights, and
            // reapplies district fills.
            mapJsInterface.OnToAllRegions += delegate(string data)
            {
                RunOnUiThread(() =>
                {
                    ShowAllRegions();
                    FillDistricts();
                });
            };

            // Opens push settings for this map, passing the current item's Id as "map_id".
            mapJsInterface.OnOpenPushSettings += delegate(string data)
            {
                var newIntent = new Intent(this, typeof(SettingsPushActivity));
                newIntent.PutExtra("map_id", VM.CurrentItem.Id);
                StartActivity(newIntent);
            };

            HtmlPopupView.Settings.SetAppCacheEnabled(false);
            HtmlPopupView.Settings.SetPluginState(WebSettings.PluginState.Off);
            HtmlPopupView.Settings.SetSupportMultipleWindows(false);
            HtmlPopupView.Settings.SetSupportZoom(false);
            HtmlPopupView.Settings.SetGeolocationEnabled(false);
            // SingleColumn makes the popup's descriptive HTML fit the screen width.
            HtmlPopupView.Settings.SetLayoutAlgorithm(WebSettings.LayoutAlgorithm.SingleColumn);
            HtmlPopupView.Settings.JavaScriptEnabled = true;
            HtmlPopupView.Settings.DomStorageEnabled = false;
        }

        /// <summary>
        /// Reads a cached document from the "map" folder under the personal folder and returns null
        /// on any exception. The file's last write time is stored in VM.CurrentItem.Modified before
        /// reading. For a missing file that time is far in the past, so GetMapUpdateDateText's
        /// cutoff check hides the update line.
        /// </summary>
        string LoadObtalixInfo(string name)
        {
            try
            {
                var path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + "/map/" + name;
                VM.CurrentItem.Modified = File.GetLastWriteTime(path);
                using (var sr = new StreamReader(path))
                {
                    return sr.ReadToEnd();
                }
            }
            catch (Exception)
            {
                return null;
            }
        }

        void LoadObtalixPhenDescription()
        {
            // The asset has an .html name but is parsed as a JSON object of id to HTML string.
            const string xhr3 = @"map/xhr/xhr3.html";
            using (var stream = Android.App.Application.Context.Assets.Open(xhr3))
            {
                using (var sr = new StreamReader(stream))
                {
                    var phenDescription = sr.ReadToEnd();
                    _obtalixPhenDescription = JsonConvert.DeserializeObject<Dictionary<string, string>>(phenDescription);
                }
            }
        }

        /// <summary>
        /// Static so the download thread can call it without the activity. It creates the "map"
        /// folder if needed and overwrites the named file (append is false).
        /// </summary>
        private static void SaveObtalixInfo(string info, string title)
        {
            var path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            if (!Directory.Exists(path + "/map"))
            {
                Directory.CreateDirectory(path + "/map");
            }
            using (var sw = new StreamWriter(path + "/map/" + title, false))
            {
                sw.Write(info);
            }
        }

        /// <summary>
        /// Same as SaveObtalixInfo but always writes to DistrictsInfoFileName.
        /// </summary>
        private static void SaveObtalixDistrictInfo(string info)
        {
            var path = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal);
            if (!Directory.Exists(path + "/map"))
            {
                Directory.CreateDirectory(path + "/map");
            }
            using (var sw = new StreamWriter(path + "/map/" + DistrictsInfoFileName, false))
            {
                sw.Write(info);
            }
        }

        void DeserializeObtalixInfo(string info)
        {
            // Replaces the field even when parsing fails, so a bad or null document leaves
            // _obtalixPhenInfo null.
            _obtalixPhenInfo = DoDeserializeObtalixInfo(info);
        }

        public static Dictionary<string, ObtalixPhenInfoItem> DoDeserializeObtalixInfo(string info)
        {
            try
            {
                var obtalixPhenInfo = JsonConvert.DeserializeObject<Dictionary<string, ObtalixPhenInfoItem>>(info);

                foreach (var item in obtalixPhenInfo)
                {
                    item.Value.pop_up_opasn = item.Value.pop_up_opasn.Replace("http:///", "");
                    item.Value.pop_up_neblag = item.Value.pop_up_neblag.Replace("http:///", "");
                    item.Value.info = item.Value.info.Replace("http:///", "").Replace("set_rep(\\'info_block\\')", "set_rep('info_block')");
                }
                return obtalixPhenInfo;
            }
            catch (Exception e)
            {
                return null;
            }
        }

        void DeserializeObtalixDistrictInfo(string info)
        {
            try
            {
                // The org.json parser rejects malformed text by throwing, so the outer catch nulls
                // the district list before the lenient Newtonsoft pass runs.
                var ob = new JSONObject(info);
                // With HandleDeserializationError, a member that fails to convert is skipped and
                // the rest of the document still loads.
                _obtalixPhenData = JsonConvert.DeserializeObject<Dictionary<string, ObtalixPhenRegionDataItem>>(info,
                    new JsonSerializerSettings
                    {
                        Error = HandleDeserializationError
                    });

                _obtalixPhenRegionInfo = new List<ObtalixPhenDistrictDataItem>();

                // The city's district data can appear as "minsk_stolitsa" under any region. The
                // first one found is copied into region "7"'s regions dictionary, creating region
                // "7" when absent, so the flattening below gives it parentRegion "7". If region
                // "7" already lists that key, Add throws and the outer catch leaves the list null.
                var minskDistrict = _obtalixPhenData.Values.FirstOrDefault(d => d.minsk_stolitsa != null);
                if (minskDistrict != null)
                {
                    ObtalixPhenRegionDataItem minsk;
                    if (_obtalixPhenData.ContainsKey("7"))
                    {
                        minsk = _obtalixPhenData["7"];
                    }
                    else
                    {
                        minsk = new ObtalixPhenRegionDataItem();
                        _obtalixPhenData.Add("7", minsk);
                    }
                    if (minsk.regions == null)
                    {
                        minsk.regions = new Dictionary<string, ObtalixDistrictDataItem>(1);
                    }
                    minsk.regions.Add("minsk_stolitsa", minskDistrict.minsk_stolitsa);
                }

                // Flattens region → district → phenomenon type → entry into one item per entry.
                // Mask bit n means "visible on layer n". Registered flooding gets 0b0011 = 3
                // (layers 0 and 1), other flooding 0b0010 = 2 (layer 1 only), fire 0b0100 = 4
                // (layer 2 only), and 5class and zapret 0b1001 = 9 (layers 0 and 3).
                foreach (var region in _obtalixPhenData)
                {
                    if (region.Value.regions != null)
                    {
                        foreach (var district in region.Value.regions)
                        {
                            if (district.Value.podtoplenie != null)
                            {
                                foreach (var item in district.Value.podtoplenie)
                                {
                                    _obtalixPhenRegionInfo.Add(new ObtalixPhenDistrictDataItem
                                    {
                                        code = district.Key,
                                        parentRegion = region.Key,
                                        data = item.Value,
                                        type = "podtoplenie",
                                        mask = item.Value.status == UnderflooringStatus.Registered ? 1 << 0 | 1 << 1 : 1 << 1
                                    });
                                }
                            }
                            if (district.Value.pozar != null)
                            {
                                foreach (var item in district.Value.pozar)
                                {
                                    _obtalixPhenRegionInfo.Add(new ObtalixPhenDistrictDataItem
                                    {
                                        code = district.Key,
                                        parentRegion = region.Key,
                                        data = item.Value,
                                        type = "pozar",
                                        mask = 1 << 2
                                    });
                                }
                            }
                            if (district.Value.opasnost != null)
                            {
                                foreach (var item in district.Value.opasnost)
                                {
                                    _obtalixPhenRegionInfo.Add(new ObtalixPhenDistrictDataItem
                                    {
                                        code = district.Key,
                                        parentRegion = region.Key,
                                        data = item.Value,
                                        type = "opasnost",
                                        mask = 1 << 0 | 1 << 3
                                    });
                                }
                            }
                            if (district.Value.zapret != null)
                            {
                                foreach (var item in district.Value.zapret)
                                {
                                    _obtalixPhenRegionInfo.Add(new ObtalixPhenDistrictDataItem
                                    {
                                        code = district.Key,
                                        parentRegion = region.Key,
                                        data = item.Value,
                                        type = "zapret",
                                        mask = 1 << 0 | 1 << 3
                                    });
                                }
                            }
                        }
                    }
                }
                // Reads the "FireColors" object again through a dynamic JObject and sorts it by
                // key as strings, so with ten or more keys "10" sorts before "2". When the last
                // label is only digits, the open-ended suffix is added: "14" becomes "14 и более".
                // A missing key, a non-object value or an empty list (index -1 throws) falls back
                // to the defaults.
                try
                {
                    var dict = JsonConvert.DeserializeObject(info);
                    _fireIntervals = ((IEnumerable<KeyValuePair<string, JToken>>)((dynamic)dict)["FireColors"])
                        .ToDictionary(kvp => kvp.Key, kvp => kvp.Value.ToString()).OrderBy(p => p.Key).Select(p => p.Value).ToList();
                    var last = _fireIntervals[_fireIntervals.Count - 1].Trim();
                    if (Regex.IsMatch(last, @"^\d+$"))
                    {
                        _fireIntervals[_fireIntervals.Count - 1] = _fireIntervals[_fireIntervals.Count - 1] + " и более";
                    }
                }
                catch (Exception e)
                {
                    _fireIntervals = DEFAULT_FIRE_INTERVALS;
                }
            }
            catch (Exception e)
            {
                _obtalixPhenRegionInfo = null;
            }
        }

        /// <summary>
        /// Marking the error handled makes Newtonsoft skip the failing member and keep
        /// deserializing.
        /// </summary>
        public void HandleDeserializationError(object sender, Newtonsoft.Json.Serialization.ErrorEventArgs errorArgs)
        {
            var currentError = errorArgs.ErrorContext.Error.Message;
            errorArgs.ErrorContext.Handled = true;
        }

        private void DownloadObtalixPhenInfo()
        {
            // Declared outside the try because the download callback below captures and reassigns
            // it.
            var obtalixPhenRegionInfoJson = "";
            // First phase: draw at once from the cached files. Every exception is swallowed, and
            // UpdateMap returns early if the map is not ready yet.
            try
            {
                var obtalixPhenInfoJson = LoadObtalixInfo(RegionsInfoFileName);
                DeserializeObtalixInfo(obtalixPhenInfoJson);
                obtalixPhenRegionInfoJson = LoadObtalixInfo(DistrictsInfoFileName);
                DeserializeObtalixDistrictInfo(obtalixPhenRegionInfoJson);
                UpdateMap();
                ChangeMapButtons();
                ShowAllRegions();
                FillDistricts();
            }
            catch (Exception e)
            {
            }

            // Second phase when online: the callback receives the freshly downloaded regions
            // document, while the districts document is re-read from disk, where the download
            // thread has already saved it.
            if (NetworkUtils.IsOnline())
            {
                DownloadObtalixInfo(obtalixPhenInfoJson =>
                {
                    RunOnUiThread(() =>
                    {
                        DeserializeObtalixInfo(obtalixPhenInfoJson);
                        obtalixPhenRegionInfoJson = LoadObtalixInfo(DistrictsInfoFileName);
                        DeserializeObtalixDistrictInfo(obtalixPhenRegionInfoJson);
                        UpdateMap();
                        ShowAllRegions();
                        ChangeMapButtons();
                        FillDistricts();
                    });
                });
            }

            // Runs synchronously on every resume; ShowMoreInfo needs this dictionary.
            LoadObtalixPhenDescription();
        }

        /// <summary>
        /// Runs both requests one after another on a new thread. Each non-null response is saved
        /// under its fixed file name, and the callback gets the regions string, which may be null.
        /// The callback runs on that background thread, so callers wrap their work in
        /// RunOnUiThread. Any exception ends the thread without calling back.
        /// </summary>
        public static void DownloadObtalixInfo(Action<string> callback)
        {
            new Thread(() =>
            {
                try
                {
                    var obtalixPhenInfoJson = WebRequestHelper.GetStringFromWebRequest("http://phen-map.example/ru/getPhenInfo/");
                    if (obtalixPhenInfoJson != null)
                    {
                        SaveObtalixInfo(obtalixPhenInfoJson, RegionsInfoFileName);
                    }
                    var obtalixPhenRegionInfoJson = WebRequestHelper.GetStringFromWebRequest("http://phen-map.example/ru/map/getPhenData/");
                    if (obtalixPhenRegionInfoJson != null)
                    {
                        SaveObtalixInfo(obtalixPhenRegionInfoJson, DistrictsInfoFileName);
                    }
                    callback(obtalixPhenInfoJson);
                }
                catch (Exception e)
                {
                }
            }).Start();
        }

        /// <summary>
        /// Resets region outlines and the selected district, then loads the panel: update line,
        /// legend, one link per region that has data for the current layer (or the "no phenomena"
        /// message), the push-settings link and the credits footer.
        /// </summary>
        public void ShowAllRegions()
        {
            ClearRegionPolygonsColor();
            ClearSelectedDistrict();
            var html = GetMapUpdateDateText() + GetMapLegend();
            var regions = _mapRegions.Where(r => RegionInUse(r.obtalixCode));
            if (regions.Any())
            {
                foreach (var r in regions)
                {
                    // The link passes r.code because OnOpenRegion looks regions up by code, while
                    // RegionInUse above filters by obtalixCode.
                    html += string.Format(@"<a><div class='obl_title' onclick='open_region(""{0}"")'>{1}</div></a>", r.code, r.name);
                }
            }
            else
            {
                html += defaultWeatherMessage;
            }
            HtmlView.LoadDataWithBaseURL("file:///android_asset/map/", htmlPrefix + html + "<div><a onclick=\"open_push_settings()\" class=\"rep_link_s\">Настройки уведомлений >> </a><div/><hr/><div class=\"copyright\"><div>Карта создана в рамках реализации проекта \"Форум восточных стран по климатическим изменениям\".</div>\n<div><img src=\"credits/redcross.png\"><img src=\"credits/elrario.png\"><img src=\"credits/obtalix.png\"></div>\n<div><img src=\"credits/climate.jpg\"><img src=\"credits/eu.jpg\"><img src=\"credits/austrian.jpg\"><img src=\"credits/cross.jpg\"></div>\n<div>Проект финансируется Европейским союзом</div>\n</div>\n</br></br></br></br></body></html>", mime, encoding, null);
        }

	    /// <summary>
	    /// On the home layer a region counts if it has region info, or region-level flooding,
	    /// 5class or zapret data. On any layer it also counts if one of its flattened district
	    /// items passes the current mask. Example: on layer 2, a fire item under parentRegion "1"
	    /// lists region "1".
	    /// </summary>
	    private bool RegionInUse(string obtalixCode)
	    {
	        if (_mapSelected == 0 && _obtalixPhenInfo != null && _obtalixPhenInfo.ContainsKey(obtalixCode))
	        {
	            return true;
	        }
	        if (_mapSelected == 0 && _obtalixPhenData != null && _obtalixPhenData.ContainsKey(obtalixCode))
	        {
	            var data = _obtalixPhenData[obtalixCode];
	            if (data.podtoplenie != null || data.opasnost != null || data.zapret != null)
	            {
	                return true;
	            }
	        }
	        if (_obtalixPhenRegionInfo != null && _obtalixPhenRegionInfo.Any(data => data.parentRegion == obtalixCode && IsDataInUse(data)))
	        {
	            return true;
	        }
	        return false;
	    }

	    /// <summary>
	    /// Clears every district fill, then colors the district of each item visible on the current
	    /// layer. Items run in flattening order (flooding, fire, 5class, zapret per district), so
	    /// on layer 0 a district with both registered flooding and zapret ends up in ForbidColor.
	    /// </summary>
	    public void FillDistricts()
	    {
            ClearDistrictPolygonsColor();
            if (_obtalixPhenRegionInfo != null)
            {
                var data = _obtalixPhenRegionInfo.Where(IsDataInUse);
                foreach (var item in data)
                {
                    if (item.type == "podtoplenie")
                    {
                        // Missing or mistyped data falls back to Unknown (0), which maps to
                        // UnderflooringColors[0].
                        FillDistrict(item.code, GetUnderflooringColor((int)((item.data as ObtalixPhenUnderflooringConditions)?.status ?? UnderflooringStatus.Unknown)));
                    }
                    else if (item.type == "pozar")
                    {
                        // Missing or mistyped data gives color number 0, the fallback entry.
                        FillDistrict(item.code, GetFireColor((item.data as ObtalixPhenDataFireConditions)?.color_number ?? 0));
                    }
                    else if (item.type == "opasnost")
                    {
                        FillDistrict(item.code, DangerColor);
                    }
                    else if (item.type == "zapret")
                    {
                        FillDistrict(item.code, ForbidColor);
                    }
                }
            }
        }

	    /// <summary>
	    /// Example on layer 3: 1 &lt;&lt; 3 = 8; zapret mask 9 &amp; 8 = 8 is shown, flooding mask
	    /// 3 &amp; 8 = 0 is hidden.
	    /// </summary>
	    private bool IsDataInUse(ObtalixPhenDistrictDataItem data)
	    {
	        return ((1 << _mapSelected) & data.mask) > 0;
	    }

	    /// <summary>
	    /// Layer 0 ignores status. On other layers the status indexes UnderflooringColors:
	    /// Eliminated (3) gives the last entry, and any value outside 0..3 gives entry 0.
	    /// </summary>
	    private string GetUnderflooringColor(int status)
	    {
	        if (_mapSelected == 0)
	        {
	            return UnderfloodingColor;
	        }
	        if (status >= 0 && status < UnderflooringColors.Length)
	        {
	            return UnderflooringColors[status];
	        }
	        return UnderflooringColors[0];
	    }

	    /// <summary>
	    /// Example: color_number 3 gives FireColors[3]; 6, 7 or -1 fall back to FireColors[0].
	    /// </summary>
	    private string GetFireColor(int num)
	    {
	        if (num >= 0 && num < FireColors.Length)
	        {
	            return FireColors[num];
	        }
	        return FireColors[0];
	    }

	    /// <summary>
	    /// Restores the thin white outline of the last highlighted district and forgets it.
	    /// </summary>
	    private void ClearSelectedDistrict()
	    {
	        if (_selectedDistrictPolygon != null)
	        {
	            _selectedDistrictPolygon.StrokeColor = (int)Color.White;
	            _selectedDistrictPolygon.StrokeWidth = 1;
	            _selectedDistrictPolygon = null;
	        }
        }

        /// <summary>
        /// True when any region has region-level 5class, zapret or flooding data. AddMarkers then
        /// switches the region pins to their transparent drawables, since those regions also get
        /// separate layer pins.
        /// </summary>
        public bool UseTransparentIcons()
        {
            if (_obtalixPhenData != null)
            {
                return
                    _obtalixPhenData.Any(
                        d => d.Value.opasnost != null || d.Value.zapret != null || d.Value.podtoplenie != null);
            }
            return false;
        }

	    /// <summary>
	    /// District polygons are created on first use from the options UpdateMap stored, at ZIndex
	    /// 1, under the transparent, clickable region polygons at ZIndex 2. Only the first district
	    /// whose obtalixCode matches is filled; a code with no entry or no stored outline does
	    /// nothing.
	    /// </summary>
	    public void FillDistrict(string code, string color)
	    {
	        foreach (var district in _mapDistrictRegions)
	        {
                if (district.obtalixCode == code)
                {
                    if (district.polygon == null && district.polygonOptions != null)
                    {
                        district.polygon = Map.AddPolygon(district.polygonOptions);
                        district.polygon.ZIndex = 1;
                    }
                    if (district.polygon == null)
                    {
                        break;
                    }
                    district.polygon.FillColor = (int) Color.ParseColor(color);
                    district.polygon.StrokeColor = (int)Color.White;
                    district.polygon.StrokeWidth = 1;
                    break;
                }
	        }
	    }

        /// <summary>
        /// Clears the previous selection, creates the polygon if needed the same way FillDistrict
        /// does, thickens its white outline to 4 and remembers it for ClearSelectedDistrict.
        /// </summary>
        public void HighlightDistrict(MapRegion district)
        {
            ClearSelectedDistrict();

            if (district.polygon == null && district.polygonOptions != null)
            {
                district.polygon = Map.AddPolygon(district.polygonOptions);
                district.polygon.ZIndex = 1;
            }

            if (district.polygon != null)
            {
                district.polygon.StrokeColor = (int)Color.White;
                district.polygon.StrokeWidth = 4;

                _selectedDistrictPolygon = district.polygon;
            }
        }

        /// <summary>
        /// Layers 1 and 2 show fixed headings, and layer 3 shows none. Layer 0 shows a line only
        /// when Modified passes the cutoff: "updated" when the cached file is under five minutes
        /// old, otherwise the file time in the current culture's short "g" format.
        /// </summary>
        public string GetMapUpdateDateText()
        {
            if (_mapSelected == 1)
            {
                return "<p style=\"font-size: medium;padding-top: 0;padding-bottom: 0;\">Карта паводковой обстановки за сутки</p>";
            }
            if (_mapSelected == 2)
            {
                return "<p style=\"font-size: medium;padding-top: 0;padding-bottom: 0;\">Оперативная обстановка с природными пожарами за сутки</p>";
            }
            if (_mapSelected == 3)
            {
                return "";
            }
            if (_mapSelected == 0 && VM.CurrentItem.Modified > new DateTime(2000, 1, 1))
            {
                if ((DateTime.Now - VM.CurrentItem.Modified).TotalMinutes < 5)
                {
                    return "<p style=\"font-size: small;padding-top: 0;padding-bottom: 0;\">" + Resources.GetString(Resource.String.MapPhenUpdated) + "</p>";
                }
                return "<p style=\"font-size: small;padding-top: 0;padding-bottom: 0;\">" + Resources.GetString(Resource.String.MapPhenUpdateTime) + " " + VM.CurrentItem.Modified.ToString("g") + "</p>";
            }
            return "";
        }

        public string GetMapLegend()
		{
		    StringBuilder builder = new StringBuilder();
		    // Layers 1 to 3 add 2px vertical border spacing between color rows; layer 0's pin
		    // table has none.
		    builder.Append("<table style=\"padding-top: 0;padding-bottom: 0;border-collapse: separate;");
		    if (_mapSelected != 0)
		    {
		        builder.Append("border-spacing: 0 2px;");
		    }
		    builder.Append("\">");
            if (_mapSelected == 0)
            {
                // Layer 0 always shows the two pin meanings, then one row per region-level layer
                // present in the data.
                builder.Append("<tr><td style=\"border:0;padding:0\"><img width=\"32\" height=\"32\" src=\"file:///android_asset/map/map_pin1.png\"></td><td style=\"border:0;padding:0;padding-right:10\">Неблагоприятное явление</td><td style=\"border:0;padding:0\"><img width=\"32\" height=\"32\" src=\"file:///android_asset/map/map_pin2.png\"></td><td style=\"border:0;padding:0\">Опасное явление</td></tr>");
                if (_obtalixPhenData != null)
                {
                    if (_obtalixPhenData.Any(d => d.Value.opasnost != null))
                    {
                        builder.Append("<tr style=\"background: #ffffff;\"><td style=\"border:0;padding:0\"><img width=\"30\" height=\"30\" src=\"file:///android_asset/map/desimages/legend_5class_phen.png\"></td><td colspan=\"3\" style=\"border:0;padding:0;padding-right:10\">5 класс пожарной опасности</td></tr>");
                    }
                    // The zapret row appears only when some region has zapret without 5class. If
                    // every region with zapret also has 5class, only the 5class row appears.
                    if (_obtalixPhenData.Any(d => d.Value.zapret != null && d.Value.opasnost == null))
                    {
                        builder.Append("<tr style=\"background: #ffffff;\"><td style=\"border:0;padding:0\"><img width=\"30\" height=\"30\" src=\"file:///android_asset/map/desimages/legend_zapret_phen.png\"></td><td colspan=\"3\" style=\"border:0;padding:0;padding-right:10\">Запрет на посещение лесов</td></tr>");
                    }
                    if (_obtalixPhenData.Any(d => d.Value.podtoplenie != null))
                    {
                        builder.Append("<tr style=\"background: #ffffff;\"><td style=\"border:0;padding:0\"><img width=\"30\" height=\"30\" src=\"file:///android_asset/map/desimages/legend_podtopl_phen.png\"></td><td colspan=\"3\" style=\"border:0;padding:0;padding-right:10\">Подтопления</td></tr>");
                    }
                }
            }
            else
            {
                // Row template: {0} is the swatch color and {1} the label.
                const string colors = "<tr style=\"background: #ffffff;\"><td width=\"30\" height=\"15\" style=\"border:0;padding:0;background: {0};\"></td><td width=\"350\" style=\"border:0;padding:0;padding-right:10;padding-left:10\">{1}</td></tr>";
                if (_mapSelected == 1)
		        {
                    // Entries 1 to 3 match the Registered, Forecasting and Eliminated statuses;
                    // entry 0 is left out of the legend.
                    builder.Append(String.Format(colors, UnderflooringColors[1], "Зарегистрированы подтопления"));
                    builder.Append(String.Format(colors, UnderflooringColors[2], "Прогнозируются подтопления"));
                    builder.Append(String.Format(colors, UnderflooringColors[3], "Подтопления ликвидированы"));
                }
		        else if (_mapSelected == 2)
		        {
                    // The loop below reads exactly five labels, so any other count (for example
                    // four intervals from the server) switches to the defaults.
                    if (_fireIntervals == null || _fireIntervals.Count != 5)
                    {
                        _fireIntervals = DEFAULT_FIRE_INTERVALS;
                    }
		            builder.Append("<caption style=\"font-weight: normal;font-size: medium;padding: 0 2px\">Количество пожаров</caption>");
		            for (var i = 0; i < 5; i++)
		            {
		                // Label i is paired with FireColors[i + 1], so the first label gets entry
		                // 1 and entry 0 never appears in the legend.
		                builder.Append(String.Format(colors, FireColors[i+1], HtmlText(_fireIntervals[i])));
                    }
		        }
		        else if (_mapSelected == 3)
		        {
		            builder.Append(String.Format(colors, DangerColor, "5 класс пожарной опасности"));
                    builder.Append(String.Format(colors, ForbidColor, "Запрет на посещение лесов"));
		        }
		    }
		    builder.Append("</table>");
		    return builder.ToString();
		}

        /// <summary>
        /// Builds a region's panel page. It does nothing while region info is null, even when
        /// district data exists, and it highlights the region and clears any selected district.
        /// </summary>
        void ShowPhenInfo(MapRegion region)
        {
            if (_obtalixPhenInfo == null)
            {
                return;
            }
            HighlightRegion(region);
            ClearSelectedDistrict();
            var regionHtml = string.Format("{0}<div class='obl_title'>{1}</div><div class=\"obl_gr\"><p>{2}</p><a onclick=\"set_rep('info_block')\" class=\"rep_link_s\">Вся республика >> </a></div>", htmlPrefix, region.name, _mapSelected == 0 ? defaultWeatherMessage : "");
            // When region info is empty, regions "5" and "7" both take the title of the combined
            // "57" table entry.
            if (_obtalixPhenInfo.Count == 0)
            {
                if (region.code == "5" || region.code == "7")
                {
                    regionHtml = string.Format("{0}<div class='obl_title'>{1}</div><div class=\"obl_gr\"><p>{2}</p><a onclick=\"set_rep('info_block')\" class=\"rep_link_s\">Вся республика >> </a></div>", htmlPrefix, _mapRegions.FirstOrDefault(t => t.code == "57").name, _mapSelected == 0 ? defaultWeatherMessage : "");
                }
            }
            // On the home layer, a region with info replaces the default page with its info HTML.
            if (_mapSelected == 0)
            {
                foreach (var phenItem in _obtalixPhenInfo)
                {
                    if (phenItem.Key.Equals(region.obtalixCode))
                    {
                        regionHtml = string.Format("{0}<div class='obl_title'>{1}</div>{2}", htmlPrefix, region.name, phenItem.Value.info);
                        break;
                    }
                }
            }
            // Removes a trailing "</div>" (six characters) so district links go inside the last
            // block; the same tag is added back near the end. Example: "...>> </a></div>" becomes
            // "...>> </a>", gets "</br></br>" and links, then "</div>" again.
            var addClosingDiv = regionHtml.EndsWith("</div>");
            if (addClosingDiv)
            {
                regionHtml = regionHtml.Substring(0, regionHtml.Length - 6);
            }
            regionHtml += "</br></br>";

            // For region "7", the city items are inserted just before the "all republic" link when
            // one exists, otherwise appended.
            if (_obtalixPhenRegionInfo != null && region.code == "7")
            {
                int idx = regionHtml.IndexOf("<a onclick=\"set_rep('info_block')\"", StringComparison.Ordinal);
                if (idx == -1)
                {
                    regionHtml += GetMinskDistrictInfo();
                }
                else
                {
                    regionHtml = regionHtml.Insert(idx, GetMinskDistrictInfo());
                }
            }
            else if (_obtalixPhenRegionInfo != null && _obtalixPhenRegionInfo.Count > 0)
            {
                // Other regions list a link for each of their districts with at least one item
                // visible on the current layer.
                var districts = _mapDistrictRegions.Where(d => d.parentObtalixCode == region.obtalixCode);
                foreach (var district in districts)
                {
                    if (_obtalixPhenRegionInfo.Any(phenItem => phenItem.code == district.obtalixCode && IsDataInUse(phenItem)))
                    {
                        regionHtml += string.Format(@"<a><div class='reg_title' onclick='open_district(""{0}"")'>{1}</div></a>", district.obtalixCode, district.name);
                    }
                }
            }
            if (addClosingDiv)
            {
                regionHtml += "</div>";
            }
            regionHtml += htmlPostfix;
            HtmlView.LoadDataWithBaseURL("file:///android_asset/map/", regionHtml, mime, encoding, null);
        }

        /// <summary>
        /// Collects item HTML for everything flattened under parentRegion "7", which holds the city
        /// entries copied in during deserialization, filtered by the current layer.
        /// </summary>
        private string GetMinskDistrictInfo()
        {
            string regionHtml = "";
            foreach (var phenItem in _obtalixPhenRegionInfo.Where(d => d.parentRegion == "7" && IsDataInUse(d)))
            {
                regionHtml += GenerateDistrictDateHtml(phenItem);
            }
            return regionHtml;
        }

        /// <summary>
        /// Builds a district page: it highlights the polygon and finds the parent region by
        /// obtalixCode. The parent title uses the "57" entry under the same empty-info rule as
        /// ShowPhenInfo. The city district (parent "7") gets only the republic link; every other
        /// district also gets a link back to its region.
        /// </summary>
        void ShowPhenDistrictInfo(MapRegion district)
        {
            HighlightDistrict(district);
            var region = _mapRegions.FirstOrDefault(r => r.obtalixCode == district.parentObtalixCode);
            var centralCheck = _obtalixPhenInfo != null && _obtalixPhenInfo.Count == 0 && (region.code == "5" || region.code == "7");
            var title = centralCheck ? _mapRegions.FirstOrDefault(t => t.code == "57").name : region.name;
            var backLink = @"<div><a onclick=""set_rep('info_block')"" class=""rep_link_s"">Вся республика &gt;&gt; </a></div>";
            if (district.parentObtalixCode != "7")
            {
                backLink = string.Format(@"<div style=""padding-bottom: 10px;""><a onclick='open_region(""{0}"")' class=""rep_link_s"">{1} &gt;&gt; </a></div>", region.code, title) + backLink;
            }
            // Default page with the "no phenomena" message, used when the district has no items
            // visible on this layer.
            var districtHtml = string.Format("{0}<div class='obl_title'>{1}</div><p>{2}</p><p>{3}</p>{4}", htmlPrefix, district.name, defaultWeatherMessage, backLink, htmlPostfix);
            var phenHtml = "";
            foreach (var phenItem in _obtalixPhenRegionInfo.Where(d => d.code == district.obtalixCode && IsDataInUse(d)))
            {
                phenHtml += GenerateDistrictDateHtml(phenItem);
            }
            if (!string.IsNullOrEmpty(phenHtml))
            {
                phenHtml = "<div class=\"obl_gr\">" + phenHtml + backLink + "</div>";
                districtHtml = string.Format("{0}<div class='obl_title'>{1}</div>{2}{3}", htmlPrefix, district.name, phenHtml, htmlPostfix);
            }

            HtmlView.LoadDataWithBaseURL("file:///android_asset/map/", districtHtml, mime, encoding, null);
        }

	    /// <summary>
	    /// Renders one phenomenon block: a per-type image, a date and heading line, an optional
	    /// description and an "open_info" link. Its infoUrl key is later looked up in the
	    /// description dictionary by ShowMoreInfo. Flooding starts with its own key; every other
	    /// type keeps the default.
	    /// </summary>
	    private string GenerateDistrictDateHtml(ObtalixPhenDistrictDataItem item)
	    {
            string title = HtmlText(item.data?.title ?? "");
	        string desc = "";
	        string img = "";
	        string datePeriod = "";
            string infoUrl = "poseschenie-lesov-ugroza-pozhara";
	        // Flooding detail lines are built only on layers 1 to 3; on layer 0 a flooding block
	        // shows just the date and heading.
	        var isShowing = _mapSelected != 0;
	        switch (item.type)
	        {
	            case "podtoplenie":
                    infoUrl = "polovodje_povodok";
	                img = @"podtopl_phen.png";
                    datePeriod = "<b>Подтопления</b>";
	                var data = item.data as ObtalixPhenUnderflooringConditions;
	                if (data == null)
	                {
	                    break;
	                }
	                if (data.status == UnderflooringStatus.Registered)
	                {
	                    datePeriod = "<b>Зарегистрированы подтопления паводковыми водами</b>";
	                }
	                if (data.date != null)
	                {
	                    // Only the text before the first space is kept, so a value with a date and
	                    // a time shows just the date.
	                    datePeriod = HtmlText(data.date.Split(' ')[0]) + "<br>" + datePeriod;
	                }
	                if (!isShowing)
	                {
	                    break;
	                }
                    var descList = new List<String>();
                    // Counted lines; the city district does not list settlements.
                    if (data.nasel_punkti != null && item.code != "minsk_stolitsa")
	                {
	                    descList.Add(HtmlText(data.nasel_punkti.name) + ": <b>" + HtmlText(data.nasel_punkti.value) + "</b>");
	                }
	                if (data.sadov_tovar != null)
	                {
	                    descList.Add(HtmlText(data.sadov_tovar.name) + ": <b>" + HtmlText(data.sadov_tovar.value) + "</b>");
	                }
	                if (data.road != null)
	                {
	                    descList.Add(HtmlText(data.road.name) + ": <b>" + HtmlText(data.road.value) + "</b>");
	                }
	                if (data.bridge != null)
	                {
	                    descList.Add(HtmlText(data.bridge.name) + ": <b>" + HtmlText(data.bridge.value) + "</b>");
	                }
                    // The intro line is added only when at least one counted line exists, using
                    // the district name from GetRegionNameAbl.
                    if (!descList.IsEmpty())
	                {
                        descList.Insert(0, "В " + GetRegionNameAbl(item.code) + " подтоплено");
	                }
	                if (data.podtopl_status?.str1 != null)
	                {
	                    descList.Add("<b>" + HtmlText(data.podtopl_status.str1) + "</b>");
	                }
	                if (data.podtopl_status?.str2 != null)
	                {
	                    descList.Add("<b>" + HtmlText(data.podtopl_status.str2) + "</b>");
	                }
	                desc = string.Join("<br>", descList);
	                break;
	            case "pozar":
	                img = @"pozhar_phen.png";
	                datePeriod = "<b>Пожары</b>";
	                var pozarData = item.data as ObtalixPhenDataFireConditions;
	                if (pozarData == null)
	                {
	                    break;
	                }
	                if (pozarData.date != null)
	                {
	                    datePeriod = HtmlText(pozarData.date.Split(' ')[0]) + "<br>" + datePeriod;
	                }
	                // The fire count is always shown once data is present, even when it is 0.
	                datePeriod += "<br><b>Количество пожаров: </b>" + pozarData.pozar_number;
                    var pozarList = new List<String>();
                    if (pozarData.forest != null)
                    {
                        pozarList.Add(HtmlText(pozarData.forest.name) + ": <b>" + HtmlText(pozarData.forest.value) + "</b>");
                        if (pozarData.forest.square != null)
                        {
                            // Adds the area unit only when missing and writes the result back into
                            // the data object, so rendering the same item again does not add it
                            // twice. Example: "12.5" is shown as "12,5 га".
                            if (!pozarData.forest.square.EndsWith("га"))
                            {
                                pozarData.forest.square += " га";
                            }
                            pozarList.Add("Площадь: <b>" + HtmlText(pozarData.forest.square.Replace('.', ',')) + "</b>");
                        }
                        // The empty entries become blank lines between groups after Join; a
                        // trailing "<br>" is removed below when the last group leaves one.
                        pozarList.Add(string.Empty);
                    }
                    if (pozarData.peat != null)
                    {
                        pozarList.Add(HtmlText(pozarData.peat.name) + ": <b>" + HtmlText(pozarData.peat.value) + "</b>");
                        if (pozarData.peat.square != null)
                        {
                            if (!pozarData.peat.square.EndsWith("га"))
                            {
                                pozarData.peat.square += " га";
                            }
                            pozarList.Add("Площадь: <b>" + HtmlText(pozarData.peat.square.Replace('.', ',')) + "</b>");
                        }
                        pozarList.Add(string.Empty);
                    }
                    if (pozarData.grass != null)
                    {
                        pozarList.Add(HtmlText(pozarData.grass.name) + ": <b>" + HtmlText(pozarData.grass.value) + "</b>");
                        if (pozarData.grass.square != null)
                        {
                            if (!pozarData.grass.square.EndsWith("га"))
                            {
                                pozarData.grass.square += " га";
                            }
                            pozarList.Add("Площадь: <b>" + HtmlText(pozarData.grass.square.Replace('.', ',')) + "</b>");
                        }
                    }
	                desc = string.Join("<br>", pozarList);
                    if (desc.EndsWith("<br>"))
	                {
	                    desc = desc.Substring(0, desc.Length - 4);
	                }
	                break;
	            case "zapret":
	                img = @"zapret_phen.png";
	                datePeriod = "<b>Запрет на посещение лесов</b>";
	                var zapretData = item.data as ObtalixPhenForbidConditions;
	                if (zapretData == null)
	                {
	                    break;
	                }
	                // The line break is added only when at least one date exists. Trim removes the
	                // trailing space left when only date_from is present.
	                if (zapretData.date_from != null || zapretData.date_to != null)
	                {
                        datePeriod += "<br>";
	                }
	                if (zapretData.date_from != null)
	                {
	                    datePeriod += "c " + HtmlText(zapretData.date_from.Split(' ')[0]) + " ";
                    }
	                if (zapretData.date_to != null)
	                {
	                    datePeriod += "по " + HtmlText(zapretData.date_to.Split(' ')[0]);
	                }
	                datePeriod = datePeriod.Trim();
	                break;
	            case "opasnost":
	                img = @"5class_phen.png";
	                datePeriod = "<b>5 класс пожарной опасности</b>";
	                var opasnostData = item.data as ObtalixPhenDangerConditions;
	                if (opasnostData == null)
	                {
	                    break;
	                }
	                if (opasnostData.date_from != null || opasnostData.date_to != null)
	                {
	                    datePeriod += "<br>";
	                }
	                if (opasnostData.date_from != null)
	                {
	                    datePeriod += "c " + HtmlText(opasnostData.date_from.Split(' ')[0]) + " ";
	                }
	                if (opasnostData.date_to != null)
	                {
	                    datePeriod += "по " + HtmlText(opasnostData.date_to.Split(' ')[0]);
	                }
	                datePeriod = datePeriod.Trim();
	                break;
	        }
	        // Placeholders: {0} image file, {1} date and heading, {2} description, {3} info key,
	        // {4} encoded title. The title is HTML-encoded so quotes in it stay inside the alt and
	        // title attributes.
	        return string.Format(@"<div class=""phen_item"" onclick=""open_info('phenomenon_info', '{3}')""><div class=""phen_img""><img height=""50"" src=""desimages/{0}"" alt=""{4}"" title=""{4}""/></div><div class=""phen_info""><div class=""phen_date""></div>{1}</div><div class=""clear""></div><div class=""phen_info_hover""><div style=""font-size: 14px;"">{2}</div><a title=""Смотрите рекомендации МЧС"" alt=""Смотрите рекомендации МЧС"">МЧС рекомендует</a></div></div>", img, datePeriod, desc, infoUrl, title);
	    }

        private static string HtmlText(string text)
        {
            // Every server value goes through this before being inserted into HTML; null input
            // gives null, which string concatenation treats as empty.
            return System.Net.WebUtility.HtmlEncode(text);
        }

        /// <summary>
        /// Gives the district name in the locative form used after "В". Example: "Брестский район"
        /// becomes "Брестском районе". The city code has a fixed form, and an unknown code gives a
        /// generic word.
        /// </summary>
        private string GetRegionNameAbl(string code)
        {
            if (code == "minsk_stolitsa")
            {
                return "Минске";
            }
            var district = _mapDistrictRegions.FirstOrDefault(d => d.obtalixCode == code);
            if (district == null)
            {
                return "районе";
            }
            return district.name.Replace("ий район", "ом районе");
	    }

        void InitMap()
        {
            try
            {
                // Without Play Services, the method returns before the camera move and listeners
                // are set up.
                Android.Gms.Maps.MapsInitializer.Initialize(ApplicationContext);
            }
            catch (Android.Gms.Common.GooglePlayServicesNotAvailableException e)
            {
                return;
            }
            // Posted so the camera move runs after layout. A bounds update with padding (20 px
            // here) needs the map view to have a size.
            Window.DecorView.Post(() => Map.MoveCamera(CameraUpdateFactory.NewLatLngBounds(countryBounds, 20)));

            Map.PolygonClick += (sender, args) =>
            {
                OnPolygonClick(args.Polygon);
            };
            Map.MarkerClick += (sender, args) =>
            {
                OnMarkerClick(args.Marker);
            };
            Map.UiSettings.RotateGesturesEnabled = false;
            Map.UiSettings.TiltGesturesEnabled = false;
            Map.UiSettings.MapToolbarEnabled = false;
            Map.MapType = GoogleMap.MapTypeTerrain;
        }

        /// <summary>
        /// Full redraw: Map.Clear removes every overlay, so district polygon references are reset
        /// and recreated lazily later. Region polygons and markers are assigned again below.
        /// </summary>
        private void UpdateMap()
        {
            if (Map == null)
            {
                NeedMapUpdate = true;
                return;
            }
            Map.Clear();
            foreach (var district in _mapDistrictRegions)
            {
                district.polygon = null;
            }

            var overlay = new GroundOverlayOptions();
            overlay.InvokeImage(BitmapDescriptorFactory.FromResource(Resource.Drawable.map_background));
            overlay.PositionFromBounds(countryBounds);
            Map.AddGroundOverlay(overlay);

            AddMarkers();

            LoadGeoJsonDistrictPolygons();
            // GeoJSON stores [longitude, latitude], hence LatLng(point[1], point[0]). Only the
            // first ring of each feature is used, and points without exactly two values are
            // skipped.
            foreach (var feature in _geoJsonDistrictPolygons.features)
            {
                var options = new PolygonOptions();
                var coordinates = feature.geometry.coordinates;
                if (coordinates != null && coordinates.Count > 0)
                {
                    foreach (var point in coordinates.First())
                    {
                        if (point.Length == 2)
                        {
                            options.Add(new LatLng(point[1], point[0]));
                        }
                    }
                }
                // District outlines are stored as options only, matched by feature Name to
                // district.code (for example "Brest"); FillDistrict or HighlightDistrict draws
                // them when needed.
                options.Clickable(false);
                options.InvokeFillColor((int)Color.Transparent);
                options.InvokeStrokeColor((int)Color.Transparent);
                options.InvokeStrokeWidth(0);
                foreach (var district in _mapDistrictRegions)
                {
                    if (district.code.Equals(feature.properties.Name))
                    {
                        district.polygonOptions = options;
                    }
                }
            }

            LoadGeoJsonPolygons();
            foreach (var feature in _geoJsonPolygons.features)
            {
                var options = new PolygonOptions();
                var coordinates = feature.geometry.coordinates;
                if (coordinates != null && coordinates.Count > 0)
                {
                    foreach (var point in coordinates.First())
                    {
                        if (point.Length == 2)
                        {
                            options.Add(new LatLng(point[1], point[0]));
                        }
                    }
                }
                // Region polygons are drawn at once, transparent but clickable at ZIndex 2, and
                // matched by feature Name to region.code; taps reach OnPolygonClick.
                options.Clickable(true);
                options.InvokeFillColor((int)Color.Transparent);
                options.InvokeStrokeColor((int)Color.Transparent);
                options.InvokeStrokeWidth(0);

                var polygon = Map.AddPolygon(options);
                polygon.ZIndex = 2;
                foreach (var region in _mapRegions)
                {
                    if (region.code.Equals(feature.properties.Name))
                    {
                        region.polygon = polygon;
                    }
                }
            }
        }

        private void AddMarkers()
        {
            // Markers exist only on the home layer.
            if (_mapSelected != 0)
            {
                return;
            }
            if (_obtalixPhenInfo != null)
            {
                var transparent = UseTransparentIcons();
                foreach (var phenItem in _obtalixPhenInfo)
                {
                    var region = _mapRegions.FirstOrDefault(r => phenItem.Key.Equals(r.obtalixCode));
                    if (region != null)
                    {
                        var markerOptions = new MarkerOptions();
                        // A non-empty pop_up_opasn selects pin2 and an empty one pin1, each in its
                        // transparent variant when UseTransparentIcons is true.
                        markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(!phenItem.Value.pop_up_opasn.Equals("")
                            ? (transparent ? Resource.Drawable.map_pin2_transparent : Resource.Drawable.map_pin2)
                            : (transparent ? Resource.Drawable.map_pin1_transparent : Resource.Drawable.map_pin1)));
                        markerOptions.SetPosition(region.position);
                        markerOptions.SetTitle(region.name);
                        region.marker = Map.AddMarker(markerOptions);
                    }
                }
            }
            if (_obtalixPhenData != null)
            {
                foreach (var phenItem in _obtalixPhenData)
                {
                    // Region "7", and any other key containing that digit, gets no layer pins
                    // here.
                    if (phenItem.Key.Contains("7"))
                    {
                        continue;
                    }
                    // 5class and zapret share position2, with 5class taking priority; flooding
                    // uses position3. Each region can therefore show three pins side by side.
                    if (phenItem.Value.opasnost != null || phenItem.Value.zapret != null)
                    {
                        var region = _mapRegions.FirstOrDefault(r => phenItem.Key.Equals(r.obtalixCode));
                        if (region != null)
                        {
                            var markerOptions = new MarkerOptions();
                            markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(phenItem.Value.opasnost != null ? Resource.Drawable.map_pin_5class : Resource.Drawable.map_pin_zapret));
                            markerOptions.SetPosition(region.position2);
                            markerOptions.SetTitle(region.name);
                            region.marker2 = Map.AddMarker(markerOptions);
                        }
                    }
                    if (phenItem.Value.podtoplenie != null)
                    {
                        var region = _mapRegions.FirstOrDefault(r => phenItem.Key.Equals(r.obtalixCode));
                        if (region != null)
                        {
                            var markerOptions = new MarkerOptions();
                            markerOptions.SetIcon(BitmapDescriptorFactory.FromResource(Resource.Drawable.map_pin_podtopl));
                            markerOptions.SetPosition(region.position3);
                            markerOptions.SetTitle(region.name);
                            region.marker3 = Map.AddMarker(markerOptions);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Any of a region's three markers opens that region's page; nothing happens while region
        /// info is null.
        /// </summary>
        public void OnMarkerClick(Marker marker)
        {
            if (_obtalixPhenInfo != null && marker != null)
            {
                foreach (var region in _mapRegions)
                {
                    if (marker.Equals(region.marker))
                    {
                        ShowPhenInfo(region);
                        return;
                    }
                    if (marker.Equals(region.marker2))
                    {
                        ShowPhenInfo(region);
                        return;
                    }
                    if (marker.Equals(region.marker3))
                    {
                        ShowPhenInfo(region);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Only region polygons are clickable, so a tap always resolves to a region, never a
        /// district.
        /// </summary>
        public void OnPolygonClick(Polygon polygon)
        {
            if (_obtalixPhenInfo != null && polygon != null)
            {
                foreach (var region in _mapRegions)
                {
                    if (polygon.Equals(region.polygon))
                    {
                        ShowPhenInfo(region);
                        return;
                    }
                }
            }
        }

        /// <summary>
        /// Clears the other regions' outlines but keeps this one, then draws a white outline 6
        /// wide.
        /// </summary>
        public void HighlightRegion(MapRegion region)
        {
            ClearRegionPolygonsColor(region);
            if (region.polygon != null)
            {
                region.polygon.StrokeColor = (int)Color.White;
                region.polygon.StrokeWidth = 6;
            }
        }

        /// <summary>
        /// Hides region outlines, optionally sparing one region.
        /// </summary>
        public void ClearRegionPolygonsColor(MapRegion exceptRegion = null)
        {
            foreach (var region in _mapRegions)
            {
                if (region.polygon != null && region != exceptRegion)
                {
                    region.polygon.StrokeColor = (int)Color.Transparent;
                    region.polygon.StrokeWidth = 0;
                }
            }
        }

        /// <summary>
        /// Hides district fills and outlines, optionally sparing one district.
        /// </summary>
        public void ClearDistrictPolygonsColor(MapRegion exceptRegion = null)
        {
            foreach (var district in _mapDistrictRegions)
            {
                if (district.polygon != null && district != exceptRegion)
                {
                    district.polygon.FillColor = (int)Color.Transparent;
                    district.polygon.StrokeColor = (int)Color.Transparent;
                    district.polygon.StrokeWidth = 0;
                }
            }
        }

        void LoadGeoJsonPolygons()
        {
            using (var stream = Android.App.Application.Context.Assets.Open("map/polygons/BLR_adm1_simple2.json"))
            {
                using (var sr = new StreamReader(stream))
                {
                    var json = sr.ReadToEnd();
                    _geoJsonPolygons = JsonConvert.DeserializeObject<GeoJFeatureCollection>(json);
                }
            }
        }

        void LoadGeoJsonDistrictPolygons()
        {
            using (var stream = Android.App.Application.Context.Assets.Open("map/polygons/BLR_adm2_simple.json"))
            {
                using (var sr = new StreamReader(stream))
                {
                    var json = sr.ReadToEnd();
                    _geoJsonDistrictPolygons = JsonConvert.DeserializeObject<GeoJFeatureCollection>(json);
                }
            }
        }

        /// <summary>
        /// Reloads data on every resume, so returning from push settings or the background redraws
        /// from the cache and network again.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            VM.Resume();
            DownloadObtalixPhenInfo();
        }

        protected override void OnPause()
        {
            base.OnPause();
            VM.Pause();
        }

        /// <summary>
        /// Clears the current item before leaving. When CatalogueViewModel.ItemToGoThroughtCategory
        /// returns an item for the current category, the current category moves up to its parent. A
        /// pending link navigation restores its last view.
        /// </summary>
        public override void OnBackPressed()
        {
            Model.Instance.CurrentItem = null;
            if (CatalogueViewModel.ItemToGoThroughtCategory(Model.Instance.CurrentCategory) != null)
            {
                Model.Instance.CurrentCategory = Model.Instance.Categories.FirstOrDefault(t => t.Id == Model.Instance.CurrentCategory.ParentId);
            }
            if (Model.Instance.LinkNavigationContoller.WasLinkTransaction)
            {
                Model.Instance.LinkNavigationContoller.SetLastView();
            }
            base.OnBackPressed();
        }

        protected override void OnDestroy()
        {
            GC.Collect();
            base.OnDestroy();
        }

        public override void OnLowMemory()
        {
            base.OnLowMemory();
            GC.Collect();
        }

        /// <summary>
        /// Any tap resets link navigation. The refresh entry re-downloads the map; a category entry
        /// becomes current, its open count rises, search flags are cleared and the catalog opens.
        /// Other entries do nothing.
        /// </summary>
        private void navigationList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Model.Instance.LinkNavigationContoller.WasLinkTransaction = false;
            Model.Instance.LinkNavigationContoller.ClearList();
            var wrap = (ItemWrap)((AbsListView)sender).Adapter.GetItem(e.Position);
            if (wrap.value.Id == AppSettings.RefreshId)
            {
                UpdateData();
                return;
            }
            if (wrap.value is Galnoria_CategoriesTM)
            {
                Model.Instance.CurrentItem = null;
                Model.Instance.CurrentCategory = (Galnoria_CategoriesTM)wrap.value;
                Model.Instance.CurrentCategory.TimesOpened++;
                Model.Instance.SearchController.SearchBackPressed = false;
                Model.Instance.SearchController.WasInSearch = false;
                StartActivity(typeof(CatalogActivity));
            }
        }

        /// <summary>
        /// Reuses convertView when given and hides the arrow on every row. Only the first row gets
        /// the home icon, and only when the list has more than one entry; the refresh row gets its
        /// own icon. Others use Invisible, which keeps the icon's space so titles stay aligned.
        /// </summary>
        private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.Inflate(Resource.Layout.NavigationList_Item, null);
            }
            var title = convertView.FindViewById<TextView>(Resource.Id.navigation_item_title);
            var icon = convertView.FindViewById<ImageView>(Resource.Id.navigation_item_icon);
            convertView.FindViewById<ImageView>(Resource.Id.navigation_item_arrow).Visibility = ViewStates.Gone;
            title.Visibility = ViewStates.Visible;

            convertView.SetBackgroundColor(ColorFactory.GetColor(2));
            // Two states: not pressed uses color 8 and pressed uses color 9 from ColorFactory.
            title.SetTextColor(new Android.Content.Res.ColorStateList(
                new[] { new[] { -Android.Resource.Attribute.StatePressed }, new[] { Android.Resource.Attribute.StatePressed } },
                new[] { (int)ColorFactory.GetColor(8), (int)ColorFactory.GetColor(9) }));

            if (position == 0 && VM.NavigationList.Count > 1)
            {
                icon.Visibility = ViewStates.Visible;
                icon.SetImageResource(Resource.Drawable.navigation_home_icon);
            }
            else if (item.Id == AppSettings.RefreshId)
            {
                icon.Visibility = ViewStates.Visible;
                icon.SetImageResource(Resource.Drawable.navigation_refresh_icon);
            }
            else
            {
                icon.Visibility = ViewStates.Invisible;
            }

            if (item.Name == null)
            {
                title.Text = Resources.GetString(Resource.String.EmptyItemName);
            }
            else
            {
                title.Text = item.Name;
            }
            return convertView;
        }

        /// <summary>
        /// Manual refresh: it closes the drawer and, when online, downloads and redraws, then shows
        /// a toast after the redraw unless the activity is finishing. Offline, it only shows a "no
        /// connection" toast.
        /// </summary>
        public override void UpdateData()
        {
            if (SlidingPanel.IsDrawerOpen(RightPanel))
            {
                SlidingPanel.CloseDrawer(RightPanel);
            }
            if (NetworkUtils.IsOnline())
            {
                DownloadObtalixInfo(obtalixPhenInfoJson =>
                {
                    RunOnUiThread(() =>
                    {
                        DeserializeObtalixInfo(obtalixPhenInfoJson);
                        var obtalixPhenRegionInfoJson = LoadObtalixInfo(DistrictsInfoFileName);
                        DeserializeObtalixDistrictInfo(obtalixPhenRegionInfoJson);
                        UpdateMap();
                        ShowAllRegions();
                        ChangeMapButtons();
                        FillDistricts();
                        if (!IsFinishing)
                        {
                            Toast.MakeText(this, "Карта обновлена", ToastLength.Long).Show();
                        }
                    });
                });
                return;
            }
            if (!IsFinishing)
            {
                Toast.MakeText(this, "Нет подключения к интернету", ToastLength.Long).Show();
            }
        }

        /// <summary>
        /// Stores the map, configures it and draws polygons and markers from whatever data is
        /// already loaded.
        /// </summary>
        public void OnMapReady(GoogleMap googleMap)
        {
            _map = googleMap;
            InitMap();
            UpdateMap();
        }

        /// <summary>
        /// South-west and north-east corners used for the initial camera and the background
        /// overlay.
        /// </summary>
        private readonly LatLngBounds countryBounds = new LatLngBounds(new LatLng(51.254612, 23.173578), new LatLng(56.172209, 32.749402));

        /// <summary>
        /// Cached regions document, under the "map" folder in the personal folder.
        /// </summary>
        private const string RegionsInfoFileName = "obtalix_phen_info.json";

        /// <summary>
        /// Cached district document, written by the download thread and re-read in each callback.
        /// </summary>
        private const string DistrictsInfoFileName = "obtalix_phen_info_regions.json";

        /// <summary>
        /// Region table. code matches GeoJSON feature names and the ids in the HTML links, while
        /// obtalixCode matches keys in the server data; the two differ for two entries ("3"/"4").
        /// position, position2 and position3 place the three marker kinds. The "57" entry is only
        /// used for its name in titles.
        /// </summary>
        List<MapRegion> _mapRegions = new List<MapRegion>
        {
            new MapRegion {code = "1", obtalixCode = "1", name = "Брестская область", position = new LatLng(51.995407, 24.415068), position2 = new LatLng(52.416331, 25.905762), position3 = new LatLng(52.001761, 26.564942) },
            new MapRegion {code = "2", obtalixCode = "2", name = "Витебская область", position = new LatLng(55.117027, 28.011776), position2 = new LatLng(55.185079, 29.43125), position3 = new LatLng(54.770509, 30.090430) },
            new MapRegion {code = "3", obtalixCode = "4", name = "Гомельская область", position = new LatLng(51.741641, 28.566241), position2 = new LatLng(52.270433, 29.449346), position3 = new LatLng(51.855863, 30.108526) },
            new MapRegion {code = "4", obtalixCode = "3", name = "Гродненская область", position = new LatLng(53.576277, 25.687138), position2 = new LatLng(53.342596, 24.313233), position3 = new LatLng(52.928026, 24.972413) },
            new MapRegion {code = "5", obtalixCode = "5", name = "Минская область", position = new LatLng(52.807434, 27.380993), position2 = new LatLng(53.859968, 28.801590), position3 = new LatLng(53.445398, 28.142410) },
            new MapRegion {code = "6", obtalixCode = "6", name = "Могилёвская область", position = new LatLng(53.456808, 31.215950), position2 = new LatLng(53.562047, 30.045493), position3 = new LatLng(53.147477, 29.386313) },
            new MapRegion {code = "7", obtalixCode = "7", name = "Минск", position = new LatLng(53.803269, 27.500584), position2 = new LatLng(53.803269, 27.500584), position3 = new LatLng(53.803269, 27.500584) },
            new MapRegion {code = "57", obtalixCode = "57", name = "Минск и Минская область", position = new LatLng(53.803269, 27.500584), position2 = new LatLng(53.803269, 27.500584), position3 = new LatLng(53.803269, 27.500584) }
        };

        /// <summary>
        /// District table. obtalixCode matches district keys in the data, code matches feature
        /// names in the district GeoJSON, and parentObtalixCode links to a region's obtalixCode.
        /// The last entry is the city, attached to region "7".
        /// </summary>
        List<MapRegion> _mapDistrictRegions = new List<MapRegion>
        {
            new MapRegion {obtalixCode = "8", code = "Brest", name = "Брестский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "9", code = "Baranavichy", name = "Барановичский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "10", code = "Biaroza", name = "Берёзовский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "11", code = "Hancavichy", name = "Ганцевичский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "12", code = "Drahichyn", name = "Дрогичинский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "13", code = "Zhabinka", name = "Жабинковский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "14", code = "Ivanaw", name = "Ивановский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "15", code = "Ivatsevichy", name = "Ивацевичский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "16", code = "Kamyanyets", name = "Каменецкий район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "17", code = "Kobryn'", name = "Кобринский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "18", code = "Luninets", name = "Лунинецкий район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "19", code = "Lyakhavichy", name = "Ляховичский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "20", code = "Malaryta", name = "Малоритский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "21", code = "Pinsk", name = "Пинский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "22", code = "Pruzhany", name = "Пружанский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "23", code = "Stolin", name = "Столинский район", parentObtalixCode = "1", },
            new MapRegion {obtalixCode = "24", code = "Byeshankovichy", name = "Бешенковичский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "25", code = "Braslaw", name = "Браславский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "26", code = "Vyerkhnyazdvinsk", name = "Верхнедвинский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "27", code = "Vitsyebsk", name = "Витебский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "28", code = "Hlybokaye", name = "Глубокский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "29", code = "Haradok", name = "Городокский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "30", code = "Dokshytsy", name = "Докшицкий район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "31", code = "Dubrowna", name = "Дубровенский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "32", code = "Lyepyel", name = "Лепельский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "33", code = "Lyozna", name = "Лиозненский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "34", code = "Myory", name = "Миорский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "35", code = "Arsha", name = "Оршанский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "36", code = "Polatsak", name = "Полоцкий район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "37", code = "Pastavy", name = "Поставский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "38", code = "Rasony", name = "Россонский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "39", code = "Syanno", name = "Сенненский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "40", code = "Talachyn", name = "Толочинский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "41", code = "Ushat", name = "Ушачский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "42", code = "Chashniki", name = "Чашникский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "43", code = "Sharkawshchyna", name = "Шарковщинский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "44", code = "Shumilina", name = "Шумилинский район", parentObtalixCode = "2", },
            new MapRegion {obtalixCode = "45", code = "Brahin", name = "Брагинский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "46", code = "Buda-Kashalyowa", name = "Буда-Кошелёвский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "47", code = "Vyetka", name = "Ветковский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "48", code = "Homyel'", name = "Гомельский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "49", code = "Dobrush", name = "Добрушский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "50", code = "Yel'sk", name = "Ельский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "51", code = "Zhytkavichy", name = "Житковичский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "52", code = "Zhlobin", name = "Жлобинский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "53", code = "Kalinkavichy", name = "Калинковичский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "54", code = "Karma", name = "Кормянский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "55", code = "Lyel'chytsy", name = "Лельчицкий район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "56", code = "Loyew", name = "Лоевский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "57", code = "Mazyr", name = "Мозырский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "58", code = "Narowlya", name = "Наровлянский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "59", code = "Aktsyabar", name = "Октябрьский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "60", code = "Pyetrykaw", name = "Петриковский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "61", code = "Rechytsa", name = "Речицкий район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "62", code = "Rahachow", name = "Рогачёвский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "63", code = "S'vyetlahorsk", name = "Светлогорский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "64", code = "Khoyniki", name = "Хойникский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "65", code = "Chachersk", name = "Чечерский район", parentObtalixCode = "4", },
            new MapRegion {obtalixCode = "66", code = "Byerastavitsa", name = "Берестовицкий район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "67", code = "Vawkavysk", name = "Волковысский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "68", code = "Voranava", name = "Вороновский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "69", code = "Hrodna", name = "Гродненский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "70", code = "Dzyatlava", name = "Дятловский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "71", code = "Zel'va", name = "Зельвенский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "72", code = "Iwye", name = "Ивьевский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "73", code = "Karelichy", name = "Кореличский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "74", code = "Lida", name = "Лидский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "75", code = "Masty", name = "Мостовский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "76", code = "Navahradak", name = "Новогрудский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "77", code = "Ashmyany", name = "Ошмянский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "78", code = "Astravyets", name = "Островецкий район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "79", code = "S'vislach", name = "Свислочский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "80", code = "Slonim", name = "Слонимский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "81", code = "Smarhon'", name = "Сморгонский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "82", code = "Shchuchyn", name = "Щучинский район", parentObtalixCode = "3", },
            new MapRegion {obtalixCode = "83", code = "Byarezan'", name = "Березинский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "84", code = "Barysaw", name = "Борисовский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "85", code = "Vyalyeyka", name = "Вилейский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "86", code = "Valozhyn", name = "Воложинский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "87", code = "Dzyarzhynsk", name = "Дзержинский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "88", code = "Klyetsak", name = "Клецкий район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "89", code = "Kapyl'", name = "Копыльский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "90", code = "Krupki", name = "Крупский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "91", code = "Lahoysk", name = "Логойский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "92", code = "Lyuban'", name = "Любанский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "93", code = "Minsk", name = "Минский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "94", code = "Maladechna", name = "Молодечненский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "95", code = "Myadzyel", name = "Мядельский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "96", code = "Nyas'vizh", name = "Несвижский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "97", code = "Pukhavichy", name = "Пуховичский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "98", code = "Slutsak", name = "Слуцкий район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "99", code = "Smalyavichy", name = "Смолевичский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "100", code = "Salihorsk", name = "Солигорский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "101", code = "Staryya Darohi", name = "Стародорожский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "102", code = "Stowptsy", name = "Столбцовский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "103", code = "Uzda", name = "Узденский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "104", code = "Chervyen'", name = "Червенский район", parentObtalixCode = "5", },
            new MapRegion {obtalixCode = "105", code = "Bialynichy", name = "Белыничский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "106", code = "Babruysk", name = "Бобруйский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "107", code = "Bykhaw", name = "Быховский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "108", code = "Hlusk", name = "Глусский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "109", code = "Horki", name = "Горецкий район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "110", code = "Drybin", name = "Дрибинский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "111", code = "Kirawsk", name = "Кировский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "112", code = "Klimavichy", name = "Климовичский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "113", code = "Klichaw", name = "Кличевский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "114", code = "Krasnapolle", name = "Краснопольский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "115", code = "Krychaw", name = "Кричевский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "116", code = "Kruhlaye", name = "Круглянский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "117", code = "Kas'tsyukovichy", name = "Костюковичский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "118", code = "Mahilyow", name = "Могилёвский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "119", code = "Ms'tsislaw", name = "Мстиславский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "120", code = "Asipovichy", name = "Осиповичский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "121", code = "Slawharad", name = "Славгородский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "122", code = "Khotsimsk", name = "Хотимский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "123", code = "Chavusy", name = "Чаусский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "124", code = "Cherykaw", name = "Чериковский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "125", code = "Shklow", name = "Шкловский район", parentObtalixCode = "6", },
            new MapRegion {obtalixCode = "minsk_stolitsa", code = "Horad Minsk", name = "Минск", parentObtalixCode = "7" }
        };

        /// <summary>
        /// The one district currently drawn with the thick outline; ClearSelectedDistrict resets
        /// it.
        /// </summary>
        private Polygon _selectedDistrictPolygon;

        /// <summary>
        /// Head of every panel page. Each script function forwards to a JSMapInterface method, and
        /// open_info drops its type argument and passes only the id. Relative image paths resolve
        /// against the base URL passed to LoadDataWithBaseURL.
        /// </summary>
        const string htmlPrefix = @"<html><head>
			<meta name='viewport' content='width=device-width, initial-scale=1.0, maximum-scale=1.0, user-scalable=no' />
	        <link rel=""stylesheet"" href=""file:///android_asset/map/styles/styles.css"" type=""text/css""/>
	        <link rel=""stylesheet"" href=""file:///android_asset/map/styles/general_styles.css"" type=""text/css""/>
	        <link rel=""stylesheet"" href=""file:///android_asset/map/styles/tr_styles.css"" type=""text/css""/>
			<script>
			function set_rep(data)
			{
				JSMapInterface.ToAllRegions(data);
			}
			function open_info(type, data)
			{
				JSMapInterface.ShowMoreInfo(data);
			}
			function open_region(data)
			{
				JSMapInterface.OpenRegion(data);
			}
            function open_district(data)
			{
				JSMapInterface.OpenDistrict(data);
			}
            function open_push_settings(data)
			{
				JSMapInterface.OpenPushSettings(data);
			}
			</script>
            <script src=""file:///android_asset/ImgScript.js""></script>
			</head><body>";

        const string htmlPrefixInfo = @"<html><head>
			<meta name='viewport' content='width=device-width, initial-scale=1.0, maximum-scale=1.0, user-scalable=no' />
	        <link rel=""stylesheet"" href=""file:///android_asset/map/styles/info/styles.css"" type=""text/css""/>
	        <link rel=""stylesheet"" href=""file:///android_asset/map/styles/info/general_styles.css"" type=""text/css""/>
	        <link rel=""stylesheet"" href=""file:///android_asset/map/styles/info/tr_styles.css"" type=""text/css""/>
	        <link rel=""stylesheet"" href=""file:///android_asset/map/styles/info/mainn.css"" type=""text/css""/>
            <script src=""file:///android_asset/ImgScript.js""></script>
			</head><body><div class=""info_map_wrapper"" id=""phenomenon_info"" >";

        /// <summary>
        /// Closes pages built from htmlPrefix in ShowPhenInfo and ShowPhenDistrictInfo.
        /// </summary>
        const string htmlPostfix = "</br></body></html>";
        const string htmlCredits = "<div><a onclick=\"open_push_settings()\" class=\"rep_link_s\">Настройки уведомлений >> </a><div/><hr/><div class=\"copyright\"><div>Карта создана в рамках реализации проекта \"Форум восточных стран по климатическим изменениям\".</div>\n<div><img src=\"credits/redcross.png\"><img src=\"credits/elrario.png\"><img src=\"credits/obtalix.png\"></div>\n<div><img src=\"credits/climate.jpg\"><img src=\"credits/eu.jpg\"><img src=\"credits/austrian.jpg\"><img src=\"credits/cross.jpg\"></div>\n<div>Проект финансируется Европейским союзом</div>\n</div>\n</br></br></br>";

        /// <summary>
        /// MIME type and encoding passed with every LoadDataWithBaseURL call.
        /// </summary>
        const string mime = @"text/html";
        const string encoding = @"utf-8";

        /// <summary>
        /// Shown when a region list, region page or district page has nothing for the current
        /// layer.
        /// </summary>
        string defaultWeatherMessage = @"<p>Неблагоприятных и опасных погодных явлений в ближайшее время нет<p/>";

        /// <summary>
        /// The numeric values double as indexes into UnderflooringColors.
        /// </summary>
        public enum UnderflooringStatus
        {
            Unknown = 0,
            Registered = 1,
            Forecasting = 2,
            Eliminated = 3
        }

        /// <summary>
        /// Region-level HTML, cleaned by DoDeserializeObtalixInfo. Any null field makes that
        /// cleanup throw and discards the whole dictionary.
        /// </summary>
        public class ObtalixPhenInfoItem
        {
            public string pop_up_opasn;
            public string pop_up_neblag;
            public string info;
        }

        /// <summary>
        /// Region-level record. "5class" is mapped to opasnost because a C# identifier cannot start
        /// with a digit.
        /// </summary>
        public class ObtalixPhenRegionDataItem
        {
            public Dictionary<string, ObtalixDistrictDataItem> regions;
            public ObtalixDistrictDataItem minsk_stolitsa;
            public ObtalixConditions neblag;
            public ObtalixConditions podtoplenie;
            [JsonProperty("5class")]
            public ObtalixConditions opasnost;
            public ObtalixConditions zapret;
        }

        /// <summary>
        /// Per-district entries keyed by entry id; each non-null dictionary adds one flattened item
        /// per entry.
        /// </summary>
        public class ObtalixDistrictDataItem
        {
            public Dictionary<string, ObtalixPhenDataFireConditions> pozar;
            [JsonProperty("5class")]
            public Dictionary<string, ObtalixPhenDangerConditions> opasnost;
            public Dictionary<string, ObtalixPhenUnderflooringConditions> podtoplenie;
            public Dictionary<string, ObtalixPhenForbidConditions> zapret;
        }

        public class ObtalixPhenDataItem
        {
            public string title;
            public string date_from;
            public string date_to;
            public ObtalixConditions neblag;
            public ObtalixConditions podtoplenie;
            [JsonProperty("5class")]
            public ObtalixConditions opasnost;
            public ObtalixConditions zapret;
        }

        /// <summary>
        /// Common base, so a flattened item's data can hold any condition type; readers recover the
        /// type with "as" and handle null.
        /// </summary>
        public class ObtalixPhenDataConditions
        {
            public string title;
        }

        public class ObtalixPhenDataFireConditions : ObtalixPhenDataConditions
        {
            public string date;
            public int pozar_number;
            public int color_number;
            public ObtalixConditions forest;
            public ObtalixConditions peat;
            public ObtalixConditions grass;
        }

        public class ObtalixPhenUnderflooringConditions : ObtalixPhenDataConditions
        {
            public string date;
            public ObtalixConditions nasel_punkti;
            public ObtalixConditions road;
            public ObtalixConditions bridge;
            public ObtalixConditions sadov_tovar;
            public ObtalixUnderflooringStatus podtopl_status;
            /// <summary>
            /// Derived, checked in order: any counted field means Registered; otherwise a status
            /// line starting with "Прогнозиру" means Forecasting; otherwise one containing
            /// "ликвидирован" in any case means Eliminated; anything else is Unknown. Example: only
            /// str2 "Подтопления ликвидированы" gives Eliminated.
            /// </summary>
            public UnderflooringStatus status
            {
                get
                {
                    if (nasel_punkti != null || road != null || bridge != null || sadov_tovar != null)
                    {
                        return UnderflooringStatus.Registered;
                    }
                    if (podtopl_status != null)
                    {
                        if ((podtopl_status.str1 != null && podtopl_status.str1.StartsWith("Прогнозиру")) || (podtopl_status.str2 != null && podtopl_status.str2.StartsWith("Прогнозиру")))
                        {
                            return UnderflooringStatus.Forecasting;
                        }
                        if ((podtopl_status.str1 != null && podtopl_status.str1.ToLower().Contains("ликвидирован")) || (podtopl_status.str2 != null && podtopl_status.str2.ToLower().Contains("ликвидирован")))
                        {
                            return UnderflooringStatus.Eliminated;
                        }
                    }
                    return UnderflooringStatus.Unknown;
                }
            }
        }

        public class ObtalixPhenForbidConditions : ObtalixPhenDataConditions
        {
            public string date_from;
            public string date_to;
        }

        public class ObtalixPhenDangerConditions : ObtalixPhenDataConditions
        {
            public string date_from;
            public string date_to;
        }

        /// <summary>
        /// The status arrives as an object with keys "0" and "1".
        /// </summary>
        public class ObtalixUnderflooringStatus
        {
            [JsonProperty("0")]
            public string str1;
            [JsonProperty("1")]
            public string str2;
        }

        /// <summary>
        /// Generic name/value pair; square is used only by the fire area lines.
        /// </summary>
        public class ObtalixConditions
        {
            public string name;
            public string value;
            public string img;
            public string square;
        }

        /// <summary>
        /// One flattened phenomenon: code is the district key, parentRegion the region key, and bit
        /// n of mask makes it visible on layer n.
        /// </summary>
        public class ObtalixPhenDistrictDataItem
        {
            public string code;
            public string parentRegion;
            public string type;
            public ObtalixPhenDataConditions data;
            public int mask;
        }        

        /// <summary>
        /// Used for both regions and districts. Markers, polygon and polygonOptions are filled at
        /// runtime and replaced on each UpdateMap.
        /// </summary>
        public class MapRegion
        {
            public string code;
            public string obtalixCode;
            public String name;
            public LatLng position;
            public LatLng position2;
            public LatLng position3;
            public Marker marker;
            public Marker marker2;
            public Marker marker3;
            public Polygon polygon;
            public PolygonOptions polygonOptions;
            public String parentObtalixCode;
        }
    }
}
