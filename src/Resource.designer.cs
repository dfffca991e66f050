#pragma warning disable 1591

namespace fentator {
	
	
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "13.2.1.111")]
	public partial class Resource
	{
		public partial class Animation
		{
			
			public const int slide_new_page_ht_out = 2130771969;
			
			public const int slide_new_page_right_to_left = 2130771968;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public partial class Color
		{
			
			public const int accent = 2131034112;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
		
		public partial class Drawable
		{
			
			public const int Icon = 2131230720;
			
			public const int tile_finexpress = 2131231135;
			
			public const int tile_merchandise = 2131230825;
			
			public const int tile_smartsms = 2131231124;
			
			public const int tile_software = 2131231132;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public partial class Id
		{
			
			public const int ABOUT_US = 2131362267;
			
			public const int action0 = 2131361802;
			
			public const int actionBar = 2131361803;
			
			public const int actions = 2131361823;
			
			public const int action_bar = 2131361804;
			
			public const int action_bar_activity_content = 2131361805;
			
			public const int action_bar_container = 2131361806;
			
			public const int action_bar_root = 2131361807;
			
			public const int action_bar_spinner = 2131361808;
			
			public const int action_bar_subtitle = 2131361809;
			
			public const int action_bar_title = 2131361810;
			
			public const int action_container = 2131361811;
			
			public const int action_context_bar = 2131361812;
			
			public const int action_divider = 2131361813;
			
			public const int action_help = 2131361814;
			
			public const int action_image = 2131361815;
			
			public const int action_menu_divider = 2131361816;
			
			public const int action_menu_presenter = 2131361817;
			
			public const int action_mode_bar = 2131361818;
			
			public const int action_mode_bar_stub = 2131361819;
			
			public const int action_mode_close_button = 2131361820;
			
			public const int action_refresh = 2131361821;
			
			public const int action_text = 2131361822;
			
			public const int activity_chooser_view_content = 2131361824;
			
			public const int @add = 2131361825;
			
			public const int adjust_height = 2131361826;
			
			public const int adjust_width = 2131361827;
			
			public const int alertTitle = 2131361828;
			
			public const int all = 2131361829;
			
			public const int ALT = 2131361792;
			
			public const int always = 2131361830;
			
			public const int appbar = 2131361831;
			
			public const int @async = 2131361832;
			
			public const int auto = 2131361833;
			
			public const int bannerImageLayout = 2131361834;
			
			public const int beginning = 2131361835;
			
			public const int blocking = 2131361836;
			
			public const int bottom = 2131361837;
			
			public const int btnAbout = 2131361838;
			
			public const int btnBuy = 2131361839;
			
			public const int btnBuyNow = 2131361840;
			
			public const int btnCall = 2131361841;
			
			public const int btnClose = 2131361842;
			
			public const int btnGoBack = 2131361843;
			
			public const int btnHowToRegister = 2131361844;
			
			public const int btnMail = 2131361845;
			
			public const int btnPay = 2131361846;
			
			public const int btnRecover = 2131361849;
			
			public const int btnRefresh = 2131361850;
			
			public const int btnRegister = 2131361851;
			
			public const int btnRegisterOnline = 2131361853;
			
			public const int btnRegisterOTP = 2131361852;
			
			public const int btnRegisterSMS = 2131361854;
			
			public const int btnRenew = 2131361855;
			
			public const int btnRequestOTP = 2131361856;
			
			public const int btnRequestPin = 2131361857;
			
			public const int btnReRegister = 2131361847;
			
			public const int btnReRegisterPin = 2131361848;
			
			public const int btnSave = 2131361858;
			
			public const int btnSend = 2131361859;
			
			public const int btnShare = 2131361860;
			
			public const int btnSms = 2131361861;
			
			public const int btnSMS = 2131362265;
			
			public const int btnUpdate = 2131361862;
			
			public const int btnUpgrade = 2131361863;
			
			public const int btnView = 2131361864;
			
			public const int btnWhatsapp = 2131361865;
			
			public const int buttonPanel = 2131361866;
			
			public const int cancel_action = 2131361867;
			
			public const int cardShareBtn = 2131361868;
			
			public const int cardShareDownloadHolder = 2131361869;
			
			public const int cardWhatsAppShareBtn = 2131361870;
			
			public const int cardWhatsAppShareLayout = 2131361871;
			
			public const int center = 2131361872;
			
			public const int center_horizontal = 2131361873;
			
			public const int center_vertical = 2131361874;
			
			public const int checkbox = 2131361875;
			
			public const int chronometer = 2131361876;
			
			public const int ckbWatermark = 2131361877;
			
			public const int clientImage = 2131361878;
			
			public const int clip_horizontal = 2131361879;
			
			public const int clip_vertical = 2131361880;
			
			public const int collapseActionView = 2131361881;
			
			public const int comLin = 2131361882;
			
			public const int CONTACT_US = 2131362266;
			
			public const int container = 2131361883;
			
			public const int content = 2131361884;
			
			public const int contentPanel = 2131361885;
			
			public const int coordinator = 2131361886;
			
			public const int CTRL = 2131361793;
			
			public const int custom = 2131361887;
			
			public const int customPanel = 2131361888;
			
			public const int dark = 2131361889;
			
			public const int decor_content_parent = 2131361890;
			
			public const int default_activity_button = 2131361891;
			
			public const int descriptionContainer = 2131361892;
			
			public const int design_bottom_sheet = 2131361893;
			
			public const int design_menu_item_action_area = 2131361894;
			
			public const int design_menu_item_action_area_stub = 2131361895;
			
			public const int design_menu_item_text = 2131361896;
			
			public const int design_navigation_view = 2131361897;
			
			public const int dialog_text = 2131362270;
			
			public const int dialogHeading = 2131361898;
			
			public const int dialogHeadingLayout = 2131361899;
			
			public const int dialogSubHeading = 2131361900;
			
			public const int disableHome = 2131361901;
			
			public const int discard = 2131361902;
			
			public const int downloadBtn = 2131361903;
			
			public const int drawer_layout = 2131361904;
			
			public const int editBtn = 2131361905;
			
			public const int edit_query = 2131361906;
			
			public const int end = 2131361907;
			
			public const int end_padder = 2131361908;
			
			public const int enterAlways = 2131361909;
			
			public const int enterAlwaysCollapsed = 2131361910;
			
			public const int exitUntilCollapsed = 2131361911;
			
			public const int expanded_menu = 2131361913;
			
			public const int expand_activities_button = 2131361912;
			
			public const int fill = 2131361914;
			
			public const int filled = 2131361917;
			
			public const int fill_horizontal = 2131361915;
			
			public const int fill_vertical = 2131361916;
			
			public const int @fixed = 2131361918;
			
			public const int footerLayout = 2131361919;
			
			public const int forever = 2131361920;
			
			public const int frameContainer = 2131361921;
			
			public const int frameImage = 2131361922;
			
			public const int frameLayout1 = 2131361923;
			
			public const int frmBrowser = 2131361924;
			
			public const int FUNCTION = 2131361794;
			
			public const int ghost_view = 2131361925;
			
			public const int gridview_info = 2131362264;
			
			public const int group_divider = 2131361926;
			
			public const int gvCtrl = 2131361927;
			
			public const int gvCtrl1 = 2131361928;
			
			public const int gvCtrl2 = 2131361929;
			
			public const int home = 2131361930;
			
			public const int homeAsUp = 2131361931;
			
			public const int icon = 2131361933;
			
			public const int icon_group = 2131361934;
			
			public const int icon_only = 2131361935;
			
			public const int ic_action_shareb = 2131361932;
			
			public const int ifRoom = 2131361936;
			
			public const int image = 2131361937;
			
			public const int imageDigi = 2131361938;
			
			public const int imageHeader = 2131361939;
			
			public const int imageLogo = 2131361940;
			
			public const int imageShare = 2131361941;
			
			public const int imageView1 = 2131361942;
			
			public const int imageView2 = 2131361943;
			
			public const int imageView3 = 2131361944;
			
			public const int imageView6 = 2131361945;
			
			public const int imgDelete = 2131361946;
			
			public const int imgDeleteDigi = 2131361947;
			
			public const int imgDeleteHeader = 2131361948;
			
			public const int imgList = 2131361949;
			
			public const int imgPers = 2131361950;
			
			public const int indicator = 2131361951;
			
			public const int info = 2131361952;
			
			public const int infoServices = 2131361953;
			
			public const int italic = 2131361954;
			
			public const int item_gallery = 2131361955;
			
			public const int item_info = 2131361956;
			
			public const int item_lang = 2131361957;
			
			public const int item_poster = 2131361958;
			
			public const int item_share = 2131361959;
			
			public const int item_signature = 2131361960;
			
			public const int item_touch_helper_previous_elevation = 2131361961;
			
			public const int item_whatsapp = 2131361962;
			
			public const int labeled = 2131361963;
			
			public const int largeLabel = 2131361964;
			
			public const int layout = 2131361965;
			
			public const int layout1 = 2131361966;
			
			public const int layout2 = 2131361967;
			
			public const int layouta1 = 2131361974;
			
			public const int layoutBuy = 2131361968;
			
			public const int layoutContent = 2131361969;
			
			public const int layoutEdit = 2131361970;
			
			public const int layoutHeading = 2131361971;
			
			public const int layoutPhoto = 2131361972;
			
			public const int layoutShare = 2131361973;
			
			public const int left = 2131361975;
			
			public const int light = 2131361976;
			
			public const int line1 = 2131361977;
			
			public const int line3 = 2131361978;
			
			public const int linearLayout1 = 2131361979;
			
			public const int linearLayout2 = 2131361980;
			
			public const int linearLayoutHorizontal = 2131361981;
			
			public const int linearLayoutHorizontalPlan = 2131361982;
			
			public const int linearLayoutPlan = 2131361983;
			
			public const int linearView = 2131361984;
			
			public const int listCommon = 2131361985;
			
			public const int listMode = 2131361986;
			
			public const int listPlans = 2131361987;
			
			public const int list_item = 2131361988;
			
			public const int ll_loader = 2131361989;
			
			public const int main_content = 2131361990;
			
			public const int masked = 2131361991;
			
			public const int media_actions = 2131361992;
			
			public const int menuAbout = 2131361993;
			
			public const int menuAboutLayout = 2131361994;
			
			public const int MenuButton = 2131361796;
			
			public const int menuLicense = 2131361995;
			
			public const int menuLicenseLayout = 2131361996;
			
			public const int menuRefer = 2131361997;
			
			public const int menuReferLayout = 2131361998;
			
			public const int menuUpdate = 2131361999;
			
			public const int menuUpdateLayout = 2131362000;
			
			public const int menuUserInfo = 2131362001;
			
			public const int menuUserInfoLayout = 2131362002;
			
			public const int menu_profile = 2131362003;
			
			public const int menu_refresh = 2131362004;
			
			public const int menu_settings = 2131362005;
			
			public const int message = 2131362006;
			
			public const int META = 2131361795;
			
			public const int middle = 2131362007;
			
			public const int mini = 2131362008;
			
			public const int mobileNo = 2131362009;
			
			public const int mr_art = 2131362010;
			
			public const int mr_cast_checkbox = 2131362011;
			
			public const int mr_cast_close_button = 2131362012;
			
			public const int mr_cast_group_icon = 2131362013;
			
			public const int mr_cast_group_name = 2131362014;
			
			public const int mr_cast_list = 2131362015;
			
			public const int mr_cast_meta = 2131362016;
			
			public const int mr_cast_meta_art = 2131362017;
			
			public const int mr_cast_meta_subtitle = 2131362018;
			
			public const int mr_cast_meta_title = 2131362019;
			
			public const int mr_cast_route_icon = 2131362020;
			
			public const int mr_cast_route_name = 2131362021;
			
			public const int mr_cast_stop_button = 2131362022;
			
			public const int mr_cast_volume_layout = 2131362023;
			
			public const int mr_cast_volume_slider = 2131362024;
			
			public const int mr_chooser_list = 2131362025;
			
			public const int mr_chooser_route_desc = 2131362026;
			
			public const int mr_chooser_route_icon = 2131362027;
			
			public const int mr_chooser_route_name = 2131362028;
			
			public const int mr_chooser_title = 2131362029;
			
			public const int mr_close = 2131362030;
			
			public const int mr_control_divider = 2131362031;
			
			public const int mr_control_playback_ctrl = 2131362032;
			
			public const int mr_control_subtitle = 2131362033;
			
			public const int mr_control_title = 2131362034;
			
			public const int mr_control_title_container = 2131362035;
			
			public const int mr_custom_control = 2131362036;
			
			public const int mr_default_control = 2131362037;
			
			public const int mr_dialog_area = 2131362038;
			
			public const int mr_dialog_header_name = 2131362039;
			
			public const int mr_expandable_area = 2131362040;
			
			public const int mr_group_expand_collapse = 2131362041;
			
			public const int mr_group_volume_route_name = 2131362042;
			
			public const int mr_group_volume_slider = 2131362043;
			
			public const int mr_media_main_control = 2131362044;
			
			public const int mr_name = 2131362045;
			
			public const int mr_picker_close_button = 2131362046;
			
			public const int mr_picker_list = 2131362047;
			
			public const int mr_picker_route_icon = 2131362048;
			
			public const int mr_picker_route_name = 2131362049;
			
			public const int mr_playback_control = 2131362050;
			
			public const int mr_title_bar = 2131362051;
			
			public const int mr_volume_control = 2131362052;
			
			public const int mr_volume_group_list = 2131362053;
			
			public const int mr_volume_item_icon = 2131362054;
			
			public const int mr_volume_slider = 2131362055;
			
			public const int mtrl_child_content_container = 2131362056;
			
			public const int mtrl_internal_children_alpha_tag = 2131362057;
			
			public const int multiply = 2131362058;
			
			public const int name = 2131362059;
			
			public const int nameContainer = 2131362060;
			
			public const int navigation_header_container = 2131362069;
			
			public const int nav_about = 2131362061;
			
			public const int nav_license = 2131362062;
			
			public const int nav_pin = 2131362063;
			
			public const int nav_refer = 2131362064;
			
			public const int nav_signature = 2131362065;
			
			public const int nav_update = 2131362066;
			
			public const int nav_userinfo = 2131362067;
			
			public const int nav_view = 2131362068;
			
			public const int never = 2131362070;
			
			public const int newReg = 2131362071;
			
			public const int noData = 2131362072;
			
			public const int none = 2131362073;
			
			public const int normal = 2131362074;
			
			public const int notification_background = 2131362075;
			
			public const int notification_main_column = 2131362076;
			
			public const int notification_main_column_container = 2131362077;
			
			public const int outline = 2131362078;
			
			public const int pager = 2131362080;
			
			public const int parallax = 2131362081;
			
			public const int parentPanel = 2131362082;
			
			public const int parent_matrix = 2131362083;
			
			public const int paymentStatus = 2131362084;
			
			public const int pBar = 2131362079;
			
			public const int pin = 2131362085;
			
			public const int pinNo = 2131362086;
			
			public const int PolicyTracker = 2131361798;
			
			public const int portalDownload = 2131362087;
			
			public const int premCalcLayout = 2131362088;
			
			public const int profileContainer2 = 2131362089;
			
			public const int profileIcon = 2131362090;
			
			public const int profileIconLayout = 2131362091;
			
			public const int progressBar = 2131362092;
			
			public const int progressBar1 = 2131362093;
			
			public const int progress_bar = 2131362094;
			
			public const int progress_circular = 2131362095;
			
			public const int progress_horizontal = 2131362096;
			
			public const int PTContent = 2131361797;
			
			public const int radio = 2131362097;
			
			public const int radioReg = 2131362098;
			
			public const int recyclerView = 2131362100;
			
			public const int registerServices = 2131362102;
			
			public const int registerSMSService = 2131362101;
			
			public const int removeBtn = 2131362103;
			
			public const int reReg = 2131362099;
			
			public const int right = 2131362104;
			
			public const int right_icon = 2131362105;
			
			public const int right_side = 2131362106;
			
			public const int rotateLeft = 2131362107;
			
			public const int rotateRight = 2131362108;
			
			public const int rzp_innerbox = 2131362109;
			
			public const int rzp_outerbox = 2131362110;
			
			public const int rzp_securedpayments = 2131362111;
			
			public const int rzp_theMainMagicView = 2131362112;
			
			public const int save = 2131362113;
			
			public const int save_image_matrix = 2131362114;
			
			public const int save_non_transition_alpha = 2131362115;
			
			public const int save_scale_type = 2131362116;
			
			public const int screen = 2131362117;
			
			public const int scroll = 2131362118;
			
			public const int scrollIndicatorDown = 2131362119;
			
			public const int scrollIndicatorUp = 2131362120;
			
			public const int scrollView = 2131362121;
			
			public const int ScrollView01 = 2131361801;
			
			public const int scrollView1 = 2131362122;
			
			public const int scrollable = 2131362123;
			
			public const int search_badge = 2131362124;
			
			public const int search_bar = 2131362125;
			
			public const int search_button = 2131362126;
			
			public const int search_close_btn = 2131362127;
			
			public const int search_edit_frame = 2131362128;
			
			public const int search_go_btn = 2131362129;
			
			public const int search_mag_icon = 2131362130;
			
			public const int search_plate = 2131362131;
			
			public const int search_src_text = 2131362132;
			
			public const int search_voice_btn = 2131362133;
			
			public const int selected = 2131362135;
			
			public const int select_dialog_listview = 2131362134;
			
			public const int setLogin = 2131362136;
			
			public const int SHARE_APP = 2131362268;
			
			public const int SHIFT = 2131361799;
			
			public const int shortcut = 2131362137;
			
			public const int showCustom = 2131362138;
			
			public const int showHome = 2131362139;
			
			public const int showTitle = 2131362140;
			
			public const int smallLabel = 2131362141;
			
			public const int snackbar_action = 2131362142;
			
			public const int snackbar_text = 2131362143;
			
			public const int snap = 2131362144;
			
			public const int snapMargins = 2131362145;
			
			public const int spacer = 2131362146;
			
			public const int split_action_bar = 2131362147;
			
			public const int src_atop = 2131362148;
			
			public const int src_in = 2131362149;
			
			public const int src_over = 2131362150;
			
			public const int standard = 2131362151;
			
			public const int start = 2131362152;
			
			public const int status_bar_latest_event_content = 2131362153;
			
			public const int stretch = 2131362154;
			
			public const int submenuarrow = 2131362155;
			
			public const int submit_area = 2131362156;
			
			public const int SYM = 2131361800;
			
			public const int tabMode = 2131362157;
			
			public const int tableLayout1 = 2131362158;
			
			public const int tableLayout2 = 2131362159;
			
			public const int tableLayoutNew = 2131362160;
			
			public const int tableLayoutPin = 2131362161;
			
			public const int tableRow1 = 2131362162;
			
			public const int tableRow2 = 2131362163;
			
			public const int tableRow3 = 2131362164;
			
			public const int tableRow4 = 2131362165;
			
			public const int tableRow5 = 2131362166;
			
			public const int tag_transition_group = 2131362167;
			
			public const int tag_unhandled_key_event_manager = 2131362168;
			
			public const int tag_unhandled_key_listeners = 2131362169;
			
			public const int text = 2131362170;
			
			public const int text2 = 2131362171;
			
			public const int textinput_counter = 2131362184;
			
			public const int textinput_error = 2131362185;
			
			public const int textinput_helper_text = 2131362186;
			
			public const int textSpacerNoButtons = 2131362172;
			
			public const int textSpacerNoTitle = 2131362173;
			
			public const int textStart = 2131362174;
			
			public const int textView1 = 2131362175;
			
			public const int textView13 = 2131362176;
			
			public const int textView14 = 2131362177;
			
			public const int textView2 = 2131362178;
			
			public const int textView3 = 2131362179;
			
			public const int textView30 = 2131362180;
			
			public const int textViewNew = 2131362181;
			
			public const int textViewPin = 2131362182;
			
			public const int text_input_password_toggle = 2131362183;
			
			public const int time = 2131362187;
			
			public const int title = 2131362188;
			
			public const int titleDividerNoCustom = 2131362189;
			
			public const int title_template = 2131362190;
			
			public const int titleTv = 2131362269;
			
			public const int toolbar = 2131362191;
			
			public const int toolbar1 = 2131362192;
			
			public const int top = 2131362193;
			
			public const int topPanel = 2131362194;
			
			public const int touch_outside = 2131362195;
			
			public const int transition_current_scene = 2131362196;
			
			public const int transition_layout_save = 2131362197;
			
			public const int transition_position = 2131362198;
			
			public const int transition_scene_layoutid_cache = 2131362199;
			
			public const int transition_transform = 2131362200;
			
			public const int txtAddress = 2131362201;
			
			public const int txtAgcode = 2131362202;
			
			public const int txtBenefit1 = 2131362203;
			
			public const int txtBenefit2 = 2131362204;
			
			public const int txtBranch = 2131362205;
			
			public const int txtBranchCode = 2131362206;
			
			public const int txtCaption = 2131362207;
			
			public const int txtDealer = 2131362208;
			
			public const int txtDesig = 2131362209;
			
			public const int txtDesignation = 2131362210;
			
			public const int txtDetails = 2131362211;
			
			public const int txtEmail = 2131362212;
			
			public const int txtExpiry = 2131362213;
			
			public const int txtFacebook = 2131362214;
			
			public const int txtHeading = 2131362215;
			
			public const int txtInstagram = 2131362216;
			
			public const int txtKey = 2131362217;
			
			public const int txtLicenseKey = 2131362218;
			
			public const int txtMessage = 2131362219;
			
			public const int txtMobile = 2131362220;
			
			public const int txtMobileOTP = 2131362221;
			
			public const int txtName = 2131362222;
			
			public const int txtOTP = 2131362223;
			
			public const int txtPinNumber = 2131362224;
			
			public const int txtPremCalc = 2131362225;
			
			public const int txtPrice = 2131362226;
			
			public const int txtPriceOld = 2131362227;
			
			public const int txtReferralCode = 2131362228;
			
			public const int txtSearch = 2131362230;
			
			public const int txtSignature = 2131362231;
			
			public const int txtSMS = 2131362229;
			
			public const int txtStatus = 2131362232;
			
			public const int txtSubs = 2131362233;
			
			public const int txtText = 2131362234;
			
			public const int txtTitle = 2131362235;
			
			public const int txtTwitter = 2131362236;
			
			public const int txtUpgrade = 2131362237;
			
			public const int txtUser = 2131362238;
			
			public const int txtVersion = 2131362239;
			
			public const int txtWebsite = 2131362240;
			
			public const int txtWhatsapp = 2131362241;
			
			public const int txtYourName = 2131362242;
			
			public const int txtYoutube = 2131362243;
			
			public const int uniform = 2131362244;
			
			public const int unlabeled = 2131362245;
			
			public const int up = 2131362246;
			
			public const int useLogo = 2131362247;
			
			public const int vRefresh = 2131362248;
			
			public const int view1 = 2131362249;
			
			public const int view2 = 2131362250;
			
			public const int view3 = 2131362251;
			
			public const int view4 = 2131362252;
			
			public const int viewNew = 2131362253;
			
			public const int viewPager = 2131362254;
			
			public const int viewUrl = 2131362255;
			
			public const int view_offset_helper = 2131362256;
			
			public const int visible = 2131362257;
			
			public const int volume_item_container = 2131362258;
			
			public const int webViewBlank = 2131362259;
			
			public const int webViewReg = 2131362260;
			
			public const int wide = 2131362261;
			
			public const int withText = 2131362262;
			
			public const int wrap_content = 2131362263;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public partial class Integer
		{
			
			public const int abc_config_activityDefaultDur = 2131427328;
			
			public const int abc_config_activityShortDur = 2131427329;
			
			public const int app_bar_elevation_anim_duration = 2131427330;
			
			public const int bottom_sheet_slide_duration = 2131427331;
			
			public const int cancel_button_image_alpha = 2131427332;
			
			public const int config_tooltipAnimTime = 2131427333;
			
			public const int design_snackbar_text_max_lines = 2131427334;
			
			public const int design_tab_indicator_anim_duration_ms = 2131427335;
			
			public const int google_play_services_version = 2131427336;
			
			public const int hide_password_duration = 2131427337;
			
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131427338;
			
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131427339;
			
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131427340;
			
			public const int mr_update_routes_delay_ms = 2131427341;
			
			public const int mtrl_btn_anim_delay_ms = 2131427342;
			
			public const int mtrl_btn_anim_duration_ms = 2131427343;
			
			public const int mtrl_chip_anim_duration = 2131427344;
			
			public const int mtrl_tab_indicator_anim_duration_ms = 2131427345;
			
			public const int show_password_duration = 2131427346;
			
			public const int status_bar_notification_info_maxnum = 2131427347;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public partial class Interpolator
		{
			
			public const int mr_fast_out_slow_in = 2131492864;
			
			public const int mr_linear_out_slow_in = 2131492865;
			
			public const int mtrl_fast_out_linear_in = 2131492866;
			
			public const int mtrl_fast_out_slow_in = 2131492867;
			
			public const int mtrl_linear = 2131492868;
			
			public const int mtrl_linear_out_slow_in = 2131492869;
			
			static Interpolator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator()
			{
			}
		}
		
		public partial class Layout
		{
			
			public const int abc_action_bar_title_item = 2131558400;
			
			public const int abc_action_bar_up_container = 2131558401;
			
			public const int abc_action_menu_item_layout = 2131558402;
			
			public const int abc_action_menu_layout = 2131558403;
			
			public const int abc_action_mode_bar = 2131558404;
			
			public const int abc_action_mode_close_item_material = 2131558405;
			
			public const int abc_activity_chooser_view = 2131558406;
			
			public const int abc_activity_chooser_view_list_item = 2131558407;
			
			public const int abc_alert_dialog_button_bar_material = 2131558408;
			
			public const int abc_alert_dialog_material = 2131558409;
			
			public const int abc_alert_dialog_title_material = 2131558410;
			
			public const int abc_cascading_menu_item_layout = 2131558411;
			
			public const int abc_dialog_title_material = 2131558412;
			
			public const int abc_expanded_menu_layout = 2131558413;
			
			public const int abc_list_menu_item_checkbox = 2131558414;
			
			public const int abc_list_menu_item_icon = 2131558415;
			
			public const int abc_list_menu_item_layout = 2131558416;
			
			public const int abc_list_menu_item_radio = 2131558417;
			
			public const int abc_popup_menu_header_item_layout = 2131558418;
			
			public const int abc_popup_menu_item_layout = 2131558419;
			
			public const int abc_screen_content_include = 2131558420;
			
			public const int abc_screen_simple = 2131558421;
			
			public const int abc_screen_simple_overlay_action_mode = 2131558422;
			
			public const int abc_screen_toolbar = 2131558423;
			
			public const int abc_search_dropdown_item_icons_2line = 2131558424;
			
			public const int abc_search_view = 2131558425;
			
			public const int abc_select_dialog_material = 2131558426;
			
			public const int abc_tooltip = 2131558427;
			
			public const int activity_buy_new = 2131558428;
			
			public const int activity_layout_home = 2131558429;
			
			public const int activity_new_image = 2131558430;
			
			public const int activity_other_products = 2131558431;
			
			public const int activity_pin = 2131558432;
			
			public const int activity_poster_new = 2131558433;
			
			public const int activity_refer = 2131558434;
			
			public const int activity_register_otp = 2131558435;
			
			public const int activity_register_pin = 2131558436;
			
			public const int activity_signature = 2131558437;
			
			public const int activity_splash = 2131558518;
			
			public const int alertLayout = 2131558438;
			
			public const int button_bg = 2131558439;
			
			public const int ContentLayout = 2131558440;
			
			public const int cropimage = 2131558441;
			
			public const int custGridViewItem = 2131558442;
			
			public const int CustomListView = 2131558443;
			
			public const int design_bottom_navigation_item = 2131558444;
			
			public const int design_bottom_sheet_dialog = 2131558445;
			
			public const int design_layout_snackbar = 2131558446;
			
			public const int design_layout_snackbar_include = 2131558447;
			
			public const int design_layout_tab_icon = 2131558448;
			
			public const int design_layout_tab_text = 2131558449;
			
			public const int design_menu_item_action_area = 2131558450;
			
			public const int design_navigation_item = 2131558451;
			
			public const int design_navigation_item_header = 2131558452;
			
			public const int design_navigation_item_separator = 2131558453;
			
			public const int design_navigation_item_subheader = 2131558454;
			
			public const int design_navigation_menu = 2131558455;
			
			public const int design_navigation_menu_item = 2131558456;
			
			public const int design_text_input_password_icon = 2131558457;
			
			public const int dialog_download = 2131558458;
			
			public const int dialog_language = 2131558459;
			
			public const int dialog_renew = 2131558460;
			
			public const int download_dialog = 2131558520;
			
			public const int fragment_image_1 = 2131558461;
			
			public const int fragment_image_2 = 2131558462;
			
			public const int fragment_image_3 = 2131558463;
			
			public const int fragment_image_4 = 2131558464;
			
			public const int fragment_image_edit = 2131558465;
			
			public const int fragment_image_edit_1 = 2131558466;
			
			public const int fragment_image_share = 2131558467;
			
			public const int frmBrowser = 2131558468;
			
			public const int infoService = 2131558469;
			
			public const int layout_other_products = 2131558519;
			
			public const int listLayoutCommon = 2131558470;
			
			public const int Main = 2131558471;
			
			public const int MenuLayout = 2131558472;
			
			public const int mr_cast_dialog = 2131558473;
			
			public const int mr_cast_group_item = 2131558474;
			
			public const int mr_cast_group_volume_item = 2131558475;
			
			public const int mr_cast_media_metadata = 2131558476;
			
			public const int mr_cast_route_item = 2131558477;
			
			public const int mr_chooser_dialog = 2131558478;
			
			public const int mr_chooser_list_item = 2131558479;
			
			public const int mr_controller_material_dialog_b = 2131558480;
			
			public const int mr_controller_volume_item = 2131558481;
			
			public const int mr_dialog_header_item = 2131558482;
			
			public const int mr_picker_dialog = 2131558483;
			
			public const int mr_picker_route_item = 2131558484;
			
			public const int mr_playback_control = 2131558485;
			
			public const int mr_volume_control = 2131558486;
			
			public const int mtrl_layout_snackbar = 2131558487;
			
			public const int mtrl_layout_snackbar_include = 2131558488;
			
			public const int nav_header = 2131558489;
			
			public const int notification_action = 2131558490;
			
			public const int notification_action_tombstone = 2131558491;
			
			public const int notification_media_action = 2131558492;
			
			public const int notification_media_cancel_action = 2131558493;
			
			public const int notification_template_big_media = 2131558494;
			
			public const int notification_template_big_media_custom = 2131558495;
			
			public const int notification_template_big_media_narrow = 2131558496;
			
			public const int notification_template_big_media_narrow_custom = 2131558497;
			
			public const int notification_template_custom_big = 2131558498;
			
			public const int notification_template_icon_group = 2131558499;
			
			public const int notification_template_lines_media = 2131558500;
			
			public const int notification_template_media = 2131558501;
			
			public const int notification_template_media_custom = 2131558502;
			
			public const int notification_template_part_chronometer = 2131558503;
			
			public const int notification_template_part_time = 2131558504;
			
			public const int registerServices = 2131558505;
			
			public const int registerSMSService = 2131558506;
			
			public const int row_image_list_new = 2131558507;
			
			public const int rzp_loader = 2131558508;
			
			public const int rzp_magic_base = 2131558509;
			
			public const int select_dialog_item_material = 2131558510;
			
			public const int select_dialog_multichoice_material = 2131558511;
			
			public const int select_dialog_singlechoice_material = 2131558512;
			
			public const int spinner_item = 2131558513;
			
			public const int splash = 2131558514;
			
			public const int support_simple_spinner_dropdown_item = 2131558515;
			
			public const int toolbar = 2131558516;
			
			public const int toolbar1 = 2131558517;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Menu
		{
			
			public const int action_menu = 2131623936;
			
			public const int menu_main = 2131623937;
			
			public const int menu_poster = 2131623938;
			
			public const int menu_profile = 2131623939;
			
			public const int menu_refresh = 2131623940;
			
			public const int menu_setting = 2131623941;
			
			public const int nav_menu = 2131623942;
			
			static Menu()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Menu()
			{
			}
		}
		
		public partial class Raw
		{
			
			public const int rzp_config = 2131689472;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		public partial class String
		{
			
			public const int default_notification_channel_name = 2131755008;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
	}
}
#pragma warning restore 1591
