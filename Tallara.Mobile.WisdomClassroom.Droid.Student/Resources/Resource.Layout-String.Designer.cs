#pragma warning disable 1591

namespace Tallara.Mobile.WisdomClassroom.Droid.Student
{
	public partial class Resource
	{
		
		public class Layout
		{
			
			// aapt resource value: 0x7f0b0000
			public const int abc_action_bar_title_item = 2131427328;
			
			// aapt resource value: 0x7f0b0001
			public const int abc_action_bar_up_container = 2131427329;
			
			// aapt resource value: 0x7f0b0002
			public const int abc_action_menu_item_layout = 2131427330;
			
			// aapt resource value: 0x7f0b0003
			public const int abc_action_menu_layout = 2131427331;
			
			// aapt resource value: 0x7f0b0004
			public const int abc_action_mode_bar = 2131427332;
			
			// aapt resource value: 0x7f0b0005
			public const int abc_action_mode_close_item_material = 2131427333;
			
			// aapt resource value: 0x7f0b0006
			public const int abc_activity_chooser_view = 2131427334;
			
			// aapt resource value: 0x7f0b0007
			public const int abc_activity_chooser_view_list_item = 2131427335;
			
			// aapt resource value: 0x7f0b0008
			public const int abc_alert_dialog_button_bar_material = 2131427336;
			
			// aapt resource value: 0x7f0b0009
			public const int abc_alert_dialog_material = 2131427337;
			
			// aapt resource value: 0x7f0b000a
			public const int abc_alert_dialog_title_material = 2131427338;
			
			// aapt resource value: 0x7f0b000b
			public const int abc_cascading_menu_item_layout = 2131427339;
			
			// aapt resource value: 0x7f0b000c
			public const int abc_dialog_title_material = 2131427340;
			
			// aapt resource value: 0x7f0b000d
			public const int abc_expanded_menu_layout = 2131427341;
			
			// aapt resource value: 0x7f0b000e
			public const int abc_list_menu_item_checkbox = 2131427342;
			
			// aapt resource value: 0x7f0b000f
			public const int abc_list_menu_item_icon = 2131427343;
			
			// aapt resource value: 0x7f0b0010
			public const int abc_list_menu_item_layout = 2131427344;
			
			// aapt resource value: 0x7f0b0011
			public const int abc_list_menu_item_radio = 2131427345;
			
			// aapt resource value: 0x7f0b0012
			public const int abc_popup_menu_header_item_layout = 2131427346;
			
			// aapt resource value: 0x7f0b0013
			public const int abc_popup_menu_item_layout = 2131427347;
			
			// aapt resource value: 0x7f0b0014
			public const int abc_screen_content_include = 2131427348;
			
			// aapt resource value: 0x7f0b0015
			public const int abc_screen_simple = 2131427349;
			
			// aapt resource value: 0x7f0b0016
			public const int abc_screen_simple_overlay_action_mode = 2131427350;
			
			// aapt resource value: 0x7f0b0017
			public const int abc_screen_toolbar = 2131427351;
			
			// aapt resource value: 0x7f0b0018
			public const int abc_search_dropdown_item_icons_2line = 2131427352;
			
			// aapt resource value: 0x7f0b0019
			public const int abc_search_view = 2131427353;
			
			// aapt resource value: 0x7f0b001a
			public const int abc_select_dialog_material = 2131427354;
			
			// aapt resource value: 0x7f0b001b
			public const int abc_tooltip = 2131427355;
			
			// aapt resource value: 0x7f0b001c
			public const int activity_miniapp_classroom = 2131427356;
			
			// aapt resource value: 0x7f0b001d
			public const int activity_scan = 2131427357;
			
			// aapt resource value: 0x7f0b001e
			public const int audio_player_layout = 2131427358;
			
			// aapt resource value: 0x7f0b001f
			public const int BottomTabLayout = 2131427359;
			
			// aapt resource value: 0x7f0b0020
			public const int browser_actions_context_menu_page = 2131427360;
			
			// aapt resource value: 0x7f0b0021
			public const int browser_actions_context_menu_row = 2131427361;
			
			// aapt resource value: 0x7f0b0022
			public const int custom_dialog = 2131427362;
			
			// aapt resource value: 0x7f0b0023
			public const int design_bottom_navigation_item = 2131427363;
			
			// aapt resource value: 0x7f0b0024
			public const int design_bottom_sheet_dialog = 2131427364;
			
