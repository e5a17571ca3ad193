#pragma warning disable 1591

namespace CatalogueForms.Droid
{
	public partial class Resource
	{

		public class Layout
		{
			
			public const int CategoriesItemTemplate = 2130968719;
			
			public const int SplashScreen = 2130968720;
			
			// aapt resource value: 0x7f040000
			public const int abc_action_bar_title_item = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_action_bar_up_container = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_action_bar_view_list_nav_layout = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_action_menu_item_layout = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_action_menu_layout = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_action_mode_bar = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_action_mode_close_item_material = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_activity_chooser_view = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_activity_chooser_view_list_item = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_alert_dialog_button_bar_material = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int abc_alert_dialog_material = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int abc_alert_dialog_title_material = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int abc_dialog_title_material = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int abc_expanded_menu_layout = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int abc_list_menu_item_checkbox = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int abc_list_menu_item_icon = 2130968591;
			
			// aapt resource value: 0x7f040010
			public const int abc_list_menu_item_layout = 2130968592;
			
			// aapt resource value: 0x7f040011
			public const int abc_list_menu_item_radio = 2130968593;
			
			// aapt resource value: 0x7f040012
			public const int abc_popup_menu_header_item_layout = 2130968594;
			
			// aapt resource value: 0x7f040013
			public const int abc_popup_menu_item_layout = 2130968595;
			
			// aapt resource value: 0x7f040014
			public const int abc_screen_content_include = 2130968596;
			
			// aapt resource value: 0x7f040015
			public const int abc_screen_simple = 2130968597;
			
			// aapt resource value: 0x7f040016
			public const int abc_screen_simple_overlay_action_mode = 2130968598;
			
			// aapt resource value: 0x7f040017
			public const int abc_screen_toolbar = 2130968599;
			
			// aapt resource value: 0x7f040018
			public const int abc_search_dropdown_item_icons_2line = 2130968600;
			
			// aapt resource value: 0x7f040019
			public const int abc_search_view = 2130968601;
			
			// aapt resource value: 0x7f04001a
			public const int abc_select_dialog_material = 2130968602;
			
			// aapt resource value: 0x7f04001b
			public const int ActionBar = 2130968603;
			
			// aapt resource value: 0x7f04001c
			public const int activity_item_list = 2130968604;
			
			// aapt resource value: 0x7f04001d
			public const int activity_logout = 2130968605;
			
			// aapt resource value: 0x7f04001e
			public const int activity_searchbar = 2130968606;
			
			// aapt resource value: 0x7f04001f
			public const int activity_settings = 2130968607;
			
			// aapt resource value: 0x7f040020
			public const int activity_settingspush = 2130968608;
			
			// aapt resource value: 0x7f040021
			public const int activity_socialnetworksettings = 2130968609;
			
			// aapt resource value: 0x7f040022
			public const int activity_standonduty = 2130968610;
			
			// aapt resource value: 0x7f040023
			public const int activity_testrating = 2130968611;
			
			// aapt resource value: 0x7f040024
			public const int activity_usermaillogin = 2130968612;
			
			// aapt resource value: 0x7f040025
			public const int AdMessagaLayout = 2130968613;
			
			// aapt resource value: 0x7f040026
			public const int CyrarelLinkLayout = 2130968614;
			
			// aapt resource value: 0x7f040027
			public const int CatalogLayout = 2130968615;
			
			// aapt resource value: 0x7f040028
			public const int CatalogLayout_old = 2130968616;
			
			// aapt resource value: 0x7f040029
			public const int CatalogLayoutWithPanel = 2130968617;
			
			// aapt resource value: 0x7f04002a
			public const int CategoryDetailsLayout = 2130968618;
			
			// aapt resource value: 0x7f04002b
			public const int CustomTextToolbar = 2130968619;
			
			// aapt resource value: 0x7f04002c
			public const int CustomToolbar = 2130968620;
			
			// aapt resource value: 0x7f04002d
			public const int CustomToolbarSearch = 2130968621;
			
			// aapt resource value: 0x7f04002e
			public const int design_bottom_navigation_item = 2130968622;
			
			// aapt resource value: 0x7f04002f
			public const int design_bottom_sheet_dialog = 2130968623;
			
