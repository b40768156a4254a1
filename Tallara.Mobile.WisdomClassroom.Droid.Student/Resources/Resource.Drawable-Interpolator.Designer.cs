#pragma warning disable 1591

namespace Tallara.Mobile.WisdomClassroom.Droid.Student
{
	public partial class Resource
	{

		public class Drawable
		{
			
			// aapt resource value: 0x7f07000b
			public const int abc_ab_share_pack_mtrl_alpha = 2131165195;
			
			// aapt resource value: 0x7f07000c
			public const int abc_action_bar_item_background_material = 2131165196;
			
			// aapt resource value: 0x7f07000d
			public const int abc_btn_borderless_material = 2131165197;
			
			// aapt resource value: 0x7f07000e
			public const int abc_btn_check_material = 2131165198;
			
			// aapt resource value: 0x7f07000f
			public const int abc_btn_check_material_anim = 2131165199;
			
			// aapt resource value: 0x7f070010
			public const int abc_btn_check_to_on_mtrl_000 = 2131165200;
			
			// aapt resource value: 0x7f070011
			public const int abc_btn_check_to_on_mtrl_015 = 2131165201;
			
			// aapt resource value: 0x7f070012
			public const int abc_btn_colored_material = 2131165202;
			
			// aapt resource value: 0x7f070013
			public const int abc_btn_default_mtrl_shape = 2131165203;
			
			// aapt resource value: 0x7f070014
			public const int abc_btn_radio_material = 2131165204;
			
			// aapt resource value: 0x7f070015
			public const int abc_btn_radio_material_anim = 2131165205;
			
			// aapt resource value: 0x7f070016
			public const int abc_btn_radio_to_on_mtrl_000 = 2131165206;
			
			// aapt resource value: 0x7f070017
			public const int abc_btn_radio_to_on_mtrl_015 = 2131165207;
			
			// aapt resource value: 0x7f070018
			public const int abc_btn_switch_to_on_mtrl_00001 = 2131165208;
			
			// aapt resource value: 0x7f070019
			public const int abc_btn_switch_to_on_mtrl_00012 = 2131165209;
			
			// aapt resource value: 0x7f07001a
			public const int abc_cab_background_internal_bg = 2131165210;
			
			// aapt resource value: 0x7f07001b
			public const int abc_cab_background_top_material = 2131165211;
			
			// aapt resource value: 0x7f07001c
			public const int abc_cab_background_top_mtrl_alpha = 2131165212;
			
			// aapt resource value: 0x7f07001d
			public const int abc_control_background_material = 2131165213;
			
			// aapt resource value: 0x7f07001e
			public const int abc_dialog_material_background = 2131165214;
			
			// aapt resource value: 0x7f07001f
			public const int abc_edit_text_material = 2131165215;
			
			// aapt resource value: 0x7f070020
			public const int abc_ic_ab_back_material = 2131165216;
			
			// aapt resource value: 0x7f070021
			public const int abc_ic_arrow_drop_right_black_24dp = 2131165217;

			// aapt resource value: 0x7f070022
			public const int abc_ic_clear_material = 2131165218;
			
			// aapt resource value: 0x7f070023
			public const int abc_ic_commit_search_api_mtrl_alpha = 2131165219;
			
			// aapt resource value: 0x7f070024
			public const int abc_ic_go_search_api_material = 2131165220;
			
			// aapt resource value: 0x7f070025
			public const int abc_ic_menu_copy_mtrl_am_alpha = 2131165221;
			
			// aapt resource value: 0x7f070026
			public const int abc_ic_menu_cut_mtrl_alpha = 2131165222;
			
			// aapt resource value: 0x7f070027
			public const int abc_ic_menu_overflow_material = 2131165223;
			
			// aapt resource value: 0x7f070028
			public const int abc_ic_menu_paste_mtrl_am_alpha = 2131165224;
			
			// aapt resource value: 0x7f070029
			public const int abc_ic_menu_selectall_mtrl_alpha = 2131165225;
			
			// aapt resource value: 0x7f07002a
			public const int abc_ic_menu_share_mtrl_alpha = 2131165226;
			
			// aapt resource value: 0x7f07002b
			public const int abc_ic_search_api_material = 2131165227;
			
			// aapt resource value: 0x7f07002c
			public const int abc_ic_star_black_16dp = 2131165228;
			
			// aapt resource value: 0x7f07002d
			public const int abc_ic_star_black_36dp = 2131165229;
			
			// aapt resource value: 0x7f07002e
			public const int abc_ic_star_black_48dp = 2131165230;
			
			// aapt resource value: 0x7f07002f
			public const int abc_ic_star_half_black_16dp = 2131165231;
			
			// aapt resource value: 0x7f070030
			public const int abc_ic_star_half_black_36dp = 2131165232;
			
			// aapt resource value: 0x7f070031
			public const int abc_ic_star_half_black_48dp = 2131165233;
			
			// aapt resource value: 0x7f070032
			public const int abc_ic_voice_search_api_material = 2131165234;
			
			// aapt resource value: 0x7f070033
			public const int abc_item_background_holo_dark = 2131165235;
			
			// aapt resource value: 0x7f070034
			public const int abc_item_background_holo_light = 2131165236;
			
			// aapt resource value: 0x7f070035
			public const int abc_list_divider_material = 2131165237;
			
			// aapt resource value: 0x7f070036
			public const int abc_list_divider_mtrl_alpha = 2131165238;
			
			// aapt resource value: 0x7f070037
			public const int abc_list_focused_holo = 2131165239;

			// aapt resource value: 0x7f070038
			public const int abc_list_longpressed_holo = 2131165240;
			
			// aapt resource value: 0x7f070039
			public const int abc_list_pressed_holo_dark = 2131165241;
			
			// aapt resource value: 0x7f07003a
			public const int abc_list_pressed_holo_light = 2131165242;
			
			// aapt resource value: 0x7f07003b
			public const int abc_list_selector_background_transition_holo_dark = 2131165243;
			
			// aapt resource value: 0x7f07003c
			public const int abc_list_selector_background_transition_holo_light = 2131165244;
			
			// aapt resource value: 0x7f07003d
			public const int abc_list_selector_disabled_holo_dark = 2131165245;
			
			// aapt resource value: 0x7f07003e
			public const int abc_list_selector_disabled_holo_light = 2131165246;
			
			// aapt resource value: 0x7f07003f
			public const int abc_list_selector_holo_dark = 2131165247;
			
			// aapt resource value: 0x7f070040
			public const int abc_list_selector_holo_light = 2131165248;
			
			// aapt resource value: 0x7f070041
			public const int abc_menu_hardkey_panel_mtrl_mult = 2131165249;
			
			// aapt resource value: 0x7f070042
			public const int abc_popup_background_mtrl_mult = 2131165250;
			
			// aapt resource value: 0x7f070043
			public const int abc_ratingbar_indicator_material = 2131165251;
			
			// aapt resource value: 0x7f070044
			public const int abc_ratingbar_material = 2131165252;
			
			// aapt resource value: 0x7f070045
			public const int abc_ratingbar_small_material = 2131165253;
			
			// aapt resource value: 0x7f070046
			public const int abc_scrubber_control_off_mtrl_alpha = 2131165254;
			
			// aapt resource value: 0x7f070047
			public const int abc_scrubber_control_to_pressed_mtrl_000 = 2131165255;
			
			// aapt resource value: 0x7f070048
			public const int abc_scrubber_control_to_pressed_mtrl_005 = 2131165256;
			
			// aapt resource value: 0x7f070049
			public const int abc_scrubber_primary_mtrl_alpha = 2131165257;
			
			// aapt resource value: 0x7f07004a
			public const int abc_scrubber_track_mtrl_alpha = 2131165258;
			
