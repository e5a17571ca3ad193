/*
 * Builds the detail page for one catalog item inside this RelativeLayout. Init(itemId) is the
 * entry point: it creates a DetailedViewModel for the id, replaces all children with the inflated
 * body layout, caches its subviews and applies theme colours. It then fills the image pager and
 * indicator, the HTML description, the header, the field rows and the related-items list. Most
 * view getters return null until Init has run, while ShareButton and SendMail look up their views
 * lazily. CustomScroller swaps the pager's internal scroller through JNI, and the favourites
 * handler toggles the current item in FavouritesController.
 */
using System.Collections.Generic;
using System.Linq;
using System.Timers;
using Android.App;
using Android.Content;
using Android.Gms.Maps;
using Android.Gms.Maps.Model;
using Android.Locations;
using Android.OS;
using Android.Runtime;
using Android.Support.V4.View;
using Android.Text;
using Android.Util;
using Android.Views;
using Android.Widget;
using CatalogueForms.ViewModel;
using DK.Ostebaronen.Droid.ViewPagerIndicator;
using DTO.Models;
using Java.Lang;
using Java.Lang.Reflect;

namespace CatalogueForms.Droid
{
    public class DetailedItem : RelativeLayout
    {
        public DetailedItem(Context context) : base(context)
        {
            Initialize();
        }

        public DetailedItem(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            Initialize();
        }

        public DetailedItem(Context context, IAttributeSet attrs, int defStyle) : base(context, attrs, defStyle)
        {
            Initialize();
        }

        const string mime = "text/html";
        const string encoding = "utf-8";
        const string prefix = "<html><body>";
        const string postfix = "</body></html>";
        const int slideInterval = 10000;

        DetailedViewModel _vm;

        private void Initialize()
        {
        }

        TextView _headerView;

        private ListView _relatedItemsList;
        public ListView RelatedItemsList
        {
            get { return _relatedItemsList; }
        }

        Button _sendMail;

        CirclePageIndicator _indicator;
        Scroller _customScroller;
        ViewPager _imageGallery;
        LinearLayout _propertyContainer;
        TextView _htmlView;
        LinearLayout _mapFragmentContainer;
        LinearLayout _backButton;
        LinearLayout _menuButton;
        ImageView _shareButton;

        private RelativeLayout _rootView;
        public RelativeLayout RootView
        {
            get
            {
                return _rootView;
            }
        }

        View _clickableMapFragment;
        int mItemId;
        RelativeLayout mBodyLayout;
        GalleryAdapter _galleryAdapter;
        ImageView _favourites;

        public ImageView ShareButton
        {
            get
            {
                // The lookup runs on first use and caches its result. If the view is not found,
                // the cache stays null and the next call searches again.
                return _shareButton ?? (_shareButton = FindViewById<ImageView>(Resource.Id.ShareButton));
            }
        }

        /// <summary>
        /// Writes the Java object behind value into the private mScroller field of the support
        /// ViewPager, found by class and field name through JNI. Before Init the null pager throws,
        /// and the catch swallows that and any JNI failure, leaving the cached scroller unchanged.
        /// A null value leaves the pager field untouched but still clears the cached scroller.
        /// </summary>
        public Scroller CustomScroller
        {
            set
            {
                try
                {
                    System.IntPtr _class = JNIEnv.FindClass("android/support/v4/view/ViewPager");
                    System.IntPtr _field = JNIEnv.GetFieldID(_class, "mScroller", "Landroid/widget/Scroller;");
                    if(value != null)
                        JNIEnv.SetField(ImageGallery.Handle, _field, value.Handle);
                    _customScroller = value;
                }
                catch (System.Exception)
                {
                }
            }
            get
            {
                return _customScroller;
            }
        }

        public TextView HtmlView
        {
            get
            {
                return _htmlView;
            }
        }

        public LinearLayout PropertyContainer
        {
            get
            {
                return _propertyContainer;
            }
        }

        public ViewPager ImageGallery
        {
            get
            {
                return _imageGallery;
            }
        }