			// aapt resource value: 0x7f040030
			public const int design_layout_snackbar = 2130968624;
			
			// aapt resource value: 0x7f040031
			public const int design_layout_snackbar_include = 2130968625;
			
			// aapt resource value: 0x7f040032
			public const int design_layout_tab_icon = 2130968626;
			
			// aapt resource value: 0x7f040033
			public const int design_layout_tab_text = 2130968627;
			
			// aapt resource value: 0x7f040034
			public const int design_menu_item_action_area = 2130968628;
			
			// aapt resource value: 0x7f040035
			public const int design_navigation_item = 2130968629;
			
			// aapt resource value: 0x7f040036
			public const int design_navigation_item_header = 2130968630;
			
			// aapt resource value: 0x7f040037
			public const int design_navigation_item_separator = 2130968631;
			
			// aapt resource value: 0x7f040038
			public const int design_navigation_item_subheader = 2130968632;
			
			// aapt resource value: 0x7f040039
			public const int design_navigation_menu = 2130968633;
			
			// aapt resource value: 0x7f04003a
			public const int design_navigation_menu_item = 2130968634;
			
			// aapt resource value: 0x7f04003b
			public const int design_text_input_password_icon = 2130968635;
			
			// aapt resource value: 0x7f04003c
			public const int dialog_editable = 2130968636;
			
			// aapt resource value: 0x7f04003d
			public const int emergency_media_template = 2130968637;
			
			// aapt resource value: 0x7f04003e
			public const int emergency_situation_layout = 2130968638;
			
			// aapt resource value: 0x7f04003f
			public const int emergency_situation_layout2 = 2130968639;
			
			// aapt resource value: 0x7f040040
			public const int ExtraFieldGroupView = 2130968640;
			
			// aapt resource value: 0x7f040041
			public const int ExtraFieldView = 2130968641;
			
			// aapt resource value: 0x7f040042
			public const int FeedBackFormLayout = 2130968642;
			
			// aapt resource value: 0x7f040043
			public const int floatingbutton = 2130968643;
			
			// aapt resource value: 0x7f040044
			public const int floatingbuttonpause = 2130968644;
			
			// aapt resource value: 0x7f040045
			public const int fragment_item_detail = 2130968645;
			
			// aapt resource value: 0x7f040046
			public const int FragmentGallery3x3 = 2130968646;
			
			// aapt resource value: 0x7f040047
			public const int FullScreenImageFragment = 2130968647;
			
			// aapt resource value: 0x7f040048
			public const int FullScreenImageFragmentWithLike = 2130968648;
			
			// aapt resource value: 0x7f040049
			public const int FullScreenImageLayout = 2130968649;
			
			// aapt resource value: 0x7f04004a
			public const int FullScreenImageLayoutWithLike = 2130968650;
			
			// aapt resource value: 0x7f04004b
			public const int FullScreenTextLayout = 2130968651;
			
			// aapt resource value: 0x7f04004c
			public const int ImageFragment = 2130968652;
			
			// aapt resource value: 0x7f04004d
			public const int item_empty_footer = 2130968653;
			
			// aapt resource value: 0x7f04004e
			public const int item_testrating = 2130968654;
			
			// aapt resource value: 0x7f04004f
			public const int listItemDetailedItem = 2130968655;
			
			// aapt resource value: 0x7f040050
			public const int listItemTemplate_1 = 2130968656;
			
			// aapt resource value: 0x7f040051
			public const int listItemTemplate_1_item = 2130968657;
			
			// aapt resource value: 0x7f040052
			public const int listItemTemplate_2 = 2130968658;
			
			// aapt resource value: 0x7f040053
			public const int listItemTemplate_2_item = 2130968659;
			
			// aapt resource value: 0x7f040054
			public const int listItemTemplate_3 = 2130968660;
			
			// aapt resource value: 0x7f040055
			public const int listItemTemplate_3_item = 2130968661;
			
			// aapt resource value: 0x7f040056
			public const int listItemTemplate_4 = 2130968662;
			
			// aapt resource value: 0x7f040057
			public const int listItemTemplate_4_item = 2130968663;
			
			// aapt resource value: 0x7f040058
			public const int listItemTemplate_5 = 2130968664;
			
			// aapt resource value: 0x7f040059
			public const int listItemTemplate_5_item = 2130968665;
			