			// aapt resource value: 0x7f07004b
			public const int abc_seekbar_thumb_material = 2131165259;
			
			// aapt resource value: 0x7f07004c
			public const int abc_seekbar_tick_mark_material = 2131165260;
			
			// aapt resource value: 0x7f07004d
			public const int abc_seekbar_track_material = 2131165261;
			
			// aapt resource value: 0x7f07004e
			public const int abc_spinner_mtrl_am_alpha = 2131165262;
			
			// aapt resource value: 0x7f07004f
			public const int abc_spinner_textfield_background_material = 2131165263;
			
			// aapt resource value: 0x7f070050
			public const int abc_switch_thumb_material = 2131165264;
			
			// aapt resource value: 0x7f070051
			public const int abc_switch_track_mtrl_alpha = 2131165265;
			
			// aapt resource value: 0x7f070052
			public const int abc_tab_indicator_material = 2131165266;
			
			// aapt resource value: 0x7f070053
			public const int abc_tab_indicator_mtrl_alpha = 2131165267;
			
			// aapt resource value: 0x7f070054
			public const int abc_text_cursor_material = 2131165268;
			
			// aapt resource value: 0x7f070055
			public const int abc_text_select_handle_left_mtrl_dark = 2131165269;
			
			// aapt resource value: 0x7f070056
			public const int abc_text_select_handle_left_mtrl_light = 2131165270;
			
			// aapt resource value: 0x7f070057
			public const int abc_text_select_handle_middle_mtrl_dark = 2131165271;
			
			// aapt resource value: 0x7f070058
			public const int abc_text_select_handle_middle_mtrl_light = 2131165272;
			
			// aapt resource value: 0x7f070059
			public const int abc_text_select_handle_right_mtrl_dark = 2131165273;
			
			// aapt resource value: 0x7f07005a
			public const int abc_text_select_handle_right_mtrl_light = 2131165274;
			
			// aapt resource value: 0x7f07005b
			public const int abc_textfield_activated_mtrl_alpha = 2131165275;
			
			// aapt resource value: 0x7f07005c
			public const int abc_textfield_default_mtrl_alpha = 2131165276;
			
			// aapt resource value: 0x7f07005d
			public const int abc_textfield_search_activated_mtrl_alpha = 2131165277;
			
			// aapt resource value: 0x7f07005e
			public const int abc_textfield_search_default_mtrl_alpha = 2131165278;
			
			// aapt resource value: 0x7f07005f
			public const int abc_textfield_search_material = 2131165279;
			
			// aapt resource value: 0x7f070060
			public const int abc_vector_test = 2131165280;
			
			// aapt resource value: 0x7f070061
			public const int avd_hide_password = 2131165281;
			
			// aapt resource value: 0x7f070062
			public const int avd_show_password = 2131165282;
			
			// aapt resource value: 0x7f070063
			public const int back = 2131165283;
			
			// aapt resource value: 0x7f070064
			public const int btn_checkbox_checked_mtrl = 2131165284;
			
			// aapt resource value: 0x7f070065
			public const int btn_checkbox_checked_to_unchecked_mtrl_animation = 2131165285;
			
			// aapt resource value: 0x7f070066
			public const int btn_checkbox_unchecked_mtrl = 2131165286;
			
			// aapt resource value: 0x7f070067
			public const int btn_checkbox_unchecked_to_checked_mtrl_animation = 2131165287;
			
			// aapt resource value: 0x7f070068
			public const int btn_radio_off_mtrl = 2131165288;
			
			// aapt resource value: 0x7f070069
			public const int btn_radio_off_to_on_mtrl_animation = 2131165289;
			
			// aapt resource value: 0x7f07006a
			public const int btn_radio_on_mtrl = 2131165290;
			
			// aapt resource value: 0x7f07006b
			public const int btn_radio_on_to_off_mtrl_animation = 2131165291;
			
			// aapt resource value: 0x7f07006c
			public const int button_background = 2131165292;
			
			// aapt resource value: 0x7f07006d
			public const int default_scroll_handle_bottom = 2131165293;
			
			// aapt resource value: 0x7f07006e
			public const int default_scroll_handle_left = 2131165294;
			
			// aapt resource value: 0x7f07006f
			public const int default_scroll_handle_right = 2131165295;
			
			// aapt resource value: 0x7f070070
			public const int default_scroll_handle_top = 2131165296;
			
			// aapt resource value: 0x7f070071
			public const int design_bottom_navigation_item_background = 2131165297;
			
			// aapt resource value: 0x7f070072
			public const int design_fab_background = 2131165298;
			
			// aapt resource value: 0x7f070073
			public const int design_ic_visibility = 2131165299;
			
			// aapt resource value: 0x7f070074
			public const int design_ic_visibility_off = 2131165300;
			
			// aapt resource value: 0x7f070075
			public const int design_password_eye = 2131165301;
			
			// aapt resource value: 0x7f070076
			public const int design_snackbar_background = 2131165302;
			
			// aapt resource value: 0x7f070077
			public const int Feedback_BlackList = 2131165303;
			
			// aapt resource value: 0x7f070078
			public const int Feedback_Ignore = 2131165304;
			
			// aapt resource value: 0x7f070079
			public const int Feedback_Report = 2131165305;
			
			// aapt resource value: 0x7f07007a
			public const int ic_arrow_down_24dp = 2131165306;
			
			// aapt resource value: 0x7f07007b
			public const int ic_background = 2131165307;
			
			// aapt resource value: 0x7f07007c
			public const int ic_errorstatus = 2131165308;
			
			// aapt resource value: 0x7f07007d
			public const int ic_launcher_background = 2131165309;
			
			// aapt resource value: 0x7f07007e
			public const int ic_launcher_foreground = 2131165310;
			
			// aapt resource value: 0x7f07007f
			public const int ic_launcher_foreground_student = 2131165311;
			
			// aapt resource value: 0x7f070080
			public const int ic_launcher_foreground_teacher = 2131165312;
			
			// aapt resource value: 0x7f070081
			public const int ic_launcher_student_background = 2131165313;
			
			// aapt resource value: 0x7f070082
			public const int ic_launcher_student_foreground = 2131165314;
			
			// aapt resource value: 0x7f070083
			public const int ic_launcher_teacher_background = 2131165315;
			
			// aapt resource value: 0x7f070084
			public const int ic_launcher_teacher_foreground = 2131165316;
			
			// aapt resource value: 0x7f070085
			public const int ic_mtrl_chip_checked_black = 2131165317;
			
			// aapt resource value: 0x7f070086
			public const int ic_mtrl_chip_checked_circle = 2131165318;
			
			// aapt resource value: 0x7f070087
			public const int ic_mtrl_chip_close_circle = 2131165319;
			
			// aapt resource value: 0x7f070088
			public const int ic_navigation_back = 2131165320;
			
			// aapt resource value: 0x7f070089
			public const int ic_successstatus = 2131165321;
			
			// aapt resource value: 0x7f07008a
			public const int icon_app = 2131165322;
			
			// aapt resource value: 0x7f07008b
			public const int Icon_Arrow_Left = 2131165323;
			
			// aapt resource value: 0x7f07008c
			public const int Icon_Arrow_Right = 2131165324;
			
			// aapt resource value: 0x7f07008d
			public const int Icon_Dialog_Permission_Tip = 2131165325;
			
			// aapt resource value: 0x7f07008e
			public const int Icon_ScreenShared = 2131165326;
			
			// aapt resource value: 0x7f07008f
			public const int Icon_ScreenShared_lg = 2131165327;
			
			// aapt resource value: 0x7f070090
			public const int Icon_ScreenShared_sm = 2131165328;
			
			// aapt resource value: 0x7f070091
			public const int Icon_Setting = 2131165329;
			
