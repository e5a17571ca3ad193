#pragma warning disable 1591

namespace CatalogueForms.Droid {
	
	
	public partial class Resource {
		
		public class Id
		{
			
			public const int arrowImage = 2131558917;
			
			public const int itemInfoMarker = 2131558918;
			
			public const int itemInfoMarkerText = 2131558919;
			
			public const int textString = 2131558920;
			
			public const int textVersion = 2131558921;
			
			public const int ALT = 2131558450;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
			
			public const int ButtonContainer_ElrarioRating = 2131558709;
			
			public const int ButtonContainer_Retry = 2131558705;
			
			public const int ButtonContainer_Share = 2131558707;
			
			public const int ButtonElrarioRating = 2131558710;
			
			public const int ButtonShare = 2131558708;
			
			public const int Button_DialogEditable_Cancel = 2131558746;
			
			public const int Button_DialogEditable_Contacts = 2131558745;
			
			public const int Button_DialogEditable_Ok = 2131558747;
			
			public const int CTRL = 2131558451;
			
			public const int CurrentResult = 2131558665;
			
			public const int EditText_DialogEditable_Edit = 2131558743;
			
			public const int FUNCTION = 2131558452;
			
			public const int FooterRedirect = 2131558691;
			
			public const int FooterRedirectText = 2131558692;
			
			public const int GotoMainCategory = 2131558859;
			
			public const int ImageGrid = 2131558754;
			
			public const int ImagesContainer = 2131558701;
			
			public const int ItemsListResult = 2131558881;
			
			public const int ItemsNotFound = 2131558882;
			
			public const int ListViewLayout = 2131558666;
			
			public const int Logout_Button_Logout = 2131558549;
			
			public const int Logout_Button_Logout2 = 2131558551;
			
			public const int Logout_LinearLayout_RootLayout = 2131558547;
			
			public const int Logout_ScrollView_Content = 2131558546;
			
			public const int Logout_TextView_Info = 2131558548;
			
			public const int Logout_TextView_Info2 = 2131558550;
			
			public const int META = 2131558453;
			
			public const int Elrario_LinearLayout = 2131558905;
			
			public const int Elrario_TextView = 2131558906;
			
			public const int MenuList_left = 2131558695;
			
			public const int MenuList_right = 2131558553;
			
			public const int Phone1_LinearLayout = 2131558907;
			
			public const int Phone1_TextView = 2131558908;
			
			public const int ProgressBarView = 2131558711;
			
			public const int RedButtonAction_Button_Cancel = 2131558880;
			
			public const int RedButtonAction_Button_Settings = 2131558879;
			
			public const int RedButtonAction_EmergencyCallButton_1 = 2131558877;
			
			public const int RedButtonAction_EmergencyCallButton_2 = 2131558878;
			
			public const int RedButtonAction_EmergencyCallButton_Button1 = 2131558904;
			
			public const int SHIFT = 2131558454;
			
			public const int SYM = 2131558455;
			
			public const int SearchMenu_query = 2131558723;
			
			public const int SearchMenu_resultsCount = 2131558724;
			
			public const int SearchPanel = 2131558722;
			
			public const int Setting_LinearLayout_SmsChoose = 2131558592;
			
			public const int Setting_RadioButton_SetOnlySim1 = 2131558593;
			
			public const int Setting_RadioButton_SetOnlySim2 = 2131558594;
			
			public const int SettingsPush_Button_DaysFriday_End = 2131558645;
			
			public const int SettingsPush_Button_DaysFriday_Start = 2131558644;
			
			public const int SettingsPush_Button_DaysMonday_End = 2131558633;
			
			public const int SettingsPush_Button_DaysMonday_Start = 2131558632;
			
			public const int SettingsPush_Button_DaysSaturday_End = 2131558648;
			
			public const int SettingsPush_Button_DaysSaturday_Start = 2131558647;
			
			public const int SettingsPush_Button_DaysSunday_End = 2131558651;
			
			public const int SettingsPush_Button_DaysSunday_Start = 2131558650;
			
			public const int SettingsPush_Button_DaysThirsday_End = 2131558642;
			
			public const int SettingsPush_Button_DaysThirsday_Start = 2131558641;
			
			public const int SettingsPush_Button_DaysTuesday_End = 2131558636;
			
			public const int SettingsPush_Button_DaysTuesday_Start = 2131558635;
			
			public const int SettingsPush_Button_DaysWednesday_End = 2131558639;
			
			public const int SettingsPush_Button_DaysWednesday_Start = 2131558638;
			
			public const int SettingsPush_Button_Group_Ferial_End = 2131558623;
			
			public const int SettingsPush_Button_Group_Ferial_Start = 2131558622;
			
			public const int SettingsPush_Button_Group_WeekEnd_End = 2131558626;
			
			public const int SettingsPush_Button_Group_WeekEnd_Start = 2131558625;
			
			public const int SettingsPush_CheckBox_DaysFriday = 2131558646;
			
			public const int SettingsPush_CheckBox_DaysMonday = 2131558634;
			
			public const int SettingsPush_CheckBox_DaysSaturday = 2131558649;
			
			public const int SettingsPush_CheckBox_DaysSunday = 2131558652;
			
			public const int SettingsPush_CheckBox_DaysThirsday = 2131558643;
			
			public const int SettingsPush_CheckBox_DaysTuesday = 2131558637;
			
			public const int SettingsPush_CheckBox_DaysWednesday = 2131558640;
			
