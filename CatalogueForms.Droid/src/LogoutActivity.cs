/*
 * Shows whether the user is signed in to two separate sessions, one read through UserService and
 * one through MessagesModel.Instance, with a logout button for each and a right-side drawer
 * holding a navigation list. OnCreate first inflates the layout and finds the views, then attaches
 * the button handlers, fills in the texts, and finally wires the drawer toggle and the list
 * adapter, whose rows UpdateNavigationTemplate builds from VM.NavigationList. Either logout
 * button, or the refresh row, calls UpdateData; picking a category row stores it in Model.Instance
 * and leaves the screen. The activity listens to Model's static update and save events only
 * between OnResume and OnPause; after an update it sends the user to CatalogActivity once the
 * UserService user is no longer authorized.
 */
using System;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using DTO.Models;

namespace CatalogueForms.Droid
{
    [Activity(Theme = "@style/AppTheme", ScreenOrientation = Android.Content.PM.ScreenOrientation.Portrait)]
    public class LogoutActivity : BaseFragmentActivity
    {
        /// <summary>
        /// Hides the base member and finds the view on first use, then caches it; this needs
        /// SetContentView to have run already. If the lookup returns null, nothing is cached and
        /// the next access searches again. SlidingPanel, MenuButton and NavigationListView follow
        /// the same pattern.
        /// </summary>
        public new View RightPanel
        {
            get
            {
                return _rightPanel ?? (_rightPanel = FindViewById<View>(Resource.Id.rightPanel));
            }
        }

        public new Android.Support.V4.Widget.DrawerLayout SlidingPanel
        {
            get
            {
                return _slidingPanel ?? (_slidingPanel = FindViewById<Android.Support.V4.Widget.DrawerLayout>(Resource.Id.SlidingPanel));
            }
        }

        public LinearLayout MenuButton
        {
            get
            {
                return _menuButton ?? (_menuButton = FindViewById<LinearLayout>(Resource.Id.menuButton));
            }
        }

        /// <summary>
        /// These four views are assigned in InitFindView, and they are null until it has run.
        /// </summary>
        public TextView TextViewInfo { get; set; }

        public Button ButtonLogout { get; set; }

        public TextView TextViewInfo2 { get; set; }

        public Button ButtonLogout2 { get; set; }

        /// <summary>
        /// The order matters: SetEvents and Init dereference the buttons and text views that
        /// InitFindView assigns, and the lazy lookups below need the content view it sets.
        /// </summary>
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            InitFindView();
            SetEvents();
            Init();
            Window.SetSoftInputMode(SoftInput.StateAlwaysHidden);

            // The menu button toggles the right panel, closing it when it is open and opening it
            // otherwise.
            MenuButton.Click += (object sender, EventArgs e) =>
            {
                if (SlidingPanel.IsDrawerOpen(RightPanel))
                {
                    SlidingPanel.CloseDrawer(RightPanel);
                }
                else
                {
                    SlidingPanel.OpenDrawer(RightPanel);
                }
            };