			// aapt resource value: 0x7f04005a
			public const int listItemTemplate_6 = 2130968666;
			
			// aapt resource value: 0x7f04005b
			public const int listItemTemplate_7 = 2130968667;
			
			// aapt resource value: 0x7f04005c
			public const int listItemTemplate_favourites = 2130968668;
			
			// aapt resource value: 0x7f04005d
			public const int listItemTemplate_favourites_item = 2130968669;
			
			// aapt resource value: 0x7f04005e
			public const int listItemTemplate_gallery = 2130968670;
			
			// aapt resource value: 0x7f04005f
			public const int listItemTemplate_msg = 2130968671;
			
			// aapt resource value: 0x7f040060
			public const int listItemTemplate_msg_emergency = 2130968672;
			
			// aapt resource value: 0x7f040061
			public const int listItemTemplate_pc = 2130968673;
			
			// aapt resource value: 0x7f040062
			public const int listItemTemplate_simpleText = 2130968674;
			
			// aapt resource value: 0x7f040063
			public const int listItemTemplateNavigation = 2130968675;
			
			// aapt resource value: 0x7f040064
			public const int Loading = 2130968676;
			
			// aapt resource value: 0x7f040065
			public const int MapView = 2130968677;
			
			// aapt resource value: 0x7f040066
			public const int MessageInfoView = 2130968678;
			
			// aapt resource value: 0x7f040067
			public const int notification_action = 2130968679;
			
			// aapt resource value: 0x7f040068
			public const int notification_action_tombstone = 2130968680;
			
			// aapt resource value: 0x7f040069
			public const int notification_media_action = 2130968681;
			
			// aapt resource value: 0x7f04006a
			public const int notification_media_cancel_action = 2130968682;
			
			// aapt resource value: 0x7f04006b
			public const int notification_template_big_media = 2130968683;
			
			// aapt resource value: 0x7f04006c
			public const int notification_template_big_media_custom = 2130968684;
			
			// aapt resource value: 0x7f04006d
			public const int notification_template_big_media_narrow = 2130968685;
			
			// aapt resource value: 0x7f04006e
			public const int notification_template_big_media_narrow_custom = 2130968686;
			
			// aapt resource value: 0x7f04006f
			public const int notification_template_custom_big = 2130968687;
			
			// aapt resource value: 0x7f040070
			public const int notification_template_icon_group = 2130968688;
			
			// aapt resource value: 0x7f040071
			public const int notification_template_lines_media = 2130968689;
			
			// aapt resource value: 0x7f040072
			public const int notification_template_media = 2130968690;
			
			// aapt resource value: 0x7f040073
			public const int notification_template_media_custom = 2130968691;
			
			// aapt resource value: 0x7f040074
			public const int notification_template_part_chronometer = 2130968692;
			
			// aapt resource value: 0x7f040075
			public const int notification_template_part_time = 2130968693;
			
			// aapt resource value: 0x7f040076
			public const int PasswordAlert = 2130968694;
			
			// aapt resource value: 0x7f040077
			public const int PasswordAlertTitle = 2130968695;
			
			// aapt resource value: 0x7f040078
			public const int ProductFragmentGalleryLayout = 2130968696;
			
			// aapt resource value: 0x7f040079
			public const int ProductGalleryLayout = 2130968697;
			
			// aapt resource value: 0x7f04007a
			public const int ProductInfoView = 2130968698;
			
			// aapt resource value: 0x7f04007b
			public const int ProductInfoViewSimple = 2130968699;
			
			// aapt resource value: 0x7f04007c
			public const int ProductInfoViewWeatherMap = 2130968700;
			
			// aapt resource value: 0x7f04007d
			public const int PromoCodeLayout = 2130968701;
			
			// aapt resource value: 0x7f04007e
			public const int RedButtonActionDialog = 2130968702;
			
			// aapt resource value: 0x7f04007f
			public const int RelatedItemView = 2130968703;
			
			// aapt resource value: 0x7f040080
			public const int searchResultItemTemplate = 2130968704;
			
			// aapt resource value: 0x7f040081
			public const int SearchResultLayout = 2130968705;
			
			// aapt resource value: 0x7f040082
			public const int select_dialog_item_material = 2130968706;
			