			public const int SettingsPush_CheckBox_Group_Ferial = 2131558624;
			
			public const int SettingsPush_CheckBox_Group_WeekEnd = 2131558627;
			
			public const int SettingsPush_CheckBox_Map = 2131558612;
			
			public const int SettingsPush_CheckBox_MessageSection = 2131558613;
			
			public const int SettingsPush_CheckBox_Region1 = 2131558604;
			
			public const int SettingsPush_CheckBox_Region2 = 2131558605;
			
			public const int SettingsPush_CheckBox_Region3 = 2131558607;
			
			public const int SettingsPush_CheckBox_Region4 = 2131558606;
			
			public const int SettingsPush_CheckBox_Region5 = 2131558608;
			
			public const int SettingsPush_CheckBox_Region6 = 2131558609;
			
			public const int SettingsPush_CheckBox_Region7 = 2131558610;
			
			public const int SettingsPush_CheckBox_RegionAll = 2131558603;
			
			public const int SettingsPush_LinearLayout_DaysHideable = 2131558631;
			
			public const int SettingsPush_LinearLayout_DaysOptions = 2131558628;
			
			public const int SettingsPush_LinearLayout_DisabledOptions = 2131558615;
			
			public const int SettingsPush_LinearLayout_GroupHideable = 2131558621;
			
			public const int SettingsPush_LinearLayout_GroupOptions = 2131558618;
			
			public const int SettingsPush_LinearLayout_Header = 2131558600;
			
			public const int SettingsPush_LinearLayout_RadioButtonGroup = 2131558614;
			
			public const int SettingsPush_LinearLayout_RootLayout = 2131558599;
			
			public const int SettingsPush_RadioButton_Days = 2131558629;
			
			public const int SettingsPush_RadioButton_Disabled = 2131558616;
			
			public const int SettingsPush_RadioButton_Group = 2131558619;
			
			public const int SettingsPush_TextView_Days = 2131558630;
			
			public const int SettingsPush_TextView_Disabled = 2131558617;
			
			public const int SettingsPush_TextView_Group = 2131558620;
			
			public const int SettingsPush_TextView_Header = 2131558601;
			
			public const int SettingsPush_TextView_Main = 2131558611;
			
			public const int SettingsPush_TextView_Regions = 2131558602;
			
			public const int Settings_Button_SetNumberPredefindNumber = 2131558577;
			
			public const int Settings_Button_SetOnlySmsNumber1 = 2131558586;
			
			public const int Settings_Button_SetOnlySmsNumber2 = 2131558589;
			
			public const int Settings_Button_SetOnlySmsText = 2131558590;
			
			public const int Settings_CheckBox_Main = 2131558561;
			
			public const int Settings_CheckBox_SendLocation = 2131558562;
			
			public const int Settings_ImageButton_DeleteOnlySmsNumber1 = 2131558585;
			
			public const int Settings_ImageButton_DeleteOnlySmsNumber2 = 2131558588;
			
			public const int Settings_ImageButton_DeletePredefinedNumber = 2131558576;
			
			public const int Settings_LinearLayout_Call = 2131558570;
			
			public const int Settings_LinearLayout_CallHideable = 2131558573;
			
			public const int Settings_LinearLayout_CallELRARIO = 2131558597;
			
			public const int Settings_LinearLayout_CallELRARIOOptions = 2131558595;
			
			public const int Settings_LinearLayout_CallOptions = 2131558568;
			
			public const int Settings_LinearLayout_Header = 2131558558;
			
			public const int Settings_LinearLayout_Omit = 2131558566;
			
			public const int Settings_LinearLayout_OmitOptions = 2131558564;
			
			public const int Settings_LinearLayout_OnlySMSHideable = 2131558583;
			
			public const int Settings_LinearLayout_RootLayout = 2131558557;
			
			public const int Settings_LinearLayout_SMS = 2131558580;
			
			public const int Settings_LinearLayout_SMSOptions = 2131558578;
			
			public const int Settings_RadioButton_Call = 2131558569;
			
			public const int Settings_RadioButton_CallELRARIO = 2131558596;
			
			public const int Settings_RadioButton_Omit = 2131558565;
			
			public const int Settings_RadioButton_SMS = 2131558579;
			
			public const int Settings_ScrollView_Content = 2131558556;
			
			public const int Settings_TextView_Call = 2131558571;
			
			public const int Settings_TextView_CallELRARIO = 2131558598;
			
			public const int Settings_TextView_CallNumberHint = 2131558572;
			
			public const int Settings_TextView_CallNumberPhoneHint = 2131558574;
			
			public const int Settings_TextView_CallNumberPredefinedValue = 2131558575;
			
			public const int Settings_TextView_Header = 2131558559;
			
			public const int Settings_TextView_Main = 2131558560;
			
			public const int Settings_TextView_Omit = 2131558567;
			
			public const int Settings_TextView_OnlySMS = 2131558581;
			
			public const int Settings_TextView_OnlySMSNumberHint = 2131558582;
			
			public const int Settings_TextView_OnlySmsNumberPredefinedValue1 = 2131558584;
			
			public const int Settings_TextView_OnlySmsNumberPredefinedValue2 = 2131558587;
			
			public const int Settings_TextView_OnlySmsNumberTextValue = 2131558591;
			
			public const int Settings_TextView_Optional = 2131558563;
			
			public const int ShareItemButton = 2131558860;
			
			public const int ShareItemButtonClickable = 2131558861;
			