			// aapt resource value: 0x7f070092
			public const int Icon_User_Info = 2131165330;
			
			// aapt resource value: 0x7f070093
			public const int icon_wifi = 2131165331;
			
			// aapt resource value: 0x7f070094
			public const int jz_add_volume = 2131165332;
			
			// aapt resource value: 0x7f070095
			public const int jz_back_normal = 2131165333;
			
			// aapt resource value: 0x7f070096
			public const int jz_back_pressed = 2131165334;
			
			// aapt resource value: 0x7f070097
			public const int jz_back_tiny_normal = 2131165335;
			
			// aapt resource value: 0x7f070098
			public const int jz_back_tiny_pressed = 2131165336;
			
			// aapt resource value: 0x7f070099
			public const int jz_backward_icon = 2131165337;
			
			// aapt resource value: 0x7f07009a
			public const int jz_battery_level_10 = 2131165338;
			
			// aapt resource value: 0x7f07009b
			public const int jz_battery_level_100 = 2131165339;
			
			// aapt resource value: 0x7f07009c
			public const int jz_battery_level_30 = 2131165340;
			
			// aapt resource value: 0x7f07009d
			public const int jz_battery_level_50 = 2131165341;
			
			// aapt resource value: 0x7f07009e
			public const int jz_battery_level_70 = 2131165342;
			
			// aapt resource value: 0x7f07009f
			public const int jz_battery_level_90 = 2131165343;
			
			// aapt resource value: 0x7f0700a0
			public const int jz_bottom_bg = 2131165344;
			
			// aapt resource value: 0x7f0700a1
			public const int jz_bottom_progress = 2131165345;
			
			// aapt resource value: 0x7f0700a2
			public const int jz_bottom_seek_poster = 2131165346;
			
			// aapt resource value: 0x7f0700a3
			public const int jz_bottom_seek_progress = 2131165347;
			
			// aapt resource value: 0x7f0700a4
			public const int jz_brightness_video = 2131165348;
			
			// aapt resource value: 0x7f0700a5
			public const int jz_clarity_popwindow_bg = 2131165349;
			
			// aapt resource value: 0x7f0700a6
			public const int jz_click_back_selector = 2131165350;
			
			// aapt resource value: 0x7f0700a7
			public const int jz_click_back_tiny_selector = 2131165351;
			
			// aapt resource value: 0x7f0700a8
			public const int jz_click_pause_selector = 2131165352;
			
			// aapt resource value: 0x7f0700a9
			public const int jz_click_play_selector = 2131165353;
			
			// aapt resource value: 0x7f0700aa
			public const int jz_click_replay_selector = 2131165354;
			
			// aapt resource value: 0x7f0700ab
			public const int jz_click_share_selector = 2131165355;
			
			// aapt resource value: 0x7f0700ac
			public const int jz_close_volume = 2131165356;
			
			// aapt resource value: 0x7f0700ad
			public const int jz_dialog_progress = 2131165357;
			
			// aapt resource value: 0x7f0700ae
			public const int jz_dialog_progress_bg = 2131165358;
			
			// aapt resource value: 0x7f0700af
			public const int jz_enlarge = 2131165359;
			
			// aapt resource value: 0x7f0700b0
			public const int jz_forward_icon = 2131165360;
			
			// aapt resource value: 0x7f0700b1
			public const int jz_loading = 2131165361;
			
			// aapt resource value: 0x7f0700b2
			public const int jz_loading_bg = 2131165362;
			
			// aapt resource value: 0x7f0700b3
			public const int jz_pause_normal = 2131165363;
			
			// aapt resource value: 0x7f0700b4
			public const int jz_pause_pressed = 2131165364;
			
			// aapt resource value: 0x7f0700b5
			public const int jz_play_normal = 2131165365;
			
			// aapt resource value: 0x7f0700b6
			public const int jz_play_pressed = 2131165366;
			
			// aapt resource value: 0x7f0700b7
			public const int jz_restart_normal = 2131165367;
			
			// aapt resource value: 0x7f0700b8
			public const int jz_restart_pressed = 2131165368;
			
			// aapt resource value: 0x7f0700b9
			public const int jz_retry = 2131165369;
			
			// aapt resource value: 0x7f0700ba
			public const int jz_seek_poster_normal = 2131165370;
			
			// aapt resource value: 0x7f0700bb
			public const int jz_seek_poster_pressed = 2131165371;
			
			// aapt resource value: 0x7f0700bc
			public const int jz_share_normal = 2131165372;
			
			// aapt resource value: 0x7f0700bd
			public const int jz_share_pressed = 2131165373;
			
			// aapt resource value: 0x7f0700be
			public const int jz_shrink = 2131165374;
			
			// aapt resource value: 0x7f0700bf
			public const int jz_title_bg = 2131165375;
			
			// aapt resource value: 0x7f0700c0
			public const int jz_volume_icon = 2131165376;
			
			// aapt resource value: 0x7f0700c1
			public const int jz_volume_progress_bg = 2131165377;
			
			// aapt resource value: 0x7f0700c2
			public const int tallara_bg = 2131165378;
			
			// aapt resource value: 0x7f0700c3
			public const int logo_student = 2131165379;
			
			// aapt resource value: 0x7f0700c4
			public const int logo_teacher = 2131165380;
			
			// aapt resource value: 0x7f0700c5
			public const int mtrl_snackbar_background = 2131165381;
			
			// aapt resource value: 0x7f0700c6
			public const int mtrl_tabs_default_indicator = 2131165382;
			
			// aapt resource value: 0x7f0700c7
			public const int navigation_empty_icon = 2131165383;
			
			// aapt resource value: 0x7f0700c8
			public const int notification_action_background = 2131165384;
			
			// aapt resource value: 0x7f0700c9
			public const int notification_bg = 2131165385;
			
			// aapt resource value: 0x7f0700ca
			public const int notification_bg_low = 2131165386;
			
			// aapt resource value: 0x7f0700cb
			public const int notification_bg_low_normal = 2131165387;
			
			// aapt resource value: 0x7f0700cc
			public const int notification_bg_low_pressed = 2131165388;
			
			// aapt resource value: 0x7f0700cd
			public const int notification_bg_normal = 2131165389;
			
			// aapt resource value: 0x7f0700ce
			public const int notification_bg_normal_pressed = 2131165390;
			
			// aapt resource value: 0x7f0700cf
			public const int notification_icon_background = 2131165391;
			
			// aapt resource value: 0x7f0700d0
			public const int notification_template_icon_bg = 2131165392;
			
			// aapt resource value: 0x7f0700d1
			public const int notification_template_icon_low_bg = 2131165393;
			
			// aapt resource value: 0x7f0700d2
			public const int notification_tile_bg = 2131165394;
			
			// aapt resource value: 0x7f0700d3
			public const int notify_panel_notification_icon_bg = 2131165395;
			
			// aapt resource value: 0x7f0700d4
			public const int preference_list_divider_material = 2131165396;
			
			// aapt resource value: 0x7f0700d5
			public const int remote_file_download = 2131165397;
			
			// aapt resource value: 0x7f0700d6
			public const int roundedbg = 2131165398;
			
			// aapt resource value: 0x7f0700d7
			public const int roundedbgdark = 2131165399;
			
			// aapt resource value: 0x7f0700d8
			public const int scankit_back = 2131165400;
			
			// aapt resource value: 0x7f0700d9
			public const int scankit_dialog_bg = 2131165401;
			
			// aapt resource value: 0x7f0700da
			public const int scankit_flash_selected_selector2 = 2131165402;
			
			// aapt resource value: 0x7f0700db
			public const int scankit_flashlight_layer_off = 2131165403;
			