			// aapt resource value: 0x7f040083
			public const int select_dialog_multichoice_material = 2130968707;
			
			// aapt resource value: 0x7f040084
			public const int select_dialog_singlechoice_material = 2130968708;
			
			// aapt resource value: 0x7f040085
			public const int send_cancel = 2130968709;
			
			// aapt resource value: 0x7f040086
			public const int support_simple_spinner_dropdown_item = 2130968710;
			
			// aapt resource value: 0x7f040087
			public const int test_answer_item = 2130968711;
			
			// aapt resource value: 0x7f040088
			public const int testLayout = 2130968712;
			
			// aapt resource value: 0x7f040089
			public const int TestLayoutContainer = 2130968713;
			
			// aapt resource value: 0x7f04008a
			public const int textPage = 2130968714;
			
			// aapt resource value: 0x7f04008b
			public const int tooltip = 2130968715;
			
			// aapt resource value: 0x7f04008c
			public const int view_emergencycallbutton = 2130968716;
			
			// aapt resource value: 0x7f04008d
			public const int zxingscanneractivitylayout = 2130968717;
			
			// aapt resource value: 0x7f04008e
			public const int zxingscannerfragmentlayout = 2130968718;
			
			public const int ActivitySearchResult = 2130968721;
			
			public const int FeedBackLayout = 2130968722;
			
			public const int FragmentDialog_RedButton = 2130968723;
			
			public const int Fragment_Dialog_Editable = 2130968724;
			
			public const int FullImageGallery = 2130968725;
			
			public const int NavigationList_Item = 2130968726;
			
			public const int NavigationPanelItem = 2130968727;
			
			public const int SettingsActivity = 2130968728;
			
			public const int activity_result_list_row = 2130968729;
			
			public const int layout_emergency_call_button = 2130968730;
			
			public const int ProductsGalleryForm = 2130968731;
			
			public const int ImageWithTitle = 2130968732;
			
			public const int ProductInfo = 2130968733;
			
			public const int ADCustomView = 2130968734;
			
			public const int RelatedItemTemplate = 2130968735;
			
			public const int ListViewRowLayout = 2130968736;
			
			public const int NavigationTemplateFavouriteLied = 2130968737;
			
			public const int extraFieldTest = 2130968738;
			
			public const int FieldsContainerLayout = 2130968739;
			
			public const int ProductPropertyTest = 2130968740;
			
			public const int CheckboxLayout = 2130968741;
			
			public const int DetailedItemViewBodyLayout = 2130968742;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Layout()
			{
			}
			
			public const int SettingsPushLayout = 2130968743;
			
			public const int cell_slide_panel_item = 2130968744;
			
			public const int AsideMenuItemTemplate = 2130968745;
			
			public const int NavigatinPanelItem = 2130968746;
			
			public const int SocialNetworkSettings = 2130968747;
			
			public const int TestRating = 2130968748;
			
			public const int TestRating_Item = 2130968749;
			
			public const int answer_template = 2130968750;
			
			public const int item_settingsnavigation = 2130968751;
			
			public const int leftview_item = 2130968752;
			
			public const int question = 2130968753;
			
			public const int test_layout_view = 2130968754;
			
			public const int MessagesList = 2130968755;
			
			public const int MessagesListFooter = 2130968756;
			
			public const int MessageViewListItem = 2130968757;
			
			public const int NavigationListItemLayout = 2130968758;
			
			public const int MessageInfoViewLayout = 2130968759;
			
			public const int CatalogueListItem = 2130968760;
			
			public const int MainMenuPanelItem = 2130968761;
			
			public const int EmergencySituation = 2130968762;
			
			public const int ObservableNavigationItemForEmergency = 2130968763;
			
			public const int ObservableNavigationItem = 2130968764;
			
			public const int EmergencyImgGridRow = 2130968765;
			
			public const int Volunteer = 2130968766;
			
			public const int stand_on_duty_layout = 2130968767;
			
			public const int NavigationItem = 2130968768;
			
			public const int navigation_search_result_elem_layout = 2130968769;
			public const int NavigationListViewItem = 2130968770;
			public const int ProductGalleryFragment = 2130968771;
			public const int ProductsGalleryFragmentsLayout = 2130968772;
		}