			public const int SlidingPanel = 2131558694;
			
			public const int Sms1_LinearLayout = 2131558909;
			
			public const int Sms1_TextView = 2131558910;
			
			public const int Sms2_LinearLayout = 2131558911;
			
			public const int Sms2_TextView = 2131558912;
			
			public const int SocialNetworkSettings_Button_Logout = 2131558658;
			
			public const int SocialNetworkSettings_ImageView_Logged = 2131558656;
			
			public const int SocialNetworkSettings_LinearLayout_FacebookLogin = 2131558661;
			
			public const int SocialNetworkSettings_LinearLayout_RootLayout = 2131558653;
			
			public const int SocialNetworkSettings_LinearLayout_TwitterLogin = 2131558660;
			
			public const int SocialNetworkSettings_LinearLayout_VkLogin = 2131558662;
			
			public const int SocialNetworkSettings_LinerLayout_BodyLogged = 2131558655;
			
			public const int SocialNetworkSettings_LinerLayout_BodyLogin = 2131558659;
			
			public const int SocialNetworkSettings_TextView_InfoView = 2131558654;
			
			public const int SocialNetworkSettings_TextView_Logged = 2131558657;
			
			public const int TestRatingItem_ImageView_SocialNetwork = 2131558801;
			
			public const int TestRatingItem_TextView_Percent = 2131558802;
			
			public const int TestRatingItem_TextView_Place = 2131558799;
			
			public const int TestRatingItem_TextView_Time = 2131558803;
			
			public const int TestRatingItem_TextView_UserName = 2131558800;
			
			public const int TestRetry = 2131558706;
			
			public const int TextView_DialogEditable_Info = 2131558744;
			
			public const int TextView_DialogEditable_Title = 2131558742;
			
			public const int ToolbackBackgroundImage = 2131558693;
			
			public const int UserMailLogin_Button_Ok = 2131558677;
			
			public const int UserMailLogin_Button_PhoneCancel = 2131558674;
			
			public const int UserMailLogin_Button_PhoneOk = 2131558675;
			
			public const int UserMailLogin_Button_ScanQR = 2131558671;
			
			public const int UserMailLogin_EditText_Phone = 2131558673;
			
			public const int UserMailLogin_LinerLayout_PhoneLoginBody = 2131558668;
			
			public const int UserMailLogin_ProgressBar_Wait = 2131558676;
			
			public const int UserMailLogin_TextView_Code = 2131558672;
			
			public const int UserMailLogin_TextView_Enter = 2131558669;
			
			public const int UserMailLogin_TextView_Error = 2131558670;
			
			public const int UserMailLogin_TextView_Info = 2131558667;
			
			public const int action0 = 2131558835;
			
			public const int action_bar = 2131558525;
			
			public const int action_bar_activity_content = 2131558401;
			
			public const int action_bar_container = 2131558524;
			
			public const int action_bar_root = 2131558520;
			
			public const int action_bar_spinner = 2131558402;
			
			public const int action_bar_subtitle = 2131558492;
			
			public const int action_bar_title = 2131558491;
			
			public const int action_container = 2131558832;
			
			public const int action_context_bar = 2131558526;
			
			public const int action_divider = 2131558839;
			
			public const int action_image = 2131558833;
			
			public const int action_menu = 2131558916;
			
			public const int action_menu_divider = 2131558403;
			
			public const int action_menu_presenter = 2131558404;
			
			public const int action_mode_bar = 2131558522;
			
			public const int action_mode_bar_stub = 2131558521;
			
			public const int action_mode_close_button = 2131558493;
			
			public const int action_text = 2131558834;
			
			public const int actions = 2131558848;
			
			public const int activity_chooser_view_content = 2131558494;
			
			public const int adView = 2131558678;
			
			public const int @add = 2131558444;
			
			public const int addBtn = 2131558752;
			
			public const int adjust_height = 2131558423;
			
			public const int adjust_width = 2131558424;
			
			public const int alertTitle = 2131558513;
			
			public const int all = 2131558481;
			
			public const int always = 2131558456;
			
			public const int answerButton = 2131558830;
			
			public const int answerSeparator = 2131558829;
			
			public const int answerText = 2131558831;
			
			public const int answer_container = 2131558886;
			
			public const int asnwer_reply = 2131558891;
			
			public const int @async = 2131558485;
			
			public const int author = 2131558821;
			
			public const int auto = 2131558428;
			
			public const int backButton = 2131558715;
			
			public const int backWrap = 2131558714;
			
			public const int beginning = 2131558447;
			
			public const int blocking = 2131558486;
			
			public const int body = 2131558853;
			
			public const int bottom = 2131558461;
			
			public const int bottomPanel = 2131558686;
			
			public const int bottomView = 2131558679;
			
			public const int buttonContainer = 2131558792;
			
			public const int buttonPanel = 2131558500;
			
			public const int buttonsContainer = 2131558793;
			
			public const int cancel_action = 2131558836;
			
			public const int center = 2131558468;
			
			public const int center_horizontal = 2131558469;
			
			public const int center_vertical = 2131558470;
			
			public const int checkbox = 2131558516;
			
			public const int checkbox_license = 2131558856;
			
			public const int chronometer = 2131558844;
			
			public const int clip_horizontal = 2131558477;
			
			public const int clip_vertical = 2131558478;
			
			public const int closePopupButton = 2131558868;
			
			public const int codeEditText = 2131558822;
			
