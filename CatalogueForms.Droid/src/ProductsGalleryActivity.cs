/*
 * Lists the pictures of the model's current item in a one-column grid, each with a numbered
 * caption, and opens a full-screen viewer on tap. OnCreate restores the current category and item
 * if needed, then builds tuples of id, '_m' image URL and caption for ImgGridViewAdapter. With the
 * 'isFavourites' extra, only images whose ids are in the item's favourites list are shown. In that
 * mode OnResume rebuilds the list each time and closes the activity if none remain. Going back
 * clears the model's current item.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Text;
using Android.App;
using Android.Content;
using Android.Graphics;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Webkit;
using Android.Widget;
using DTO.Models;

namespace CatalogueForms.Droid
{
	[Activity(Label = "Products Gallery", Theme = "@android:style/Theme.Light.NoTitleBar", ClearTaskOnLaunch=true)]
	public class ProductsGalleryActivity : BaseFragmentActivity
	{
	    private LinearLayout _backButton;
		/// <summary>
		/// These views are looked up on first access and then cached, so they are usable only after
		/// SetContentView.
		/// </summary>
		public LinearLayout BackButton { get { return _backButton ?? (_backButton = FindViewById<LinearLayout>(Resource.Id.backButton)); } }

        private LinearLayout _menuButton;
        public LinearLayout MenuButton { get { return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.ScrollBarButton)); } }

        private ImageView _menuButtonInContainer;
        public ImageView MenuButtonInContainer { get { return _menuButtonInContainer ?? (_menuButtonInContainer = FindViewById<ImageView>(Resource.Id.ScrollBarButtonInImage)); } }

        private GridView _gridview;
        public GridView GridviewList { get { return _gridview ?? (_gridview = FindViewById<GridView>(Resource.Id.mygallery)); } }

        private ImgGridViewAdapter _adapter;

	    private ImageView _searchMenuButton;
        public ImageView SearchMenuButton { get { return _searchMenuButton ?? (_searchMenuButton = FindViewById<ImageView>(Resource.Id.SearchScrollBarButton)); } }
	    private Galnoria_CategoriesTM _category;
        private bool isFavourite;

        /// <summary>
        /// Runs before anything reads Model.Instance.CurrentItem. It registers a context if none is
        /// set and loads the model synchronously if it isn't loaded. It restores the saved category
        /// and item when either is missing, then saves the pair again.
        /// </summary>
        private void InitCheckState()
        {
            if (ContextHolder.GetContext() == null)
            {
                ContextHolder.SetContext(ApplicationContext);
            }
            var helper = new CurrentStateHelper(ApplicationContext);
            if (!Model.Instance.IsLoaded) Model.Instance.LoadCurrentDataFromFileNotAsync();
            if (Model.Instance.CurrentCategory == null || Model.Instance.CurrentItem == null)
            {
                helper.LoadCurrentState();
            }
            helper.SaveCurrentState(Model.Instance.CurrentCategory, Model.Instance.CurrentItem);
        }
        protected override void OnCreate(Bundle bundle)
		{
			base.OnCreate(bundle);
			SetContentView(Resource.Layout.ProductsGalleryForm);
            InitCheckState();

            SearchMenuButton.Visibility = Android.Views.ViewStates.Invisible;

            MenuButtonInContainer.Visibility = Android.Views.ViewStates.Gone;

            // The pressed and unpressed states use the same colour, so the menu and back buttons
            // give no visual pressed feedback.
            MenuButton.SetBackgroundColor(Color.ParseColor("#1C3585"));
            var colors = new Android.Graphics.Drawables.StateListDrawable();
            colors.AddState(new int[] { Android.Resource.Attribute.StatePressed },
                            new Android.Graphics.Drawables.ColorDrawable(Color.ParseColor("#1C3585")));
            colors.AddState(new int[] { -Android.Resource.Attribute.StatePressed },
                            new Android.Graphics.Drawables.ColorDrawable(Color.ParseColor("#1C3585")));
            MenuButton.SetBackgroundDrawable(colors);
            var colors2 = new Android.Graphics.Drawables.StateListDrawable();
            colors2.AddState(new int[] { Android.Resource.Attribute.StatePressed },
                            new Android.Graphics.Drawables.ColorDrawable(Color.ParseColor("#1C3585")));
            colors2.AddState(new int[] { -Android.Resource.Attribute.StatePressed },
                            new Android.Graphics.Drawables.ColorDrawable(Color.ParseColor("#1C3585")));
            BackButton.SetBackgroundDrawable(colors2);

            BackButton.Click += (sender, e) =>
            {
                OnBackPressed();
            };

		    isFavourite = Intent.GetBooleanExtra("isFavourites", false);

		    GridviewList.NumColumns = 1;
            GridviewList.SetVerticalSpacing(10);
            GridviewList.SetHorizontalSpacing(10);
		    // A quarter of the screen width minus 20; for example, 1080 px gives 250.
		    var imgWidth = (Resources.DisplayMetrics.WidthPixels / 4) - 20;
            // The current item's pictures, sorted by Ordering. They are kept in the images field
            // so OnResume can replace them.
            images = Model.Instance.Images.Where(t => t.ItemId == Model.Instance.CurrentItem.Id && t.Type == "item").OrderBy(t => t.Ordering).ToList();
            if (isFavourite)
            {
                var filteredImages = new List<Galnoria_ImagesTM>();
                // An item with no favourites entry ends up with an empty list.
                if (PicFavouritesController.Instance.Favourites.ContainsKey(Model.Instance.CurrentItem.Id))
                {
                    var filteredIds = PicFavouritesController.Instance.Favourites[Model.Instance.CurrentItem.Id];
                    // The outer loop walks the favourite ids, so the result follows favourite
                    // order rather than Ordering. An id listed twice adds its image twice.
                    for (int i = 0; i < filteredIds.Count; i++)
                    {
                        for (int k = 0; k < images.Count; k++)
                        {
                            if (filteredIds[i] == images[k].Id) filteredImages.Add(images[k]);
                        }
                    }
                }
                images = filteredImages;
            }
            // The URL is the server address plus the name, '_m.' and the extension. The caption
            // carries the 1-based position and the total, so the third of five pictures gets
            // '<item caption> 3 (<pictures caption> 5)'.
            var viewItems =  new ObservableCollection<Tuple<int, string,string>>(images.Select(t => new Tuple<int, string, string>(t.Id,ServerSettings.ServerImageAddress + t.Name + "_m." + t.Ext, FormCaption(images.IndexOf(t) + 1, images.Count))));
            _adapter = new ImgGridViewAdapter(this, viewItems, imgWidth);
            GridviewList.Adapter = _adapter;
            GridviewList.ItemClick += categoriesList_ItemClick;
            GridviewList.FastScrollEnabled = false;
            GridviewList.SetSelector(Resource.Drawable.br_list_holo_dark);

            SetCustomTitle(Model.Instance.CurrentItem.Name);


        }

	    /// <summary>
	    /// Both caption words come from string resources, with num and count inserted after each.
	    /// </summary>
	    private string FormCaption(int num, int count)
	    {
            return string.Format("{0} {1} ({2} {3})", Resources.GetString(Resource.String.item_num_caption), num,Resources.GetString(Resource.String.pictures_in_collection_caption), count);
	    }



        /// <summary>
        /// The list currently behind the grid; in favourites mode OnResume replaces it.
        /// </summary>
        List<Galnoria_ImagesTM> images = new List<Galnoria_ImagesTM>();

        
        

        protected override void OnResume()
        {
            base.OnResume();
            // In favourites mode the list is rebuilt from scratch on every resume, including the
            // first resume right after OnCreate.
            if (isFavourite)
            {
                images = Model.Instance.Images.Where(t => t.ItemId == Model.Instance.CurrentItem.Id && t.Type == "item").OrderBy(t => t.Ordering).ToList();
                var filteredImages = new List<Galnoria_ImagesTM>();
                if (PicFavouritesController.Instance.Favourites.ContainsKey(Model.Instance.CurrentItem.Id))
                {
                    var filteredIds = PicFavouritesController.Instance.Favourites[Model.Instance.CurrentItem.Id];
                    for (int i = 0; i < filteredIds.Count; i++)
                    {
                        for (int k = 0; k < images.Count; k++)
                        {
                            if (filteredIds[i] == images[k].Id) filteredImages.Add(images[k]);
                        }
                    }
                }
                images = filteredImages;


                var viewItems =
                    new ObservableCollection<Tuple<int, string, string>>(
                        images.Select(
                            t =>
                                new Tuple<int, string, string>(t.Id, ServerSettings.ServerImageAddress + t.Name + "_m." + t.Ext,
                                    FormCaption(images.IndexOf(t) + 1, images.Count))));

                // The adapter keeps its other settings; only Items is swapped, and the grid is
                // told to redraw.
                _adapter.Items = viewItems;
                _adapter.NotifyDataSetChanged();
                // With no favourite pictures left, the activity closes itself.
                if (viewItems.Count == 0)
                {
                    Finish();
                }
            }
        }

        protected override void OnPause()
        {
            base.OnPause();
        }

        public override bool OnKeyDown(Keycode keyCode, KeyEvent e)
        {
            return base.OnKeyDown(keyCode, e);
        }

       

        /// <summary>
        /// Sends the tapped position, which indexes the shown list (the filtered one in favourites
        /// mode). The item name goes along as the page title, with circles turned off.
        /// </summary>
        private void categoriesList_ItemClick(object sender, AdapterView.ItemClickEventArgs e)
        {
            Intent intent = null;
            intent = new Intent(ApplicationContext, typeof(FullScreenImageActivity));
            intent.PutExtra("CurrentImage", e.Position);
            intent.PutExtra("PageTitle", Model.Instance.CurrentItem.Name);
            intent.PutExtra("ShowCircles", false);
            StartActivity(intent);
        }

        public override void OnBackPressed()
        {
            // Cleared before the base handling runs, so the model no longer holds this item once
            // the screen is left.
            Model.Instance.CurrentItem = null;
            base.OnBackPressed();
        }
	}
}