        public CirclePageIndicator Indicator
        {
            get
            {
                return _indicator;
            }
        }

        public Button SendMail
        {
            get
            {
                return _sendMail ?? (_sendMail = FindViewById<Button>(Resource.Id.sendMail));
            }
        }

        public DetailedViewModel VM
        {
            get
            {
                return _vm;
            }
        }

        public TextView HeaderView
        {
            get
            {
                return _headerView;
            }
        }

        /// <summary>
        /// Toggles the current item in favourites, keyed by its category id and item id, only when
        /// AppSettings enables favourites.
        /// </summary>
        void OnFavouritesButtonClick(object sender, System.EventArgs e)
        {
            if (AppSettings.FavouritesEnabled)
            {
                if (FavouritesController.Instance.isAddedToFavourites(VM.CurrentItem.CatId, VM.CurrentItem.Id))
                {
                    FavouritesController.Instance.Remove(VM.CurrentItem.CatId, VM.CurrentItem.Id);
                }
                else
                {
                    FavouritesController.Instance.Add(VM.CurrentItem.CatId, VM.CurrentItem.Id);
                }
                SetFavouritesButtonState();
            }
        }

        void SetFavouritesButtonState()
        {
        }

        public void Init(int itemId)
        {
            mItemId = itemId;
            // Each call builds a fresh view model and removes all child views, so calling Init
            // again rebuilds the page for the new id.
            _vm = new DetailedViewModel(mItemId);
            RemoveAllViews();

            mBodyLayout = new RelativeLayout(Context);
            mBodyLayout.LayoutParameters = new RelativeLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent, ViewGroup.LayoutParams.WrapContent);

            // Inflating with a null parent drops the layout_width and layout_height of the
            // layout's root. AddView then gives the view this RelativeLayout's default
            // wrap_content params.
            mBodyLayout = (RelativeLayout)LayoutInflater.From(Context).Inflate(Resource.Layout.DetailedItemViewBodyLayout, null);
            AddView(mBodyLayout);

            // These lookups must come before SetColors and the rest of Init, which reach the
            // cached views through their getters.
            _relatedItemsList = mBodyLayout.FindViewById<ListView>(Resource.Id.relatedListView);
            _rootView = mBodyLayout.FindViewById<RelativeLayout>(Resource.Id.productsRoot);
            _htmlView = mBodyLayout.FindViewById<TextView>(Resource.Id.htmlContainer);
            _propertyContainer = mBodyLayout.FindViewById<LinearLayout>(Resource.Id.propertyContainer);
            _imageGallery = mBodyLayout.FindViewById<ViewPager>(Resource.Id.imageGallery);
            _indicator = mBodyLayout.FindViewById<CirclePageIndicator>(Resource.Id.indicator);
            _headerView = mBodyLayout.FindViewById<TextView>(Resource.Id.detailedItemHeader);

            SetColors();

            // With no images the pager is hidden and the indicator keeps its layout visibility.
            // With three images the indicator is shown. With one image, the check below hides the
            // indicator again.
            if (VM.Images.Count == 0)
            {
                ImageGallery.Visibility = ViewStates.Gone;
            }
            else
            {
                Indicator.Visibility = ViewStates.Visible;

                _galleryAdapter = new GalleryAdapter(Context, VM.Images);
                ImageGallery.Adapter = _galleryAdapter;

                // A tap on an image makes this item the shared model's current item. It then opens
                // the full-screen viewer with the index of the visible page and the item name as
                // the title.
                _galleryAdapter.ClickEventHandler += () =>
                {
                    if (VM.CurrentItem != null)
                    {
                        var intent = new Intent(Context, typeof(FullScreenImageActivity));
                        Model.Instance.CurrentItem = VM.CurrentItem;
                        intent.PutExtra("CurrentImage", ImageGallery.CurrentItem);
                        intent.PutExtra("PageTitle", VM.CurrentItem.Name);
                        Context.StartActivity(intent);
                    }
                };

                Indicator.SetViewPager(ImageGallery);
                if (AppSettings.FavouritesEnabled)
                {
                    SetFavouritesButtonState();
                }
            }