			public const int codeEditText2 = 2131558875;
			
			public const int collapseActionView = 2131558457;
			
			public const int connectionGroup = 2131558767;
			
			public const int container = 2131558730;
			
			public const int contentFrame = 2131558913;
			
			public const int contentLayout = 2131558808;
			
			public const int contentPanel = 2131558503;
			
			public const int coordinator = 2131558731;
			
			public const int custom = 2131558510;
			
			public const int customPanel = 2131558509;
			
			public const int dark = 2131558429;
			
			public const int decor_content_parent = 2131558523;
			
			public const int default_activity_button = 2131558497;
			
			public const int design_bottom_sheet = 2131558733;
			
			public const int design_menu_item_action_area = 2131558740;
			
			public const int design_menu_item_action_area_stub = 2131558739;
			
			public const int design_menu_item_text = 2131558738;
			
			public const int design_navigation_view = 2131558737;
			
			public const int detailedText = 2131558797;
			
			public const int disableHome = 2131558433;
			
			public const int divider = 2131558685;
			
			public const int dividerForQuestions = 2131558712;
			
			public const int drawer_layout = 2131558544;
			
			public const int edit_query = 2131558527;
			
			public const int emailAttentionIcon = 2131558771;
			
			public const int emailEditText = 2131558770;
			
			public const int end = 2131558448;
			
			public const int end_padder = 2131558850;
			
			public const int enterAlways = 2131558463;
			
			public const int enterAlwaysCollapsed = 2131558464;
			
			public const int errorTextView = 2131558870;
			
			public const int es_message = 2131558759;
			
			public const int es_message_edittext = 2131558755;
			
			public const int exitUntilCollapsed = 2131558465;
			
			public const int expand_activities_button = 2131558495;
			
			public const int expanded_menu = 2131558515;
			
			public const int extraFieldContainer = 2131558761;
			
			public const int fab = 2131558778;
			
			public const int fabPause = 2131558780;
			
			public const int fabRoot = 2131558777;
			
			public const int favouritesButton = 2131558688;
			
			public const int field1 = 2131558812;
			
			public const int field2 = 2131558815;
			
			public const int field3 = 2131558816;
			
			public const int fields = 2131558814;
			
			public const int files_title = 2131558751;
			
			public const int fill = 2131558479;
			
			public const int fill_horizontal = 2131558480;
			
			public const int fill_vertical = 2131558471;
			
			public const int filter_dist = 2131558684;
			
			public const int filter_time = 2131558683;
			
			public const int filters = 2131558682;
			
			public const int firstFieldBackLayout = 2131558871;
			
			public const int firstFieldName = 2131558872;
			
			public const int @fixed = 2131558483;
			
			public const int forever = 2131558487;
			
			public const int goToEnd = 2131558795;
			
			public const int goToStart = 2131558794;
			
			public const int greetingTextView = 2131558827;
			
			public const int gridview = 2131558854;
			
			public const int header = 2131558809;
			
			public const int headerImageView = 2131558824;
			
			public const int headerView = 2131558804;
			
			public const int header_logo = 2131558680;
			
			public const int help_icon = 2131558892;
			
			public const int home = 2131558405;
			
			public const int homeAsUp = 2131558434;
			
			public const int htmlPopupView = 2131558869;
			
			public const int htmlView = 2131558700;
			
			public const int hybrid = 2131558418;
			
			public const int icon = 2131558499;
			
			public const int icon_group = 2131558849;
			
			public const int icon_only = 2131558425;
			
			public const int ifRoom = 2131558458;
			
			public const int image = 2131558496;
			
			public const int imageFrame = 2131558813;
			
			public const int imageGallery = 2131558698;
			
			public const int imageGalleryBody = 2131558697;
			
			public const int imageStatus = 2131558749;
			
			public const int imageTitleView = 2131558720;
			
			public const int imageView = 2131558748;
			
			public const int imageView1 = 2131558825;
			
			public const int imageViewArrow = 2131558810;
			
			public const int indicator = 2131558699;
			
			public const int info = 2131558845;
			
			public const int infoView = 2131558763;
			
			public const int italic = 2131558488;
			
			public const int itemInfoTextView = 2131558776;
			
			public const int itemTime = 2131558819;
			
			public const int item_detail = 2131558782;
			
			public const int item_detail_container = 2131558542;
			
			public const int item_list = 2131558541;
			
			public const int item_touch_helper_previous_elevation = 2131558400;
			
			public const int itemsList = 2131558690;
			
			public const int largeLabel = 2131558729;
			
			public const int left = 2131558472;
			
			public const int leftImageView = 2131558823;
			
			public const int license_button_layout = 2131558858;
			
			public const int license_layout = 2131558855;
			
			public const int light = 2131558430;
			
			public const int line1 = 2131558413;
			
			public const int line3 = 2131558414;
			
			public const int linearLayout1 = 2131558762;
			
			public const int listItemImage = 2131558805;
			
			public const int listMode = 2131558431;
			
			public const int list_item = 2131558498;
			
			public const int loadingTextView = 2131558828;
			
			public const int mailRadio = 2131558768;
			
			public const int mapButton = 2131558687;
			
			public const int mapButtonsContainer = 2131558862;
			
			public const int mapDangerButton = 2131558866;
			
			public const int mapFireButton = 2131558865;
			
			public const int mapFragment = 2131558758;
			
			public const int mapFragmentContainer = 2131558757;
			
			public const int mapHomeButton = 2131558863;
			