		public class Menu
		{
			
			// aapt resource value: 0x7f100000
			public const int action_bar_actions = 2131755008;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Menu()
			{
			}
		}

		public class Mipmap
		{
			
			// aapt resource value: 0x7f030000
			public const int ic_launcher = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int splash_logo = 2130903041;
			
			public const int ic_action_goto = 2130903042;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private Mipmap()
			{
			}
		}

		public class String
		{
			
			public const int bookmarks = 2131427488;
			
			public const int catalog_update_error = 2131427489;
			
			// aapt resource value: 0x7f0b0045
			public const int Application_id = 2131427397;
			
			// aapt resource value: 0x7f0b004f
			public const int EnterPromoCode = 2131427407;
			
			// aapt resource value: 0x7f0b0060
			public const int EnterSearch = 2131427424;
			
			// aapt resource value: 0x7f0b0019
			public const int abc_action_bar_home_description = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int abc_action_bar_home_description_format = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int abc_action_bar_home_subtitle_description_format = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int abc_action_bar_up_description = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int abc_action_menu_overflow_description = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int abc_action_mode_done = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int abc_activity_chooser_view_see_all = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int abc_activitychooserview_choose_application = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int abc_capital_off = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int abc_capital_on = 2131427362;
			
			// aapt resource value: 0x7f0b002e
			public const int abc_font_family_body_1_material = 2131427374;
			
			// aapt resource value: 0x7f0b002f
			public const int abc_font_family_body_2_material = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int abc_font_family_button_material = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int abc_font_family_caption_material = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int abc_font_family_display_1_material = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int abc_font_family_display_2_material = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int abc_font_family_display_3_material = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int abc_font_family_display_4_material = 2131427381;
			
			// aapt resource value: 0x7f0b0036
			public const int abc_font_family_headline_material = 2131427382;
			
			// aapt resource value: 0x7f0b0037
			public const int abc_font_family_menu_material = 2131427383;
			
			// aapt resource value: 0x7f0b0038
			public const int abc_font_family_subhead_material = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int abc_font_family_title_material = 2131427385;
			
			// aapt resource value: 0x7f0b0023
			public const int abc_search_hint = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int abc_searchview_description_clear = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int abc_searchview_description_query = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int abc_searchview_description_search = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int abc_searchview_description_submit = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int abc_searchview_description_voice = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int abc_shareactionprovider_share_with = 2131427369;
			
			// aapt resource value: 0x7f0b002a
			public const int abc_shareactionprovider_share_with_application = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int abc_toolbar_collapse_description = 2131427371;
			
			// aapt resource value: 0x7f0b0044
			public const int app_name = 2131427396;
			
			// aapt resource value: 0x7f0b003a
			public const int appbar_scrolling_view_behavior = 2131427386;
			
			// aapt resource value: 0x7f0b0088
			public const int obtalixMapIsUpdated = 2131427464;
			
			// aapt resource value: 0x7f0b0089
			public const int obtalixMapLastUpdated = 2131427465;
			
			// aapt resource value: 0x7f0b003b
			public const int bottom_sheet_behavior = 2131427387;
			
			// aapt resource value: 0x7f0b0090
			public const int call = 2131427472;
			
			// aapt resource value: 0x7f0b0058
			public const int callManager = 2131427416;
			
			// aapt resource value: 0x7f0b0094
			public const int callElrario = 2131427476;
			
			// aapt resource value: 0x7f0b0091
			public const int callOn = 2131427473;
			
			// aapt resource value: 0x7f0b0055
			public const int cancel = 2131427413;
			
			// aapt resource value: 0x7f0b008b
			public const int change = 2131427467;
			
			// aapt resource value: 0x7f0b008e
			public const int changeText = 2131427470;
			
			// aapt resource value: 0x7f0b003c
			public const int character_counter_pattern = 2131427388;
			
			// aapt resource value: 0x7f0b005f
			public const int chooseContact = 2131427423;
			
			// aapt resource value: 0x7f0b0082
			public const int clearFavourites = 2131427458;
			
			// aapt resource value: 0x7f0b004d
			public const int codeApplyed = 2131427405;
			