			// aapt resource value: 0x7f0b0025
			public const int design_layout_snackbar = 2131427365;
			
			// aapt resource value: 0x7f0b0026
			public const int design_layout_snackbar_include = 2131427366;
			
			// aapt resource value: 0x7f0b0027
			public const int design_layout_tab_icon = 2131427367;
			
			// aapt resource value: 0x7f0b0028
			public const int design_layout_tab_text = 2131427368;
			
			// aapt resource value: 0x7f0b0029
			public const int design_menu_item_action_area = 2131427369;
			
			// aapt resource value: 0x7f0b002a
			public const int design_navigation_item = 2131427370;
			
			// aapt resource value: 0x7f0b002b
			public const int design_navigation_item_header = 2131427371;
			
			// aapt resource value: 0x7f0b002c
			public const int design_navigation_item_separator = 2131427372;
			
			// aapt resource value: 0x7f0b002d
			public const int design_navigation_item_subheader = 2131427373;
			
			// aapt resource value: 0x7f0b002e
			public const int design_navigation_menu = 2131427374;
			
			// aapt resource value: 0x7f0b002f
			public const int design_navigation_menu_item = 2131427375;
			
			// aapt resource value: 0x7f0b0030
			public const int design_text_input_password_icon = 2131427376;
			
			// aapt resource value: 0x7f0b0031
			public const int expand_button = 2131427377;
			
			// aapt resource value: 0x7f0b0032
			public const int FallbackTabbarDoNotUse = 2131427378;
			
			// aapt resource value: 0x7f0b0033
			public const int FallbackToolbarDoNotUse = 2131427379;
			
			// aapt resource value: 0x7f0b0034
			public const int file_viewer_init_layout = 2131427380;
			
			// aapt resource value: 0x7f0b0035
			public const int file_viewer_layout = 2131427381;
			
			// aapt resource value: 0x7f0b0037
			public const int FloatDialogPermissionView = 2131427383;
			
			// aapt resource value: 0x7f0b0036
			public const int float_debug_viewer_layout = 2131427382;
			
			// aapt resource value: 0x7f0b0038
			public const int FlyoutContent = 2131427384;
			
			// aapt resource value: 0x7f0b0039
			public const int image_frame = 2131427385;
			
			// aapt resource value: 0x7f0b003a
			public const int jz_dialog_brightness = 2131427386;
			
			// aapt resource value: 0x7f0b003b
			public const int jz_dialog_progress = 2131427387;
			
			// aapt resource value: 0x7f0b003c
			public const int jz_dialog_volume = 2131427388;
			
			// aapt resource value: 0x7f0b003d
			public const int jz_layout_clarity = 2131427389;
			
			// aapt resource value: 0x7f0b003e
			public const int jz_layout_clarity_item = 2131427390;
			
			// aapt resource value: 0x7f0b003f
			public const int jz_layout_std = 2131427391;
			
			// aapt resource value: 0x7f0b0040
			public const int loading = 2131427392;
			
			// aapt resource value: 0x7f0b0041
			public const int loadingimage = 2131427393;
			
			// aapt resource value: 0x7f0b0042
			public const int loadingprogress = 2131427394;
			
			// aapt resource value: 0x7f0b0043
			public const int miniapp_toolbar = 2131427395;
			
			// aapt resource value: 0x7f0b0044
			public const int mtrl_layout_snackbar = 2131427396;
			
			// aapt resource value: 0x7f0b0045
			public const int mtrl_layout_snackbar_include = 2131427397;
			
			// aapt resource value: 0x7f0b0046
			public const int notification_action = 2131427398;
			
			// aapt resource value: 0x7f0b0047
			public const int notification_action_tombstone = 2131427399;
			
			// aapt resource value: 0x7f0b0048
			public const int notification_media_action = 2131427400;
			
			// aapt resource value: 0x7f0b0049
			public const int notification_media_cancel_action = 2131427401;
			
			// aapt resource value: 0x7f0b004a
			public const int notification_template_big_media = 2131427402;
			
			// aapt resource value: 0x7f0b004b
			public const int notification_template_big_media_custom = 2131427403;
			
			// aapt resource value: 0x7f0b004c
			public const int notification_template_big_media_narrow = 2131427404;
			
			// aapt resource value: 0x7f0b004d
			public const int notification_template_big_media_narrow_custom = 2131427405;
			
			// aapt resource value: 0x7f0b004e
			public const int notification_template_custom_big = 2131427406;
			