			// aapt resource value: 0x7f0700dc
			public const int scankit_flashlight_layer_on = 2131165404;
			
			// aapt resource value: 0x7f0700dd
			public const int scankit_flashlight_off = 2131165405;
			
			// aapt resource value: 0x7f0700de
			public const int scankit_flashlight_on = 2131165406;
			
			// aapt resource value: 0x7f0700df
			public const int scankit_off_scan_lebal = 2131165407;
			
			// aapt resource value: 0x7f0700e0
			public const int scankit_off_scan_lebal_unselect = 2131165408;
			
			// aapt resource value: 0x7f0700e1
			public const int scankit_photo = 2131165409;
			
			// aapt resource value: 0x7f0700e2
			public const int scanningframe = 2131165410;
			
			// aapt resource value: 0x7f0700e3
			public const int shape_cancel = 2131165411;
			
			// aapt resource value: 0x7f0700e4
			public const int shape_confirm = 2131165412;
			
			// aapt resource value: 0x7f0700e5
			public const int splash_background = 2131165413;
			
			// aapt resource value: 0x7f0700e6
			public const int splash_bg = 2131165414;
			
			// aapt resource value: 0x7f0700e7
			public const int splash_screen = 2131165415;
			
			// aapt resource value: 0x7f0700e8
			public const int splash_welcome = 2131165416;
			
			// aapt resource value: 0x7f0700e9
			public const int TabBar_ClassRoom = 2131165417;
			
			// aapt resource value: 0x7f0700ea
			public const int TabBar_Me = 2131165418;
			
			// aapt resource value: 0x7f0700eb
			public const int TabBar_Message = 2131165419;
			
			// aapt resource value: 0x7f0700ec
			public const int tooltip_frame_dark = 2131165420;
			
			// aapt resource value: 0x7f0700ed
			public const int tooltip_frame_light = 2131165421;
			
			// aapt resource value: 0x7f0700ee
			public const int underline = 2131165422;
			
			static Drawable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Drawable()
			{
			}
		}
		
		public class Id
		{
			
			// aapt resource value: 0x7f08000b
			public const int accessibility_action_clickable_span = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int accessibility_custom_action_0 = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int accessibility_custom_action_1 = 2131230733;
			
			// aapt resource value: 0x7f08000e
			public const int accessibility_custom_action_10 = 2131230734;
			
			// aapt resource value: 0x7f08000f
			public const int accessibility_custom_action_11 = 2131230735;
			
			// aapt resource value: 0x7f080010
			public const int accessibility_custom_action_12 = 2131230736;
			
			// aapt resource value: 0x7f080011
			public const int accessibility_custom_action_13 = 2131230737;
			
			// aapt resource value: 0x7f080012
			public const int accessibility_custom_action_14 = 2131230738;
			
			// aapt resource value: 0x7f080013
			public const int accessibility_custom_action_15 = 2131230739;
			
			// aapt resource value: 0x7f080014
			public const int accessibility_custom_action_16 = 2131230740;
			
			// aapt resource value: 0x7f080015
			public const int accessibility_custom_action_17 = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int accessibility_custom_action_18 = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int accessibility_custom_action_19 = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int accessibility_custom_action_2 = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int accessibility_custom_action_20 = 2131230745;
			
			// aapt resource value: 0x7f08001a
			public const int accessibility_custom_action_21 = 2131230746;
			
			// aapt resource value: 0x7f08001b
			public const int accessibility_custom_action_22 = 2131230747;
			
			// aapt resource value: 0x7f08001c
			public const int accessibility_custom_action_23 = 2131230748;
			
			// aapt resource value: 0x7f08001d
			public const int accessibility_custom_action_24 = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int accessibility_custom_action_25 = 2131230750;
			
			// aapt resource value: 0x7f08001f
			public const int accessibility_custom_action_26 = 2131230751;
			
			// aapt resource value: 0x7f080020
			public const int accessibility_custom_action_27 = 2131230752;
			
			// aapt resource value: 0x7f080021
			public const int accessibility_custom_action_28 = 2131230753;
			
			// aapt resource value: 0x7f080022
			public const int accessibility_custom_action_29 = 2131230754;
			
			// aapt resource value: 0x7f080023
			public const int accessibility_custom_action_3 = 2131230755;
			
			// aapt resource value: 0x7f080024
			public const int accessibility_custom_action_30 = 2131230756;
			
			// aapt resource value: 0x7f080025
			public const int accessibility_custom_action_31 = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int accessibility_custom_action_4 = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int accessibility_custom_action_5 = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int accessibility_custom_action_6 = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int accessibility_custom_action_7 = 2131230761;
			
			// aapt resource value: 0x7f08002a
			public const int accessibility_custom_action_8 = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int accessibility_custom_action_9 = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int action0 = 2131230764;
			
			// aapt resource value: 0x7f08003e
			public const int actions = 2131230782;
			
			// aapt resource value: 0x7f08002d
			public const int action_bar = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int action_bar_activity_content = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int action_bar_container = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int action_bar_root = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int action_bar_spinner = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int action_bar_subtitle = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int action_bar_title = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int action_container = 2131230772;
			
			// aapt resource value: 0x7f080035
			public const int action_context_bar = 2131230773;
			
			// aapt resource value: 0x7f080036
			public const int action_divider = 2131230774;
			
			// aapt resource value: 0x7f080037
			public const int action_image = 2131230775;
			
			// aapt resource value: 0x7f080038
			public const int action_menu_divider = 2131230776;
			
			// aapt resource value: 0x7f080039
			public const int action_menu_presenter = 2131230777;
			
			// aapt resource value: 0x7f08003a
			public const int action_mode_bar = 2131230778;
			
			// aapt resource value: 0x7f08003b
			public const int action_mode_bar_stub = 2131230779;
			
			// aapt resource value: 0x7f08003c
			public const int action_mode_close_button = 2131230780;
			
			// aapt resource value: 0x7f08003d
			public const int action_text = 2131230781;
			
			// aapt resource value: 0x7f08003f
			public const int activity_chooser_view_content = 2131230783;
			
			// aapt resource value: 0x7f080040
			public const int add = 2131230784;
			
			// aapt resource value: 0x7f080041
			public const int alertTitle = 2131230785;
			
			// aapt resource value: 0x7f080042
			public const int all = 2131230786;
			
			// aapt resource value: 0x7f080000
			public const int ALT = 2131230720;
			
			// aapt resource value: 0x7f080043
			public const int always = 2131230787;
			
			// aapt resource value: 0x7f080044
			public const int appCurrentVersion = 2131230788;
			
			// aapt resource value: 0x7f080045
			public const int appLogo = 2131230789;
			
			// aapt resource value: 0x7f080046
			public const int async = 2131230790;
			
			// aapt resource value: 0x7f080047
			public const int auto = 2131230791;
			
			// aapt resource value: 0x7f080048
			public const int auto_focus = 2131230792;
			
			// aapt resource value: 0x7f08000a
			public const int a_back_img_out = 2131230730;
			
			// aapt resource value: 0x7f080049
			public const int back = 2131230793;
			
			// aapt resource value: 0x7f080001
			public const int BackView = 2131230721;
			
			// aapt resource value: 0x7f08004a
			public const int back_img = 2131230794;
			
			// aapt resource value: 0x7f08004b
			public const int back_img_in = 2131230795;
			
			// aapt resource value: 0x7f08004c
			public const int back_tiny = 2131230796;
			
			// aapt resource value: 0x7f08004d
			public const int battery_level = 2131230797;
			
			// aapt resource value: 0x7f08004e
			public const int battery_time_layout = 2131230798;
			
			// aapt resource value: 0x7f08004f
			public const int beginning = 2131230799;
			
			// aapt resource value: 0x7f080050
			public const int blocking = 2131230800;
			