			// aapt resource value: 0x7f0b0008
			public const int common_google_play_services_enable_button = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int common_google_play_services_enable_text = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int common_google_play_services_enable_title = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int common_google_play_services_install_button = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int common_google_play_services_install_text = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int common_google_play_services_install_title = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int common_google_play_services_notification_ticker = 2131427342;
			
			// aapt resource value: 0x7f0b0007
			public const int common_google_play_services_unknown_issue = 2131427335;
			
			// aapt resource value: 0x7f0b000f
			public const int common_google_play_services_unsupported_text = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int common_google_play_services_update_button = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int common_google_play_services_update_text = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int common_google_play_services_update_title = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int common_google_play_services_updating_text = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int common_google_play_services_wear_update_text = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int common_open_on_phone = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int common_signin_button_text = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int common_signin_button_text_long = 2131427351;
			
			// aapt resource value: 0x7f0b0067
			public const int companyAddress = 2131427431;
			
			// aapt resource value: 0x7f0b004e
			public const int connectionProblem = 2131427406;
			
			// aapt resource value: 0x7f0b0056
			public const int contactWithManager = 2131427414;
			
			// aapt resource value: 0x7f0b0002
			public const int default_web_client_id = 2131427330;
			
			// aapt resource value: 0x7f0b006f
			public const int designedBy = 2131427439;
			
			// aapt resource value: 0x7f0b009c
			public const int display_density = 2131427484;
			
			// aapt resource value: 0x7f0b0073
			public const int email = 2131427443;
			
			// aapt resource value: 0x7f0b007a
			public const int endButtonText = 2131427450;
			
			// aapt resource value: 0x7f0b005d
			public const int enterMail = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int enterMessage = 2131427422;
			
			// aapt resource value: 0x7f0b005b
			public const int enterName = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int enterPhone = 2131427420;
			
			// aapt resource value: 0x7f0b009a
			public const int errorAuthorize = 2131427482;
			
			// aapt resource value: 0x7f0b0046
			public const int facebook_app_id = 2131427398;
			
			// aapt resource value: 0x7f0b007f
			public const int favourites = 2131427455;
			
			// aapt resource value: 0x7f0b0018
			public const int fcm_fallback_notification_channel_label = 2131427352;
			
			// aapt resource value: 0x7f0b0057
			public const int feedbackForm = 2131427415;
			
			// aapt resource value: 0x7f0b0065
			public const int fillContactString = 2131427429;
			
			// aapt resource value: 0x7f0b0003
			public const int firebase_database_url = 2131427331;
			
			// aapt resource value: 0x7f0b007e
			public const int from = 2131427454;
			
			// aapt resource value: 0x7f0b0043
			public const int ga_trackingId = 2131427395;
			
			// aapt resource value: 0x7f0b0000
			public const int gcm_defaultSenderId = 2131427328;
			
			// aapt resource value: 0x7f0b0004
			public const int google_api_key = 2131427332;
			
			// aapt resource value: 0x7f0b0001
			public const int google_app_id = 2131427329;
			
			// aapt resource value: 0x7f0b0005
			public const int google_crash_reporting_api_key = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int google_storage_bucket = 2131427334;
			
			// aapt resource value: 0x7f0b0050
			public const int incorectPromoCode = 2131427408;
			
			// aapt resource value: 0x7f0b008c
			public const int inputNumber = 2131427468;
			
			// aapt resource value: 0x7f0b0084
			public const int inputPassword = 2131427460;
			
			// aapt resource value: 0x7f0b008d
			public const int inputText = 2131427469;
			
			// aapt resource value: 0x7f0b0066
			public const int invalidEmail = 2131427430;
			
			// aapt resource value: 0x7f0b006d
			public const int invalidMail = 2131427437;
			
			// aapt resource value: 0x7f0b0069
			public const int isNewTitle = 2131427433;
			
			// aapt resource value: 0x7f0b0042
			public const int library_name = 2131427394;
			
			// aapt resource value: 0x7f0b0064
			public const int license_text = 2131427428;
			
			// aapt resource value: 0x7f0b0047
			public const int loading = 2131427399;
			
			// aapt resource value: 0x7f0b004a
			public const int loadingFailed = 2131427402;
			
			// aapt resource value: 0x7f0b0048
			public const int loadingFromInternet = 2131427400;
			