            if (VM.Images.Count == 1)
                Indicator.Visibility = ViewStates.Gone;

            // A null description is shown as empty text.
            HtmlView.TextFormatted = Html.FromHtml(VM.CurrentItem.Description ?? string.Empty);

            HeaderView.Text = VM.CurrentItem.Name;

            // AddProperties runs first and returns true on every path. So the property rows are
            // always added, and the fallback colours apply only when the description is null or
            // empty.
            if (!AddProperties() || string.IsNullOrEmpty(VM.CurrentItem.Description))
            {
                PropertyContainer.SetBackgroundColor(ColorFactory.GetColor(2));
                HeaderView.SetBackgroundColor(ColorFactory.GetColor(7));
                Indicator.SetBackgroundColor(ColorFactory.GetColor(2));
            }

            AddRelatedItems();
        }

        /// <summary>
        /// The list keeps its layout visibility when related items are null or empty. Otherwise it
        /// shows one ListViewRowLayout row per item name, with no divider.
        /// </summary>
        private void AddRelatedItems()
        {
            if (VM.RelatedItems != null)
            {
                if (VM.RelatedItems.Count > 0)
                {
                    RelatedItemsList.Visibility = ViewStates.Visible;
                    ArrayAdapter<string> adapter = new ArrayAdapter<string>(Context,
                        Resource.Layout.ListViewRowLayout, VM.RelatedItems.Select(t => t.Name).ToArray());
                    RelatedItemsList.Adapter = adapter;
                    RelatedItemsList.DividerHeight = 0;
                }
            }
        }
       
        /// <summary>
        /// Reads RootView, HeaderView and Indicator, so it needs the lookups in Init done first.
        /// </summary>
        private void SetColors()
        {
            RootView.SetBackgroundColor(ColorFactory.GetColor(2));
            HeaderView.SetTextColor(ColorFactory.GetColor(7));
            Indicator.PageColor = ColorFactory.GetColor(1);
        }