            // GetTemplate is set before the adapter is attached, so that every row the list asks
            // for is built by UpdateNavigationTemplate.
            _navigationAadapter = new ObservableNavigationPanelAdapter(VM.NavigationList);
            _navigationAadapter.GetTemplate = UpdateNavigationTemplate;
            NavigationListView.Adapter = _navigationAadapter;
            NavigationListView.ItemClick += navigationList_ItemClick;
        }
        /// <summary>
        /// Created on first access and reused afterwards, so the adapter and the templates read the
        /// same NavigationList.
        /// </summary>
        public CatalogueForms.ViewModel.NavigationViewModel VM
        {
            get
            {
                return _vm ?? (_vm = new CatalogueForms.ViewModel.NavigationViewModel());
            }
        }
        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {
                // The action bar's home button acts like the back key, which also clears
                // Model.Instance.CurrentItem.
                case Android.Resource.Id.Home:
                    this.OnBackPressed();
                    return true;

                // The search item does not search here; it toggles the drawer in the same way as
                // the menu button.
                case Resource.Id.menu_search:
                    if (SlidingPanel.IsDrawerOpen(RightPanel))
                    {
                        SlidingPanel.CloseDrawer(RightPanel);
                    }
                    else
                    {
                        SlidingPanel.OpenDrawer(RightPanel);
                    }

                    return true;

                default:
                    return base.OnOptionsItemSelected(item);
            }
        }

        /// <summary>
        /// Assigned in InitFindView; the back image closes the screen, and the title view's window
        /// token is used to hide the keyboard in OnResume.
        /// </summary>
        private ImageView mImageButton_Back;
        private TextView mTitleView;
        private CatalogueForms.ViewModel.NavigationViewModel _vm;
        private Android.Views.View _rightPanel;
        private Android.Support.V4.Widget.DrawerLayout _slidingPanel;
        private Android.Widget.LinearLayout _menuButton;
        private ObservableNavigationPanelAdapter _navigationAadapter;
        private ListView _navigationListView;

        public ListView NavigationListView
        {
            get
            {

                return _navigationListView ?? (_navigationListView = FindViewById<ListView>(Resource.Id.NavigationListView));
            }
        }
        /// <summary>
        /// Reuses the recycled row when one is given and inflates a new one otherwise. All three
        /// branches set the same background and text colours and differ only in the icon. Row 0
        /// gets the back icon, but only when the list has more than one entry. A row whose Id
        /// equals AppSettings.RefreshId gets ic_metuticon. Any other row hides its image. For
        /// example, a list with a single entry at position 0 skips the first branch and is tested
        /// against RefreshId instead.
        /// </summary>
        private View UpdateNavigationTemplate(int position, IViewItem item, View convertView)
        {
            if (convertView == null)
            {
                convertView = LayoutInflater.Inflate(Resource.Layout.NavigationListViewItem, null);
            }

            TextView title = convertView.FindViewById<TextView>(Resource.Id.ItemNameTextView);
            ImageView image = convertView.FindViewById<ImageView>(Resource.Id.ItemImage);
            ImageView article = convertView.FindViewById<ImageView>(Resource.Id.ItemArticle);
            // These are reset on every call, because a recycled row may still carry the state of a
            // different item.
            article.Visibility = ViewStates.Gone;
            title.Visibility = ViewStates.Visible;

            if (position == 0 && VM.NavigationList.Count > 1)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                // Android uses the first state set that matches. The first set, negated
                // StatePressed, matches when the row is not pressed and gives colour 8. A pressed
                // row gets colour 9.
                title.SetTextColor(new Android.Content.Res.ColorStateList(
                    new int[][]
                    {
                            new int[]
                            {
                                -Android.Resource.Attribute.StatePressed
                            },
                            new int[]
                            {
                                Android.Resource.Attribute.StatePressed
                            },
                    },
                    new int[]
                    {
                            (int)ColorFactory.GetColor(8),
                            (int)ColorFactory.GetColor(9),
                    })
                );
                image.Visibility = ViewStates.Visible;
                image.SetImageResource(Resource.Drawable.ic_back);
            }
            else if (item.Id == AppSettings.RefreshId)
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                title.SetTextColor(new Android.Content.Res.ColorStateList(
                    new int[][]
                    {
                            new int[]
                            {
                                -Android.Resource.Attribute.StatePressed
                            },
                            new int[]
                            {
                                Android.Resource.Attribute.StatePressed
                            },
                    },
                    new int[]
                    {
                            (int)ColorFactory.GetColor(8),
                            (int)ColorFactory.GetColor(9),
                    })
                );
                image.Visibility = ViewStates.Visible;
                image.SetImageResource(Resource.Drawable.ic_metuticon);
            }
            else
            {
                convertView.SetBackgroundColor(ColorFactory.GetColor(2));
                title.SetTextColor(new Android.Content.Res.ColorStateList(
                    new int[][]
                    {
                            new int[]
                            {
                                -Android.Resource.Attribute.StatePressed
                            },
                            new int[]
                            {
                                Android.Resource.Attribute.StatePressed
                            },
                    },
                    new int[]
                    {
                            (int)ColorFactory.GetColor(8),
                            (int)ColorFactory.GetColor(9),
                    })
                );
                // Invisible rather than Gone, so the image keeps its space and titles stay aligned
                // with the rows that show an icon.
                image.Visibility = ViewStates.Invisible;
            }

            // Only a null name falls back to the placeholder string; an empty name is shown as it
            // is.
            if (item.Name == null)
            {
                title.Text = this.Resources.GetString(Resource.String.CategoryNameOnEmpty);
            }
            else
            {
                title.Text = item.Name;
            }

            return convertView;
        }

        /// <summary>
        /// SetContentView must come before the FindViewById calls, or they would find nothing.
        /// </summary>
        private void InitFindView()
        {
            this.SetContentView(Resource.Layout.activity_logout);
            mImageButton_Back = this.FindViewById<ImageView>(Resource.Id.imageButton_Back);
            mTitleView = this.FindViewById<TextView>(Resource.Id.titleView);
            TextViewInfo = this.FindViewById<TextView>(Resource.Id.Logout_TextView_Info);
            ButtonLogout = this.FindViewById<Button>(Resource.Id.Logout_Button_Logout);
            TextViewInfo2 = this.FindViewById<TextView>(Resource.Id.Logout_TextView_Info2);
            ButtonLogout2 = this.FindViewById<Button>(Resource.Id.Logout_Button_Logout2);
        }

        private void SetEvents()
        {
            // The first button ends the UserService session and the second ends the MessagesModel
            // session; each then calls UpdateData.
            ButtonLogout.Click += delegate (object sender, EventArgs args)
            {
                new UserService().Logout();
                UpdateData();
            };

            ButtonLogout2.Click += delegate (object sender, EventArgs args)
            {
                MessagesModel.Instance.Logout();
                UpdateData();
            };

            mImageButton_Back.Click += delegate (object sender, EventArgs args)
            {
                this.OnBackPressed();
            };
        }

        /// <summary>
        /// Covers the four sign-in cases. If only the UserService user is authorized, the first
        /// text shows its group and the second text and button are hidden. If neither is
        /// authorized, the first text shows the no-name string and all else is hidden. If only
        /// MessagesModel is authorized, the first text and button are hidden and the second text
        /// shows its group. If both are authorized, everything is shown.
        /// </summary>
        private void Init()
        {
            var service = new UserService();
            var user = service.GetUser();
            if (user.IsAuthorized())
            {
                TextViewInfo.Text = this.Resources.GetString(Resource.String.YouOnThisGroup) + " " + user.GetGroupString();
            }
            else
            {
                TextViewInfo.Text = this.Resources.GetString(Resource.String.YouNoName);
                ButtonLogout.Visibility = ViewStates.Gone;
            }
            if (MessagesModel.Instance.IsAuthorized)
            {
                TextViewInfo2.Text = this.Resources.GetString(Resource.String.YouOnThisGroup) + " " + MessagesModel.Instance.User.GetGroupString();
            }
            else
            {
                TextViewInfo2.Text = this.Resources.GetString(Resource.String.YouNoName);
                ButtonLogout2.Visibility = ViewStates.Gone;
            }
            if(!MessagesModel.Instance.IsAuthorized)
            {
                TextViewInfo2.Visibility = ViewStates.Gone;
            }
            if (!user.IsAuthorized() && MessagesModel.Instance.IsAuthorized)
            {
                TextViewInfo.Visibility = ViewStates.Gone;
            }
            mTitleView.Text = this.Resources.GetString(Resource.String.TitleLogOut);
        }

        public void NavigateBack()
        {
            Finish();
        }

        /// <summary>
        /// Clears the current item before leaving, so the screen that reappears starts without a
        /// selection.
        /// </summary>
        public override void OnBackPressed()
        {
            Model.Instance.CurrentItem = null;
            base.OnBackPressed();
        }

        /// <summary>
        /// The keyboard is hidden again here because OnResume also runs when the user returns to
        /// this screen. The handlers are attached to static events, so they are removed in OnPause;
        /// otherwise the events would keep calling and holding a paused activity.
        /// </summary>
        protected override void OnResume()
        {
            base.OnResume();
            using (var inputManager = (Android.Views.InputMethods.InputMethodManager)GetSystemService(Android.Content.Context.InputMethodService))
            {
                inputManager.HideSoftInputFromWindow(mTitleView.WindowToken, Android.Views.InputMethods.HideSoftInputFlags.None);
            }
            Model.OnDataUpdated += DataUpdatedEvent;
            Model.OnDataSaved += Saved;
        }

        protected override void OnPause()
        {
            base.OnPause();
            Model.OnDataUpdated -= DataUpdatedEvent;
            Model.OnDataSaved -= Saved;
        }

        /// <summary>
        /// The work is posted with RunOnUiThread so that the dialog, the toast and StartActivity
        /// run on the UI thread, whatever thread raises the event. On success the wait dialog stays
        /// open with a saved message; on failure it is dismissed, and the toast appears only if the
        /// dialog was showing. The authorization check runs whatever the result, so logging out and
        /// then updating leads to CatalogActivity.
        /// </summary>
        private void DataUpdatedEvent(bool result)
        {
            this.RunOnUiThread(() =>
            {

                if (result)
                {
                    if (WaitDialog != null && WaitDialog.IsShowing)
                    {
                        WaitDialog.SetMessage(this.Resources.GetString(Resource.String.StringDataSaved));
                    }
                }
                else
                {
                    if (WaitDialog != null && WaitDialog.IsShowing)
                    {
                        WaitDialog.Dismiss();
                        Toast.MakeText(this, Resource.String.StringDataNotSaved, ToastLength.Long).Show();
                    }
                }

                if (!Model.UserService.GetUser().IsAuthorized())
                {
                    this.StartActivity(new Intent(this, typeof(CatalogActivity)));
                }
            });
        }


        /// <summary>
        /// The RefreshId test comes first, so a refresh row is never treated as a category. Items
        /// that match neither branch do nothing except close the drawer.
        /// </summary>
        private void navigationList_ItemClick(object sender, ListView.ItemClickEventArgs e)
        {
            ItemWrap wrap = (ItemWrap)(sender as ListView).Adapter.GetItem(e.Position);
            if (wrap.value.Id == AppSettings.RefreshId)
            {
                UpdateData();
            }
            else if (wrap.value is Galnoria_CategoriesTM)
            {
                // The search flags are reset so that the catalogue shows the chosen category
                // instead of restoring an earlier search.
                Model.Instance.CurrentCategory = (Galnoria_CategoriesTM)wrap.value;
                Model.Instance.SearchController.SearchBackPressed = false;
                Model.Instance.SearchController.WasInSearch = false;
                OnBackPressed();
            }

            // The drawer is closed after any item click, including refresh, if it is open.
            if (SlidingPanel.IsDrawerOpen(RightPanel))
            {
                SlidingPanel.CloseDrawer(RightPanel);
            }
        }
    }
}