			// aapt resource value: 0x7f0b009b
			public const int logout = 2131427483;
			
			// aapt resource value: 0x7f0b0062
			public const int mailOption = 2131427426;
			
			// aapt resource value: 0x7f0b0081
			public const int no = 2131427457;
			
			// aapt resource value: 0x7f0b0085
			public const int noResults = 2131427461;
			
			// aapt resource value: 0x7f0b0099
			public const int notAuthorized = 2131427481;
			
			// aapt resource value: 0x7f0b0075
			public const int notificationError = 2131427445;
			
			// aapt resource value: 0x7f0b008a
			public const int numberIsNotDefined = 2131427466;
			
			// aapt resource value: 0x7f0b007c
			public const int of = 2131427452;
			
			// aapt resource value: 0x7f0b007b
			public const int page = 2131427451;
			
			// aapt resource value: 0x7f0b003d
			public const int password_toggle_content_description = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int path_password_eye = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int path_password_eye_mask_strike_through = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int path_password_eye_mask_visible = 2131427392;
			
			// aapt resource value: 0x7f0b0041
			public const int path_password_strike_through = 2131427393;
			
			// aapt resource value: 0x7f0b0072
			public const int phone = 2131427442;
			
			// aapt resource value: 0x7f0b008f
			public const int phoneNumber = 2131427471;
			
			// aapt resource value: 0x7f0b0061
			public const int phoneOption = 2131427425;
			
			// aapt resource value: 0x7f0b007d
			public const int photo = 2131427453;
			
			// aapt resource value: 0x7f0b0097
			public const int pleaseWait = 2131427479;
			
			// aapt resource value: 0x7f0b0096
			public const int predefinedSmsText = 2131427478;
			
			// aapt resource value: 0x7f0b0052
			public const int pressAgainToExit = 2131427410;
			
			// aapt resource value: 0x7f0b0068
			public const int promoCodeTitle = 2131427432;
			
			// aapt resource value: 0x7f0b0070
			public const int promocodeCheck = 2131427440;
			
			// aapt resource value: 0x7f0b0059
			public const int requestCall = 2131427417;
			
			// aapt resource value: 0x7f0b0053
			public const int rootCategory = 2131427411;
			
			// aapt resource value: 0x7f0b004c
			public const int savedOk = 2131427404;
			
			// aapt resource value: 0x7f0b0049
			public const int saving = 2131427401;
			
			// aapt resource value: 0x7f0b004b
			public const int savingFailed = 2131427403;
			
			// aapt resource value: 0x7f0b002c
			public const int search_menu_title = 2131427372;
			
			// aapt resource value: 0x7f0b0086
			public const int searching = 2131427462;
			
			// aapt resource value: 0x7f0b0063
			public const int send = 2131427427;
			
			// aapt resource value: 0x7f0b005a
			public const int sendMail = 2131427418;
			
			// aapt resource value: 0x7f0b006c
			public const int sendMailUsing = 2131427436;
			
			// aapt resource value: 0x7f0b0051
			public const int sendPromoCodeButton = 2131427409;
			
			// aapt resource value: 0x7f0b0092
			public const int sendSms = 2131427474;
			
			// aapt resource value: 0x7f0b0095
			public const int sendSmsInProcess = 2131427477;
			
			// aapt resource value: 0x7f0b0093
			public const int sendSmsLower = 2131427475;
			
			// aapt resource value: 0x7f0b0087
			public const int sending = 2131427463;
			
			// aapt resource value: 0x7f0b0077
			public const int shareInstraction1 = 2131427447;
			
			// aapt resource value: 0x7f0b0078
			public const int shareInstraction2 = 2131427448;
			
			// aapt resource value: 0x7f0b0076
			public const int shareWith = 2131427446;
			
			// aapt resource value: 0x7f0b0079
			public const int startButtonText = 2131427449;
			
			// aapt resource value: 0x7f0b002d
			public const int status_bar_notification_info_overflow = 2131427373;
			
			// aapt resource value: 0x7f0b009f
			public const int trackingByDispatcher = 2131427487;
			
			// aapt resource value: 0x7f0b009e
			public const int trackingByUser = 2131427486;
			
			// aapt resource value: 0x7f0b009d
			public const int trackingEnabled = 2131427485;
			
