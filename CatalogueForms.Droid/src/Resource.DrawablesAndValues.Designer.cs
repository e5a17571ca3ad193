#pragma warning disable 1591

namespace CatalogueForms.Droid
{
    public partial class Resource
    {
        /// <summary>The style resource container.</summary>
        public partial class Style
        {
            public const int ItemNameTextStyle = 2131623936;
            public const int ItemValueTextStyle = 2131623937;

            static Style()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Style() { }
        }
        /// <summary>The drawable resource container.</summary>
        public class Drawable
        {
            public const int arrow = 2130837504;
            public const int star_off = 2130837505;
            public const int star_on = 2130837506;
            public const int BtnCatalog = 2130837507;
            public const int ImageEmty = 2130837508;
            public const int btn_clear = 2130837509;
            public const int btn_search = 2130837510;
            public const int ic_action_refresh = 2130837511;
            public const int ic_star = 2130837512;
            public const int icon_refresh = 2130837513;
            public const int pause_btn = 2130837514;
            public const int play_btn = 2130837515;
            public const int radiocat_green = 2130837516;
            public const int radiocat_red = 2130837517;
            public const int Empty_greyOrange = 2130837518;
            public const int br_list_holo_dark = 2130837519;
            public const int slider_bar_products = 2130837520;
            public const int LC_userinterface_refresh = 2130837521;
            public const int product_informations_background = 2130837522;
            public const int select_list_item_selector = 2130837523;
            public const int a_back_to_informace = 2130837524;
            public const int a_menu_ikona_aktualni = 2130837525;
            public const int map_background = 2130837526;
            public const int map_fire_button = 2130837527;
            public const int map_fire_button_on = 2130837528;
            public const int map_forest_button = 2130837529;
            public const int map_forest_button_on = 2130837530;
            public const int map_home_button = 2130837531;
            public const int map_home_button_on = 2130837532;
            public const int map_pin1 = 2130837533;
            public const int map_pin1_transparent = 2130837534;
            public const int map_pin2 = 2130837535;
            public const int map_pin2_transparent = 2130837536;
            public const int map_pin_5class = 2130837537;
            public const int map_pin_podtopl = 2130837538;
            public const int map_pin_zapret = 2130837539;
            public const int map_water_button = 2130837540;
            public const int map_water_button_on = 2130837541;
            public const int navigation_home_icon = 2130837542;
            public const int navigation_refresh_icon = 2130837543;
            public const int logo = 2130837544;
            public const int FB_logged_in = 2130837545;
            public const int Icon = 2130837546;
            public const int TestAlert = 2130837547;
            public const int TestFalse = 2130837548;
            public const int TestTrue = 2130837549;
            public const int aside_menu_about_arrow = 2130837550;
            public const int back = 2130837551;
            public const int done = 2130837552;
            public const int fb_small = 2130837553;
            public const int ic_arrow_down_style_2 = 2130837554;
            public const int ic_launcher_twitter = 2130837555;
            public const int ic_refresh_style_2_service = 2130837556;
            public const int icon_close = 2130837557;
            public const int icon_fresh = 2130837558;
            public const int refresh = 2130837559;
            public const int refresh_value = 2130837560;
            public const int twitter_small = 2130837561;
            public const int vk_logo = 2130837562;
            public const int vk_small = 2130837563;
            public const int rowGreen = 2130837564;
            public const int ic_refresh = 2130837565;
            public const int time_filter_off = 2130837566;
            public const int time_filter_on = 2130837567;
            public const int time_icon = 2130837568;
            public const int geotag_icon = 2130837569;
            public const int back_black = 2130837570;
            public const int sync_border = 2130837571;
            public const int pushpin = 2130837572;
            public const int no_image_category = 2130837573;
            public const int ic_callinfo = 2130837574;
            public const int icon_send = 2130837575;
            public const int icon_pencil = 2130837576;
            public const int icon_review = 2130837577;
            public const int icon_no_review = 2130837578;
            public const int img_loader = 2130837579;
            public const int video = 2130837580;
            public const int arrowright = 2130837581;
            public const int error = 2130837582;
            public const int send = 2130837583;
            public const int error_red = 2130837584;
            public const int FlatLogo = 2130837585;
            public const int arrow_left_selector = 2130837586;
            public const int update_selector = 2130837587;
            public const int arrow_back_gold = 2130837588;
            public const int location = 2130837589;
            public const int ic_back = 2130837590;
            public const int ic_metuticon = 2130837591;
            public const int notification_icon = 2130837592;

            static Drawable()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Drawable() { }
        }
        /// <summary>The dimension resource container.</summary>
        public class Dimension
        {
            public const int abc_text_size_caption_material = 2131296256;
            public const int toolbar_metrics = 2131296257;
            public const int text_medium_size = 2131296258;
            public const int app_list_item_square_image_margin = 2131296259;
            public const int marker_height = 2131296260;
            public const int marker_width = 2131296261;
            public const int web_view_text_font = 2131296262;
            public const int ListItemIconSize = 2131296263;
            public const int conversation_notification_red_circle_size = 2131296264;

            static Dimension()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Dimension() { }
        }
        /// <summary>The array resource container.</summary>
        public class Array
        {
            public const int ListNumbers = 2131361792;
            public const int volunteer_state_array = 2131361793;

            static Array()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Array() { }
        }
        /// <summary>The xml resource container.</summary>
        public class Xml
        {
            // aapt resource value: 0x7f070000
            public const int provider_paths = 2131165184;

            static Xml()
            {
                Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Xml() { }
        }
    }
}

#pragma warning restore 1591
