/*
 * A composite view that inflates the emergency-call button layout into itself and shows only the
 * actions that SetMode is given. Every constructor goes through InitFindView, which caches the
 * child views, sizes the row to the toolbar dimension and hides the whole control until SetMode
 * receives a non-empty value.
 */
using System;
using Android.Content;
using Android.Util;
using Android.Views;
using Android.Webkit;
using Android.Widget;

namespace CatalogueForms.Droid
{
    public class EmergencyCallButton : LinearLayout
    {
        /// <summary>
        /// The Xamarin runtime uses this constructor when a Java object already exists and needs a
        /// managed peer. It still inflates the children so that the cached fields are set.
        /// </summary>
        public EmergencyCallButton(IntPtr javaReference, Android.Runtime.JniHandleOwnership transfer) : base(javaReference, transfer)
        {
            Console.WriteLine("1231231");
            InitFindView(Context);
        }

        TextView sms1TextView, sms2TextView, phone1TextView;
        TextView elrarioTextView;

        LinearLayout elrarioLayout, phone1Layout, sms1Layout, sms2Layout;

        public EmergencyCallButton(Context context) : base(context)
        {
            InitFindView(context);
        }

        public EmergencyCallButton(Context context, IAttributeSet attrs) : base(context, attrs)
        {
            InitFindView(context);
        }

        public EmergencyCallButton(Context context, IAttributeSet attrs, int defStyleAttr) : base(context, attrs, defStyleAttr)
        {
            InitFindView(context);
        }

        public EmergencyCallButton(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) : base(context, attrs, defStyleAttr, defStyleRes)
        {
            InitFindView(context);
        }

        void InitFindView(Context context)
        {
            // Inflating with a null root means the layout's own root attributes are not turned
            // into layout parameters, which is why parameters are assigned by hand below.
            View rootView = LayoutInflater.FromContext(context).Inflate(Resource.Layout.layout_emergency_call_button, null);

            sms1TextView = rootView.FindViewById<TextView>(Resource.Id.txt_button_sms1_title);
            sms2TextView = rootView.FindViewById<TextView>(Resource.Id.txt_button_sms2_title);
            phone1TextView = rootView.FindViewById<TextView>(Resource.Id.txt_button_phone1_title);
            elrarioTextView = rootView.FindViewById<TextView>(Resource.Id.txt_button_elrario_title);
            elrarioLayout = rootView.FindViewById<LinearLayout>(Resource.Id.layout_elrario);
            phone1Layout = rootView.FindViewById<LinearLayout>(Resource.Id.layout_phone1);
            sms1Layout = rootView.FindViewById<LinearLayout>(Resource.Id.layout_sms1);
            sms2Layout = rootView.FindViewById<LinearLayout>(Resource.Id.layout_sms2);

            this.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent);
            // GetDimension returns pixels as a float and the cast drops the fraction, so this view
            // and the inflated child get the same truncated height.
            this.LayoutParameters.Height = (int)this.Resources.GetDimension(Resource.Dimension.toolbar_metrics);

            rootView.LayoutParameters = new LinearLayout.LayoutParams(ViewGroup.LayoutParams.MatchParent,
                ViewGroup.LayoutParams.WrapContent);
            rootView.LayoutParameters.Height = (int)this.Resources.GetDimension(Resource.Dimension.toolbar_metrics);

            this.AddView(rootView);

            // sms2Layout is not hidden here, but SetMode hides it on every call.
            elrarioLayout.Visibility = ViewStates.Gone;
            phone1Layout.Visibility = ViewStates.Gone;
            sms1Layout.Visibility = ViewStates.Gone;

            // The control stays hidden until SetMode receives at least one non-empty value.
            this.Visibility = ViewStates.Gone;

        }

        /// <summary>
        /// SetMode only reveals rows. A row shown by an earlier call stays visible even if its
        /// argument is now empty, and a call with every argument empty changes nothing except
        /// hiding the second SMS row.
        /// </summary>
        public void SetMode(string elrarioText, string phone1Text, string sms1Text, string sms2Text)
        {
            if (!string.IsNullOrEmpty(elrarioText))
            {
                elrarioLayout.Visibility = ViewStates.Visible;
                elrarioTextView.Text = elrarioText;
                this.Visibility = ViewStates.Visible;
            }
            if (!string.IsNullOrEmpty(phone1Text))
            {
                phone1Layout.Visibility = ViewStates.Visible;
                // The phone row shows a fixed caption rather than phone1Text; the argument only
                // decides whether the row appears.
                phone1TextView.Text = "Позвонить на заданный номер";
                this.Visibility = ViewStates.Visible;
            }
            // Either SMS argument reveals the single first SMS row. For example, ("", "", "", "x")
            // shows sms1Layout with its fixed caption while sms2Layout stays gone.
            if (!string.IsNullOrEmpty(sms1Text) || !string.IsNullOrEmpty(sms2Text))
            {
                sms1Layout.Visibility = ViewStates.Visible;
                sms1TextView.Text = "Отправить SMS";
                this.Visibility = ViewStates.Visible;
            }

            sms2Layout.Visibility = ViewStates.Gone;
        }
     }
}