			// aapt resource value: 0x7f080051
			public const int bottom = 2131230801;
			
			// aapt resource value: 0x7f080054
			public const int bottomtab_navarea = 2131230804;
			
			// aapt resource value: 0x7f080055
			public const int bottomtab_tabbar = 2131230805;
			
			// aapt resource value: 0x7f080052
			public const int bottom_progress = 2131230802;
			
			// aapt resource value: 0x7f080053
			public const int bottom_seek_progress = 2131230803;
			
			// aapt resource value: 0x7f080056
			public const int brightness_progressbar = 2131230806;
			
			// aapt resource value: 0x7f080057
			public const int browser_actions_header_text = 2131230807;
			
			// aapt resource value: 0x7f08005a
			public const int browser_actions_menu_items = 2131230810;
			
			// aapt resource value: 0x7f080058
			public const int browser_actions_menu_item_icon = 2131230808;
			
			// aapt resource value: 0x7f080059
			public const int browser_actions_menu_item_text = 2131230809;
			
			// aapt resource value: 0x7f08005b
			public const int browser_actions_menu_view = 2131230811;
			
			// aapt resource value: 0x7f08005c
			public const int btnBack = 2131230812;
			
			// aapt resource value: 0x7f08005d
			public const int btnCancel = 2131230813;
			
			// aapt resource value: 0x7f08005e
			public const int btnClear = 2131230814;
			
			// aapt resource value: 0x7f08005f
			public const int btnCopyWifiPassword = 2131230815;
			
			// aapt resource value: 0x7f080060
			public const int btnGoSetting = 2131230816;
			
			// aapt resource value: 0x7f080061
			public const int btnOpenSetting = 2131230817;
			
			// aapt resource value: 0x7f080062
			public const int btnRetry = 2131230818;
			
			// aapt resource value: 0x7f080063
			public const int buttonPanel = 2131230819;
			
			// aapt resource value: 0x7f080064
			public const int cancel_action = 2131230820;
			
			// aapt resource value: 0x7f080065
			public const int center = 2131230821;
			
			// aapt resource value: 0x7f080066
			public const int center_horizontal = 2131230822;
			
			// aapt resource value: 0x7f080067
			public const int center_vertical = 2131230823;
			
			// aapt resource value: 0x7f080068
			public const int checkbox = 2131230824;
			
			// aapt resource value: 0x7f080069
			public const int @checked = 2131230825;
			
			// aapt resource value: 0x7f08006a
			public const int chkAutoScroll = 2131230826;
			
			// aapt resource value: 0x7f08006b
			public const int chronometer = 2131230827;
			
			// aapt resource value: 0x7f08006c
			public const int clarity = 2131230828;
			
			// aapt resource value: 0x7f08006d
			public const int clip_horizontal = 2131230829;
			
			// aapt resource value: 0x7f08006e
			public const int clip_vertical = 2131230830;
			
			// aapt resource value: 0x7f08006f
			public const int collapseActionView = 2131230831;
			
			// aapt resource value: 0x7f080070
			public const int container = 2131230832;
			
			// aapt resource value: 0x7f080071
			public const int content = 2131230833;
			
			// aapt resource value: 0x7f080072
			public const int contentPanel = 2131230834;
			
			// aapt resource value: 0x7f080073
			public const int coordinator = 2131230835;
			
			// aapt resource value: 0x7f080002
			public const int CTRL = 2131230722;
			
			// aapt resource value: 0x7f080074
			public const int current = 2131230836;
			
			// aapt resource value: 0x7f080075
			public const int custom = 2131230837;
			
			// aapt resource value: 0x7f080076
			public const int customPanel = 2131230838;
			
			// aapt resource value: 0x7f080077
			public const int decor_content_parent = 2131230839;
			
			// aapt resource value: 0x7f080078
			public const int default_activity_button = 2131230840;
			
			// aapt resource value: 0x7f080079
			public const int design_bottom_sheet = 2131230841;
			
			// aapt resource value: 0x7f08007a
			public const int design_menu_item_action_area = 2131230842;
			
			// aapt resource value: 0x7f08007b
			public const int design_menu_item_action_area_stub = 2131230843;
			
			// aapt resource value: 0x7f08007c
			public const int design_menu_item_text = 2131230844;
			
			// aapt resource value: 0x7f08007d
			public const int design_navigation_view = 2131230845;
			
			// aapt resource value: 0x7f08007e
			public const int dialog_button = 2131230846;
			
			// aapt resource value: 0x7f08007f
			public const int dialog_sure_btn = 2131230847;
			
			// aapt resource value: 0x7f080080
			public const int dialog_tilte = 2131230848;
			
			// aapt resource value: 0x7f080081
			public const int disableHome = 2131230849;
			
			// aapt resource value: 0x7f080082
			public const int duration_image_tip = 2131230850;
			
			// aapt resource value: 0x7f080083
			public const int duration_progressbar = 2131230851;
			
			// aapt resource value: 0x7f080084
			public const int edit_query = 2131230852;
			
			// aapt resource value: 0x7f080085
			public const int end = 2131230853;
			
			// aapt resource value: 0x7f080086
			public const int end_padder = 2131230854;
			
			// aapt resource value: 0x7f080087
			public const int enterAlways = 2131230855;
			
			// aapt resource value: 0x7f080088
			public const int enterAlwaysCollapsed = 2131230856;
			
			// aapt resource value: 0x7f080089
			public const int exitUntilCollapsed = 2131230857;
			
			// aapt resource value: 0x7f08008b
			public const int expanded_menu = 2131230859;
			
			// aapt resource value: 0x7f08008a
			public const int expand_activities_button = 2131230858;
			
			// aapt resource value: 0x7f08008c
			public const int feedbackContainer = 2131230860;
			
			// aapt resource value: 0x7f08008d
			public const int feedbackItemBlacklist = 2131230861;
			
			// aapt resource value: 0x7f08008e
			public const int feedbackItemIgnore = 2131230862;
			
			// aapt resource value: 0x7f08008f
			public const int feedbackItemReport = 2131230863;
			
			// aapt resource value: 0x7f080090
			public const int fileDownloadProgress = 2131230864;
			
			// aapt resource value: 0x7f080091
			public const int fileDownloadProgressDisplay = 2131230865;
			
			// aapt resource value: 0x7f080092
			public const int fileNameDisplay = 2131230866;
			
			// aapt resource value: 0x7f080093
			public const int fill = 2131230867;
			
			// aapt resource value: 0x7f080094
			public const int fill_horizontal = 2131230868;
			
			// aapt resource value: 0x7f080095
			public const int fill_vertical = 2131230869;
			
			// aapt resource value: 0x7f080096
			public const int filled = 2131230870;
			
			// aapt resource value: 0x7f080097
			public const int @fixed = 2131230871;
			
			// aapt resource value: 0x7f080098
			public const int flash_light_ll = 2131230872;
			
			// aapt resource value: 0x7f080099
			public const int flash_light_text = 2131230873;
			
			// aapt resource value: 0x7f08009a
			public const int floatHand = 2131230874;
			
			// aapt resource value: 0x7f08009b
			public const int flyoutcontent_appbar = 2131230875;
			
			// aapt resource value: 0x7f08009c
			public const int flyoutcontent_recycler = 2131230876;
			
			// aapt resource value: 0x7f08009d
			public const int forever = 2131230877;
			
			// aapt resource value: 0x7f08009e
			public const int fragment_container_view_tag = 2131230878;
			
			// aapt resource value: 0x7f08009f
			public const int fullscreen = 2131230879;
			
			// aapt resource value: 0x7f080003
			public const int FUNCTION = 2131230723;
			
			// aapt resource value: 0x7f0800a0
			public const int ghost_view = 2131230880;
			