			public const int mapWaterButton = 2131558864;
			
			public const int map_title = 2131558760;
			
			public const int masked = 2131558915;
			
			public const int media_actions = 2131558838;
			
			public const int menuButton = 2131558717;
			
			public const int menuSearch = 2131558718;
			
			public const int menuWrap = 2131558716;
			
			public const int message = 2131558903;
			
			public const int messageEditText = 2131558774;
			
			public const int middle = 2131558449;
			
			public const int mini = 2131558482;
			
			public const int multiply = 2131558439;
			
			public const int nameAttentionIcon = 2131558765;
			
			public const int nameEditText = 2131558764;
			
			public const int navigationQuestionPanel = 2131558897;
			
			public const int navigation_header_container = 2131558736;
			
			public const int never = 2131558459;
			
			public const int newItemLayout = 2131558806;
			
			public const int newItemView = 2131558807;
			
			public const int next_icon = 2131558901;
			
			public const int next_text = 2131558902;
			
			public const int noImageView = 2131558798;
			
			public const int none = 2131558419;
			
			public const int normal = 2131558420;
			
			public const int notification_background = 2131558847;
			
			public const int notification_main_column = 2131558841;
			
			public const int notification_main_column_container = 2131558840;
			
			public const int pagerIndicator = 2131558796;
			
			public const int parallax = 2131558475;
			
			public const int parentPanel = 2131558502;
			
			public const int passwordEdit = 2131558851;
			
			public const int pause_btn = 2131558781;
			
			public const int phoneAttentionIcon = 2131558773;
			
			public const int phoneEditText = 2131558772;
			
			public const int phoneRadio = 2131558769;
			
			public const int photoBtn = 2131558753;
			
			public const int pin = 2131558476;
			
			public const int popup_title = 2131558884;
			
			public const int previous_icon = 2131558898;
			
			public const int previous_text = 2131558900;
			
			public const int productsScroll = 2131558696;
			
			public const int progress_circular = 2131558406;
			
			public const int progress_horizontal = 2131558407;
			
			public const int propertyContainer = 2131558704;
			
			public const int qestionSlider = 2131558896;
			
			public const int question_answer_checkbox = 2131558887;
			
			public const int question_answer_list_container = 2131558890;
			
			public const int question_answer_text = 2131558888;
			
			public const int question_count = 2131558702;
			
			public const int question_index = 2131558893;
			
			public const int question_index_bottom = 2131558899;
			
			public const int question_text = 2131558889;
			
			public const int question_time = 2131558703;
			
			public const int radio = 2131558518;
			
			public const int read_mark = 2131558820;
			
			public const int relatedItemsList = 2131558713;
			
			public const int report_emergency_btn = 2131558779;
			
			public const int resultList = 2131558883;
			
			public const int right = 2131558473;
			
			public const int rightPanel = 2131558552;
			
			public const int right_icon = 2131558846;
			
			public const int right_side = 2131558842;
			
			public const int rootLayout = 2131558543;
			
			public const int satellite = 2131558421;
			
			public const int screen = 2131558440;
			
			public const int scroll = 2131558466;
			
			public const int scrollIndicatorDown = 2131558508;
			
			public const int scrollIndicatorUp = 2131558504;
			
			public const int scrollView = 2131558505;
			
			public const int scrollable = 2131558484;
			
			public const int searchMenuPanel_next = 2131558725;
			
			public const int searchMenu_Close = 2131558727;
			
			public const int searchMenu_previous = 2131558726;
			
			public const int search_badge = 2131558529;
			
			public const int search_bar = 2131558528;
			
			public const int search_bar1 = 2131558681;
			
			public const int search_button = 2131558530;
			
			public const int search_buttonContainer = 2131558554;
			
			public const int search_close_btn = 2131558535;
			
			public const int search_edit_frame = 2131558531;
			
			public const int search_go_btn = 2131558537;
			
			public const int search_mag_icon = 2131558532;
			
			public const int search_plate = 2131558533;
			
			public const int search_src_text = 2131558534;
			
			public const int search_text_bar = 2131558555;
			
			public const int search_voice_btn = 2131558538;
			
			public const int secondFieldBackLayout = 2131558873;
			
			public const int secondFieldName = 2131558874;
			
			public const int select_dialog_listview = 2131558539;
			
			public const int sendBtn = 2131558663;
			
			public const int sendButton = 2131558876;
			
			public const int sendCancelBtn = 2131558885;
			
			public const int sendMail = 2131558775;
			
			public const int sendStatus = 2131558750;
			
			public const int setting_allow_tracking = 2131558664;
			
			public const int sharingButton = 2131558689;
			
			public const int shortcut = 2131558517;
			
			public const int showCustom = 2131558435;
			
			public const int showHome = 2131558436;
			
			public const int showTitle = 2131558437;
			
			public const int smallLabel = 2131558728;
			
			public const int snackbar_action = 2131558735;
			
			public const int snackbar_text = 2131558734;
			
			public const int snap = 2131558467;
			
			public const int spacer = 2131558501;
			
			public const int split_action_bar = 2131558408;
			
			public const int src_atop = 2131558441;
			
			public const int src_in = 2131558442;
			
			public const int src_over = 2131558443;
			
			public const int standard = 2131558426;
			
			public const int start = 2131558474;
			
			public const int state_spinner = 2131558756;
			
			public const int status_bar_latest_event_content = 2131558837;
			
			public const int subRootlayout = 2131558811;
			