			// aapt resource value: 0x7f0b006a
			public const int tryAgain = 2131427434;
			
			// aapt resource value: 0x7f0b0071
			public const int unpublishedItemsShow = 2131427441;
			
			// aapt resource value: 0x7f0b0054
			public const int updateButton = 2131427412;
			
			// aapt resource value: 0x7f0b006e
			public const int updateMessage = 2131427438;
			
			// aapt resource value: 0x7f0b006b
			public const int version = 2131427435;
			
			// aapt resource value: 0x7f0b0074
			public const int website = 2131427444;
			
			// aapt resource value: 0x7f0b0098
			public const int wereAuthorizedAs = 2131427480;
			
			// aapt resource value: 0x7f0b0083
			public const int wrongPassword = 2131427459;
			
			// aapt resource value: 0x7f0b0080
			public const int yes = 2131427456;
			
			public const int CatalogueForm_share_share_link = 2131427490;
			
			public const int Catalogue_Loading = 2131427491;
			
			public const int Loading_Data = 2131427492;
			
			public const int Loading_Error = 2131427493;
			
			public const int NoConnection = 2131427494;
			
			public const int ServerError = 2131427495;
			
			public const int Settings_Add_New_Number_Btn = 2131427496;
			
			public const int Settings_Add_text_btn = 2131427497;
			
			public const int Settings_Change_Number_Btn = 2131427498;
			
			public const int Settings_Change_text_btn = 2131427499;
			
			public const int Settings_EnterNumbers = 2131427500;
			
			public const int ShareDialogTitle = 2131427501;
			
			public const int catalog_not_found = 2131427502;
			
			public const int catalog_null = 2131427503;
			
			public const int emptyString = 2131427504;
			
			public const int redbuttondialog_predefined_itemtext_112call = 2131427505;
			
			public const int settings_phone_dialog_hint = 2131427506;
			
			public const int settings_waitmessage = 2131427507;
			
			public const int subscribe_sms = 2131427508;
			
			public const int txt_test_message = 2131427509;
			
			public const int page_out_of = 2131427510;
			
			public const int item_num_caption = 2131427511;
			
			public const int pictures_in_collection_caption = 2131427512;
			
			public const int callMe = 2131427513;
			
			public const int sendMessage = 2131427514;
			
			public const int cancelButton = 2131427515;
			
			public const int shareTitle = 2131427516;
			
			public const int unreachableCategoryName = 2131427517;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}

			private String()
			{
			}
			
			public const int EmptyItemName = 2131427518;
			
			public const int MapPhenUpdateTime = 2131427519;
			
			public const int MapPhenUpdated = 2131427520;
			
			public const int dataLoaded = 2131427521;
			
			public const int noNewDataFromServer = 2131427522;
			
			public const int text_donotset = 2131427523;
			
			public const int NameNotAvilable = 2131427524;
			
			public const int connection_error = 2131427525;
			
			public const int error_data_reciving = 2131427526;
			
			public const int navigation_item_category_none = 2131427527;
			
			public const int no_name = 2131427528;
			
			public const int progress_saving_data = 2131427529;
			
			public const int str_wait_updating_data = 2131427530;
			
			public const int wait_updating_data_fail = 2131427531;
			
			public const int poweredByText = 2131427532;
			
			public const int offline_catalog_tree_root = 2131427533;
			
			public const int CatalogueTitle = 2131427534;
			
			public const int error_problem_in_item = 2131427535;
			
			public const int catalog = 2131427536;
			
			public const int unknowm_element = 2131427537;
			
			public const int please_wait_new = 2131427538;
			
			public const int data_loading_error = 2131427539;
			
			public const int locationNotification = 2131427540;
			
			public const int locationNotificationEnabled = 2131427541;
			
			public const int locationNotificationDisabled = 2131427542;
			public const int params_zapros_dannih = 2131427543;
			public const int params_uspeshnaya_registaciya = 2131427544;
			public const int CategoryNameOnEmpty = 2131427545;
			public const int YouOnThisGroup = 2131427546;
			public const int YouNoName = 2131427547;
			public const int TitleLogOut = 2131427548;
			public const int StringDataSaved = 2131427549;
			public const int StringDataNotSaved = 2131427550;
		}
	}
}
#pragma warning restore 1591