        /// <summary>
        /// Sorts the view model's fields by order and groups them by field id. In a group with
        /// several entries only the checkbox type is drawn, and other types add nothing. A single
        /// email, phone or url entry goes into a FieldsContainer shared by fields of the same type
        /// and name. Any other single entry becomes one row showing the name in bold, then a colon
        /// and the value.
        /// </summary>
        bool AddProperties()
        {
            var fieldsContainers = new List<FieldsContainer>();
            // GroupBy keeps the sorted order, so groups appear in the order of their
            // lowest-ordered field and the entries within each group stay sorted.
            var groupedFieldsList = VM.Fields.OrderBy(t => t.order).GroupBy(t => t.fieldId);

            var inflatedView = LayoutInflater.From(Context).Inflate(Resource.Layout.FieldsContainerLayout, null, false);
            inflatedView.SetBackgroundResource(Resource.Drawable.select_list_item_selector);
            var checkboxContainer = inflatedView.FindViewById<LinearLayout>(Resource.Id.fieldsContainer);

            foreach (var fieldGroup in groupedFieldsList)
            {
                if (fieldGroup.Count() > 1)
                {
                    var first = fieldGroup.FirstOrDefault();

                    switch (first.type)
                    {
                        case "checkbox":
                            // Each value is parsed as an option id and replaced by that option's
                            // Value from ExtraFieldsOptions, and the labels are joined with three
                            // spaces; values 4 and 7 give option 4's label, three spaces, then
                            // option 7's label. A non-numeric value throws FormatException and an
                            // unknown id throws on the null option; neither is caught here.
                            var checkboxString = string.Join("   ", fieldGroup.Select(t => Model.Instance.ExtraFieldsOptions.FirstOrDefault(tt => tt.Id == System.Convert.ToInt32(t.value)).Value));
                            var checkboxField = LayoutInflater.From(Context).Inflate(Resource.Layout.CheckboxLayout, null, false);
                            // The field name is made bold with a colon, followed by the joined
                            // labels. When the model has a MainTextColor, the whole text is
                            // wrapped in a font tag of that colour.
                            var checkboxHtmlText = "<b>" + first.name + ": </b>" + checkboxString;
                            if (Model.Instance.Colors != null && !string.IsNullOrWhiteSpace(Model.Instance.Colors.MainTextColor))
                            {
                                checkboxHtmlText = string.Format("<font color=\"{0}\">{1}</font>", Model.Instance.Colors.MainTextColor, checkboxHtmlText);
                            }
                            checkboxField.FindViewById<TextView>(Resource.Id.container1).TextFormatted = Html.FromHtml(checkboxHtmlText);
                            PropertyContainer.AddView(checkboxField);
                            break;
                        default:
                            break;
                    }


                }
                else
                {
                    var field = fieldGroup.FirstOrDefault();
                    switch (field.type)
                    {
                        case "email":
                            // Matching is by type and name, not by field id, so two single-entry
                            // email fields with different ids but the same name both go through
                            // AddField on one container.
                            var exitingEmail = fieldsContainers.FirstOrDefault(x => x.FieldType == "email" && x.Name == field.name);
                            if (exitingEmail == null)
                            {
                                exitingEmail = new FieldsContainer(Context);
                                exitingEmail.FieldType = "email";
                                exitingEmail.FieldName = field.name;
                                exitingEmail.Name = field.name;

                                exitingEmail.AddField(field.name, field.value);
                                fieldsContainers.Add(exitingEmail);
                                PropertyContainer.AddView(exitingEmail);
                            }
                            else
                            {
                                exitingEmail.AddField(field.name, field.value);
                            }
                            break;
                        case "phone":
                            var exitingPhone = fieldsContainers.FirstOrDefault(x => x.FieldType == "phone" && x.Name == field.name);
                            if (exitingPhone == null)
                            {
                                exitingPhone = new FieldsContainer(Context);
                                exitingPhone.FieldType = "phone";
                                exitingPhone.FieldName = field.name;
                                exitingPhone.Name = field.name;

                                exitingPhone.AddField(field.name, field.value);
                                fieldsContainers.Add(exitingPhone);
                                PropertyContainer.AddView(exitingPhone);
                            }
                            else
                            {
                                exitingPhone.AddField(field.name, field.value);
                            }
                            break;
                        case "url":
                            var exitingURL = fieldsContainers.FirstOrDefault(x => x.FieldType == "url" && x.Name == field.name);
                            if (exitingURL == null)
                            {
                                exitingURL = new FieldsContainer(Context);
                                exitingURL.FieldType = "url";
                                exitingURL.FieldName = field.name;
                                exitingURL.Name = field.name;

                                exitingURL.AddField(field.name, field.value);
                                fieldsContainers.Add(exitingURL);
                                PropertyContainer.AddView(exitingURL);
                            }
                            else
                            {
                                exitingURL.AddField(field.name, field.value);
                            }
                            break;
                        default:
                            // Any other single field reuses the checkbox row layout and gets the
                            // same bold name, value and colouring as the checkbox rows.
                            var singleField = LayoutInflater.From(Context).Inflate(Resource.Layout.CheckboxLayout, null, false);
                            var singleFieldHtmlText = "<b>" + field.name + ": </b>" + field.value;
                            if (Model.Instance.Colors != null && !string.IsNullOrWhiteSpace(Model.Instance.Colors.MainTextColor))
                            {
                                singleFieldHtmlText = string.Format("<font color=\"{0}\">{1}</font>", Model.Instance.Colors.MainTextColor, singleFieldHtmlText);
                            }
                            singleField.FindViewById<TextView>(Resource.Id.container1).TextFormatted = Html.FromHtml(singleFieldHtmlText);
                            PropertyContainer.AddView(singleField);
                            break;

                    }
                }
            }

            return true;
        }
    }
}