			// aapt resource value: 0x7f0800a1
			public const int ghost_view_holder = 2131230881;
			
			// aapt resource value: 0x7f0800a2
			public const int grid = 2131230882;
			
			// aapt resource value: 0x7f0800a3
			public const int group_divider = 2131230883;
			
			// aapt resource value: 0x7f0800a4
			public const int home = 2131230884;
			
			// aapt resource value: 0x7f0800a5
			public const int homeAsUp = 2131230885;
			
			// aapt resource value: 0x7f0800a6
			public const int icon = 2131230886;
			
			// aapt resource value: 0x7f0800a7
			public const int icon_frame = 2131230887;
			
			// aapt resource value: 0x7f0800a8
			public const int icon_group = 2131230888;
			
			// aapt resource value: 0x7f0800a9
			public const int ifRoom = 2131230889;
			
			// aapt resource value: 0x7f0800aa
			public const int image = 2131230890;
			
			// aapt resource value: 0x7f0800ab
			public const int img_btn = 2131230891;
			
			// aapt resource value: 0x7f0800ac
			public const int info = 2131230892;
			
			// aapt resource value: 0x7f0800ad
			public const int initStatusDisplay = 2131230893;
			
			// aapt resource value: 0x7f0800ae
			public const int initStatusProgress = 2131230894;
			
			// aapt resource value: 0x7f0800af
			public const int initStatusProgressDisplay = 2131230895;
			
			// aapt resource value: 0x7f0800b0
			public const int italic = 2131230896;
			
			// aapt resource value: 0x7f0800b1
			public const int item_touch_helper_previous_elevation = 2131230897;
			
			// aapt resource value: 0x7f0800b2
			public const int ivFlash = 2131230898;
			
			// aapt resource value: 0x7f0800b3
			public const int labeled = 2131230899;
			
			// aapt resource value: 0x7f0800b4
			public const int largeLabel = 2131230900;
			
			// aapt resource value: 0x7f0800b5
			public const int layout_bottom = 2131230901;
			
			// aapt resource value: 0x7f0800b6
			public const int layout_top = 2131230902;
			
			// aapt resource value: 0x7f0800b7
			public const int left = 2131230903;
			
			// aapt resource value: 0x7f0800b8
			public const int line = 2131230904;
			
			// aapt resource value: 0x7f0800b9
			public const int line1 = 2131230905;
			
			// aapt resource value: 0x7f0800ba
			public const int line3 = 2131230906;
			
			// aapt resource value: 0x7f0800bb
			public const int listMode = 2131230907;
			
			// aapt resource value: 0x7f0800bc
			public const int list_item = 2131230908;
			
			// aapt resource value: 0x7f0800bd
			public const int ll_top = 2131230909;
			
			// aapt resource value: 0x7f0800be
			public const int loading = 2131230910;
			
			// aapt resource value: 0x7f0800bf
			public const int loadingImage = 2131230911;
			
			// aapt resource value: 0x7f0800c0
			public const int loadingProgressBar = 2131230912;
			
			// aapt resource value: 0x7f0800c1
			public const int loadingProgressWheel = 2131230913;
			
			// aapt resource value: 0x7f0800c2
			public const int main_appbar = 2131230914;
			
			// aapt resource value: 0x7f0800c3
			public const int main_tablayout = 2131230915;
			
			// aapt resource value: 0x7f0800c4
			public const int main_toolbar = 2131230916;
			
			// aapt resource value: 0x7f0800c5
			public const int main_viewpager = 2131230917;
			
			// aapt resource value: 0x7f0800c6
			public const int masked = 2131230918;
			
			// aapt resource value: 0x7f0800c7
			public const int media_actions = 2131230919;
			
			// aapt resource value: 0x7f0800c8
			public const int media_name = 2131230920;
			
			// aapt resource value: 0x7f0800c9
			public const int media_pause = 2131230921;
			
			// aapt resource value: 0x7f0800ca
			public const int media_play = 2131230922;
			
			// aapt resource value: 0x7f0800cb
			public const int media_seekbar = 2131230923;
			
			// aapt resource value: 0x7f0800cc
			public const int media_time_info = 2131230924;
			
			// aapt resource value: 0x7f0800cd
			public const int message = 2131230925;
			
			// aapt resource value: 0x7f080004
			public const int META = 2131230724;
			
			// aapt resource value: 0x7f0800ce
			public const int middle = 2131230926;
			
			// aapt resource value: 0x7f0800cf
			public const int mini = 2131230927;
			
			// aapt resource value: 0x7f0800d0
			public const int miniappContainer = 2131230928;
			
			// aapt resource value: 0x7f0800d1
			public const int miniappInfo = 2131230929;
			
			// aapt resource value: 0x7f0800d2
			public const int miniappInfoDisplayName = 2131230930;
			
			// aapt resource value: 0x7f0800d3
			public const int miniappInfoIcon = 2131230931;
			
			// aapt resource value: 0x7f0800d4
			public const int mlkit_camera_auto_focus = 2131230932;
			
			// aapt resource value: 0x7f0800d5
			public const int mlkit_camera_ha_quit = 2131230933;
			
			// aapt resource value: 0x7f0800d6
			public const int mlkit_camera_picture_ha_begin = 2131230934;
			
			// aapt resource value: 0x7f0800d7
			public const int mlkit_camera_picture_ha_end = 2131230935;
			
			// aapt resource value: 0x7f0800d8
			public const int mlkit_camera_preview_ha_begin = 2131230936;
			
			// aapt resource value: 0x7f0800d9
			public const int mlkit_camera_preview_ha_end = 2131230937;
			
			// aapt resource value: 0x7f0800da
			public const int mtrl_child_content_container = 2131230938;
			
			// aapt resource value: 0x7f0800db
			public const int mtrl_internal_children_alpha_tag = 2131230939;
			
			// aapt resource value: 0x7f0800dc
			public const int multiply = 2131230940;
			
			// aapt resource value: 0x7f080005
			public const int MvvmCrossTagId = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int MvxBindingTagUnique = 2131230726;
			
			// aapt resource value: 0x7f0800dd
			public const int navigation_header_container = 2131230941;
			
			// aapt resource value: 0x7f0800de
			public const int never = 2131230942;
			
			// aapt resource value: 0x7f0800df
			public const int none = 2131230943;
			
			// aapt resource value: 0x7f0800e0
			public const int normal = 2131230944;
			
			// aapt resource value: 0x7f0800e1
			public const int notification_background = 2131230945;
			
			// aapt resource value: 0x7f0800e2
			public const int notification_main_column = 2131230946;
			
			// aapt resource value: 0x7f0800e3
			public const int notification_main_column_container = 2131230947;
			
			// aapt resource value: 0x7f0800e4
			public const int off = 2131230948;
			
			// aapt resource value: 0x7f0800e5
			public const int on = 2131230949;
			
			// aapt resource value: 0x7f0800e6
			public const int outline = 2131230950;
			
			// aapt resource value: 0x7f0800e7
			public const int parallax = 2131230951;
			
			// aapt resource value: 0x7f0800e8
			public const int parentPanel = 2131230952;
			
			// aapt resource value: 0x7f0800e9
			public const int parent_matrix = 2131230953;
			
			// aapt resource value: 0x7f0800ea
			public const int pin = 2131230954;
			
			// aapt resource value: 0x7f0800eb
			public const int poster = 2131230955;
			
			// aapt resource value: 0x7f0800ec
			public const int progress_circular = 2131230956;
			
			// aapt resource value: 0x7f0800ed
			public const int progress_horizontal = 2131230957;
			
			// aapt resource value: 0x7f0800ee
			public const int radio = 2131230958;
			
			// aapt resource value: 0x7f0800ef
			public const int recycler_view = 2131230959;
			