			public const int submenuarrow = 2131558519;
			
			public const int submit_area = 2131558536;
			
			public const int tabMode = 2131558432;
			
			public const int terrain = 2131558422;
			
			public const int text = 2131558415;
			
			public const int text2 = 2131558416;
			
			public const int textSpacerNoButtons = 2131558507;
			
			public const int textSpacerNoTitle = 2131558506;
			
			public const int textView = 2131558817;
			
			public const int textView1 = 2131558766;
			
			public const int text_input_password_toggle = 2131558741;
			
			public const int text_license = 2131558857;
			
			public const int textinput_counter = 2131558410;
			
			public const int textinput_error = 2131558411;
			
			public const int time = 2131558843;
			
			public const int timeLayout = 2131558818;
			
			public const int timer_icon = 2131558894;
			
			public const int timer_value = 2131558895;
			
			public const int title = 2131558417;
			
			public const int titleDividerNoCustom = 2131558514;
			
			public const int titleLogoView = 2131558721;
			
			public const int titleText = 2131558852;
			
			public const int titleView = 2131558719;
			
			public const int title_template = 2131558512;
			
			public const int toolbar = 2131558545;
			
			public const int top = 2131558462;
			
			public const int topPanel = 2131558511;
			
			public const int touch_outside = 2131558732;
			
			public const int triangle = 2131558489;
			
			public const int tryAgainButton = 2131558826;
			
			public const int underline = 2131558490;
			
			public const int uniform = 2131558445;
			
			public const int up = 2131558409;
			
			public const int useLogo = 2131558438;
			
			public const int viewTitle = 2131558540;
			
			public const int view_1 = 2131558783;
			
			public const int view_2 = 2131558784;
			
			public const int view_3 = 2131558785;
			
			public const int view_4 = 2131558786;
			
			public const int view_5 = 2131558787;
			
			public const int view_6 = 2131558788;
			
			public const int view_7 = 2131558789;
			
			public const int view_8 = 2131558790;
			
			public const int view_9 = 2131558791;
			
			public const int view_offset_helper = 2131558412;
			
			public const int visible = 2131558914;
			
			public const int weatherPopup = 2131558867;
			
			public const int wide = 2131558427;
			
			public const int withText = 2131558460;
			
			public const int wrap_content = 2131558446;
			
			public const int AcceptLic = 2131558922;
			
			public const int Btn_refuse = 2131558923;
			
			public const int Catalogue_MenuButton = 2131558924;
			
			public const int GlobalSearchButton = 2131558925;
			
			public const int ItemInfoText = 2131558926;
			
			public const int License_linearLayout = 2131558927;
			
			public const int MapSoundController = 2131558928;
			
			public const int NavigationBtnCatalog = 2131558929;
			
			public const int NavigationItemName = 2131558930;
			
			public const int NavigationListView = 2131558931;
			
			public const int PageTitle = 2131558932;
			
			public const int RadioButton_Sim1 = 2131558933;
			
			public const int RadioButton_Sim2 = 2131558934;
			
			public const int RootView = 2131558935;
			
			public const int ScrollViewProducts = 2131558936;
			
			public const int SearchBarLayout = 2131558937;
			
			public const int SearchQueryTitle = 2131558938;
			
			public const int SearchView = 2131558939;
			
			public const int Settings_CheckBox_Call_Elrario = 2131558940;
			
			public const int Settings_RadioButton_OnlySMS = 2131558941;
			
			public const int ShareButton = 2131558942;
			
			public const int ShareButtonClickable = 2131558943;
			
			public const int SoundButton = 2131558944;
			
			public const int ToFavouritesButtonImageView = 2131558945;
			
			public const int accept_linearLayout = 2131558946;
			
			public const int btnSearch = 2131558947;
			
			public const int button_dialog_editable_cotact = 2131558948;
			
			public const int catalogue_back_btn = 2131558949;
			
			public const int catalogue_forms_toolbar_title = 2131558950;
			
			public const int catalogue_item_imageView = 2131558951;
			
			public const int catalogue_item_imgRfrsh = 2131558952;
			
			public const int edittext_dialog_editable_text = 2131558953;
			
			public const int emailButton = 2131558954;
			
			public const int etSearch = 2131558955;
			
			public const int fullImage = 2131558956;
			
			public const int itemsExpListResult = 2131558957;
			
			public const int ivImage = 2131558958;
			
			public const int layoutDivider = 2131558959;
			
			public const int layoutRootSearchResult = 2131558960;
			
			public const int layoutSearchBar = 2131558961;
			
			public const int layout_elrario = 2131558962;
			
			public const int layout_phone1 = 2131558963;
			
			public const int layout_sms1 = 2131558964;
			
			public const int layout_sms2 = 2131558965;
			
			public const int mBackButton = 2131558966;
			
			public const int mMenuButton = 2131558967;
			
			public const int mMenuImage = 2131558968;
			
			public const int mainView = 2131558969;
			
			public const int menuImageButton = 2131558970;
			
			public const int notFoundResultsTextView = 2131558971;
			
			public const int phoneButton = 2131558972;
			
			public const int radioGroup = 2131558973;
			
			public const int redButton = 2131558974;
			
			public const int redButton2 = 2131558975;
			
			public const int redbuttondialog_cancel_button = 2131558976;
			
			public const int redbuttondialog_emergency1_button = 2131558977;
			
			public const int redbuttondialog_emergency2_button = 2131558978;
			