			// aapt resource value: 0x7f0b004f
			public const int notification_template_icon_group = 2131427407;
			
			// aapt resource value: 0x7f0b0050
			public const int notification_template_lines_media = 2131427408;
			
			// aapt resource value: 0x7f0b0051
			public const int notification_template_media = 2131427409;
			
			// aapt resource value: 0x7f0b0052
			public const int notification_template_media_custom = 2131427410;
			
			// aapt resource value: 0x7f0b0053
			public const int notification_template_part_chronometer = 2131427411;
			
			// aapt resource value: 0x7f0b0054
			public const int notification_template_part_time = 2131427412;
			
			// aapt resource value: 0x7f0b0055
			public const int preference = 2131427413;
			
			// aapt resource value: 0x7f0b0056
			public const int preference_category = 2131427414;
			
			// aapt resource value: 0x7f0b0057
			public const int preference_category_material = 2131427415;
			
			// aapt resource value: 0x7f0b0058
			public const int preference_dialog_edittext = 2131427416;
			
			// aapt resource value: 0x7f0b0059
			public const int preference_dropdown = 2131427417;
			
			// aapt resource value: 0x7f0b005a
			public const int preference_dropdown_material = 2131427418;
			
			// aapt resource value: 0x7f0b005b
			public const int preference_information = 2131427419;
			
			// aapt resource value: 0x7f0b005c
			public const int preference_information_material = 2131427420;
			
			// aapt resource value: 0x7f0b005d
			public const int preference_list_fragment = 2131427421;
			
			// aapt resource value: 0x7f0b005e
			public const int preference_material = 2131427422;
			
			// aapt resource value: 0x7f0b005f
			public const int preference_recyclerview = 2131427423;
			
			// aapt resource value: 0x7f0b0060
			public const int preference_widget_checkbox = 2131427424;
			
			// aapt resource value: 0x7f0b0061
			public const int preference_widget_seekbar = 2131427425;
			
			// aapt resource value: 0x7f0b0062
			public const int preference_widget_seekbar_material = 2131427426;
			
			// aapt resource value: 0x7f0b0063
			public const int preference_widget_switch = 2131427427;
			
			// aapt resource value: 0x7f0b0064
			public const int preference_widget_switch_compat = 2131427428;
			
			// aapt resource value: 0x7f0b0065
			public const int remote_file_download_layout = 2131427429;
			
			// aapt resource value: 0x7f0b0066
			public const int request_wifi_layout = 2131427430;
			
			// aapt resource value: 0x7f0b0067
			public const int RootLayout = 2131427431;
			
			// aapt resource value: 0x7f0b0068
			public const int scankit_dialog_layout = 2131427432;
			
			// aapt resource value: 0x7f0b0069
			public const int scankit_layout = 2131427433;
			
			// aapt resource value: 0x7f0b006a
			public const int scankit_layout_offsceen = 2131427434;
			
			// aapt resource value: 0x7f0b006b
			public const int scankit_post_layout = 2131427435;
			
			// aapt resource value: 0x7f0b006c
			public const int scankit_zxl_capture = 2131427436;
			
			// aapt resource value: 0x7f0b006d
			public const int scankit_zxl_capture_customed = 2131427437;
			
			// aapt resource value: 0x7f0b006e
			public const int ScreenSharedStatus = 2131427438;
			
			// aapt resource value: 0x7f0b006f
			public const int select_dialog_item_material = 2131427439;
			
			// aapt resource value: 0x7f0b0070
			public const int select_dialog_multichoice_material = 2131427440;
			
			// aapt resource value: 0x7f0b0071
			public const int select_dialog_singlechoice_material = 2131427441;
			
			// aapt resource value: 0x7f0b0072
			public const int ShellContent = 2131427442;
			
			// aapt resource value: 0x7f0b0073
			public const int SplashScreen = 2131427443;
			
			// aapt resource value: 0x7f0b0074
			public const int support_simple_spinner_dropdown_item = 2131427444;
			
			// aapt resource value: 0x7f0b0075
			public const int Tabbar = 2131427445;
			