			// aapt resource value: 0x7f0800f0
			public const int replay_text = 2131230960;
			
			// aapt resource value: 0x7f0800f1
			public const int retry_btn = 2131230961;
			
			// aapt resource value: 0x7f0800f2
			public const int retry_layout = 2131230962;
			
			// aapt resource value: 0x7f0800f3
			public const int right = 2131230963;
			
			// aapt resource value: 0x7f0800f4
			public const int right_icon = 2131230964;
			
			// aapt resource value: 0x7f0800f5
			public const int right_side = 2131230965;
			
			// aapt resource value: 0x7f0800f6
			public const int rim = 2131230966;
			
			// aapt resource value: 0x7f0800f7
			public const int save_non_transition_alpha = 2131230967;
			
			// aapt resource value: 0x7f0800f8
			public const int save_overlay_view = 2131230968;
			
			// aapt resource value: 0x7f0800f9
			public const int scan_off_back_img_out = 2131230969;
			
			// aapt resource value: 0x7f0800fa
			public const int scan_off_corn = 2131230970;
			
			// aapt resource value: 0x7f0800fb
			public const int scan_title = 2131230971;
			
			// aapt resource value: 0x7f0800fc
			public const int scan_touch_view = 2131230972;
			
			// aapt resource value: 0x7f0800fd
			public const int scan_view_finder = 2131230973;
			
			// aapt resource value: 0x7f0800fe
			public const int scankit_decode = 2131230974;
			
			// aapt resource value: 0x7f0800ff
			public const int scankit_decode_failed = 2131230975;
			
			// aapt resource value: 0x7f080100
			public const int scankit_decode_succeeded = 2131230976;
			
			// aapt resource value: 0x7f080101
			public const int scankit_launch_product_query = 2131230977;
			
			// aapt resource value: 0x7f080102
			public const int scankit_quit = 2131230978;
			
			// aapt resource value: 0x7f080103
			public const int scankit_restart_preview = 2131230979;
			
			// aapt resource value: 0x7f080104
			public const int scankit_return_scan_result = 2131230980;
			
			// aapt resource value: 0x7f080105
			public const int screen = 2131230981;
			
			// aapt resource value: 0x7f080106
			public const int scroll = 2131230982;
			
			// aapt resource value: 0x7f080107
			public const int scrollContraner = 2131230983;
			
			// aapt resource value: 0x7f080108
			public const int scrollIndicatorDown = 2131230984;
			
			// aapt resource value: 0x7f080109
			public const int scrollIndicatorUp = 2131230985;
			
			// aapt resource value: 0x7f08010a
			public const int scrollView = 2131230986;
			
			// aapt resource value: 0x7f08010b
			public const int scrollable = 2131230987;
			
			// aapt resource value: 0x7f08010c
			public const int search_badge = 2131230988;
			
			// aapt resource value: 0x7f08010d
			public const int search_bar = 2131230989;
			
			// aapt resource value: 0x7f08010e
			public const int search_button = 2131230990;
			
			// aapt resource value: 0x7f08010f
			public const int search_close_btn = 2131230991;
			
			// aapt resource value: 0x7f080110
			public const int search_edit_frame = 2131230992;
			
			// aapt resource value: 0x7f080111
			public const int search_go_btn = 2131230993;
			
			// aapt resource value: 0x7f080112
			public const int search_mag_icon = 2131230994;
			
			// aapt resource value: 0x7f080113
			public const int search_plate = 2131230995;
			
			// aapt resource value: 0x7f080114
			public const int search_src_text = 2131230996;
			
			// aapt resource value: 0x7f080115
			public const int search_voice_btn = 2131230997;
			
			// aapt resource value: 0x7f080116
			public const int seekbar = 2131230998;
			
			// aapt resource value: 0x7f080117
			public const int seekbar_value = 2131230999;
			
			// aapt resource value: 0x7f080118
			public const int select_dialog_listview = 2131231000;
			
			// aapt resource value: 0x7f080119
			public const int selected = 2131231001;
			
			// aapt resource value: 0x7f08011a
			public const int shellcontent_appbar = 2131231002;
			
			// aapt resource value: 0x7f08011b
			public const int shellcontent_toolbar = 2131231003;
			
			// aapt resource value: 0x7f080007
			public const int SHIFT = 2131230727;
			
			// aapt resource value: 0x7f08011c
			public const int shortcut = 2131231004;
			
			// aapt resource value: 0x7f08011d
			public const int showCustom = 2131231005;
			
			// aapt resource value: 0x7f08011e
			public const int showHome = 2131231006;
			
			// aapt resource value: 0x7f08011f
			public const int showTitle = 2131231007;
			
			// aapt resource value: 0x7f080120
			public const int sliding_tabs = 2131231008;
			
			// aapt resource value: 0x7f080121
			public const int smallLabel = 2131231009;
			
			// aapt resource value: 0x7f080122
			public const int snackbar_action = 2131231010;
			
			// aapt resource value: 0x7f080123
			public const int snackbar_text = 2131231011;
			
			// aapt resource value: 0x7f080124
			public const int snap = 2131231012;
			
			// aapt resource value: 0x7f080125
			public const int snapMargins = 2131231013;
			
			// aapt resource value: 0x7f080126
			public const int spacer = 2131231014;
			
			// aapt resource value: 0x7f080127
			public const int spinner = 2131231015;
			
			// aapt resource value: 0x7f080128
			public const int split_action_bar = 2131231016;
			
			// aapt resource value: 0x7f080129
			public const int src_atop = 2131231017;
			
			// aapt resource value: 0x7f08012a
			public const int src_in = 2131231018;
			
			// aapt resource value: 0x7f08012b
			public const int src_over = 2131231019;
			
			// aapt resource value: 0x7f08012c
			public const int start = 2131231020;
			
			// aapt resource value: 0x7f08012d
			public const int start_layout = 2131231021;
			
			// aapt resource value: 0x7f08012e
			public const int status_bar_latest_event_content = 2131231022;
			
			// aapt resource value: 0x7f08012f
			public const int stretch = 2131231023;
			
			// aapt resource value: 0x7f080009
			public const int StopScreenShared = 2131230729;
			
			// aapt resource value: 0x7f080130
			public const int submenuarrow = 2131231024;
			
			// aapt resource value: 0x7f080131
			public const int submit_area = 2131231025;
			
			// aapt resource value: 0x7f080132
			public const int surfaceView = 2131231026;
			
			// aapt resource value: 0x7f080133
			public const int surface_container = 2131231027;
			
			// aapt resource value: 0x7f080134
			public const int switchWidget = 2131231028;
			
			// aapt resource value: 0x7f080008
			public const int SYM = 2131230728;
			
			// aapt resource value: 0x7f080135
			public const int tabMode = 2131231029;
			
			// aapt resource value: 0x7f080136
			public const int tag_accessibility_actions = 2131231030;
			
			// aapt resource value: 0x7f080137
			public const int tag_accessibility_clickable_spans = 2131231031;
			
			// aapt resource value: 0x7f080138
			public const int tag_accessibility_heading = 2131231032;
			
			// aapt resource value: 0x7f080139
			public const int tag_accessibility_pane_title = 2131231033;
			
			// aapt resource value: 0x7f08013a
			public const int tag_screen_reader_focusable = 2131231034;
			
			// aapt resource value: 0x7f08013b
			public const int tag_transition_group = 2131231035;
			
			// aapt resource value: 0x7f08013c
			public const int tag_unhandled_key_event_manager = 2131231036;
			
			// aapt resource value: 0x7f08013d
			public const int tag_unhandled_key_listeners = 2131231037;
			
			// aapt resource value: 0x7f08013e
			public const int text = 2131231038;
			
