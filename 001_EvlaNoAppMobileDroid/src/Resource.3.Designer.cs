namespace EvlaNo.AppMobile.Droid
{
public partial class Resource
{
    
    public class Drawable
    {
        
        public const int abc_ab_share_pack_mtrl_alpha = 2130837504;
        
        public const int abc_action_bar_item_background_material = 2130837505;
        
        public const int abc_btn_borderless_material = 2130837506;
        
        public const int abc_btn_check_material = 2130837507;
        
        public const int abc_btn_check_to_on_mtrl_000 = 2130837508;
        
        public const int abc_btn_check_to_on_mtrl_015 = 2130837509;
        
        public const int abc_btn_colored_material = 2130837510;
        
        public const int abc_btn_default_mtrl_shape = 2130837511;
        
        public const int abc_btn_radio_material = 2130837512;
        
        public const int abc_btn_radio_to_on_mtrl_000 = 2130837513;
        
        public const int abc_btn_radio_to_on_mtrl_015 = 2130837514;
        
        public const int abc_btn_switch_to_on_mtrl_00001 = 2130837515;
        
        public const int abc_btn_switch_to_on_mtrl_00012 = 2130837516;
        
        public const int abc_cab_background_internal_bg = 2130837517;
        
        public const int abc_cab_background_top_material = 2130837518;
        
        public const int abc_cab_background_top_mtrl_alpha = 2130837519;
        
        public const int abc_control_background_material = 2130837520;
        
        public const int abc_dialog_material_background = 2130837521;
        
        public const int abc_edit_text_material = 2130837522;
        
        public const int abc_ic_ab_back_material = 2130837523;
        
        public const int abc_ic_arrow_drop_right_black_24dp = 2130837524;
        
        public const int abc_ic_clear_material = 2130837525;
        
        public const int abc_ic_commit_search_api_mtrl_alpha = 2130837526;
        
        public const int abc_ic_go_search_api_material = 2130837527;
        
        public const int abc_ic_menu_copy_mtrl_am_alpha = 2130837528;
        
        public const int abc_ic_menu_cut_mtrl_alpha = 2130837529;
        
        public const int abc_ic_menu_overflow_material = 2130837530;
        
        public const int abc_ic_menu_paste_mtrl_am_alpha = 2130837531;
        
        public const int abc_ic_menu_selectall_mtrl_alpha = 2130837532;
        
        public const int abc_ic_menu_share_mtrl_alpha = 2130837533;
        
        public const int abc_ic_search_api_material = 2130837534;
        
        public const int abc_ic_star_black_16dp = 2130837535;
        
        public const int abc_ic_star_black_36dp = 2130837536;
        
        public const int abc_ic_star_black_48dp = 2130837537;
        
        public const int abc_ic_star_half_black_16dp = 2130837538;
        
        public const int abc_ic_star_half_black_36dp = 2130837539;
        
        public const int abc_ic_star_half_black_48dp = 2130837540;
        
        public const int abc_ic_voice_search_api_material = 2130837541;
        
        public const int abc_item_background_holo_dark = 2130837542;
        
        public const int abc_item_background_holo_light = 2130837543;
        
        public const int abc_list_divider_mtrl_alpha = 2130837544;
        
        public const int abc_list_focused_holo = 2130837545;
        
        public const int abc_list_longpressed_holo = 2130837546;
        
        public const int abc_list_pressed_holo_dark = 2130837547;
        
        public const int abc_list_pressed_holo_light = 2130837548;
        
        public const int abc_list_selector_background_transition_holo_dark = 2130837549;
        
        public const int abc_list_selector_background_transition_holo_light = 2130837550;
        
        public const int abc_list_selector_disabled_holo_dark = 2130837551;
        
        public const int abc_list_selector_disabled_holo_light = 2130837552;
        
        public const int abc_list_selector_holo_dark = 2130837553;
        
        public const int abc_list_selector_holo_light = 2130837554;
        
        public const int abc_menu_hardkey_panel_mtrl_mult = 2130837555;
        
        public const int abc_popup_background_mtrl_mult = 2130837556;
        
        public const int abc_ratingbar_indicator_material = 2130837557;
        
        public const int abc_ratingbar_material = 2130837558;
        
        public const int abc_ratingbar_small_material = 2130837559;
        
        public const int abc_scrubber_control_off_mtrl_alpha = 2130837560;
        
        public const int abc_scrubber_control_to_pressed_mtrl_000 = 2130837561;
        
        public const int abc_scrubber_control_to_pressed_mtrl_005 = 2130837562;
        
        public const int abc_scrubber_primary_mtrl_alpha = 2130837563;
        
        public const int abc_scrubber_track_mtrl_alpha = 2130837564;
        
        public const int abc_seekbar_thumb_material = 2130837565;
        
        public const int abc_seekbar_tick_mark_material = 2130837566;
        
        public const int abc_seekbar_track_material = 2130837567;
        
        public const int abc_spinner_mtrl_am_alpha = 2130837568;
        
        public const int abc_spinner_textfield_background_material = 2130837569;
        
        public const int abc_switch_thumb_material = 2130837570;
        
        public const int abc_switch_track_mtrl_alpha = 2130837571;
        
        public const int abc_tab_indicator_material = 2130837572;
        
        public const int abc_tab_indicator_mtrl_alpha = 2130837573;
        
        public const int abc_text_cursor_material = 2130837574;
        
        public const int abc_text_select_handle_left_mtrl_dark = 2130837575;
        
        public const int abc_text_select_handle_left_mtrl_light = 2130837576;
        
        public const int abc_text_select_handle_middle_mtrl_dark = 2130837577;
        
        public const int abc_text_select_handle_middle_mtrl_light = 2130837578;
        
        public const int abc_text_select_handle_right_mtrl_dark = 2130837579;
        
        public const int abc_text_select_handle_right_mtrl_light = 2130837580;
        
        public const int abc_textfield_activated_mtrl_alpha = 2130837581;
        
        public const int abc_textfield_default_mtrl_alpha = 2130837582;
        
        public const int abc_textfield_search_activated_mtrl_alpha = 2130837583;
        
        public const int abc_textfield_search_default_mtrl_alpha = 2130837584;
        
        public const int abc_textfield_search_material = 2130837585;
        
        public const int abc_vector_test = 2130837586;
        
        public const int avd_hide_password = 2130837587;
        
        public const int avd_hide_password_1 = 2130837904;
        
        public const int avd_hide_password_2 = 2130837905;
        
        public const int avd_hide_password_3 = 2130837906;
        
        public const int avd_show_password = 2130837588;
        
        public const int avd_show_password_1 = 2130837907;
        
        public const int avd_show_password_2 = 2130837908;
        
        public const int avd_show_password_3 = 2130837909;
        
        public const int btn_ingredient_delete = 2130837589;
        
        public const int btn_ingredient_edit = 2130837590;
        
        public const int btn_recipe_detail_create = 2130837591;
        
        public const int btn_recipe_detail_delete = 2130837592;
        
        public const int btn_recipe_detail_edit = 2130837593;
        
        public const int btn_recipe_detail_insert_ingredients = 2130837594;
        
        public const int design_bottom_navigation_item_background = 2130837595;
        
        public const int design_fab_background = 2130837596;
        
        public const int design_ic_visibility = 2130837597;
        
        public const int design_ic_visibility_off = 2130837598;
        
        public const int design_password_eye = 2130837599;
        
        public const int design_snackbar_background = 2130837600;
        
        public const int DetailMask = 2130837601;
        
        public const int Down = 2130837602;
        
        public const int ic_add_basket = 2130837603;
        
        public const int ic_audiotrack_dark = 2130837604;
        
        public const int ic_audiotrack_light = 2130837605;
        
        public const int ic_back = 2130837606;
        
        public const int ic_back_black = 2130837607;
        
        public const int ic_back_red = 2130837608;
        
        public const int ic_badge_bg = 2130837609;
        
        public const int ic_basket = 2130837610;
        
        public const int ic_blacklisted_ingredient_mask = 2130837611;
        
        public const int ic_blacklisted_ingredient_off = 2130837612;
        
        public const int ic_blacklisted_ingredient_on = 2130837613;
        
        public const int ic_close = 2130837614;
        
        public const int ic_close_ronded = 2130837615;
        
        public const int ic_diagnostics = 2130837616;
        
        public const int ic_diagnostics_white = 2130837617;
        
        public const int ic_dialog_close_dark = 2130837618;
        
        public const int ic_dialog_close_light = 2130837619;
        
        public const int ic_errorstatus = 2130837620;
        
        public const int ic_favorite_recipe_off = 2130837621;
        
        public const int ic_favorite_recipe_on = 2130837622;
        
        public const int ic_filter = 2130837623;
        
        public const int ic_filter_ing = 2130837624;
        
        public const int ic_filter_sea = 2130837625;
        
        public const int ic_group_collapse_00 = 2130837626;
        
        public const int ic_group_collapse_01 = 2130837627;
        
        public const int ic_group_collapse_02 = 2130837628;
        
        public const int ic_group_collapse_03 = 2130837629;
        
        public const int ic_group_collapse_04 = 2130837630;
        
        public const int ic_group_collapse_05 = 2130837631;
        
        public const int ic_group_collapse_06 = 2130837632;
        
        public const int ic_group_collapse_07 = 2130837633;
        
        public const int ic_group_collapse_08 = 2130837634;
        
        public const int ic_group_collapse_09 = 2130837635;
        
        public const int ic_group_collapse_10 = 2130837636;
        
        public const int ic_group_collapse_11 = 2130837637;
        
        public const int ic_group_collapse_12 = 2130837638;
        
        public const int ic_group_collapse_13 = 2130837639;
        
        public const int ic_group_collapse_14 = 2130837640;
        
        public const int ic_group_collapse_15 = 2130837641;
        
        public const int ic_group_expand_00 = 2130837642;
        
        public const int ic_group_expand_01 = 2130837643;
        
        public const int ic_group_expand_02 = 2130837644;
        
        public const int ic_group_expand_03 = 2130837645;
        
        public const int ic_group_expand_04 = 2130837646;
        
        public const int ic_group_expand_05 = 2130837647;
        
        public const int ic_group_expand_06 = 2130837648;
        
        public const int ic_group_expand_07 = 2130837649;
        
        public const int ic_group_expand_08 = 2130837650;
        
        public const int ic_group_expand_09 = 2130837651;
        
        public const int ic_group_expand_10 = 2130837652;
        
        public const int ic_group_expand_11 = 2130837653;
        
        public const int ic_group_expand_12 = 2130837654;
        
        public const int ic_group_expand_13 = 2130837655;
        
        public const int ic_group_expand_14 = 2130837656;
        
        public const int ic_group_expand_15 = 2130837657;
        
        public const int ic_home = 2130837658;
        
        public const int ic_ingredients = 2130837659;
        
        public const int ic_ingredients_white = 2130837660;
        
        public const int ic_media_pause_dark = 2130837661;
        
        public const int ic_media_pause_light = 2130837662;
        
        public const int ic_media_play_dark = 2130837663;
        
        public const int ic_media_play_light = 2130837664;
        
        public const int ic_media_stop_dark = 2130837665;
        
        public const int ic_media_stop_light = 2130837666;
        
        public const int ic_mr_button_connected_00_dark = 2130837667;
        
        public const int ic_mr_button_connected_00_light = 2130837668;
        
        public const int ic_mr_button_connected_01_dark = 2130837669;
        
        public const int ic_mr_button_connected_01_light = 2130837670;
        
        public const int ic_mr_button_connected_02_dark = 2130837671;
        
        public const int ic_mr_button_connected_02_light = 2130837672;
        
        public const int ic_mr_button_connected_03_dark = 2130837673;
        
        public const int ic_mr_button_connected_03_light = 2130837674;
        
        public const int ic_mr_button_connected_04_dark = 2130837675;
        
        public const int ic_mr_button_connected_04_light = 2130837676;
        
        public const int ic_mr_button_connected_05_dark = 2130837677;
        
        public const int ic_mr_button_connected_05_light = 2130837678;
        
        public const int ic_mr_button_connected_06_dark = 2130837679;
        
        public const int ic_mr_button_connected_06_light = 2130837680;
        
        public const int ic_mr_button_connected_07_dark = 2130837681;
        
        public const int ic_mr_button_connected_07_light = 2130837682;
        
        public const int ic_mr_button_connected_08_dark = 2130837683;
        
        public const int ic_mr_button_connected_08_light = 2130837684;
        
        public const int ic_mr_button_connected_09_dark = 2130837685;
        
        public const int ic_mr_button_connected_09_light = 2130837686;
        
        public const int ic_mr_button_connected_10_dark = 2130837687;
        
        public const int ic_mr_button_connected_10_light = 2130837688;
        
        public const int ic_mr_button_connected_11_dark = 2130837689;
        
        public const int ic_mr_button_connected_11_light = 2130837690;
        
        public const int ic_mr_button_connected_12_dark = 2130837691;
        
        public const int ic_mr_button_connected_12_light = 2130837692;
        
        public const int ic_mr_button_connected_13_dark = 2130837693;
        
        public const int ic_mr_button_connected_13_light = 2130837694;
        
        public const int ic_mr_button_connected_14_dark = 2130837695;
        
        public const int ic_mr_button_connected_14_light = 2130837696;
        
        public const int ic_mr_button_connected_15_dark = 2130837697;
        
        public const int ic_mr_button_connected_15_light = 2130837698;
        
        public const int ic_mr_button_connected_16_dark = 2130837699;
        
        public const int ic_mr_button_connected_16_light = 2130837700;
        
        public const int ic_mr_button_connected_17_dark = 2130837701;
        
        public const int ic_mr_button_connected_17_light = 2130837702;
        
        public const int ic_mr_button_connected_18_dark = 2130837703;
        
        public const int ic_mr_button_connected_18_light = 2130837704;
        
        public const int ic_mr_button_connected_19_dark = 2130837705;
        
        public const int ic_mr_button_connected_19_light = 2130837706;
        
        public const int ic_mr_button_connected_20_dark = 2130837707;
        
        public const int ic_mr_button_connected_20_light = 2130837708;
        
        public const int ic_mr_button_connected_21_dark = 2130837709;
        
        public const int ic_mr_button_connected_21_light = 2130837710;
        
        public const int ic_mr_button_connected_22_dark = 2130837711;
        
        public const int ic_mr_button_connected_22_light = 2130837712;
        
        public const int ic_mr_button_connected_23_dark = 2130837713;
        
        public const int ic_mr_button_connected_23_light = 2130837714;
        
        public const int ic_mr_button_connected_24_dark = 2130837715;
        
        public const int ic_mr_button_connected_24_light = 2130837716;
        
        public const int ic_mr_button_connected_25_dark = 2130837717;
        
        public const int ic_mr_button_connected_25_light = 2130837718;
        
        public const int ic_mr_button_connected_26_dark = 2130837719;
        
        public const int ic_mr_button_connected_26_light = 2130837720;
        
        public const int ic_mr_button_connected_27_dark = 2130837721;
        
        public const int ic_mr_button_connected_27_light = 2130837722;
        
        public const int ic_mr_button_connected_28_dark = 2130837723;
        
        public const int ic_mr_button_connected_28_light = 2130837724;
        
        public const int ic_mr_button_connected_29_dark = 2130837725;
        
        public const int ic_mr_button_connected_29_light = 2130837726;
        
        public const int ic_mr_button_connected_30_dark = 2130837727;
        
        public const int ic_mr_button_connected_30_light = 2130837728;
        
        public const int ic_mr_button_connecting_00_dark = 2130837729;
        
        public const int ic_mr_button_connecting_00_light = 2130837730;
        
        public const int ic_mr_button_connecting_01_dark = 2130837731;
        
        public const int ic_mr_button_connecting_01_light = 2130837732;
        
        public const int ic_mr_button_connecting_02_dark = 2130837733;
        
        public const int ic_mr_button_connecting_02_light = 2130837734;
        
        public const int ic_mr_button_connecting_03_dark = 2130837735;
        
        public const int ic_mr_button_connecting_03_light = 2130837736;
        
        public const int ic_mr_button_connecting_04_dark = 2130837737;
        
        public const int ic_mr_button_connecting_04_light = 2130837738;
        
        public const int ic_mr_button_connecting_05_dark = 2130837739;
        
        public const int ic_mr_button_connecting_05_light = 2130837740;
        
        public const int ic_mr_button_connecting_06_dark = 2130837741;
        
        public const int ic_mr_button_connecting_06_light = 2130837742;
        
        public const int ic_mr_button_connecting_07_dark = 2130837743;
        
        public const int ic_mr_button_connecting_07_light = 2130837744;
        
        public const int ic_mr_button_connecting_08_dark = 2130837745;
        
        public const int ic_mr_button_connecting_08_light = 2130837746;
        
        public const int ic_mr_button_connecting_09_dark = 2130837747;
        
        public const int ic_mr_button_connecting_09_light = 2130837748;
        
        public const int ic_mr_button_connecting_10_dark = 2130837749;
        
        public const int ic_mr_button_connecting_10_light = 2130837750;
        
        public const int ic_mr_button_connecting_11_dark = 2130837751;
        
        public const int ic_mr_button_connecting_11_light = 2130837752;
        
        public const int ic_mr_button_connecting_12_dark = 2130837753;
        
        public const int ic_mr_button_connecting_12_light = 2130837754;
        
        public const int ic_mr_button_connecting_13_dark = 2130837755;
        
        public const int ic_mr_button_connecting_13_light = 2130837756;
        
        public const int ic_mr_button_connecting_14_dark = 2130837757;
        
        public const int ic_mr_button_connecting_14_light = 2130837758;
        
        public const int ic_mr_button_connecting_15_dark = 2130837759;
        
        public const int ic_mr_button_connecting_15_light = 2130837760;
        
        public const int ic_mr_button_connecting_16_dark = 2130837761;
        
        public const int ic_mr_button_connecting_16_light = 2130837762;
        
        public const int ic_mr_button_connecting_17_dark = 2130837763;
        
        public const int ic_mr_button_connecting_17_light = 2130837764;
        
        public const int ic_mr_button_connecting_18_dark = 2130837765;
        
        public const int ic_mr_button_connecting_18_light = 2130837766;
        
        public const int ic_mr_button_connecting_19_dark = 2130837767;
        
        public const int ic_mr_button_connecting_19_light = 2130837768;
        
        public const int ic_mr_button_connecting_20_dark = 2130837769;
        
        public const int ic_mr_button_connecting_20_light = 2130837770;
        
        public const int ic_mr_button_connecting_21_dark = 2130837771;
        
        public const int ic_mr_button_connecting_21_light = 2130837772;
        
        public const int ic_mr_button_connecting_22_dark = 2130837773;
        
        public const int ic_mr_button_connecting_22_light = 2130837774;
        
        public const int ic_mr_button_connecting_23_dark = 2130837775;
        
        public const int ic_mr_button_connecting_23_light = 2130837776;
        
        public const int ic_mr_button_connecting_24_dark = 2130837777;
        
        public const int ic_mr_button_connecting_24_light = 2130837778;
        
        public const int ic_mr_button_connecting_25_dark = 2130837779;
        
        public const int ic_mr_button_connecting_25_light = 2130837780;
        
        public const int ic_mr_button_connecting_26_dark = 2130837781;
        
        public const int ic_mr_button_connecting_26_light = 2130837782;
        
        public const int ic_mr_button_connecting_27_dark = 2130837783;
        
        public const int ic_mr_button_connecting_27_light = 2130837784;
        
        public const int ic_mr_button_connecting_28_dark = 2130837785;
        
        public const int ic_mr_button_connecting_28_light = 2130837786;
        
        public const int ic_mr_button_connecting_29_dark = 2130837787;
        
        public const int ic_mr_button_connecting_29_light = 2130837788;
        
        public const int ic_mr_button_connecting_30_dark = 2130837789;
        
        public const int ic_mr_button_connecting_30_light = 2130837790;
        
        public const int ic_mr_button_disabled_dark = 2130837791;
        
        public const int ic_mr_button_disabled_light = 2130837792;
        
        public const int ic_mr_button_disconnected_dark = 2130837793;
        
        public const int ic_mr_button_disconnected_light = 2130837794;
        
        public const int ic_mr_button_grey = 2130837795;
        
        public const int ic_preparation_time = 2130837796;
        
        public const int ic_recipe_detail_dropdown = 2130837797;
        
        public const int ic_recipe_step_done = 2130837798;
        
        public const int ic_recipe_step_order = 2130837799;
        
        public const int ic_recipes = 2130837800;
        
        public const int ic_recipes_white = 2130837801;
        
        public const int ic_search = 2130837802;
        
        public const int ic_search_black = 2130837803;
        
        public const int ic_search_green = 2130837804;
        
        public const int ic_search_red = 2130837805;
        
        public const int ic_settings = 2130837806;
        
        public const int ic_settings_white = 2130837807;
        
        public const int ic_successstatus = 2130837808;
        
        public const int ic_user_connected = 2130837809;
        
        public const int ic_user_not_connected = 2130837810;
        
        public const int ic_validate_step = 2130837811;
        
        public const int ic_vol_type_speaker_dark = 2130837812;
        
        public const int ic_vol_type_speaker_group_dark = 2130837813;
        
        public const int ic_vol_type_speaker_group_light = 2130837814;
        
        public const int ic_vol_type_speaker_light = 2130837815;
        
        public const int ic_vol_type_tv_dark = 2130837816;
        
        public const int ic_vol_type_tv_light = 2130837817;
        
        public const int icon = 2130837818;
        
        public const int img_appliance_shop = 2130837819;
        
        public const int img_default = 2130837820;
        
        public const int img_diagnostics = 2130837821;
        
        public const int img_ingredients = 2130837822;
        
        public const int img_magazine = 2130837823;
        
        public const int img_recette = 2130837824;
        
        public const int img_settings = 2130837825;
        
        public const int ing_abricot = 2130837826;
        
        public const int ing_acide_hyaluronique = 2130837827;
        
        public const int ing_aloe = 2130837828;
        
        public const int ing_argile_rose = 2130837829;
        
        public const int ing_argile_verte = 2130837830;
        
        public const int ing_bleu = 2130837831;
        
        public const int ing_bleuet = 2130837832;
        
        public const int ing_damask_rose = 2130837833;
        
        public const int ing_emulsifiant = 2130837834;
        
        public const int ing_epaississant = 2130837835;
        
        public const int ing_glycerine = 2130837836;
        
        public const int ing_hamamelis = 2130837837;
        
        public const int ing_jaune = 2130837838;
        
        public const int ing_lavande = 2130837839;
        
        public const int ing_menthe = 2130837840;
        
        public const int ing_mica_dore = 2130837841;
        
        public const int ing_mousse = 2130837842;
        
        public const int ing_noir = 2130837843;
        
        public const int ing_oranger = 2130837844;
        
        public const int ing_propolis = 2130837845;
        
        public const int ing_rouge = 2130837846;
        
        public const int ing_sesameoil = 2130837847;
        
        public const int leaf = 2130837848;
        
        public const int mr_button_connected_dark = 2130837849;
        
        public const int mr_button_connected_light = 2130837850;
        
        public const int mr_button_connecting_dark = 2130837851;
        
        public const int mr_button_connecting_light = 2130837852;
        
        public const int mr_button_dark = 2130837853;
        
        public const int mr_button_light = 2130837854;
        
        public const int mr_dialog_close_dark = 2130837855;
        
        public const int mr_dialog_close_light = 2130837856;
        
        public const int mr_dialog_material_background_dark = 2130837857;
        
        public const int mr_dialog_material_background_light = 2130837858;
        
        public const int mr_group_collapse = 2130837859;
        
        public const int mr_group_expand = 2130837860;
        
        public const int mr_media_pause_dark = 2130837861;
        
        public const int mr_media_pause_light = 2130837862;
        
        public const int mr_media_play_dark = 2130837863;
        
        public const int mr_media_play_light = 2130837864;
        
        public const int mr_media_stop_dark = 2130837865;
        
        public const int mr_media_stop_light = 2130837866;
        
        public const int mr_vol_type_audiotrack_dark = 2130837867;
        
        public const int mr_vol_type_audiotrack_light = 2130837868;
        
        public const int navigation_empty_icon = 2130837869;
        
        public const int Next = 2130837870;
        
        public const int notification_action_background = 2130837871;
        
        public const int notification_bg = 2130837872;
        
        public const int notification_bg_low = 2130837873;
        
        public const int notification_bg_low_normal = 2130837874;
        
        public const int notification_bg_low_pressed = 2130837875;
        
        public const int notification_bg_normal = 2130837876;
        
        public const int notification_bg_normal_pressed = 2130837877;
        
        public const int notification_icon_background = 2130837878;
        
        public const int notification_template_icon_bg = 2130837902;
        
        public const int notification_template_icon_low_bg = 2130837903;
        
        public const int notification_tile_bg = 2130837879;
        
        public const int notify_panel_notification_icon_bg = 2130837880;
        
        public const int plugin_lc_smallicon = 2130837881;
        
        public const int Prev = 2130837882;
        
        public const int rec_baume = 2130837883;
        
        public const int rec_brillance = 2130837884;
        
        public const int rec_cire_coiffante = 2130837885;
        
        public const int rec_dentifrice = 2130837886;
        
        public const int rec_foundation = 2130837887;
        
        public const int rec_gel_coiffant = 2130837888;
        
        public const int rec_lait_hydratant = 2130837889;
        
        public const int rec_lipgloss = 2130837890;
        
        public const int rec_lipstick = 2130837891;
        
        public const int rec_masque_cheveux = 2130837892;
        
        public const int rec_shampoing = 2130837893;
        
        public const int rec_shampoing_2 = 2130837894;
        
        public const int roundedbg = 2130837895;
        
        public const int roundedbgdark = 2130837896;
        
        public const int splash_logo = 2130837897;
        
        public const int splashscreen = 2130837898;
        
        public const int tooltip_frame_dark = 2130837899;
        
        public const int tooltip_frame_light = 2130837900;
        
        public const int Up = 2130837901;
        
        static Drawable()
        {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        private Drawable()
        {
        }
    }
}
}