			public const int redbuttondialog_settings_button = 2131558979;
			
			public const int redbuttondialog_title_textview = 2131558980;
			
			public const int right_panel_list = 2131558981;
			
			public const int sim_settings_view = 2131558982;
			
			public const int tvName = 2131558983;
			
			public const int txt_button_elrario_title = 2131558984;
			
			public const int txt_button_phone1_title = 2131558985;
			
			public const int txt_button_sms1_title = 2131558986;
			
			public const int txt_button_sms2_title = 2131558987;
			
			public const int imageResult = 2131558988;
			
			public const int full_screen_text_root_view = 2131558989;
			
			public const int text_pager = 2131558990;
			
			public const int toStart = 2131558991;
			
			public const int toEnd = 2131558992;
			
			public const int SearchScrollBarButton = 2131558993;
			
			public const int ScrollBarButton = 2131558994;
			
			public const int ScrollBarButtonInImage = 2131558995;
			
			public const int mygallery = 2131558996;
			
			public const int img = 2131558997;
			
			public const int tvImgTitle = 2131558998;
			
			public const int backButtonContainer = 2131558999;
			
			public const int imageButtonMain = 2131559000;
			
			public const int imageView3 = 2131559001;
			
			public const int MenuButtonContainer = 2131559002;
			
			public const int searchResultBar = 2131559003;
			
			public const int editTextSearch = 2131559004;
			
			public const int buttonSearch = 2131559005;
			
			public const int item_search_Bar = 2131559006;
			
			public const int item_search_text_count = 2131559007;
			
			public const int prevButton = 2131559008;
			
			public const int nextButton = 2131559009;
			
			public const int closeButton = 2131559010;
			
			public const int scrollView1 = 2131559011;
			
			public const int mainText = 2131559012;
			
			public const int pager = 2131559013;
			
			public const int productPropList = 2131559014;
			
			public const int webView1 = 2131559015;
			
			public const int Button02 = 2131559016;
			
			public const int mapLayout = 2131559017;
			
			public const int map = 2131559018;
			
			public const int imageView8 = 2131559019;
			
			public const int productsList = 2131559020;
			
			public const int bitmapView = 2131559021;
			
			public const int ft_back_view = 2131559022;
			
			public const int FieldContainer = 2131559023;
			
			public const int fieldsContainer = 2131559024;
			
			public const int container1 = 2131559025;
			
			public const int productsRoot = 2131559026;
			
			public const int detailedItemHeader = 2131559027;
			
			public const int htmlContainer = 2131559028;
			
			public const int relatedListView = 2131559029;
			
			public const int headerMiddleText = 2131559030;
			
			public const int header_imageButton_back = 2131559031;
			
			public const int imgBlank = 2131559032;
			
			public const int imgConnection = 2131559033;
			
			public const int layout_view_navigation = 2131559034;
			
			public const int modelsListMenuLayout = 2131559035;
			
			public const int nameTextView = 2131559036;
			
			public const int navigation_item_arrow = 2131559037;
			
			public const int navigation_item_icon = 2131559038;
			
			public const int navigation_item_title = 2131559039;
			
			public const int navigation_map_fragment = 2131559040;
			
			public const int navigation_map_fragment_container = 2131559041;
			
			public const int product_image_close_container = 2131559042;
			
			public const int product_phen_info_view = 2131559043;
			
			public const int product_phen_info_webView = 2131559044;
			
			public const int product_phen_map_fire = 2131559045;
			
			public const int product_phen_map_forest = 2131559046;
			
			public const int product_phen_map_home = 2131559047;
			
			public const int product_phen_map_water = 2131559048;
			
			public const int product_webView = 2131559049;
			
			public const int right_menu = 2131559050;
			
			public const int right_menu_drawer_layout = 2131559051;
			
			public const int AsideMenuListview = 2131559052;
			
			public const int BsideMenu = 2131559053;
			
			public const int ItemArrow = 2131559054;
			
			public const int ItemNameTextView = 2131559055;
			
			public const int LayoutRight = 2131559056;
			
			public const int LeftPanelList = 2131559057;
			
			public const int base_navigation_back_button = 2131559058;
			
			public const int base_navigation_menu_button = 2131559059;
			
			public const int base_navigation_title = 2131559060;
			
			public const int btnShare = 2131559061;
			
			public const int btnTestReply = 2131559062;
			
			public const int btnTestResult = 2131559063;
			
			public const int btn_reply = 2131559064;
			
			public const int catalogueRightNavigationList = 2131559065;
			
			public const int catalogueRightPanel = 2131559066;
			
			public const int cb = 2131559067;
			
			public const int circle_indicator = 2131559068;
			
			public const int currentRating = 2131559069;
			
			public const int headerTitle = 2131559070;
			
			public const int imageButton_Back = 2131559071;
			
			public const int imageView_Menu = 2131559072;
			
			public const int ivMenu = 2131559073;
			
			public const int layoutIndex = 2131559074;
			
			public const int lefticon1 = 2131559075;
			
			public const int lefticoniv_10 = 2131559076;
			
			public const int linProgressBar = 2131559077;
			
			public const int list = 2131559078;
			
			public const int mainLayout = 2131559079;
			
			public const int menu_toggle = 2131559080;
			
			public const int navigationMenu_listView = 2131559081;
			
			public const int nextBtn = 2131559082;
			
			public const int parentCategoryPngImage = 2131559083;
			
			public const int percentTextView = 2131559084;
			