			// aapt resource value: 0x7f08013f
			public const int text2 = 2131231039;
			
			// aapt resource value: 0x7f080140
			public const int textSpacerNoButtons = 2131231040;
			
			// aapt resource value: 0x7f080141
			public const int textSpacerNoTitle = 2131231041;
			
			// aapt resource value: 0x7f080142
			public const int textStart = 2131231042;
			
			// aapt resource value: 0x7f080143
			public const int textViewStatus = 2131231043;
			
			// aapt resource value: 0x7f080144
			public const int text_input_password_toggle = 2131231044;
			
			// aapt resource value: 0x7f080145
			public const int textinput_counter = 2131231045;
			
			// aapt resource value: 0x7f080146
			public const int textinput_error = 2131231046;
			
			// aapt resource value: 0x7f080147
			public const int textinput_helper_text = 2131231047;
			
			// aapt resource value: 0x7f080148
			public const int time = 2131231048;
			
			// aapt resource value: 0x7f080149
			public const int title = 2131231049;
			
			// aapt resource value: 0x7f08014a
			public const int titleDividerNoCustom = 2131231050;
			
			// aapt resource value: 0x7f08014b
			public const int title_scan = 2131231051;
			
			// aapt resource value: 0x7f08014c
			public const int title_template = 2131231052;
			
			// aapt resource value: 0x7f08014d
			public const int toolbar = 2131231053;
			
			// aapt resource value: 0x7f08014e
			public const int top = 2131231054;
			
			// aapt resource value: 0x7f08014f
			public const int topPanel = 2131231055;
			
			// aapt resource value: 0x7f080150
			public const int total = 2131231056;
			
			// aapt resource value: 0x7f080151
			public const int touch_outside = 2131231057;
			
			// aapt resource value: 0x7f080152
			public const int transition_current_scene = 2131231058;
			
			// aapt resource value: 0x7f080153
			public const int transition_layout_save = 2131231059;
			
			// aapt resource value: 0x7f080154
			public const int transition_position = 2131231060;
			
			// aapt resource value: 0x7f080155
			public const int transition_scene_layoutid_cache = 2131231061;
			
			// aapt resource value: 0x7f080156
			public const int transition_transform = 2131231062;
			
			// aapt resource value: 0x7f080157
			public const int tv_brightness = 2131231063;
			
			// aapt resource value: 0x7f080158
			public const int tv_current = 2131231064;
			
			// aapt resource value: 0x7f080159
			public const int tv_duration = 2131231065;
			
			// aapt resource value: 0x7f08015a
			public const int tv_volume = 2131231066;
			
			// aapt resource value: 0x7f08015b
			public const int txtConnectPassword = 2131231067;
			
			// aapt resource value: 0x7f08015c
			public const int txtConnectTip = 2131231068;
			
			// aapt resource value: 0x7f08015d
			public const int txtOutput = 2131231069;
			
			// aapt resource value: 0x7f08015e
			public const int @unchecked = 2131231070;
			
			// aapt resource value: 0x7f08015f
			public const int uniform = 2131231071;
			
			// aapt resource value: 0x7f080160
			public const int unlabeled = 2131231072;
			
			// aapt resource value: 0x7f080161
			public const int up = 2131231073;
			
			// aapt resource value: 0x7f080162
			public const int useLogo = 2131231074;
			
			// aapt resource value: 0x7f080163
			public const int video_current_time = 2131231075;
			
			// aapt resource value: 0x7f080164
			public const int video_item = 2131231076;
			
			// aapt resource value: 0x7f080165
			public const int video_quality_wrapper_area = 2131231077;
			
			// aapt resource value: 0x7f080166
			public const int viewContainer = 2131231078;
			
			// aapt resource value: 0x7f080169
			public const int viewfinderView = 2131231081;
			
			// aapt resource value: 0x7f080167
			public const int view_offset_helper = 2131231079;
			
			// aapt resource value: 0x7f080168
			public const int view_tree_saved_state_registry_owner = 2131231080;
			
			// aapt resource value: 0x7f08016a
			public const int visible = 2131231082;
			
			// aapt resource value: 0x7f08016b
			public const int visible_removing_fragment_view_tag = 2131231083;
			
			// aapt resource value: 0x7f08016c
			public const int volume_image_tip = 2131231084;
			
			// aapt resource value: 0x7f08016d
			public const int volume_progressbar = 2131231085;
			
			// aapt resource value: 0x7f08016e
			public const int withText = 2131231086;
			
			// aapt resource value: 0x7f08016f
			public const int wrap_content = 2131231087;
			
			static Id()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Id()
			{
			}
		}
		
		public class Integer
		{
			
			// aapt resource value: 0x7f090000
			public const int abc_config_activityDefaultDur = 2131296256;
			
			// aapt resource value: 0x7f090001
			public const int abc_config_activityShortDur = 2131296257;
			
			// aapt resource value: 0x7f090002
			public const int app_bar_elevation_anim_duration = 2131296258;
			
			// aapt resource value: 0x7f090003
			public const int bottom_sheet_slide_duration = 2131296259;
			
			// aapt resource value: 0x7f090004
			public const int cancel_button_image_alpha = 2131296260;
			
			// aapt resource value: 0x7f090005
			public const int config_tooltipAnimTime = 2131296261;
			
			// aapt resource value: 0x7f090006
			public const int design_snackbar_text_max_lines = 2131296262;
			
			// aapt resource value: 0x7f090007
			public const int design_tab_indicator_anim_duration_ms = 2131296263;
			
			// aapt resource value: 0x7f090008
			public const int hide_password_duration = 2131296264;
			
			// aapt resource value: 0x7f090009
			public const int mtrl_btn_anim_delay_ms = 2131296265;
			
			// aapt resource value: 0x7f09000a
			public const int mtrl_btn_anim_duration_ms = 2131296266;
			
			// aapt resource value: 0x7f09000b
			public const int mtrl_chip_anim_duration = 2131296267;
			
			// aapt resource value: 0x7f09000c
			public const int mtrl_tab_indicator_anim_duration_ms = 2131296268;
			
			// aapt resource value: 0x7f09000d
			public const int show_password_duration = 2131296269;
			
			// aapt resource value: 0x7f09000e
			public const int status_bar_notification_info_maxnum = 2131296270;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public class Interpolator
		{
			
			// aapt resource value: 0x7f0a0000
			public const int btn_checkbox_checked_mtrl_animation_interpolator_0 = 2131361792;
			
			// aapt resource value: 0x7f0a0001
			public const int btn_checkbox_checked_mtrl_animation_interpolator_1 = 2131361793;
			
			// aapt resource value: 0x7f0a0002
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_0 = 2131361794;
			
			// aapt resource value: 0x7f0a0003
			public const int btn_checkbox_unchecked_mtrl_animation_interpolator_1 = 2131361795;
			
			// aapt resource value: 0x7f0a0004
			public const int btn_radio_to_off_mtrl_animation_interpolator_0 = 2131361796;
			
			// aapt resource value: 0x7f0a0005
			public const int btn_radio_to_on_mtrl_animation_interpolator_0 = 2131361797;
			
			// aapt resource value: 0x7f0a0006
			public const int fast_out_slow_in = 2131361798;
			
			// aapt resource value: 0x7f0a0007
			public const int mtrl_fast_out_linear_in = 2131361799;
			
			// aapt resource value: 0x7f0a0008
			public const int mtrl_fast_out_slow_in = 2131361800;
			
			// aapt resource value: 0x7f0a0009
			public const int mtrl_linear = 2131361801;
			
			// aapt resource value: 0x7f0a000a
			public const int mtrl_linear_out_slow_in = 2131361802;
			
			static Interpolator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Interpolator()
			{
			}
		}
	}
}
#pragma warning restore 1591
