#pragma warning disable 1591

namespace EvlaNo.AppMobile.Droid {
	
	
	/// <summary>Application resources file</summary>
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource {
		
		public class Id {
			
			/// <summary>Id for 'alt'</summary>
			public const int ALT = 2131296306;
			
			/// <summary>Id for 'ctrl'</summary>
			public const int CTRL = 2131296307;
			
			/// <summary>Id for 'function'</summary>
			public const int FUNCTION = 2131296308;
			
			/// <summary>Id for 'meta'</summary>
			public const int META = 2131296309;
			
			/// <summary>Id for 'shift'</summary>
			public const int SHIFT = 2131296310;
			
			/// <summary>Id for 'sym'</summary>
			public const int SYM = 2131296311;
			
			/// <summary>Id for 'action0'</summary>
			public const int action0 = 2131296450;
			
			/// <summary>Id for 'action_bar'</summary>
			public const int action_bar = 2131296382;
			
			/// <summary>Id for 'action_bar_activity_content'</summary>
			public const int action_bar_activity_content = 2131296257;
			
			/// <summary>Id for 'action_bar_container'</summary>
			public const int action_bar_container = 2131296381;
			
			/// <summary>Id for 'action_bar_root'</summary>
			public const int action_bar_root = 2131296377;
			
			/// <summary>Id for 'action_bar_spinner'</summary>
			public const int action_bar_spinner = 2131296258;
			
			/// <summary>Id for 'action_bar_subtitle'</summary>
			public const int action_bar_subtitle = 2131296349;
			
			/// <summary>Id for 'action_bar_title'</summary>
			public const int action_bar_title = 2131296348;
			
			/// <summary>Id for 'action_container'</summary>
			public const int action_container = 2131296447;
			
			/// <summary>Id for 'action_context_bar'</summary>
			public const int action_context_bar = 2131296383;
			
			/// <summary>Id for 'action_divider'</summary>
			public const int action_divider = 2131296454;
			
			/// <summary>Id for 'action_image'</summary>
			public const int action_image = 2131296448;
			
			/// <summary>Id for 'action_menu_divider'</summary>
			public const int action_menu_divider = 2131296259;
			
			/// <summary>Id for 'action_menu_presenter'</summary>
			public const int action_menu_presenter = 2131296260;
			
			/// <summary>Id for 'action_mode_bar'</summary>
			public const int action_mode_bar = 2131296379;
			
			/// <summary>Id for 'action_mode_bar_stub'</summary>
			public const int action_mode_bar_stub = 2131296378;
			
			/// <summary>Id for 'action_mode_close_button'</summary>
			public const int action_mode_close_button = 2131296350;
			
			/// <summary>Id for 'action_text'</summary>
			public const int action_text = 2131296449;
			
			/// <summary>Id for 'actions'</summary>
			public const int actions = 2131296463;
			
			/// <summary>Id for 'activity_chooser_view_content'</summary>
			public const int activity_chooser_view_content = 2131296351;
			
			/// <summary>Id for 'add'</summary>
			public const int add = 2131296295;
			
			/// <summary>Id for 'alertTitle'</summary>
			public const int alertTitle = 2131296370;
			
			/// <summary>Id for 'all'</summary>
			public const int all = 2131296338;
			
			/// <summary>Id for 'always'</summary>
			public const int always = 2131296312;
			
			/// <summary>Id for 'async'</summary>
			public const int async = 2131296342;
			
			/// <summary>Id for 'auto'</summary>
			public const int auto = 2131296324;
			
			/// <summary>Id for 'beginning'</summary>
			public const int beginning = 2131296303;
			
			/// <summary>Id for 'blocking'</summary>
			public const int blocking = 2131296343;
			
			/// <summary>Id for 'bottom'</summary>
			public const int bottom = 2131296317;
			
			/// <summary>Id for 'buttonPanel'</summary>
			public const int buttonPanel = 2131296357;
			
			/// <summary>Id for 'cancel_action'</summary>
			public const int cancel_action = 2131296451;
			
			/// <summary>Id for 'center'</summary>
			public const int center = 2131296325;
			
			/// <summary>Id for 'center_horizontal'</summary>
			public const int center_horizontal = 2131296326;
			
			/// <summary>Id for 'center_vertical'</summary>
			public const int center_vertical = 2131296327;
			
			/// <summary>Id for 'checkbox'</summary>
			public const int checkbox = 2131296373;
			
			/// <summary>Id for 'chronometer'</summary>
			public const int chronometer = 2131296459;
			
			/// <summary>Id for 'clip_horizontal'</summary>
			public const int clip_horizontal = 2131296334;
			
			/// <summary>Id for 'clip_vertical'</summary>
			public const int clip_vertical = 2131296335;
			
			/// <summary>Id for 'collapseActionView'</summary>
			public const int collapseActionView = 2131296313;
			
			/// <summary>Id for 'container'</summary>
			public const int container = 2131296399;
			
			/// <summary>Id for 'contentPanel'</summary>
			public const int contentPanel = 2131296360;
			
			/// <summary>Id for 'coordinator'</summary>
			public const int coordinator = 2131296400;
			
			/// <summary>Id for 'custom'</summary>
			public const int custom = 2131296367;
			
			/// <summary>Id for 'customPanel'</summary>
			public const int customPanel = 2131296366;
			
			/// <summary>Id for 'decor_content_parent'</summary>
			public const int decor_content_parent = 2131296380;
			
			/// <summary>Id for 'default_activity_button'</summary>
			public const int default_activity_button = 2131296354;
			
			/// <summary>Id for 'design_bottom_sheet'</summary>
			public const int design_bottom_sheet = 2131296402;
			
			/// <summary>Id for 'design_menu_item_action_area'</summary>
			public const int design_menu_item_action_area = 2131296409;
			
			/// <summary>Id for 'design_menu_item_action_area_stub'</summary>
			public const int design_menu_item_action_area_stub = 2131296408;
			
			/// <summary>Id for 'design_menu_item_text'</summary>
			public const int design_menu_item_text = 2131296407;
			
			/// <summary>Id for 'design_navigation_view'</summary>
			public const int design_navigation_view = 2131296406;
			
			/// <summary>Id for 'disableHome'</summary>
			public const int disableHome = 2131296288;
			
			/// <summary>Id for 'edit_query'</summary>
			public const int edit_query = 2131296384;
			
			/// <summary>Id for 'end'</summary>
			public const int end = 2131296304;
			
			/// <summary>Id for 'end_padder'</summary>
			public const int end_padder = 2131296465;
			
			/// <summary>Id for 'enterAlways'</summary>
			public const int enterAlways = 2131296319;
			
			/// <summary>Id for 'enterAlwaysCollapsed'</summary>
			public const int enterAlwaysCollapsed = 2131296320;
			
			/// <summary>Id for 'exitUntilCollapsed'</summary>
			public const int exitUntilCollapsed = 2131296321;
			
			/// <summary>Id for 'expand_activities_button'</summary>
			public const int expand_activities_button = 2131296352;
			
			/// <summary>Id for 'expanded_menu'</summary>
			public const int expanded_menu = 2131296372;
			
			/// <summary>Id for 'fill'</summary>
			public const int fill = 2131296336;
			
			/// <summary>Id for 'fill_horizontal'</summary>
			public const int fill_horizontal = 2131296337;
			
			/// <summary>Id for 'fill_vertical'</summary>
			public const int fill_vertical = 2131296328;
			
			/// <summary>Id for 'fixed'</summary>
			public const int @fixed = 2131296340;
			
			/// <summary>Id for 'forever'</summary>
			public const int forever = 2131296344;
			
			/// <summary>Id for 'ghost_view'</summary>
			public const int ghost_view = 2131296266;
			
			/// <summary>Id for 'home'</summary>
			public const int home = 2131296261;
			
			/// <summary>Id for 'homeAsUp'</summary>
			public const int homeAsUp = 2131296289;
			
			/// <summary>Id for 'horizontal'</summary>
			public const int horizontal = 2131296346;
			
			/// <summary>Id for 'icon'</summary>
			public const int icon = 2131296356;
			
			/// <summary>Id for 'icon_group'</summary>
			public const int icon_group = 2131296464;
			
			/// <summary>Id for 'ifRoom'</summary>
			public const int ifRoom = 2131296314;
			
			/// <summary>Id for 'image'</summary>
			public const int image = 2131296353;
			
			/// <summary>Id for 'indicator'</summary>
			public const int indicator = 2131296416;
			
			/// <summary>Id for 'info'</summary>
			public const int info = 2131296460;
			
			/// <summary>Id for 'italic'</summary>
			public const int italic = 2131296345;
			
			/// <summary>Id for 'item_touch_helper_previous_elevation'</summary>
			public const int item_touch_helper_previous_elevation = 2131296256;
			
			/// <summary>Id for 'largeLabel'</summary>
			public const int largeLabel = 2131296398;
			
			/// <summary>Id for 'left'</summary>
			public const int left = 2131296329;
			
			/// <summary>Id for 'line1'</summary>
			public const int line1 = 2131296279;
			
			/// <summary>Id for 'line3'</summary>
			public const int line3 = 2131296280;
			
			/// <summary>Id for 'listMode'</summary>
			public const int listMode = 2131296285;
			
			/// <summary>Id for 'list_item'</summary>
			public const int list_item = 2131296355;
			
			/// <summary>Id for 'loadingImage'</summary>
			public const int loadingImage = 2131296419;
			
			/// <summary>Id for 'loadingProgressBar'</summary>
			public const int loadingProgressBar = 2131296417;
			
			/// <summary>Id for 'loadingProgressWheel'</summary>
			public const int loadingProgressWheel = 2131296420;
			
			/// <summary>Id for 'masked'</summary>
			public const int masked = 2131296470;
			
			/// <summary>Id for 'media_actions'</summary>
			public const int media_actions = 2131296453;
			
			/// <summary>Id for 'message'</summary>
			public const int message = 2131296468;
			
			/// <summary>Id for 'middle'</summary>
			public const int middle = 2131296305;
			
			/// <summary>Id for 'mini'</summary>
			public const int mini = 2131296339;
			
			/// <summary>Id for 'mr_art'</summary>
			public const int mr_art = 2131296433;
			
			/// <summary>Id for 'mr_chooser_list'</summary>
			public const int mr_chooser_list = 2131296422;
			
			/// <summary>Id for 'mr_chooser_route_desc'</summary>
			public const int mr_chooser_route_desc = 2131296425;
			
			/// <summary>Id for 'mr_chooser_route_icon'</summary>
			public const int mr_chooser_route_icon = 2131296423;
			
			/// <summary>Id for 'mr_chooser_route_name'</summary>
			public const int mr_chooser_route_name = 2131296424;
			
			/// <summary>Id for 'mr_chooser_title'</summary>
			public const int mr_chooser_title = 2131296421;
			
			/// <summary>Id for 'mr_close'</summary>
			public const int mr_close = 2131296430;
			
			/// <summary>Id for 'mr_control_divider'</summary>
			public const int mr_control_divider = 2131296436;
			
			/// <summary>Id for 'mr_control_playback_ctrl'</summary>
			public const int mr_control_playback_ctrl = 2131296442;
			
			/// <summary>Id for 'mr_control_subtitle'</summary>
			public const int mr_control_subtitle = 2131296445;
			
			/// <summary>Id for 'mr_control_title'</summary>
			public const int mr_control_title = 2131296444;
			
			/// <summary>Id for 'mr_control_title_container'</summary>
			public const int mr_control_title_container = 2131296443;
			
			/// <summary>Id for 'mr_custom_control'</summary>
			public const int mr_custom_control = 2131296431;
			
			/// <summary>Id for 'mr_default_control'</summary>
			public const int mr_default_control = 2131296432;
			
			/// <summary>Id for 'mr_dialog_area'</summary>
			public const int mr_dialog_area = 2131296427;
			
			/// <summary>Id for 'mr_expandable_area'</summary>
			public const int mr_expandable_area = 2131296426;
			
			/// <summary>Id for 'mr_group_expand_collapse'</summary>
			public const int mr_group_expand_collapse = 2131296446;
			
			/// <summary>Id for 'mr_media_main_control'</summary>
			public const int mr_media_main_control = 2131296434;
			
			/// <summary>Id for 'mr_name'</summary>
			public const int mr_name = 2131296429;
			
			/// <summary>Id for 'mr_playback_control'</summary>
			public const int mr_playback_control = 2131296435;
			
			/// <summary>Id for 'mr_title_bar'</summary>
			public const int mr_title_bar = 2131296428;
			
			/// <summary>Id for 'mr_volume_control'</summary>
			public const int mr_volume_control = 2131296437;
			
			/// <summary>Id for 'mr_volume_group_list'</summary>
			public const int mr_volume_group_list = 2131296438;
			
			/// <summary>Id for 'mr_volume_item_icon'</summary>
			public const int mr_volume_item_icon = 2131296440;
			
			/// <summary>Id for 'mr_volume_slider'</summary>
			public const int mr_volume_slider = 2131296441;
			
			/// <summary>Id for 'multiply'</summary>
			public const int multiply = 2131296296;
			
			/// <summary>Id for 'navigation_header_container'</summary>
			public const int navigation_header_container = 2131296405;
			
			/// <summary>Id for 'never'</summary>
			public const int never = 2131296315;
			
			/// <summary>Id for 'next'</summary>
			public const int next = 2131296414;
			
			/// <summary>Id for 'nextArrow'</summary>
			public const int nextArrow = 2131296415;
			
			/// <summary>Id for 'none'</summary>
			public const int none = 2131296290;
			
			/// <summary>Id for 'normal'</summary>
			public const int normal = 2131296286;
			
			/// <summary>Id for 'notification_background'</summary>
			public const int notification_background = 2131296462;
			
			/// <summary>Id for 'notification_main_column'</summary>
			public const int notification_main_column = 2131296456;
			
			/// <summary>Id for 'notification_main_column_container'</summary>
			public const int notification_main_column_container = 2131296455;
			
			/// <summary>Id for 'pager'</summary>
			public const int pager = 2131296411;
			
			/// <summary>Id for 'parallax'</summary>
			public const int parallax = 2131296332;
			
			/// <summary>Id for 'parentPanel'</summary>
			public const int parentPanel = 2131296359;
			
			/// <summary>Id for 'parent_matrix'</summary>
			public const int parent_matrix = 2131296267;
			
			/// <summary>Id for 'pin'</summary>
			public const int pin = 2131296333;
			
			/// <summary>Id for 'prev'</summary>
			public const int prev = 2131296412;
			
			/// <summary>Id for 'prevArrow'</summary>
			public const int prevArrow = 2131296413;
			
			/// <summary>Id for 'progress_circular'</summary>
			public const int progress_circular = 2131296262;
			
			/// <summary>Id for 'progress_horizontal'</summary>
			public const int progress_horizontal = 2131296263;
			
			/// <summary>Id for 'radio'</summary>
			public const int radio = 2131296375;
			
			/// <summary>Id for 'right'</summary>
			public const int right = 2131296330;
			
			/// <summary>Id for 'right_icon'</summary>
			public const int right_icon = 2131296461;
			
			/// <summary>Id for 'right_side'</summary>
			public const int right_side = 2131296457;
			
			/// <summary>Id for 'save_image_matrix'</summary>
			public const int save_image_matrix = 2131296268;
			
			/// <summary>Id for 'save_non_transition_alpha'</summary>
			public const int save_non_transition_alpha = 2131296269;
			
			/// <summary>Id for 'save_scale_type'</summary>
			public const int save_scale_type = 2131296270;
			
			/// <summary>Id for 'screen'</summary>
			public const int screen = 2131296297;
			
			/// <summary>Id for 'scroll'</summary>
			public const int scroll = 2131296322;
			
			/// <summary>Id for 'scrollIndicatorDown'</summary>
			public const int scrollIndicatorDown = 2131296365;
			
			/// <summary>Id for 'scrollIndicatorUp'</summary>
			public const int scrollIndicatorUp = 2131296361;
			
			/// <summary>Id for 'scrollView'</summary>
			public const int scrollView = 2131296362;
			
			/// <summary>Id for 'scrollable'</summary>
			public const int scrollable = 2131296341;
			
			/// <summary>Id for 'search_badge'</summary>
			public const int search_badge = 2131296386;
			
			/// <summary>Id for 'search_bar'</summary>
			public const int search_bar = 2131296385;
			
			/// <summary>Id for 'search_button'</summary>
			public const int search_button = 2131296387;
			
			/// <summary>Id for 'search_close_btn'</summary>
			public const int search_close_btn = 2131296392;
			
			/// <summary>Id for 'search_edit_frame'</summary>
			public const int search_edit_frame = 2131296388;
			
			/// <summary>Id for 'search_go_btn'</summary>
			public const int search_go_btn = 2131296394;
			
			/// <summary>Id for 'search_mag_icon'</summary>
			public const int search_mag_icon = 2131296389;
			
			/// <summary>Id for 'search_plate'</summary>
			public const int search_plate = 2131296390;
			
			/// <summary>Id for 'search_src_text'</summary>
			public const int search_src_text = 2131296391;
			
			/// <summary>Id for 'search_voice_btn'</summary>
			public const int search_voice_btn = 2131296395;
			
			/// <summary>Id for 'select_dialog_listview'</summary>
			public const int select_dialog_listview = 2131296396;
			
			/// <summary>Id for 'shortcut'</summary>
			public const int shortcut = 2131296374;
			
			/// <summary>Id for 'showCustom'</summary>
			public const int showCustom = 2131296291;
			
			/// <summary>Id for 'showHome'</summary>
			public const int showHome = 2131296292;
			
			/// <summary>Id for 'showTitle'</summary>
			public const int showTitle = 2131296293;
			
			/// <summary>Id for 'sliding_tabs'</summary>
			public const int sliding_tabs = 2131296466;
			
			/// <summary>Id for 'smallLabel'</summary>
			public const int smallLabel = 2131296397;
			
			/// <summary>Id for 'snackbar_action'</summary>
			public const int snackbar_action = 2131296404;
			
			/// <summary>Id for 'snackbar_text'</summary>
			public const int snackbar_text = 2131296403;
			
			/// <summary>Id for 'snap'</summary>
			public const int snap = 2131296323;
			
			/// <summary>Id for 'spacer'</summary>
			public const int spacer = 2131296358;
			
			/// <summary>Id for 'split_action_bar'</summary>
			public const int split_action_bar = 2131296264;
			
			/// <summary>Id for 'src_atop'</summary>
			public const int src_atop = 2131296298;
			
			/// <summary>Id for 'src_in'</summary>
			public const int src_in = 2131296299;
			
			/// <summary>Id for 'src_over'</summary>
			public const int src_over = 2131296300;
			
			/// <summary>Id for 'start'</summary>
			public const int start = 2131296331;
			
			/// <summary>Id for 'status_bar_latest_event_content'</summary>
			public const int status_bar_latest_event_content = 2131296452;
			
			/// <summary>Id for 'submenuarrow'</summary>
			public const int submenuarrow = 2131296376;
			
			/// <summary>Id for 'submit_area'</summary>
			public const int submit_area = 2131296393;
			
			/// <summary>Id for 'tabMode'</summary>
			public const int tabMode = 2131296287;
			
			/// <summary>Id for 'tag_transition_group'</summary>
			public const int tag_transition_group = 2131296281;
			
			/// <summary>Id for 'text'</summary>
			public const int text = 2131296282;
			
			/// <summary>Id for 'text2'</summary>
			public const int text2 = 2131296283;
			
			/// <summary>Id for 'textSpacerNoButtons'</summary>
			public const int textSpacerNoButtons = 2131296364;
			
			/// <summary>Id for 'textSpacerNoTitle'</summary>
			public const int textSpacerNoTitle = 2131296363;
			
			/// <summary>Id for 'textViewStatus'</summary>
			public const int textViewStatus = 2131296418;
			
			/// <summary>Id for 'text_input_password_toggle'</summary>
			public const int text_input_password_toggle = 2131296410;
			
			/// <summary>Id for 'textinput_counter'</summary>
			public const int textinput_counter = 2131296276;
			
			/// <summary>Id for 'textinput_error'</summary>
			public const int textinput_error = 2131296277;
			
			/// <summary>Id for 'time'</summary>
			public const int time = 2131296458;
			
			/// <summary>Id for 'title'</summary>
			public const int title = 2131296284;
			
			/// <summary>Id for 'titleDividerNoCustom'</summary>
			public const int titleDividerNoCustom = 2131296371;
			
			/// <summary>Id for 'title_template'</summary>
			public const int title_template = 2131296369;
			
			/// <summary>Id for 'toolbar'</summary>
			public const int toolbar = 2131296467;
			
			/// <summary>Id for 'top'</summary>
			public const int top = 2131296318;
			
			/// <summary>Id for 'topPanel'</summary>
			public const int topPanel = 2131296368;
			
			/// <summary>Id for 'touch_outside'</summary>
			public const int touch_outside = 2131296401;
			
			/// <summary>Id for 'transition_current_scene'</summary>
			public const int transition_current_scene = 2131296271;
			
			/// <summary>Id for 'transition_layout_save'</summary>
			public const int transition_layout_save = 2131296272;
			
			/// <summary>Id for 'transition_position'</summary>
			public const int transition_position = 2131296273;
			
			/// <summary>Id for 'transition_scene_layoutid_cache'</summary>
			public const int transition_scene_layoutid_cache = 2131296274;
			
			/// <summary>Id for 'transition_transform'</summary>
			public const int transition_transform = 2131296275;
			
			/// <summary>Id for 'uniform'</summary>
			public const int uniform = 2131296301;
			
			/// <summary>Id for 'up'</summary>
			public const int up = 2131296265;
			
			/// <summary>Id for 'useLogo'</summary>
			public const int useLogo = 2131296294;
			
			/// <summary>Id for 'vertical'</summary>
			public const int vertical = 2131296347;
			
			/// <summary>Id for 'view_offset_helper'</summary>
			public const int view_offset_helper = 2131296278;
			
			/// <summary>Id for 'visible'</summary>
			public const int visible = 2131296469;
			
			/// <summary>Id for 'volume_item_container'</summary>
			public const int volume_item_container = 2131296439;
			
			/// <summary>Id for 'withText'</summary>
			public const int withText = 2131296316;
			
			/// <summary>Id for 'wrap_content'</summary>
			public const int wrap_content = 2131296302;
			
			static Id() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id() {
			}
		}
		
		public class Integer {
			
			/// <summary>Id for 'abc_config_activityDefaultDur'</summary>
			public const int abc_config_activityDefaultDur = 2131427331;
			
			/// <summary>Id for 'abc_config_activityShortDur'</summary>
			public const int abc_config_activityShortDur = 2131427332;
			
			/// <summary>Id for 'app_bar_elevation_anim_duration'</summary>
			public const int app_bar_elevation_anim_duration = 2131427336;
			
			/// <summary>Id for 'bottom_sheet_slide_duration'</summary>
			public const int bottom_sheet_slide_duration = 2131427337;
			
			/// <summary>Id for 'cancel_button_image_alpha'</summary>
			public const int cancel_button_image_alpha = 2131427333;
			
			/// <summary>Id for 'config_tooltipAnimTime'</summary>
			public const int config_tooltipAnimTime = 2131427334;
			
			/// <summary>Id for 'default_circle_indicator_orientation'</summary>
			public const int default_circle_indicator_orientation = 2131427341;
			
			/// <summary>Id for 'design_snackbar_text_max_lines'</summary>
			public const int design_snackbar_text_max_lines = 2131427335;
			
			/// <summary>Id for 'hide_password_duration'</summary>
			public const int hide_password_duration = 2131427338;
			
			/// <summary>Id for 'mr_controller_volume_group_list_animation_duration_ms'</summary>
			public const int mr_controller_volume_group_list_animation_duration_ms = 2131427328;
			
			/// <summary>Id for 'mr_controller_volume_group_list_fade_in_duration_ms'</summary>
			public const int mr_controller_volume_group_list_fade_in_duration_ms = 2131427329;
			
			/// <summary>Id for 'mr_controller_volume_group_list_fade_out_duration_ms'</summary>
			public const int mr_controller_volume_group_list_fade_out_duration_ms = 2131427330;
			
			/// <summary>Id for 'show_password_duration'</summary>
			public const int show_password_duration = 2131427339;
			
			/// <summary>Id for 'status_bar_notification_info_maxnum'</summary>
			public const int status_bar_notification_info_maxnum = 2131427340;
			
			static Integer() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer() {
			}
		}
		
		public class Interpolator {
			
			/// <summary>Id for 'mr_fast_out_slow_in'</summary>
			public const int mr_fast_out_slow_in = 2131099648;
			
			/// <summary>Id for 'mr_linear_out_slow_in'</summary>
			public const int mr_linear_out_slow_in = 2131099649;
			
			static Interpolator() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator() {
			}
		}
		
		public class Layout {
			
			/// <summary>Id for 'abc_action_bar_title_item'</summary>
			public const int abc_action_bar_title_item = 2130903040;
			
			/// <summary>Id for 'abc_action_bar_up_container'</summary>
			public const int abc_action_bar_up_container = 2130903041;
			
			/// <summary>Id for 'abc_action_menu_item_layout'</summary>
			public const int abc_action_menu_item_layout = 2130903042;
			
			/// <summary>Id for 'abc_action_menu_layout'</summary>
			public const int abc_action_menu_layout = 2130903043;
			
			/// <summary>Id for 'abc_action_mode_bar'</summary>
			public const int abc_action_mode_bar = 2130903044;
			
			/// <summary>Id for 'abc_action_mode_close_item_material'</summary>
			public const int abc_action_mode_close_item_material = 2130903045;
			
			/// <summary>Id for 'abc_activity_chooser_view'</summary>
			public const int abc_activity_chooser_view = 2130903046;
			
			/// <summary>Id for 'abc_activity_chooser_view_list_item'</summary>
			public const int abc_activity_chooser_view_list_item = 2130903047;
			
			/// <summary>Id for 'abc_alert_dialog_button_bar_material'</summary>
			public const int abc_alert_dialog_button_bar_material = 2130903048;
			
			/// <summary>Id for 'abc_alert_dialog_material'</summary>
			public const int abc_alert_dialog_material = 2130903049;
			
			/// <summary>Id for 'abc_alert_dialog_title_material'</summary>
			public const int abc_alert_dialog_title_material = 2130903050;
			
			/// <summary>Id for 'abc_dialog_title_material'</summary>
			public const int abc_dialog_title_material = 2130903051;
			
			/// <summary>Id for 'abc_expanded_menu_layout'</summary>
			public const int abc_expanded_menu_layout = 2130903052;
			
			/// <summary>Id for 'abc_list_menu_item_checkbox'</summary>
			public const int abc_list_menu_item_checkbox = 2130903053;
			
			/// <summary>Id for 'abc_list_menu_item_icon'</summary>
			public const int abc_list_menu_item_icon = 2130903054;
			
			/// <summary>Id for 'abc_list_menu_item_layout'</summary>
			public const int abc_list_menu_item_layout = 2130903055;
			
			/// <summary>Id for 'abc_list_menu_item_radio'</summary>
			public const int abc_list_menu_item_radio = 2130903056;
			
			/// <summary>Id for 'abc_popup_menu_header_item_layout'</summary>
			public const int abc_popup_menu_header_item_layout = 2130903057;
			
			/// <summary>Id for 'abc_popup_menu_item_layout'</summary>
			public const int abc_popup_menu_item_layout = 2130903058;
			
			/// <summary>Id for 'abc_screen_content_include'</summary>
			public const int abc_screen_content_include = 2130903059;
			
			/// <summary>Id for 'abc_screen_simple'</summary>
			public const int abc_screen_simple = 2130903060;
			
			/// <summary>Id for 'abc_screen_simple_overlay_action_mode'</summary>
			public const int abc_screen_simple_overlay_action_mode = 2130903061;
			
			/// <summary>Id for 'abc_screen_toolbar'</summary>
			public const int abc_screen_toolbar = 2130903062;
			
			/// <summary>Id for 'abc_search_dropdown_item_icons_2line'</summary>
			public const int abc_search_dropdown_item_icons_2line = 2130903063;
			
			/// <summary>Id for 'abc_search_view'</summary>
			public const int abc_search_view = 2130903064;
			
			/// <summary>Id for 'abc_select_dialog_material'</summary>
			public const int abc_select_dialog_material = 2130903065;
			
			/// <summary>Id for 'design_bottom_navigation_item'</summary>
			public const int design_bottom_navigation_item = 2130903066;
			
			/// <summary>Id for 'design_bottom_sheet_dialog'</summary>
			public const int design_bottom_sheet_dialog = 2130903067;
			
			/// <summary>Id for 'design_layout_snackbar'</summary>
			public const int design_layout_snackbar = 2130903068;
			
			/// <summary>Id for 'design_layout_snackbar_include'</summary>
			public const int design_layout_snackbar_include = 2130903069;
			
			/// <summary>Id for 'design_layout_tab_icon'</summary>
			public const int design_layout_tab_icon = 2130903070;
			
			/// <summary>Id for 'design_layout_tab_text'</summary>
			public const int design_layout_tab_text = 2130903071;
			
			/// <summary>Id for 'design_menu_item_action_area'</summary>
			public const int design_menu_item_action_area = 2130903072;
			
			/// <summary>Id for 'design_navigation_item'</summary>
			public const int design_navigation_item = 2130903073;
			
			/// <summary>Id for 'design_navigation_item_header'</summary>
			public const int design_navigation_item_header = 2130903074;
			
			/// <summary>Id for 'design_navigation_item_separator'</summary>
			public const int design_navigation_item_separator = 2130903075;
			
			/// <summary>Id for 'design_navigation_item_subheader'</summary>
			public const int design_navigation_item_subheader = 2130903076;
			
			/// <summary>Id for 'design_navigation_menu'</summary>
			public const int design_navigation_menu = 2130903077;
			
			/// <summary>Id for 'design_navigation_menu_item'</summary>
			public const int design_navigation_menu_item = 2130903078;
			
			/// <summary>Id for 'design_text_input_password_icon'</summary>
			public const int design_text_input_password_icon = 2130903079;
			
			/// <summary>Id for 'horizontal_viewpager'</summary>
			public const int horizontal_viewpager = 2130903080;
			
			/// <summary>Id for 'loading'</summary>
			public const int loading = 2130903081;
			
			/// <summary>Id for 'loadingimage'</summary>
			public const int loadingimage = 2130903082;
			
			/// <summary>Id for 'loadingprogress'</summary>
			public const int loadingprogress = 2130903083;
			
			/// <summary>Id for 'mr_chooser_dialog'</summary>
			public const int mr_chooser_dialog = 2130903084;
			
			/// <summary>Id for 'mr_chooser_list_item'</summary>
			public const int mr_chooser_list_item = 2130903085;
			
			/// <summary>Id for 'mr_controller_material_dialog_b'</summary>
			public const int mr_controller_material_dialog_b = 2130903086;
			
			/// <summary>Id for 'mr_controller_volume_item'</summary>
			public const int mr_controller_volume_item = 2130903087;
			
			/// <summary>Id for 'mr_playback_control'</summary>
			public const int mr_playback_control = 2130903088;
			
			/// <summary>Id for 'mr_volume_control'</summary>
			public const int mr_volume_control = 2130903089;
			
			/// <summary>Id for 'notification_action'</summary>
			public const int notification_action = 2130903090;
			
			/// <summary>Id for 'notification_action_tombstone'</summary>
			public const int notification_action_tombstone = 2130903091;
			
			/// <summary>Id for 'notification_media_action'</summary>
			public const int notification_media_action = 2130903092;
			
			/// <summary>Id for 'notification_media_cancel_action'</summary>
			public const int notification_media_cancel_action = 2130903093;
			
			/// <summary>Id for 'notification_template_big_media'</summary>
			public const int notification_template_big_media = 2130903094;
			
			/// <summary>Id for 'notification_template_big_media_custom'</summary>
			public const int notification_template_big_media_custom = 2130903095;
			
			/// <summary>Id for 'notification_template_big_media_narrow'</summary>
			public const int notification_template_big_media_narrow = 2130903096;
			
			/// <summary>Id for 'notification_template_big_media_narrow_custom'</summary>
			public const int notification_template_big_media_narrow_custom = 2130903097;
			
			/// <summary>Id for 'notification_template_custom_big'</summary>
			public const int notification_template_custom_big = 2130903098;
			
			/// <summary>Id for 'notification_template_icon_group'</summary>
			public const int notification_template_icon_group = 2130903099;
			
			/// <summary>Id for 'notification_template_lines_media'</summary>
			public const int notification_template_lines_media = 2130903100;
			
			/// <summary>Id for 'notification_template_media'</summary>
			public const int notification_template_media = 2130903101;
			
			/// <summary>Id for 'notification_template_media_custom'</summary>
			public const int notification_template_media_custom = 2130903102;
			
			/// <summary>Id for 'notification_template_part_chronometer'</summary>
			public const int notification_template_part_chronometer = 2130903103;
			
			/// <summary>Id for 'notification_template_part_time'</summary>
			public const int notification_template_part_time = 2130903104;
			
			/// <summary>Id for 'select_dialog_item_material'</summary>
			public const int select_dialog_item_material = 2130903105;
			
			/// <summary>Id for 'select_dialog_multichoice_material'</summary>
			public const int select_dialog_multichoice_material = 2130903106;
			
			/// <summary>Id for 'select_dialog_singlechoice_material'</summary>
			public const int select_dialog_singlechoice_material = 2130903107;
			
			/// <summary>Id for 'SplashScreen'</summary>
			public const int SplashScreen = 2130903108;
			
			/// <summary>Id for 'support_simple_spinner_dropdown_item'</summary>
			public const int support_simple_spinner_dropdown_item = 2130903109;
			
			/// <summary>Id for 'Tabbar'</summary>
			public const int Tabbar = 2130903110;
			
			/// <summary>Id for 'Toolbar'</summary>
			public const int Toolbar = 2130903111;
			
			/// <summary>Id for 'tooltip'</summary>
			public const int tooltip = 2130903112;
			
			/// <summary>Id for 'vertical_viewpager'</summary>
			public const int vertical_viewpager = 2130903113;
			
			static Layout() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout() {
			}
		}
		
		public class String {
			
			/// <summary>Id for 'ApplicationName'</summary>
			public const int ApplicationName = 2131361853;
			
			/// <summary>Id for 'Hello'</summary>
			public const int Hello = 2131361852;
			
			/// <summary>Id for 'abc_action_bar_home_description'</summary>
			public const int abc_action_bar_home_description = 2131361813;
			
			/// <summary>Id for 'abc_action_bar_up_description'</summary>
			public const int abc_action_bar_up_description = 2131361814;
			
			/// <summary>Id for 'abc_action_menu_overflow_description'</summary>
			public const int abc_action_menu_overflow_description = 2131361815;
			
			/// <summary>Id for 'abc_action_mode_done'</summary>
			public const int abc_action_mode_done = 2131361816;
			
			/// <summary>Id for 'abc_activity_chooser_view_see_all'</summary>
			public const int abc_activity_chooser_view_see_all = 2131361817;
			
			/// <summary>Id for 'abc_activitychooserview_choose_application'</summary>
			public const int abc_activitychooserview_choose_application = 2131361818;
			
			/// <summary>Id for 'abc_capital_off'</summary>
			public const int abc_capital_off = 2131361819;
			
			/// <summary>Id for 'abc_capital_on'</summary>
			public const int abc_capital_on = 2131361820;
			
			/// <summary>Id for 'abc_font_family_body_1_material'</summary>
			public const int abc_font_family_body_1_material = 2131361831;
			
			/// <summary>Id for 'abc_font_family_body_2_material'</summary>
			public const int abc_font_family_body_2_material = 2131361832;
			
			/// <summary>Id for 'abc_font_family_button_material'</summary>
			public const int abc_font_family_button_material = 2131361833;
			
			/// <summary>Id for 'abc_font_family_caption_material'</summary>
			public const int abc_font_family_caption_material = 2131361834;
			
			/// <summary>Id for 'abc_font_family_display_1_material'</summary>
			public const int abc_font_family_display_1_material = 2131361835;
			
			/// <summary>Id for 'abc_font_family_display_2_material'</summary>
			public const int abc_font_family_display_2_material = 2131361836;
			
			/// <summary>Id for 'abc_font_family_display_3_material'</summary>
			public const int abc_font_family_display_3_material = 2131361837;
			
			/// <summary>Id for 'abc_font_family_display_4_material'</summary>
			public const int abc_font_family_display_4_material = 2131361838;
			
			/// <summary>Id for 'abc_font_family_headline_material'</summary>
			public const int abc_font_family_headline_material = 2131361839;
			
			/// <summary>Id for 'abc_font_family_menu_material'</summary>
			public const int abc_font_family_menu_material = 2131361840;
			
			/// <summary>Id for 'abc_font_family_subhead_material'</summary>
			public const int abc_font_family_subhead_material = 2131361841;
			
			/// <summary>Id for 'abc_font_family_title_material'</summary>
			public const int abc_font_family_title_material = 2131361842;
			
			/// <summary>Id for 'abc_search_hint'</summary>
			public const int abc_search_hint = 2131361821;
			
			/// <summary>Id for 'abc_searchview_description_clear'</summary>
			public const int abc_searchview_description_clear = 2131361822;
			
			/// <summary>Id for 'abc_searchview_description_query'</summary>
			public const int abc_searchview_description_query = 2131361823;
			
			/// <summary>Id for 'abc_searchview_description_search'</summary>
			public const int abc_searchview_description_search = 2131361824;
			
			/// <summary>Id for 'abc_searchview_description_submit'</summary>
			public const int abc_searchview_description_submit = 2131361825;
			
			/// <summary>Id for 'abc_searchview_description_voice'</summary>
			public const int abc_searchview_description_voice = 2131361826;
			
			/// <summary>Id for 'abc_shareactionprovider_share_with'</summary>
			public const int abc_shareactionprovider_share_with = 2131361827;
			
			/// <summary>Id for 'abc_shareactionprovider_share_with_application'</summary>
			public const int abc_shareactionprovider_share_with_application = 2131361828;
			
			/// <summary>Id for 'abc_toolbar_collapse_description'</summary>
			public const int abc_toolbar_collapse_description = 2131361829;
			
			/// <summary>Id for 'appbar_scrolling_view_behavior'</summary>
			public const int appbar_scrolling_view_behavior = 2131361843;
			
			/// <summary>Id for 'bottom_sheet_behavior'</summary>
			public const int bottom_sheet_behavior = 2131361844;
			
			/// <summary>Id for 'character_counter_pattern'</summary>
			public const int character_counter_pattern = 2131361845;
			
			/// <summary>Id for 'library_name'</summary>
			public const int library_name = 2131361854;
			
			/// <summary>Id for 'mr_button_content_description'</summary>
			public const int mr_button_content_description = 2131361792;
			
			/// <summary>Id for 'mr_cast_button_connected'</summary>
			public const int mr_cast_button_connected = 2131361793;
			
			/// <summary>Id for 'mr_cast_button_connecting'</summary>
			public const int mr_cast_button_connecting = 2131361794;
			
			/// <summary>Id for 'mr_cast_button_disconnected'</summary>
			public const int mr_cast_button_disconnected = 2131361795;
			
			/// <summary>Id for 'mr_chooser_searching'</summary>
			public const int mr_chooser_searching = 2131361796;
			
			/// <summary>Id for 'mr_chooser_title'</summary>
			public const int mr_chooser_title = 2131361797;
			
			/// <summary>Id for 'mr_controller_album_art'</summary>
			public const int mr_controller_album_art = 2131361798;
			
			/// <summary>Id for 'mr_controller_casting_screen'</summary>
			public const int mr_controller_casting_screen = 2131361799;
			
			/// <summary>Id for 'mr_controller_close_description'</summary>
			public const int mr_controller_close_description = 2131361800;
			
			/// <summary>Id for 'mr_controller_collapse_group'</summary>
			public const int mr_controller_collapse_group = 2131361801;
			
			/// <summary>Id for 'mr_controller_disconnect'</summary>
			public const int mr_controller_disconnect = 2131361802;
			
			/// <summary>Id for 'mr_controller_expand_group'</summary>
			public const int mr_controller_expand_group = 2131361803;
			
			/// <summary>Id for 'mr_controller_no_info_available'</summary>
			public const int mr_controller_no_info_available = 2131361804;
			
			/// <summary>Id for 'mr_controller_no_media_selected'</summary>
			public const int mr_controller_no_media_selected = 2131361805;
			
			/// <summary>Id for 'mr_controller_pause'</summary>
			public const int mr_controller_pause = 2131361806;
			
			/// <summary>Id for 'mr_controller_play'</summary>
			public const int mr_controller_play = 2131361807;
			
			/// <summary>Id for 'mr_controller_stop'</summary>
			public const int mr_controller_stop = 2131361808;
			
			/// <summary>Id for 'mr_controller_stop_casting'</summary>
			public const int mr_controller_stop_casting = 2131361809;
			
			/// <summary>Id for 'mr_controller_volume_slider'</summary>
			public const int mr_controller_volume_slider = 2131361810;
			
			/// <summary>Id for 'mr_system_route_name'</summary>
			public const int mr_system_route_name = 2131361811;
			
			/// <summary>Id for 'mr_user_route_category_name'</summary>
			public const int mr_user_route_category_name = 2131361812;
			
			/// <summary>Id for 'password_toggle_content_description'</summary>
			public const int password_toggle_content_description = 2131361846;
			
			/// <summary>Id for 'path_password_eye'</summary>
			public const int path_password_eye = 2131361847;
			
			/// <summary>Id for 'path_password_eye_mask_strike_through'</summary>
			public const int path_password_eye_mask_strike_through = 2131361848;
			
			/// <summary>Id for 'path_password_eye_mask_visible'</summary>
			public const int path_password_eye_mask_visible = 2131361849;
			
			/// <summary>Id for 'path_password_strike_through'</summary>
			public const int path_password_strike_through = 2131361850;
			
			/// <summary>Id for 'search_menu_title'</summary>
			public const int search_menu_title = 2131361830;
			
			/// <summary>Id for 'status_bar_notification_info_overflow'</summary>
			public const int status_bar_notification_info_overflow = 2131361851;
			
			static String() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String() {
			}
		}
	}
}
#pragma warning restore 1591