			public const int placeTextView = 2131559085;
			
			public const int previousBtn = 2131559086;
			
			public const int propertyLayout = 2131559087;
			
			public const int questionsList = 2131559088;
			
			public const int refreshImage = 2131559089;
			
			public const int scrollProducts = 2131559090;
			
			public const int searchQuery = 2131559091;
			
			public const int settingsPngImage = 2131559092;
			
			public const int slidingResultsPanel = 2131559093;
			
			public const int socialImageView = 2131559094;
			
			public const int textViewTimer = 2131559095;
			
			public const int timeTextView = 2131559096;
			
			public const int txtQuestionCount = 2131559097;
			
			public const int txtQuestionTime = 2131559098;
			
			public const int viewPagerForGallery = 2131559099;
			
			public const int view_pager = 2131559100;
			
			public const int viewpager = 2131559101;
			
			public const int webView = 2131559102;
			
			public const int back = 2131559103;
			
			public const int menu = 2131559104;
			
			public const int html_text = 2131559105;
			
			public const int header_text = 2131559106;
			
			public const int global_search_bar = 2131559107;
			
			public const int html_search_query = 2131559108;
			
			public const int html_search_search_count = 2131559109;
			
			public const int html_search_next = 2131559110;
			
			public const int html_search_prev = 2131559111;
			
			public const int html_search_close = 2131559112;
			
			public const int item_name_label = 2131559113;
			
			public const int item_icon = 2131559114;
			
			public const int topDivider = 2131559115;
			
			public const int headerSearchBar = 2131559116;
			
			public const int showMenuButton = 2131559117;
			
			public const int linearLayout2 = 2131559118;
			
			public const int editText1 = 2131559119;
			
			public const int imageView2 = 2131559120;
			
			public const int filterButtons = 2131559121;
			
			public const int filterByTimeButton = 2131559122;
			
			public const int filterByLocationButton = 2131559123;
			
			public const int listView2 = 2131559124;
			
			public const int footerTextView = 2131559125;
			
			public const int messagesList = 2131559126;
			
			public const int label = 2131559127;
			
			public const int NewMessagesIndicator = 2131559128;
			
			public const int categoryName = 2131559129;
			
			public const int categoryImage = 2131559130;
			
			public const int imageIconRelativeLayout = 2131559131;
			
			public const int favourites = 2131559132;
			
			public const int redCircleLayout = 2131559133;
			
			public const int counterText = 2131559134;
			
			public const int imageIconRelativeLayoutLeftView = 2131559135;
			
			public const int conversationTime = 2131559136;
			
			public const int conversationDetails = 2131559137;
			
			public const int imageTitleBar = 2131559138;
			
			public const int emSendBtn = 2131559139;
			
			public const int emAddBtn = 2131559140;
			
			public const int emPhotoBtn = 2131559141;
			
			public const int btnBack = 2131559142;
			
			public const int btnMenu = 2131559143;
			
			public const int emText = 2131559144;
			
			public const int panelMenu = 2131559145;
			
			public const int messageIcon = 2131559146;
			
			public const int txtTitle = 2131559147;
			
			public const int bullet = 2131559148;
			
			public const int imageItem = 2131559149;
			
			public const int checkItem = 2131559150;
			
			public const int checkStatus = 2131559151;
			
			public const int Contact = 2131559152;
			
			public const int NewMail = 2131559153;
			
			public const int newMessage = 2131559154;
			
			public const int buttonBack = 2131559155;
			
			public const int activity_settings_tracking_state_button = 2131559156;
			
			public const int activity_settings_allow_tracking_checkBox = 2131559157;
			
			public const int activity_search_result_list = 2131559158;
			
			public const int search_result_elem_name = 2131559159;
			
			public const int search_result_elem_next = 2131559160;
			
			public const int search_new_timer = 2131559161;
			public const int ItemImage = 2131559162;
			public const int ItemArticle = 2131559163;
			public const int menu_search = 2131559164;
			public const int imageView4 = 2131559165;
			public const int imageView5 = 2131559166;
			public const int imageView6 = 2131559167;
			public const int imageView7 = 2131559168;
			public const int imageView9 = 2131559169;
			public const int productsGalleryFragmentPlaceholder = 2131559170;
		}
		
		public class Integer
		{
			
			public const int abc_config_activityDefaultDur = 2131492865;
			
			public const int abc_config_activityShortDur = 2131492866;
			
			public const int app_bar_elevation_anim_duration = 2131492870;
			
			public const int bottom_sheet_slide_duration = 2131492871;
			
			public const int cancel_button_image_alpha = 2131492867;
			
			public const int config_tooltipAnimTime = 2131492868;
			
			public const int default_circle_indicator_orientation = 2131492875;
			
			public const int default_title_indicator_footer_indicator_style = 2131492876;
			
			public const int default_title_indicator_line_position = 2131492877;
			
			public const int default_underline_indicator_fade_delay = 2131492878;
			
			public const int default_underline_indicator_fade_length = 2131492879;
			
			public const int design_snackbar_text_max_lines = 2131492869;
			
			public const int google_play_services_version = 2131492864;
			
			public const int hide_password_duration = 2131492872;
			
			public const int imageLeftMaxLines = 2131492881;
			
			public const int show_password_duration = 2131492873;
			
			public const int status_bar_notification_info_maxnum = 2131492874;
			
			public const int titleMaxLines = 2131492880;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
	}
}
#pragma warning restore 1591