			// aapt resource value: 0x7f0b0076
			public const int Toolbar = 2131427446;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public class Mipmap
		{
			
			// aapt resource value: 0x7f0c0000
			public const int ic_launcher_student = 2131492864;
			
			// aapt resource value: 0x7f0c0001
			public const int ic_launcher_student_round = 2131492865;
			
			// aapt resource value: 0x7f0c0002
			public const int ic_launcher_teacher = 2131492866;
			
			// aapt resource value: 0x7f0c0003
			public const int ic_launcher_teacher_round = 2131492867;
			
			static Mipmap()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Mipmap()
			{
			}
		}
		
		public class Raw
		{
			
			// aapt resource value: 0x7f0d0000
			public const int slient = 2131558400;
			
			static Raw()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Raw()
			{
			}
		}
		
		public class String
		{
			
			// aapt resource value: 0x7f0e0002
			public const int abc_action_bar_home_description = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int abc_action_bar_up_description = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int abc_action_menu_overflow_description = 2131623940;
			
			// aapt resource value: 0x7f0e0005
			public const int abc_action_mode_done = 2131623941;
			
			// aapt resource value: 0x7f0e0007
			public const int abc_activitychooserview_choose_application = 2131623943;
			
			// aapt resource value: 0x7f0e0006
			public const int abc_activity_chooser_view_see_all = 2131623942;
			
			// aapt resource value: 0x7f0e0008
			public const int abc_capital_off = 2131623944;
			
			// aapt resource value: 0x7f0e0009
			public const int abc_capital_on = 2131623945;
			
			// aapt resource value: 0x7f0e000a
			public const int abc_menu_alt_shortcut_label = 2131623946;
			
			// aapt resource value: 0x7f0e000b
			public const int abc_menu_ctrl_shortcut_label = 2131623947;
			
			// aapt resource value: 0x7f0e000c
			public const int abc_menu_delete_shortcut_label = 2131623948;
			
			// aapt resource value: 0x7f0e000d
			public const int abc_menu_enter_shortcut_label = 2131623949;
			
			// aapt resource value: 0x7f0e000e
			public const int abc_menu_function_shortcut_label = 2131623950;
			
			// aapt resource value: 0x7f0e000f
			public const int abc_menu_meta_shortcut_label = 2131623951;
			
			// aapt resource value: 0x7f0e0010
			public const int abc_menu_shift_shortcut_label = 2131623952;
			
			// aapt resource value: 0x7f0e0011
			public const int abc_menu_space_shortcut_label = 2131623953;
			
			// aapt resource value: 0x7f0e0012
			public const int abc_menu_sym_shortcut_label = 2131623954;
			
			// aapt resource value: 0x7f0e0013
			public const int abc_prepend_shortcut_label = 2131623955;
			
			// aapt resource value: 0x7f0e0015
			public const int abc_searchview_description_clear = 2131623957;
			
			// aapt resource value: 0x7f0e0016
			public const int abc_searchview_description_query = 2131623958;
			
			// aapt resource value: 0x7f0e0017
			public const int abc_searchview_description_search = 2131623959;
			
			// aapt resource value: 0x7f0e0018
			public const int abc_searchview_description_submit = 2131623960;
			
			// aapt resource value: 0x7f0e0019
			public const int abc_searchview_description_voice = 2131623961;
			
			// aapt resource value: 0x7f0e0014
			public const int abc_search_hint = 2131623956;
			
			// aapt resource value: 0x7f0e001a
			public const int abc_shareactionprovider_share_with = 2131623962;
			
			// aapt resource value: 0x7f0e001b
			public const int abc_shareactionprovider_share_with_application = 2131623963;
			
			// aapt resource value: 0x7f0e001c
			public const int abc_toolbar_collapse_description = 2131623964;
			
			// aapt resource value: 0x7f0e0020
			public const int appbar_scrolling_view_behavior = 2131623968;
			
			// aapt resource value: 0x7f0e0000
			public const int ApplicationName = 2131623936;
			
			// aapt resource value: 0x7f0e001d
			public const int app_message = 2131623965;
			
			// aapt resource value: 0x7f0e001e
			public const int app_name = 2131623966;
			
			// aapt resource value: 0x7f0e001f
			public const int app_welcome_message = 2131623967;
			
			// aapt resource value: 0x7f0e0021
			public const int bottom_sheet_behavior = 2131623969;
			
			// aapt resource value: 0x7f0e0022
			public const int character_counter_content_description = 2131623970;
			
			// aapt resource value: 0x7f0e0023
			public const int character_counter_pattern = 2131623971;
			
			// aapt resource value: 0x7f0e0024
			public const int click_to_restart = 2131623972;
			
			// aapt resource value: 0x7f0e0025
			public const int copy = 2131623973;
			
			// aapt resource value: 0x7f0e0026
			public const int copy_toast_msg = 2131623974;
			
			// aapt resource value: 0x7f0e0027
			public const int expand_button_title = 2131623975;
			
			// aapt resource value: 0x7f0e0028
			public const int fab_scroll_shrink_grow_autohide_behavior = 2131623976;
			
			// aapt resource value: 0x7f0e0029
			public const int fab_transformation_scrim_behavior = 2131623977;
			
			// aapt resource value: 0x7f0e002a
			public const int fab_transformation_sheet_behavior = 2131623978;
			
			// aapt resource value: 0x7f0e002b
			public const int fallback_menu_item_copy_link = 2131623979;
			
			// aapt resource value: 0x7f0e002c
			public const int fallback_menu_item_open_in_browser = 2131623980;
			
			// aapt resource value: 0x7f0e002d
			public const int fallback_menu_item_share_link = 2131623981;
			
			// aapt resource value: 0x7f0e0001
			public const int Hello = 2131623937;
			
			// aapt resource value: 0x7f0e002e
			public const int hello = 2131623982;
			
			// aapt resource value: 0x7f0e002f
			public const int hide_bottom_view_on_scroll_behavior = 2131623983;
			
			// aapt resource value: 0x7f0e0030
			public const int library_name = 2131623984;
			
			// aapt resource value: 0x7f0e0031
			public const int mtrl_chip_close_icon_content_description = 2131623985;
			
			// aapt resource value: 0x7f0e0033
			public const int not_set = 2131623987;
			
			// aapt resource value: 0x7f0e0032
			public const int no_url = 2131623986;
			
			// aapt resource value: 0x7f0e0034
			public const int overflow_tab_title = 2131623988;
			
			// aapt resource value: 0x7f0e0035
			public const int password_toggle_content_description = 2131623989;
			
			// aapt resource value: 0x7f0e0036
			public const int path_password_eye = 2131623990;
			
			// aapt resource value: 0x7f0e0037
			public const int path_password_eye_mask_strike_through = 2131623991;
			
			// aapt resource value: 0x7f0e0038
			public const int path_password_eye_mask_visible = 2131623992;
			
			// aapt resource value: 0x7f0e0039
			public const int path_password_strike_through = 2131623993;
			
			// aapt resource value: 0x7f0e003a
			public const int preference_copied = 2131623994;
			
			// aapt resource value: 0x7f0e003b
			public const int replay = 2131623995;
			
			// aapt resource value: 0x7f0e003c
			public const int scankit_confirm = 2131623996;
			
			// aapt resource value: 0x7f0e003d
			public const int scankit_light = 2131623997;
			
			// aapt resource value: 0x7f0e003e
			public const int scankit_light_off = 2131623998;
			
			// aapt resource value: 0x7f0e003f
			public const int scankit_no_code_tip = 2131623999;
			
			// aapt resource value: 0x7f0e0040
			public const int scankit_scan_tip = 2131624000;
			
			// aapt resource value: 0x7f0e0041
			public const int scankit_talkback_back = 2131624001;
			
			// aapt resource value: 0x7f0e0042
			public const int scankit_talkback_photo = 2131624002;
			
			// aapt resource value: 0x7f0e0043
			public const int scankit_title = 2131624003;
			
			// aapt resource value: 0x7f0e0044
			public const int search_menu_title = 2131624004;
			
			// aapt resource value: 0x7f0e0045
			public const int status_bar_notification_info_overflow = 2131624005;
			
			// aapt resource value: 0x7f0e0046
			public const int summary_collapsed_preference_list = 2131624006;
			
			// aapt resource value: 0x7f0e0047
			public const int tips_not_wifi = 2131624007;
			
			// aapt resource value: 0x7f0e0048
			public const int tips_not_wifi_cancel = 2131624008;
			
			// aapt resource value: 0x7f0e0049
			public const int tips_not_wifi_confirm = 2131624009;
			
			// aapt resource value: 0x7f0e004a
			public const int v7_preference_off = 2131624010;
			
			// aapt resource value: 0x7f0e004b
			public const int v7_preference_on = 2131624011;
			
			// aapt resource value: 0x7f0e004c
			public const int video_loading_failed = 2131624012;
			
			// aapt resource value: 0x7f0e004d
			public const int view_scroll_translation_autohide_behavior = 2131624013;
			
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
