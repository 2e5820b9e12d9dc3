#pragma warning disable 1591

namespace mitaVo {
    
    
    /// <summary>
    ///  All Application Resources
    /// </summary>
    [System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
    public class Resource {
        
        static Resource() {
            global::Android.Runtime.ResourceIdManager.UpdateIdValues();
        }
        
        public static void UpdateIdValues() {
            global::Gcm.Client.Resource.String.library_name = global::mitaVo.Resource.String.library_name;
        }
        
        public Resource() {
        }
        
        public class Animation {
            
            public const int abc_fade_in = 2130968576;
            
            public const int abc_fade_out = 2130968577;
            
            public const int abc_slide_in_bottom = 2130968578;
            
            public const int abc_slide_in_top = 2130968579;
            
            public const int abc_slide_out_bottom = 2130968580;
            
            public const int abc_slide_out_top = 2130968581;
            
            static Animation() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Animation() {
            }
        }
        
        public class Attribute {
            
            public const int actionBarDivider = 2130771988;
            
            public const int actionBarItemBackground = 2130771989;
            
            public const int actionBarSize = 2130771987;
            
            public const int actionBarSplitStyle = 2130771985;
            
            public const int actionBarStyle = 2130771984;
            
            public const int actionBarTabBarStyle = 2130771981;
            
            public const int actionBarTabStyle = 2130771980;
            
            public const int actionBarTabTextStyle = 2130771982;
            
            public const int actionBarWidgetTheme = 2130771986;
            
            public const int actionButtonStyle = 2130771995;
            
            public const int actionDropDownStyle = 2130772044;
            
            public const int actionLayout = 2130772051;
            
            public const int actionMenuTextAppearance = 2130771990;
            
            public const int actionMenuTextColor = 2130771991;
            
            public const int actionModeBackground = 2130772033;
            
            public const int actionModeCloseButtonStyle = 2130772032;
            
            public const int actionModeCloseDrawable = 2130772035;
            
            public const int actionModeCopyDrawable = 2130772037;
            
            public const int actionModeCutDrawable = 2130772036;
            
            public const int actionModeFindDrawable = 2130772041;
            
            public const int actionModePasteDrawable = 2130772038;
            
            public const int actionModePopupWindowStyle = 2130772043;
            
            public const int actionModeSelectAllDrawable = 2130772039;
            
            public const int actionModeShareDrawable = 2130772040;
            
            public const int actionModeSplitBackground = 2130772034;
            
            public const int actionModeStyle = 2130772031;
            
            public const int actionModeWebSearchDrawable = 2130772042;
            
            public const int actionOverflowButtonStyle = 2130771983;
            
            public const int actionProviderClass = 2130772053;
            
            public const int actionViewClass = 2130772052;
            
            public const int activityChooserViewStyle = 2130772081;
            
            public const int adSize = 2130772083;
            
            public const int adSizes = 2130772084;
            
            public const int adUnitId = 2130772085;
            
            public const int background = 2130772020;
            
            public const int backgroundSplit = 2130772022;
            
            public const int backgroundStacked = 2130772021;
            
            public const int buttonBarButtonStyle = 2130771997;
            
            public const int buttonBarStyle = 2130771996;
            
            public const int buyButtonAppearance = 2130772107;
            
            public const int buyButtonHeight = 2130772104;
            
            public const int buyButtonText = 2130772106;
            
            public const int buyButtonWidth = 2130772105;
            
            public const int cameraBearing = 2130772087;
            
            public const int cameraTargetLat = 2130772088;
            
            public const int cameraTargetLng = 2130772089;
            
            public const int cameraTilt = 2130772090;
            
            public const int cameraZoom = 2130772091;
            
            public const int customNavigationLayout = 2130772023;
            
            public const int disableChildrenWhenDisabled = 2130772057;
            
            public const int displayOptions = 2130772013;
            
            public const int divider = 2130772019;
            
            public const int dividerHorizontal = 2130772000;
            
            public const int dividerPadding = 2130772059;
            
            public const int dividerVertical = 2130771999;
            
            public const int dropDownListViewStyle = 2130772006;
            
            public const int dropdownListPreferredItemHeight = 2130772045;
            
            public const int environment = 2130772101;
            
            public const int expandActivityOverflowButtonDrawable = 2130772080;
            
            public const int externalRouteEnabledDrawable = 2130771968;
            
            public const int fragmentMode = 2130772103;
            
            public const int fragmentStyle = 2130772102;
            
            public const int height = 2130772011;
            
            public const int homeAsUpIndicator = 2130771992;
            
            public const int homeLayout = 2130772024;
            
            public const int icon = 2130772017;
            
            public const int iconifiedByDefault = 2130772063;
            
            public const int indeterminateProgressStyle = 2130772026;
            
            public const int initialActivityCount = 2130772079;
            
            public const int isLightTheme = 2130772062;
            
            public const int itemPadding = 2130772028;
            
            public const int listChoiceBackgroundIndicator = 2130772049;
            
            public const int listPopupWindowStyle = 2130772007;
            
            public const int listPreferredItemHeight = 2130772001;
            
            public const int listPreferredItemHeightLarge = 2130772003;
            
            public const int listPreferredItemHeightSmall = 2130772002;
            
            public const int listPreferredItemPaddingLeft = 2130772004;
            
            public const int listPreferredItemPaddingRight = 2130772005;
            
            public const int logo = 2130772018;
            
            public const int mapType = 2130772086;
            
            public const int maskedWalletDetailsBackground = 2130772110;
            
            public const int maskedWalletDetailsButtonBackground = 2130772112;
            
            public const int maskedWalletDetailsButtonTextAppearance = 2130772111;
            
            public const int maskedWalletDetailsHeaderTextAppearance = 2130772109;
            
            public const int maskedWalletDetailsLogoImageType = 2130772114;
            
            public const int maskedWalletDetailsLogoTextColor = 2130772113;
            
            public const int maskedWalletDetailsTextAppearance = 2130772108;
            
            public const int mediaRouteButtonStyle = 2130771969;
            
            public const int mediaRouteConnectingDrawable = 2130771971;
            
            public const int mediaRouteOffDrawable = 2130771970;
            
            public const int mediaRouteOnDrawable = 2130771972;
            
            public const int navigationMode = 2130772012;
            
            public const int paddingEnd = 2130772030;
            
            public const int paddingStart = 2130772029;
            
            public const int panelMenuListTheme = 2130772048;
            
            public const int panelMenuListWidth = 2130772047;
            
            public const int popupMenuStyle = 2130772046;
            
            public const int popupPromptView = 2130772056;
            
            public const int progressBarPadding = 2130772027;
            
            public const int progressBarStyle = 2130772025;
            
            public const int prompt = 2130772054;
            
            public const int queryHint = 2130772064;
            
            public const int searchDropdownBackground = 2130772065;
            
            public const int searchResultListItemHeight = 2130772074;
            
            public const int searchViewAutoCompleteTextView = 2130772078;
            
            public const int searchViewCloseIcon = 2130772066;
            
            public const int searchViewEditQuery = 2130772070;
            
            public const int searchViewEditQueryBackground = 2130772071;
            
            public const int searchViewGoIcon = 2130772067;
            
            public const int searchViewSearchIcon = 2130772068;
            
            public const int searchViewTextField = 2130772072;
            
            public const int searchViewTextFieldRight = 2130772073;
            
            public const int searchViewVoiceIcon = 2130772069;
            
            public const int selectableItemBackground = 2130771998;
            
            public const int showAsAction = 2130772050;
            
            public const int showDividers = 2130772058;
            
            public const int spinnerDropDownItemStyle = 2130772061;
            
            public const int spinnerMode = 2130772055;
            
            public const int spinnerStyle = 2130772060;
            
            public const int subtitle = 2130772014;
            
            public const int subtitleTextStyle = 2130772016;
            
            public const int textAllCaps = 2130772082;
            
            public const int textAppearanceLargePopupMenu = 2130771993;
            
            public const int textAppearanceListItem = 2130772008;
            
            public const int textAppearanceListItemSmall = 2130772009;
            
            public const int textAppearanceSearchResultSubtitle = 2130772076;
            
            public const int textAppearanceSearchResultTitle = 2130772075;
            
            public const int textAppearanceSmallPopupMenu = 2130771994;
            
            public const int textColorSearchUrl = 2130772077;
            
            public const int theme = 2130772100;
            
            public const int title = 2130772010;
            
            public const int titleTextStyle = 2130772015;
            
            public const int uiCompass = 2130772092;
            
            public const int uiRotateGestures = 2130772093;
            
            public const int uiScrollGestures = 2130772094;
            
            public const int uiTiltGestures = 2130772095;
            
            public const int uiZoomControls = 2130772096;
            
            public const int uiZoomGestures = 2130772097;
            
            public const int useViewLifecycle = 2130772098;
            
            public const int windowActionBar = 2130771973;
            
            public const int windowActionBarOverlay = 2130771974;
            
            public const int windowFixedHeightMajor = 2130771979;
            
            public const int windowFixedHeightMinor = 2130771977;
            
            public const int windowFixedWidthMajor = 2130771976;
            
            public const int windowFixedWidthMinor = 2130771978;
            
            public const int windowSplitActionBar = 2130771975;
            
            public const int zOrderOnTop = 2130772099;
            
            static Attribute() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Attribute() {
            }
        }
        
        public class Boolean {
            
            public const int abc_action_bar_embed_tabs_pre_jb = 2131165184;
            
            public const int abc_action_bar_expanded_action_views_exclusive = 2131165185;
            
            public const int abc_config_actionMenuItemAllCaps = 2131165189;
            
            public const int abc_config_allowActionMenuItemTextWithIcon = 2131165188;
            
            public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131165187;
            
            public const int abc_split_action_bar_is_narrow = 2131165186;
            
            static Boolean() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Boolean() {
            }
        }
        
        public class Color {
            
            public const int abc_search_url_text_holo = 2131230747;
            
            public const int abc_search_url_text_normal = 2131230720;
            
            public const int abc_search_url_text_pressed = 2131230722;
            
            public const int abc_search_url_text_selected = 2131230721;
            
            public const int common_action_bar_splitter = 2131230732;
            
            public const int common_signin_btn_dark_text_default = 2131230723;
            
            public const int common_signin_btn_dark_text_disabled = 2131230725;
            
            public const int common_signin_btn_dark_text_focused = 2131230726;
            
            public const int common_signin_btn_dark_text_pressed = 2131230724;
            
            public const int common_signin_btn_default_background = 2131230731;
            
            public const int common_signin_btn_light_text_default = 2131230727;
            
            public const int common_signin_btn_light_text_disabled = 2131230729;
            
            public const int common_signin_btn_light_text_focused = 2131230730;
            
            public const int common_signin_btn_light_text_pressed = 2131230728;
            
            public const int common_signin_btn_text_dark = 2131230748;
            
            public const int common_signin_btn_text_light = 2131230749;
            
            public const int telNoBack = 2131230746;
            
            public const int wallet_bright_foreground_disabled_holo_light = 2131230738;
            
            public const int wallet_bright_foreground_holo_dark = 2131230733;
            
            public const int wallet_bright_foreground_holo_light = 2131230739;
            
            public const int wallet_dim_foreground_disabled_holo_dark = 2131230735;
            
            public const int wallet_dim_foreground_holo_dark = 2131230734;
            
            public const int wallet_dim_foreground_inverse_disabled_holo_dark = 2131230737;
            
            public const int wallet_dim_foreground_inverse_holo_dark = 2131230736;
            
            public const int wallet_highlighted_text_holo_dark = 2131230743;
            
            public const int wallet_highlighted_text_holo_light = 2131230742;
            
            public const int wallet_hint_foreground_holo_dark = 2131230741;
            
            public const int wallet_hint_foreground_holo_light = 2131230740;
            
            public const int wallet_holo_blue_light = 2131230744;
            
            public const int wallet_link_text_light = 2131230745;
            
            public const int wallet_primary_text_holo_light = 2131230750;
            
            public const int wallet_secondary_text_holo_dark = 2131230751;
            
            static Color() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Color() {
            }
        }
        
        public class Dimension {
            
            public const int abc_action_bar_default_height = 2131296258;
            
            public const int abc_action_bar_icon_vertical_padding = 2131296259;
            
            public const int abc_action_bar_progress_bar_size = 2131296266;
            
            public const int abc_action_bar_stacked_max_height = 2131296265;
            
            public const int abc_action_bar_stacked_tab_max_width = 2131296257;
            
            public const int abc_action_bar_subtitle_bottom_margin = 2131296263;
            
            public const int abc_action_bar_subtitle_text_size = 2131296261;
            
            public const int abc_action_bar_subtitle_top_margin = 2131296262;
            
            public const int abc_action_bar_title_text_size = 2131296260;
            
            public const int abc_action_button_min_width = 2131296264;
            
            public const int abc_config_prefDialogWidth = 2131296256;
            
            public const int abc_dropdownitem_icon_width = 2131296272;
            
            public const int abc_dropdownitem_text_padding_left = 2131296270;
            
            public const int abc_dropdownitem_text_padding_right = 2131296271;
            
            public const int abc_panel_menu_list_width = 2131296267;
            
            public const int abc_search_view_preferred_width = 2131296269;
            
            public const int abc_search_view_text_min_width = 2131296268;
            
            public const int dialog_fixed_height_major = 2131296275;
            
            public const int dialog_fixed_height_minor = 2131296276;
            
            public const int dialog_fixed_width_major = 2131296273;
            
            public const int dialog_fixed_width_minor = 2131296274;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
        
        public class Drawable {
            
            public const int abc_ab_bottom_solid_dark_holo = 2130837504;
            
            public const int abc_ab_bottom_solid_light_holo = 2130837505;
            
            public const int abc_ab_bottom_transparent_dark_holo = 2130837506;
            
            public const int abc_ab_bottom_transparent_light_holo = 2130837507;
            
            public const int abc_ab_share_pack_holo_dark = 2130837508;
            
            public const int abc_ab_share_pack_holo_light = 2130837509;
            
            public const int abc_ab_solid_dark_holo = 2130837510;
            
            public const int abc_ab_solid_light_holo = 2130837511;
            
            public const int abc_ab_stacked_solid_dark_holo = 2130837512;
            
            public const int abc_ab_stacked_solid_light_holo = 2130837513;
            
            public const int abc_ab_stacked_transparent_dark_holo = 2130837514;
            
            public const int abc_ab_stacked_transparent_light_holo = 2130837515;
            
            public const int abc_ab_transparent_dark_holo = 2130837516;
            
            public const int abc_ab_transparent_light_holo = 2130837517;
            
            public const int abc_cab_background_bottom_holo_dark = 2130837518;
            
            public const int abc_cab_background_bottom_holo_light = 2130837519;
            
            public const int abc_cab_background_top_holo_dark = 2130837520;
            
            public const int abc_cab_background_top_holo_light = 2130837521;
            
            public const int abc_ic_ab_back_holo_dark = 2130837522;
            
            public const int abc_ic_ab_back_holo_light = 2130837523;
            
            public const int abc_ic_cab_done_holo_dark = 2130837524;
            
            public const int abc_ic_cab_done_holo_light = 2130837525;
            
            public const int abc_ic_clear = 2130837526;
            
            public const int abc_ic_clear_disabled = 2130837527;
            
            public const int abc_ic_clear_holo_light = 2130837528;
            
            public const int abc_ic_clear_normal = 2130837529;
            
            public const int abc_ic_clear_search_api_disabled_holo_light = 2130837530;
            
            public const int abc_ic_clear_search_api_holo_light = 2130837531;
            
            public const int abc_ic_commit_search_api_holo_dark = 2130837532;
            
            public const int abc_ic_commit_search_api_holo_light = 2130837533;
            
            public const int abc_ic_go = 2130837534;
            
            public const int abc_ic_go_search_api_holo_light = 2130837535;
            
            public const int abc_ic_menu_moreoverflow_normal_holo_dark = 2130837536;
            
            public const int abc_ic_menu_moreoverflow_normal_holo_light = 2130837537;
            
            public const int abc_ic_menu_share_holo_dark = 2130837538;
            
            public const int abc_ic_menu_share_holo_light = 2130837539;
            
            public const int abc_ic_search = 2130837540;
            
            public const int abc_ic_search_api_holo_light = 2130837541;
            
            public const int abc_ic_voice_search = 2130837542;
            
            public const int abc_ic_voice_search_api_holo_light = 2130837543;
            
            public const int abc_item_background_holo_dark = 2130837544;
            
            public const int abc_item_background_holo_light = 2130837545;
            
            public const int abc_list_divider_holo_dark = 2130837546;
            
            public const int abc_list_divider_holo_light = 2130837547;
            
            public const int abc_list_focused_holo = 2130837548;
            
            public const int abc_list_longpressed_holo = 2130837549;
            
            public const int abc_list_pressed_holo_dark = 2130837550;
            
            public const int abc_list_pressed_holo_light = 2130837551;
            
            public const int abc_list_selector_background_transition_holo_dark = 2130837552;
            
            public const int abc_list_selector_background_transition_holo_light = 2130837553;
            
            public const int abc_list_selector_disabled_holo_dark = 2130837554;
            
            public const int abc_list_selector_disabled_holo_light = 2130837555;
            
            public const int abc_list_selector_holo_dark = 2130837556;
            
            public const int abc_list_selector_holo_light = 2130837557;
            
            public const int abc_menu_dropdown_panel_holo_dark = 2130837558;
            
            public const int abc_menu_dropdown_panel_holo_light = 2130837559;
            
            public const int abc_menu_hardkey_panel_holo_dark = 2130837560;
            
            public const int abc_menu_hardkey_panel_holo_light = 2130837561;
            
            public const int abc_search_dropdown_dark = 2130837562;
            
            public const int abc_search_dropdown_light = 2130837563;
            
            public const int abc_spinner_ab_default_holo_dark = 2130837564;
            
            public const int abc_spinner_ab_default_holo_light = 2130837565;
            
            public const int abc_spinner_ab_disabled_holo_dark = 2130837566;
            
            public const int abc_spinner_ab_disabled_holo_light = 2130837567;
            
            public const int abc_spinner_ab_focused_holo_dark = 2130837568;
            
            public const int abc_spinner_ab_focused_holo_light = 2130837569;
            
            public const int abc_spinner_ab_holo_dark = 2130837570;
            
            public const int abc_spinner_ab_holo_light = 2130837571;
            
            public const int abc_spinner_ab_pressed_holo_dark = 2130837572;
            
            public const int abc_spinner_ab_pressed_holo_light = 2130837573;
            
            public const int abc_tab_indicator_ab_holo = 2130837574;
            
            public const int abc_tab_selected_focused_holo = 2130837575;
            
            public const int abc_tab_selected_holo = 2130837576;
            
            public const int abc_tab_selected_pressed_holo = 2130837577;
            
            public const int abc_tab_unselected_pressed_holo = 2130837578;
            
            public const int abc_textfield_search_default_holo_dark = 2130837579;
            
            public const int abc_textfield_search_default_holo_light = 2130837580;
            
            public const int abc_textfield_search_right_default_holo_dark = 2130837581;
            
            public const int abc_textfield_search_right_default_holo_light = 2130837582;
            
            public const int abc_textfield_search_right_selected_holo_dark = 2130837583;
            
            public const int abc_textfield_search_right_selected_holo_light = 2130837584;
            
            public const int abc_textfield_search_selected_holo_dark = 2130837585;
            
            public const int abc_textfield_search_selected_holo_light = 2130837586;
            
            public const int abc_textfield_searchview_holo_dark = 2130837587;
            
            public const int abc_textfield_searchview_holo_light = 2130837588;
            
            public const int abc_textfield_searchview_right_holo_dark = 2130837589;
            
            public const int abc_textfield_searchview_right_holo_light = 2130837590;
            
            public const int ac = 2130837591;
            
            public const int activityTitleBackground = 2130837592;
            
            public const int addressIcon = 2130837593;
            
            public const int appNotificationIcon = 2130837594;
            
            public const int bedroomIcon = 2130837595;
            
            public const int bookingessential = 2130837596;
            
            public const int bookOnlineIcon = 2130837597;
            
            public const int border = 2130837598;
            
            public const int box = 2130837599;
            
            public const int BreakFast = 2130837600;
            
            public const int btn_bg_enabled_pink = 2130837702;
            
            public const int businessTypeIcon = 2130837601;
            
            public const int callTextBackColor = 2130837602;
            
            public const int carColorIcon = 2130837603;
            
            public const int carEngineIcon = 2130837604;
            
            public const int carKilometerIcon = 2130837605;
            
            public const int carModelIcon = 2130837606;
            
            public const int carousel_write_point_arrow = 2130837703;
            
            public const int cinemaNameBackground = 2130837607;
            
            public const int classifiedsContact = 2130837608;
            
            public const int classifiedsPropertyButtons = 2130837609;
            
            public const int classifiedsPropertyButtonsOuter = 2130837610;
            
            public const int common_signin_btn_icon_dark = 2130837611;
            
            public const int common_signin_btn_icon_disabled_dark = 2130837612;
            
            public const int common_signin_btn_icon_disabled_focus_dark = 2130837613;
            
            public const int common_signin_btn_icon_disabled_focus_light = 2130837614;
            
            public const int common_signin_btn_icon_disabled_light = 2130837615;
            
            public const int common_signin_btn_icon_focus_dark = 2130837616;
            
            public const int common_signin_btn_icon_focus_light = 2130837617;
            
            public const int common_signin_btn_icon_light = 2130837618;
            
            public const int common_signin_btn_icon_normal_dark = 2130837619;
            
            public const int common_signin_btn_icon_normal_light = 2130837620;
            
            public const int common_signin_btn_icon_pressed_dark = 2130837621;
            
            public const int common_signin_btn_icon_pressed_light = 2130837622;
            
            public const int common_signin_btn_text_dark = 2130837623;
            
            public const int common_signin_btn_text_disabled_dark = 2130837624;
            
            public const int common_signin_btn_text_disabled_focus_dark = 2130837625;
            
            public const int common_signin_btn_text_disabled_focus_light = 2130837626;
            
            public const int common_signin_btn_text_disabled_light = 2130837627;
            
            public const int common_signin_btn_text_focus_dark = 2130837628;
            
            public const int common_signin_btn_text_focus_light = 2130837629;
            
            public const int common_signin_btn_text_light = 2130837630;
            
            public const int common_signin_btn_text_normal_dark = 2130837631;
            
            public const int common_signin_btn_text_normal_light = 2130837632;
            
            public const int common_signin_btn_text_pressed_dark = 2130837633;
            
            public const int common_signin_btn_text_pressed_light = 2130837634;
            
            public const int contactbutton = 2130837635;
            
            public const int dayIcon = 2130837636;
            
            public const int email = 2130837637;
            
            public const int emailEnquiryIcon = 2130837638;
            
            public const int eoMenuScrollBarPath = 2130837639;
            
            public const int eoMenuScrollBarThumb = 2130837640;
            
            public const int facebook = 2130837641;
            
            public const int generalBanner = 2130837642;
            
            public const int hoursIcon = 2130837643;
            
            public const int ic_plusone_medium_off_client = 2130837644;
            
            public const int ic_plusone_small_off_client = 2130837645;
            
            public const int ic_plusone_standard_off_client = 2130837646;
            
            public const int ic_plusone_tall_off_client = 2130837647;
            
            public const int Icon = 2130837648;
            
            public const int IconFood = 2130837649;
            
            public const int IconFoodtrans = 2130837650;
            
            public const int interestview = 2130837651;
            
            public const int menuIcon = 2130837652;
            
            public const int mr_ic_audio_vol = 2130837653;
            
            public const int mr_ic_media_route_connecting_holo_dark = 2130837654;
            
            public const int mr_ic_media_route_connecting_holo_light = 2130837655;
            
            public const int mr_ic_media_route_disabled_holo_dark = 2130837656;
            
            public const int mr_ic_media_route_disabled_holo_light = 2130837657;
            
            public const int mr_ic_media_route_holo_dark = 2130837658;
            
            public const int mr_ic_media_route_holo_light = 2130837659;
            
            public const int mr_ic_media_route_off_holo_dark = 2130837660;
            
            public const int mr_ic_media_route_off_holo_light = 2130837661;
            
            public const int mr_ic_media_route_on_0_holo_dark = 2130837662;
            
            public const int mr_ic_media_route_on_0_holo_light = 2130837663;
            
            public const int mr_ic_media_route_on_1_holo_dark = 2130837664;
            
            public const int mr_ic_media_route_on_1_holo_light = 2130837665;
            
            public const int mr_ic_media_route_on_2_holo_dark = 2130837666;
            
            public const int mr_ic_media_route_on_2_holo_light = 2130837667;
            
            public const int mr_ic_media_route_on_holo_dark = 2130837668;
            
            public const int mr_ic_media_route_on_holo_light = 2130837669;
            
            public const int nodeals = 2130837670;
            
            public const int notificationLogo = 2130837671;
            
            public const int openlate = 2130837672;
            
            public const int orderOnlineIcon = 2130837673;
            
            public const int outsidedinning = 2130837674;
            
            public const int phoneIcon = 2130837675;
            
            public const int phoneIconbig = 2130837676;
            
            public const int phoneIcontrans = 2130837677;
            
            public const int powered_by_google_dark = 2130837678;
            
            public const int powered_by_google_light = 2130837679;
            
            public const int priceIcon = 2130837680;
            
            public const int PriDin = 2130837681;
            
            public const int ptsIcon = 2130837682;
            
            public const int referenceIcon = 2130837683;
            
            public const int right_arrow = 2130837684;
            
            public const int roundedButton = 2130837685;
            
            public const int rtWhiteArrow = 2130837686;
            
            public const int searchButtonDefault = 2130837687;
            
            public const int searchButtonFocussed = 2130837688;
            
            public const int searchButtonPressed = 2130837689;
            
            public const int searchButtonStyle = 2130837690;
            
            public const int galteRexNotificationLogo = 2130837691;
            
            public const int Spinner = 2130837704;
            
            public const int splashPleaseWait = 2130837692;
            
            public const int splashScreenImage = 2130837693;
            
            public const int storeLocatorIcon = 2130837694;
            
            public const int sunday1 = 2130837695;
            
            public const int TheMenu = 2130837696;
            
            public const int twitter = 2130837697;
            
            public const int undrgroundNew = 2130837698;
            
            public const int veg = 2130837699;
            
            public const int whatsapp = 2130837700;
            
            public const int winelist = 2130837701;
            
            static Drawable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Drawable() {
            }
        }
        
        public class Id {
            
            public const int ADimg = 2131428141;
            
            public const int ADview = 2131428142;
            
            public const int AboutUsBut = 2131428143;
            
            public const int AdBanner = 2131428144;
            
            public const int AdBannerView = 2131428145;
            
            public const int Alpha_ListView = 2131428146;
            
            public const int Area = 2131428147;
            
            public const int Area2 = 2131428148;
            
            public const int AutoMake = 2131428149;
            
            public const int AutoModelType = 2131428150;
            
            public const int AutoPrice = 2131428151;
            
            public const int AutoYearE = 2131428152;
            
            public const int BSbtnArea = 2131428153;
            
            public const int BSbtnDummy = 2131428154;
            
            public const int BSbtnReset = 2131428155;
            
            public const int BanOnAdImg = 2131428156;
            
            public const int BanOnAdLyt = 2131428157;
            
            public const int Bookrow = 2131428158;
            
            public const int CEmail = 2131428159;
            
            public const int CFirstName = 2131428160;
            
            public const int CPhoneNumber = 2131428161;
            
            public const int Ca0 = 2131428162;
            
            public const int Ca1 = 2131428163;
            
            public const int Ca2 = 2131428164;
            
            public const int Ca3 = 2131428165;
            
            public const int Ca4 = 2131428166;
            
            public const int Ca5 = 2131428167;
            
            public const int Ca6 = 2131428168;
            
            public const int Ca7 = 2131428169;
            
            public const int Ca8 = 2131428170;
            
            public const int CategoryBut = 2131428171;
            
            public const int Cb0 = 2131428172;
            
            public const int Cb1 = 2131428173;
            
            public const int Cb2 = 2131428174;
            
            public const int Cb3 = 2131428175;
            
            public const int Cb4 = 2131428176;
            
            public const int Cb5 = 2131428177;
            
            public const int Cb6 = 2131428178;
            
            public const int Cb7 = 2131428179;
            
            public const int Cb8 = 2131428180;
            
            public const int CheckoutLiner = 2131428181;
            
            public const int Contact = 2131428182;
            
            public const int Contact2 = 2131428183;
            
            public const int Date = 2131428184;
            
            public const int DatePicker1 = 2131428185;
            
            public const int Date_Picker = 2131428186;
            
            public const int Day = 2131428187;
            
            public const int DiningBut = 2131428188;
            
            public const int EventFreeExhibitionID = 2131428189;
            
            public const int GAddRow1 = 2131428190;
            
            public const int ImgView = 2131428191;
            
            public const int ImgViewadBanner = 2131428192;
            
            public const int IsVideoID = 2131428193;
            
            public const int Item1 = 2131428194;
            
            public const int Item2 = 2131428195;
            
            public const int Item3 = 2131428196;
            
            public const int Item4 = 2131428197;
            
            public const int Linear = 2131428198;
            
            public const int LinearLayout1 = 2131427434;
            
            public const int LinearLayout10 = 2131428199;
            
            public const int LinearLayout11 = 2131428200;
            
            public const int LinearLayout3 = 2131428201;
            
            public const int LinearLayout4 = 2131428202;
            
            public const int LinearLayout9 = 2131428203;
            
            public const int LinearLayoutContUs = 2131428204;
            
            public const int LinkVideotext = 2131428205;
            
            public const int ListView = 2131428206;
            
            public const int LocationBut = 2131428207;
            
            public const int MainTable = 2131428208;
            
            public const int Maintableparams = 2131428209;
            
            public const int MasterLayout = 2131428210;
            
            public const int MyButton = 2131427938;
            
            public const int Phone = 2131428211;
            
            public const int PhoneBtn = 2131428212;
            
            public const int PopularPickImg = 2131428213;
            
            public const int PrivateDinnerArrangement = 2131428214;
            
            public const int RbtnCareem = 2131428215;
            
            public const int RbtnEmail = 2131428216;
            
            public const int RbtnUBER = 2131428217;
            
            public const int RbtnWhatsapp = 2131428218;
            
            public const int RestaurantDetailsView = 2131428219;
            
            public const int RestaurantListImageView = 2131428220;
            
            public const int RestroDetImg = 2131428221;
            
            public const int Resvtimespinner = 2131428222;
            
            public const int SBBO = 2131428223;
            
            public const int SCimage = 2131428224;
            
            public const int SalesBut = 2131428225;
            
            public const int ScrollView1 = 2131428226;
            
            public const int SortbyAlpha = 2131428227;
            
            public const int SortbyArea = 2131428228;
            
            public const int Spinner_TableRow2 = 2131428229;
            
            public const int Spinner_TableRow3 = 2131428230;
            
            public const int StoreBut = 2131428231;
            
            public const int SundayBrunch = 2131428232;
            
            public const int TLContainer = 2131428233;
            
            public const int TableContactInfo = 2131428234;
            
            public const int TableLayout0 = 2131428235;
            
            public const int TableLayout0_gridView1 = 2131428236;
            
            public const int TableLayout1 = 2131428237;
            
            public const int TableLayout1view = 2131428238;
            
            public const int TableLayout4 = 2131428239;
            
            public const int TableRow1 = 2131428240;
            
            public const int TableRow2 = 2131428241;
            
            public const int TableRow3 = 2131428242;
            
            public const int TableRowBuitup = 2131428243;
            
            public const int TableRowGoogleAddOne = 2131428244;
            
            public const int TableRowLocation = 2131428245;
            
            public const int TableRowbanner1 = 2131428246;
            
            public const int TableRowbathroom = 2131428247;
            
            public const int TableRowbedroom = 2131428248;
            
            public const int TakeoutDivider = 2131428249;
            
            public const int Tel = 2131428250;
            
            public const int TextView0 = 2131428251;
            
            public const int TextView2 = 2131428252;
            
            public const int TextView5 = 2131428253;
            
            public const int Time = 2131428254;
            
            public const int TmrDistance = 2131428255;
            
            public const int TrCall = 2131428256;
            
            public const int Trphone = 2131428257;
            
            public const int Trworkinghr = 2131428258;
            
            public const int UsefulArabicListView = 2131428259;
            
            public const int VideoID = 2131428260;
            
            public const int ViewSampleMenu = 2131427919;
            
            public const int View_banner = 2131428261;
            
            public const int aM_sectionlayout = 2131428262;
            
            public const int about_text = 2131428263;
            
            public const int absoluteLayout1 = 2131427843;
            
            public const int ac = 2131428264;
            
            public const int acArea = 2131428265;
            
            public const int acIcon = 2131428266;
            
            public const int acListView = 2131428267;
            
            public const int acName = 2131428268;
            
            public const int actionMenuBack = 2131428269;
            
            public const int action_bar = 2131427374;
            
            public const int action_bar_activity_content = 2131427329;
            
            public const int action_bar_container = 2131427373;
            
            public const int action_bar_overlay_layout = 2131427377;
            
            public const int action_bar_root = 2131427372;
            
            public const int action_bar_subtitle = 2131427381;
            
            public const int action_bar_title = 2131427380;
            
            public const int action_context_bar = 2131427375;
            
            public const int action_menu_divider = 2131427330;
            
            public const int action_menu_presenter = 2131427331;
            
            public const int action_mode_close_button = 2131427382;
            
            public const int activity_chooser_view_content = 2131427383;
            
            public const int adBanner = 2131428270;
            
            public const int adBannerReferenceView = 2131428271;
            
            public const int adBannerView = 2131428272;
            
            public const int adBannerWebView = 2131428273;
            
            public const int adBigBannerLayout = 2131428274;
            
            public const int adView = 2131428275;
            
            public const int adWebView = 2131428276;
            
            public const int ad_Phone = 2131428277;
            
            public const int ad_adVertView = 2131428278;
            
            public const int ad_imgCheckout = 2131428279;
            
            public const int ad_oCuisine = 2131428280;
            
            public const int ad_oPhone = 2131428281;
            
            public const int ad_onlineorderingav = 2131428282;
            
            public const int ad_rest_Image = 2131428283;
            
            public const int ad_sampleService = 2131428284;
            
            public const int ad_tab_Location = 2131428285;
            
            public const int ad_tab_Phone = 2131428286;
            
            public const int ad_tab_webSite = 2131428287;
            
            public const int ad_tl_Img = 2131428288;
            
            public const int ad_website = 2131428289;
            
            public const int adbanner = 2131428290;
            
            public const int adbannerFastFood = 2131428291;
            
            public const int adbannerImage = 2131428292;
            
            public const int adbtnMap = 2131428293;
            
            public const int adbtnRes = 2131428294;
            
            public const int adessdesc = 2131428295;
            
            public const int adlin = 2131428296;
            
            public const int admissionRow = 2131428297;
            
            public const int adoThrs = 2131428298;
            
            public const int adsbanner = 2131428299;
            
            public const int adtessadetails = 2131428300;
            
            public const int adtxttitle = 2131428301;
            
            public const int adv_layout = 2131428302;
            
            public const int adv_tlShop_row2 = 2131428303;
            
            public const int adv_tlShop_table = 2131428304;
            
            public const int adv_view = 2131428305;
            
            public const int advertBanner = 2131428306;
            
            public const int advheading = 2131428307;
            
            public const int adview1 = 2131428308;
            
            public const int advt = 2131428309;
            
            public const int advtWithPadding = 2131428310;
            
            public const int allContent1 = 2131428311;
            
            public const int alpha = 2131428312;
            
            public const int alphaBtn = 2131428313;
            
            public const int alphaSearchBtn = 2131428314;
            
            public const int always = 2131427343;
            
            public const int amount = 2131428315;
            
            public const int appimageview = 2131428316;
            
            public const int aprilbtn = 2131428317;
            
            public const int area = 2131428318;
            
            public const int areatxt = 2131428319;
            
            public const int artConTitle = 2131428320;
            
            public const int artCuListView = 2131428321;
            
            public const int artTitleView = 2131428322;
            
            public const int ascendigDivider = 2131428323;
            
            public const int ascendigDividerTR = 2131428324;
            
            public const int asd = 2131428325;
            
            public const int aucare_btncallRes = 2131428326;
            
            public const int aucare_btncancelRes = 2131428327;
            
            public const int aucare_btnshareemail = 2131428328;
            
            public const int aucare_btnsharewhats = 2131428329;
            
            public const int aucare_llRsescreengeneral = 2131428330;
            
            public const int audienceRow = 2131428331;
            
            public const int augustbtn = 2131428332;
            
            public const int autoImg = 2131428333;
            
            public const int autoListView1 = 2131428334;
            
            public const int autoPic = 2131428335;
            
            public const int autoTxt = 2131428336;
            
            public const int autodistance = 2131428337;
            
            public const int azTr1 = 2131428338;
            
            public const int azTr2 = 2131428339;
            
            public const int azTr3 = 2131428340;
            
            public const int azTr4 = 2131428341;
            
            public const int azTr5 = 2131428342;
            
            public const int azTr6 = 2131428343;
            
            public const int azTr7 = 2131428344;
            
            public const int azTrMobile = 2131428345;
            
            public const int azTrOnlineEnquiry = 2131428346;
            
            public const int azTrTelelphone = 2131428347;
            
            public const int azView1 = 2131428348;
            
            public const int azView2 = 2131428349;
            
            public const int azView3 = 2131428350;
            
            public const int azView4 = 2131428351;
            
            public const int azView5 = 2131428352;
            
            public const int azView6 = 2131428353;
            
            public const int azView7 = 2131428354;
            
            public const int azView8 = 2131428355;
            
            public const int azViewEmail = 2131428356;
            
            public const int azViewMobile = 2131428357;
            
            public const int azicCarImagePreview = 2131428358;
            
            public const int azictcColor = 2131428359;
            
            public const int azictcDescription = 2131428360;
            
            public const int azictcEngine = 2131428361;
            
            public const int azictcLocation = 2131428362;
            
            public const int azictcMake = 2131428363;
            
            public const int azictcMilage = 2131428364;
            
            public const int azictcMobile = 2131428365;
            
            public const int azictcModel = 2131428366;
            
            public const int azictcPrice = 2131428367;
            
            public const int azictcYear = 2131428368;
            
            public const int azivSponsor = 2131428369;
            
            public const int bankopenTxt = 2131428370;
            
            public const int banner = 2131428371;
            
            public const int bannerAdView = 2131428372;
            
            public const int bannerImage = 2131428373;
            
            public const int bannerViewID = 2131428374;
            
            public const int bannerad = 2131428375;
            
            public const int bannerads = 2131428376;
            
            public const int barAva = 2131428377;
            
            public const int barDivider = 2131428378;
            
            public const int bedLayout = 2131428379;
            
            public const int beginning = 2131427350;
            
            public const int bookDivider = 2131428380;
            
            public const int bookLayout = 2131428381;
            
            public const int bookNowPopUpLayout = 2131428382;
            
            public const int bookNowRow1 = 2131428383;
            
            public const int bookNowTable = 2131428384;
            
            public const int bookRow = 2131428385;
            
            public const int book_now = 2131427366;
            
            public const int bookingtext = 2131428386;
            
            public const int bookonline = 2131428387;
            
            public const int bottomAdView = 2131428388;
            
            public const int brkft = 2131428389;
            
            public const int brkftDivider = 2131428390;
            
            public const int bsListView = 2131428391;
            
            public const int bslayout = 2131428392;
            
            public const int btn1_dubaiExhi = 2131428393;
            
            public const int btnAbout = 2131427805;
            
            public const int btnAccessViaKilometer = 2131428394;
            
            public const int btnAccessViaTime = 2131428395;
            
            public const int btnAdToWhishList = 2131428396;
            
            public const int btnAddCart = 2131427907;
            
            public const int btnAll = 2131428397;
            
            public const int btnAllList = 2131428398;
            
            public const int btnAlpha = 2131427438;
            
            public const int btnAlphaFilter = 2131428399;
            
            public const int btnArea = 2131427439;
            
            public const int btnAreaFilter = 2131428400;
            
            public const int btnAttachCatalog = 2131428401;
            
            public const int btnAttachCoupon = 2131428402;
            
            public const int btnBC = 2131428403;
            
            public const int btnBackContentType = 2131428404;
            
            public const int btnBook = 2131428405;
            
            public const int btnBookNow = 2131428406;
            
            public const int btnBorderLayout = 2131428407;
            
            public const int btnBuyNow = 2131428408;
            
            public const int btnCalApr = 2131428409;
            
            public const int btnCalAug = 2131428410;
            
            public const int btnCalDec = 2131428411;
            
            public const int btnCalFeb = 2131428412;
            
            public const int btnCalJan = 2131428413;
            
            public const int btnCalJul = 2131428414;
            
            public const int btnCalJun = 2131428415;
            
            public const int btnCalMar = 2131428416;
            
            public const int btnCalMay = 2131428417;
            
            public const int btnCalNov = 2131428418;
            
            public const int btnCalOct = 2131428419;
            
            public const int btnCalSep = 2131428420;
            
            public const int btnCall = 2131428421;
            
            public const int btnCall1 = 2131428422;
            
            public const int btnCheckOut = 2131428423;
            
            public const int btnCheckin = 2131428424;
            
            public const int btnCheckout = 2131427902;
            
            public const int btnCheckoutform = 2131428425;
            
            public const int btnClassifiedsPost = 2131428426;
            
            public const int btnClear = 2131428427;
            
            public const int btnClearArea = 2131428428;
            
            public const int btnClearSearch = 2131427440;
            
            public const int btnCommonAlpha = 2131428429;
            
            public const int btnCommonArea = 2131428430;
            
            public const int btnCommonClear = 2131428431;
            
            public const int btnCommonCuisine = 2131428432;
            
            public const int btnContactEmail = 2131428433;
            
            public const int btnCuisine = 2131427546;
            
            public const int btnDateWiseCalAll = 2131428434;
            
            public const int btnDirection = 2131427959;
            
            public const int btnDirections = 2131428435;
            
            public const int btnDisclaimer = 2131428436;
            
            public const int btnDislike = 2131428437;
            
            public const int btnEmail = 2131428103;
            
            public const int btnEmailApp = 2131428438;
            
            public const int btnEmailM = 2131428439;
            
            public const int btnEmlShr = 2131428440;
            
            public const int btnFB = 2131428441;
            
            public const int btnFaceBook = 2131428442;
            
            public const int btnFacebook = 2131428101;
            
            public const int btnFbShr = 2131428443;
            
            public const int btnFeedback = 2131428444;
            
            public const int btnFilter = 2131428445;
            
            public const int btnFilterCat = 2131427941;
            
            public const int btnFilterCinema = 2131427946;
            
            public const int btnFilterDeals = 2131427944;
            
            public const int btnFilterDining = 2131427943;
            
            public const int btnFilterStores = 2131427942;
            
            public const int btnFollow = 2131428446;
            
            public const int btnFourBox = 2131428447;
            
            public const int btnFullDetails = 2131428448;
            
            public const int btnGPlus = 2131428449;
            
            public const int btnGetDir = 2131428450;
            
            public const int btnGetDirection = 2131428451;
            
            public const int btnGiftsDistance = 2131428452;
            
            public const int btnGiftsGetDirection = 2131428453;
            
            public const int btnHotelAZ = 2131428454;
            
            public const int btnHotelArea = 2131428455;
            
            public const int btnHotelReset = 2131428456;
            
            public const int btnInsViewMap = 2131428457;
            
            public const int btnInsWriteReview = 2131428458;
            
            public const int btnJoinUs = 2131427806;
            
            public const int btnKnwRoute = 2131428459;
            
            public const int btnLeaveReview = 2131428460;
            
            public const int btnLeft = 2131428461;
            
            public const int btnLike = 2131428462;
            
            public const int btnLoadFilterAlpha = 2131428463;
            
            public const int btnLoadFilterArea = 2131428464;
            
            public const int btnLoadFilterReset = 2131428465;
            
            public const int btnLocation = 2131427947;
            
            public const int btnLocatorMap = 2131428466;
            
            public const int btnLook_dubaiExhi = 2131428467;
            
            public const int btnMail = 2131428468;
            
            public const int btnMap = 2131428469;
            
            public const int btnMap1 = 2131428470;
            
            public const int btnMapp = 2131428471;
            
            public const int btnMaps = 2131427457;
            
            public const int btnMgMap = 2131428472;
            
            public const int btnMore = 2131428473;
            
            public const int btnNPSearchPostSearch = 2131428474;
            
            public const int btnNavigate = 2131428475;
            
            public const int btnNearMe = 2131428476;
            
            public const int btnNext = 2131428477;
            
            public const int btnNo = 2131427432;
            
            public const int btnNotify = 2131428478;
            
            public const int btnOriginalPhoto = 2131428479;
            
            public const int btnPlot = 2131427616;
            
            public const int btnPostCar = 2131428480;
            
            public const int btnPostYourClassifieds = 2131427661;
            
            public const int btnPrivacyPolicy = 2131427808;
            
            public const int btnRedeem = 2131428481;
            
            public const int btnRefresh = 2131428482;
            
            public const int btnRentArea = 2131428483;
            
            public const int btnRentBoth = 2131428484;
            
            public const int btnRentSearch = 2131428485;
            
            public const int btnReset = 2131428486;
            
            public const int btnRestMenu = 2131428487;
            
            public const int btnRestSite = 2131428488;
            
            public const int btnRestaurantAlpha = 2131428489;
            
            public const int btnRestaurantArea = 2131428490;
            
            public const int btnRestaurantViewAll = 2131428491;
            
            public const int btnRight = 2131428492;
            
            public const int btnSAll = 2131428493;
            
            public const int btnSMS = 2131428494;
            
            public const int btnSampleConsult = 2131428495;
            
            public const int btnSampleEmail = 2131428496;
            
            public const int btnSampleInvite = 2131428497;
            
            public const int btnSampleWhatsApp = 2131428498;
            
            public const int btnSandR = 2131428499;
            
            public const int btnSave = 2131428500;
            
            public const int btnSearch = 2131427939;
            
            public const int btnSearchAlpha = 2131428501;
            
            public const int btnSearchArea = 2131428502;
            
            public const int btnSearchAuto = 2131427696;
            
            public const int btnSearchFilterAlpha = 2131428503;
            
            public const int btnSearchFilterArea = 2131428504;
            
            public const int btnSearchFilterReset = 2131428505;
            
            public const int btnSearchProperty = 2131427758;
            
            public const int btnSearchShoppingMalls = 2131428108;
            
            public const int btnSeeAll = 2131428506;
            
            public const int btnSeeFullSeason = 2131428041;
            
            public const int btnSendViaPost = 2131428507;
            
            public const int btnSendViaPrivateMessage = 2131428508;
            
            public const int btnSendemail = 2131428509;
            
            public const int btnSendwhatspp = 2131428510;
            
            public const int btnShare = 2131428001;
            
            public const int btnShareEmail = 2131428511;
            
            public const int btnShareFB = 2131428512;
            
            public const int btnShareFacebook = 2131428513;
            
            public const int btnShareOnEmail = 2131428514;
            
            public const int btnShareOnWhtsapp = 2131428515;
            
            public const int btnShareTW = 2131428516;
            
            public const int btnShareTwitter = 2131428517;
            
            public const int btnShareWA = 2131428518;
            
            public const int btnShareWhatsApp = 2131428519;
            
            public const int btnShareWhatssApp = 2131428520;
            
            public const int btnShareinEmail = 2131428521;
            
            public const int btnShareinFB = 2131428522;
            
            public const int btnShareinSMS = 2131428523;
            
            public const int btnShareinWhatssapp = 2131428524;
            
            public const int btnShopAllList = 2131428525;
            
            public const int btnShopByAlphaList = 2131428526;
            
            public const int btnShopByAreaList = 2131428527;
            
            public const int btnShowAll = 2131428528;
            
            public const int btnShowDirection = 2131428529;
            
            public const int btnShowTimings = 2131427617;
            
            public const int btnSimilarItems = 2131428530;
            
            public const int btnSms = 2131428531;
            
            public const int btnSocial = 2131428532;
            
            public const int btnSocialFacebook = 2131428533;
            
            public const int btnSocialMail = 2131428534;
            
            public const int btnSocialTwitter = 2131428535;
            
            public const int btnSocialWhatssapp = 2131428536;
            
            public const int btnStreetView = 2131427950;
            
            public const int btnSubmit = 2131428537;
            
            public const int btnTW = 2131428538;
            
            public const int btnTerms = 2131427807;
            
            public const int btnTips = 2131427456;
            
            public const int btnTotal = 2131428539;
            
            public const int btnTweeter = 2131428540;
            
            public const int btnTwitShr = 2131428541;
            
            public const int btnTwitter = 2131428102;
            
            public const int btnViewAllPropSearch = 2131428542;
            
            public const int btnViewMap = 2131428543;
            
            public const int btnWApp = 2131428544;
            
            public const int btnWatsShr = 2131428545;
            
            public const int btnWhatsApp = 2131428104;
            
            public const int btnWhatsapp = 2131428546;
            
            public const int btnWhatss = 2131428547;
            
            public const int btnWhatssApp = 2131428548;
            
            public const int btnYes = 2131427433;
            
            public const int btn_All = 2131428549;
            
            public const int btn_Alpha = 2131428550;
            
            public const int btn_Area = 2131428551;
            
            public const int btn_Cuisine = 2131428552;
            
            public const int btn_Home = 2131428553;
            
            public const int btn_Search = 2131428554;
            
            public const int btn_bs_Email = 2131428555;
            
            public const int btn_bs_More = 2131428556;
            
            public const int btn_bs_Whtsapp = 2131428557;
            
            public const int btn_bs_call = 2131428558;
            
            public const int btn_email = 2131428559;
            
            public const int btn_facebook = 2131428560;
            
            public const int btn_filteralpha = 2131428561;
            
            public const int btn_filterarea = 2131428562;
            
            public const int btn_reset = 2131428563;
            
            public const int btn_restBack_1 = 2131428564;
            
            public const int btn_restMap_1 = 2131428565;
            
            public const int btn_twitter = 2131428566;
            
            public const int btn_whatsapp = 2131428567;
            
            public const int btnbook = 2131428568;
            
            public const int btnemail = 2131428569;
            
            public const int btnfb = 2131428570;
            
            public const int btngmap = 2131428571;
            
            public const int btnmail = 2131428572;
            
            public const int btnmap1 = 2131428573;
            
            public const int btnnav = 2131428574;
            
            public const int btnsearchAlpha = 2131428575;
            
            public const int btnsearchArea = 2131428576;
            
            public const int btnshare = 2131427853;
            
            public const int btnshowAll = 2131428577;
            
            public const int btnsms = 2131428578;
            
            public const int btntwt = 2131428579;
            
            public const int btnviewfullsize = 2131428580;
            
            public const int btnware = 2131428581;
            
            public const int btnwhats = 2131428582;
            
            public const int btnzTrips = 2131428583;
            
            public const int butnget = 2131428584;
            
            public const int button1 = 2131428585;
            
            public const int button2 = 2131428586;
            
            public const int button3 = 2131428587;
            
            public const int buttonAlpha = 2131428588;
            
            public const int buttonArea = 2131428589;
            
            public const int buttonArea2 = 2131428590;
            
            public const int buttonClear = 2131428591;
            
            public const int buttonReset = 2131428592;
            
            public const int buttonSearch = 2131428593;
            
            public const int buyButton = 2131427362;
            
            public const int buy_now = 2131427367;
            
            public const int buy_with_google = 2131427368;
            
            public const int cTextOne = 2131428594;
            
            public const int caduEstabImage = 2131428595;
            
            public const int caduEstabName = 2131428596;
            
            public const int calendar = 2131428597;
            
            public const int carOrder = 2131428598;
            
            public const int carPic = 2131428599;
            
            public const int carslistView = 2131428600;
            
            public const int casdEstabCategory = 2131428601;
            
            public const int casualDiningViewclaArea = 2131428602;
            
            public const int casualDiningViewimg = 2131428603;
            
            public const int cat_img = 2131428604;
            
            public const int category = 2131428605;
            
            public const int categoryRoot = 2131428606;
            
            public const int categoryRow = 2131428607;
            
            public const int cfPropLocation = 2131428608;
            
            public const int cfPropPrice = 2131428609;
            
            public const int cfPropSpinnerTV = 2131428610;
            
            public const int cfPropTitle = 2131428611;
            
            public const int checkBtn = 2131428612;
            
            public const int checkButton = 2131428613;
            
            public const int checkIn = 2131428614;
            
            public const int checkOut = 2131428615;
            
            public const int checkOutImageView = 2131428616;
            
            public const int checkbox = 2131427391;
            
            public const int checkout1 = 2131428617;
            
            public const int checkout2 = 2131428618;
            
            public const int checkout3 = 2131428619;
            
            public const int checkout4 = 2131428620;
            
            public const int checkoutFooter = 2131428621;
            
            public const int checkout_layout = 2131428622;
            
            public const int checkvia = 2131428623;
            
            public const int checkviadalteren = 2131428624;
            
            public const int checkviaemail = 2131428625;
            
            public const int checkviaphone = 2131428626;
            
            public const int chkComments = 2131428627;
            
            public const int chkEmail = 2131428628;
            
            public const int chkName = 2131428629;
            
            public const int chkPhone = 2131428630;
            
            public const int chkd_img = 2131428631;
            
            public const int chkd_txt = 2131428632;
            
            public const int cinemaBackIconView = 2131428633;
            
            public const int cinemaLastSeenMoviesIcon = 2131428634;
            
            public const int cinemaPlotIcon = 2131428635;
            
            public const int cinemaShareIconView = 2131428636;
            
            public const int cinemaTrailersIcon = 2131428637;
            
            public const int cinemabookNowIcon = 2131428638;
            
            public const int claCuisine = 2131428639;
            
            public const int claDescription = 2131428640;
            
            public const int claHours = 2131428641;
            
            public const int claLocation = 2131428642;
            
            public const int claName = 2131428643;
            
            public const int claTableLayout = 2131428644;
            
            public const int claTelNo = 2131428645;
            
            public const int classic = 2131427369;
            
            public const int classifiedsContainer = 2131428646;
            
            public const int classifiedsGeneralHome_listView = 2131428647;
            
            public const int classifiedsGeneralList_listView = 2131428648;
            
            public const int clear = 2131428649;
            
            public const int clearsetting = 2131428650;
            
            public const int clrWebsite = 2131428651;
            
            public const int clrimage = 2131428652;
            
            public const int cmail_dubaiExhi = 2131428653;
            
            public const int cmpnyname = 2131428654;
            
            public const int cofSEstabName = 2131428655;
            
            public const int coffeeShopsAdView = 2131428656;
            
            public const int coffeeShopsListView = 2131428657;
            
            public const int colLayout = 2131428658;
            
            public const int collapseActionView = 2131427344;
            
            public const int comments = 2131428659;
            
            public const int commingSoon = 2131428660;
            
            public const int commonHomeListView = 2131428661;
            
            public const int commonRestListWebView = 2131428662;
            
            public const int confirm_inquiry = 2131428663;
            
            public const int consrLayout = 2131428664;
            
            public const int contLlcheckIn = 2131428665;
            
            public const int contactNumberTextView = 2131428666;
            
            public const int contactRow = 2131428667;
            
            public const int contactUtxt = 2131428668;
            
            public const int contentCount = 2131428669;
            
            public const int contentKm = 2131428670;
            
            public const int contentKms = 2131428671;
            
            public const int contentList = 2131428672;
            
            public const int contentListView = 2131428673;
            
            public const int contentName = 2131428674;
            
            public const int contentNameTextView = 2131428675;
            
            public const int content_ad = 2131428676;
            
            public const int contentlistView = 2131428677;
            
            public const int copyid = 2131428678;
            
            public const int coreMuseumView = 2131428679;
            
            public const int cuisineCat = 2131428680;
            
            public const int cuisineName = 2131428681;
            
            public const int cuisineTextView = 2131428682;
            
            public const int cuisine_desc = 2131428683;
            
            public const int cuisines = 2131428684;
            
            public const int cuisinetype = 2131428685;
            
            public const int currency = 2131428686;
            
            public const int custListView = 2131428687;
            
            public const int customAction_relativeLayout = 2131428688;
            
            public const int customAction_textView = 2131428689;
            
            public const int customEnqDetLayout = 2131428690;
            
            public const int customMviewDesign = 2131428691;
            
            public const int customWeb = 2131428692;
            
            public const int customlayout = 2131428693;
            
            public const int cvSubAdBanner = 2131428694;
            
            public const int datReserveDate = 2131428695;
            
            public const int dataLayout = 2131428696;
            
            public const int dataTable = 2131428697;
            
            public const int dateDisplay = 2131428140;
            
            public const int datePicker = 2131428698;
            
            public const int datePicker1 = 2131428699;
            
            public const int datePickerDate = 2131428700;
            
            public const int dateResBanking = 2131428701;
            
            public const int dateTime = 2131428702;
            
            public const int datedp = 2131428703;
            
            public const int day = 2131428704;
            
            public const int dayNurBanner = 2131428705;
            
            public const int dayspin = 2131428706;
            
            public const int dchDetailDistaceValue = 2131428707;
            
            public const int dchDetailPhoneLabel = 2131428708;
            
            public const int dchDetailWebsite = 2131428709;
            
            public const int ddlAccomLocation = 2131428710;
            
            public const int ddlAccomMaxPrice = 2131428711;
            
            public const int ddlAccomMinPrice = 2131428712;
            
            public const int ddlAccomNoBedrooms = 2131428713;
            
            public const int ddlBedrooms = 2131427754;
            
            public const int ddlCarMake = 2131427692;
            
            public const int ddlDay = 2131428714;
            
            public const int ddlLocation = 2131427543;
            
            public const int ddlMaximumPrice = 2131427751;
            
            public const int ddlMinimumPrice = 2131427748;
            
            public const int ddlNOP = 2131427863;
            
            public const int ddlOLRDay = 2131428715;
            
            public const int ddlOLRTo = 2131428716;
            
            public const int ddlResTime = 2131428717;
            
            public const int ddlReserveTime = 2131428718;
            
            public const int ddlTeeTimeDay = 2131428719;
            
            public const int ddlTime = 2131427541;
            
            public const int ddlWeekday = 2131427937;
            
            public const int ddlYear = 2131427695;
            
            public const int ddlday = 2131428028;
            
            public const int ddldayContact = 2131428720;
            
            public const int ddldayofWeek = 2131428721;
            
            public const int ddlrestresNOP = 2131428722;
            
            public const int ddlrestresTime = 2131428723;
            
            public const int deals = 2131427862;
            
            public const int deals_background = 2131428724;
            
            public const int deals_background_title = 2131428725;
            
            public const int deals_banner_webview = 2131428726;
            
            public const int deals_item = 2131428727;
            
            public const int decemberbtn = 2131428728;
            
            public const int default_activity_button = 2131427386;
            
            public const int delAddress = 2131428729;
            
            public const int departmentStoreList = 2131428730;
            
            public const int descAddress = 2131428731;
            
            public const int descriptionRow = 2131428732;
            
            public const int detailAdBanner = 2131428733;
            
            public const int detailRow = 2131428734;
            
            public const int detailsTable = 2131428735;
            
            public const int detailsTbl = 2131428736;
            
            public const int detailsheaderview = 2131428737;
            
            public const int dialog = 2131427348;
            
            public const int dim1 = 2131428738;
            
            public const int dim2 = 2131428739;
            
            public const int diningBGrelativelayout = 2131428740;
            
            public const int dinners = 2131428741;
            
            public const int directionButton = 2131428742;
            
            public const int disRow = 2131428743;
            
            public const int disableHome = 2131427337;
            
            public const int distanceFastFoodTxt = 2131428744;
            
            public const int distanceInk = 2131428745;
            
            public const int divider1 = 2131428746;
            
            public const int dlgreslayout = 2131428747;
            
            public const int dnListRowContainer = 2131428748;
            
            public const int dpResdate = 2131428749;
            
            public const int dpReservationDate = 2131428750;
            
            public const int dpReserve = 2131427540;
            
            public const int dpResetrvation = 2131428751;
            
            public const int dpTeeTime = 2131428029;
            
            public const int dpjoin = 2131428752;
            
            public const int dprestresDate = 2131428753;
            
            public const int dptee = 2131428754;
            
            public const int dropdown = 2131427349;
            
            public const int durationRow = 2131428755;
            
            public const int each_icon = 2131428756;
            
            public const int editQuantity = 2131428757;
            
            public const int editText1 = 2131428758;
            
            public const int editText2SF = 2131428759;
            
            public const int editText7 = 2131428760;
            
            public const int editTextMessage = 2131428761;
            
            public const int edit_query = 2131427394;
            
            public const int electListView = 2131428762;
            
            public const int electronics_list = 2131428763;
            
            public const int emButton = 2131428764;
            
            public const int email = 2131428765;
            
            public const int emailBtn = 2131428766;
            
            public const int emailButton = 2131428767;
            
            public const int emailLayout = 2131428768;
            
            public const int emailShare = 2131428769;
            
            public const int emailbtn = 2131428770;
            
            public const int end = 2131427351;
            
            public const int enquiryemail = 2131428771;
            
            public const int enquiryname = 2131428772;
            
            public const int enquiryphone = 2131428773;
            
            public const int eoSearchList = 2131428774;
            
            public const int eshoppingItemList = 2131428775;
            
            public const int evd = 2131428776;
            
            public const int evdaddress = 2131428777;
            
            public const int evddesc = 2131428778;
            
            public const int evdhours = 2131428779;
            
            public const int evdimage = 2131428780;
            
            public const int evdopen = 2131428781;
            
            public const int evdtel = 2131428782;
            
            public const int evdtextView8 = 2131428783;
            
            public const int evdtitle = 2131428784;
            
            public const int evdtitle2 = 2131428785;
            
            public const int evdwebsite = 2131428786;
            
            public const int eventListImage = 2131428787;
            
            public const int eventLogo = 2131428788;
            
            public const int eventsIMg = 2131428789;
            
            public const int exDetailLayout = 2131428790;
            
            public const int expMenu = 2131428791;
            
            public const int expand_activities_button = 2131427384;
            
            public const int expanded_menu = 2131427390;
            
            public const int fButton = 2131428792;
            
            public const int fRaiseTable = 2131428793;
            
            public const int facebook = 2131428794;
            
            public const int facebookBtn = 2131428795;
            
            public const int facebookShare = 2131428796;
            
            public const int facebookbtn = 2131428797;
            
            public const int fastFoodDescTxt = 2131428798;
            
            public const int fastFoodImage = 2131428799;
            
            public const int fastFoodLocTxt = 2131428800;
            
            public const int fastFoodTimingTxt = 2131428801;
            
            public const int fastFoodTitleTxt = 2131428802;
            
            public const int fastfoodBookTableRow = 2131428803;
            
            public const int fastfoodDeal = 2131428804;
            
            public const int fastfoodDealsAdv = 2131428805;
            
            public const int fastfoodDealsTableRow = 2131428806;
            
            public const int fastfoodExcusive = 2131428807;
            
            public const int fastfoodOrderOnLine = 2131428808;
            
            public const int fastfoodServicetelTableRow = 2131428809;
            
            public const int fastfoodStarterTableRow = 2131428810;
            
            public const int fastfoodTableRowAdv = 2131428811;
            
            public const int fastfoodTipstxt = 2131428812;
            
            public const int fastfoodWebsiteTableRow = 2131428813;
            
            public const int fb = 2131428814;
            
            public const int fbBtn = 2131428815;
            
            public const int fbshare = 2131428816;
            
            public const int fbutton = 2131428817;
            
            public const int februarybtn = 2131428818;
            
            public const int feedbackBtn = 2131428819;
            
            public const int filterAlphaButton = 2131428820;
            
            public const int filterAreaButton = 2131428821;
            
            public const int filterClearButton = 2131428822;
            
            public const int firstName = 2131428823;
            
            public const int frmlay = 2131428824;
            
            public const int fullExhibitionCalendar = 2131428825;
            
            public const int furnitureList = 2131428826;
            
            public const int gcbookWishListButton = 2131428827;
            
            public const int gcshareButton = 2131428828;
            
            public const int getDeal = 2131428829;
            
            public const int giftsListView = 2131428830;
            
            public const int grayscale = 2131427370;
            
            public const int gridSearch = 2131428831;
            
            public const int gridSearchFor = 2131428832;
            
            public const int gridViewBookNow = 2131428833;
            
            public const int gridViewBookNowCinema = 2131428834;
            
            public const int gridviewBookNow = 2131427629;
            
            public const int groupShopDetail = 2131428835;
            
            public const int groupitemareatitle = 2131428836;
            
            public const int groupitemicon = 2131428837;
            
            public const int groupitemrowlayout = 2131428838;
            
            public const int groupitemtitle = 2131428839;
            
            public const int groupitemtitlekm = 2131428840;
            
            public const int gsCnt = 2131428841;
            
            public const int gsDistance = 2131428842;
            
            public const int gsIcon = 2131428843;
            
            public const int gsLicenseType = 2131428844;
            
            public const int gsShopListLayout = 2131428845;
            
            public const int gswebView = 2131428846;
            
            public const int gvDigits = 2131427660;
            
            public const int gvNoPlatesSearch = 2131428847;
            
            public const int gvSearchBedrooms = 2131427744;
            
            public const int gvSearchMake = 2131427685;
            
            public const int gvSearchType = 2131427740;
            
            public const int hairnbeautyList1 = 2131428848;
            
            public const int headerWebView = 2131428849;
            
            public const int headingEduName = 2131428850;
            
            public const int hnbList = 2131428851;
            
            public const int hnballBtn = 2131428852;
            
            public const int hnbalphaBtn = 2131428853;
            
            public const int hnbareaBtn = 2131428854;
            
            public const int holo_dark = 2131427357;
            
            public const int holo_light = 2131427358;
            
            public const int home = 2131427328;
            
            public const int homeAdimage = 2131428855;
            
            public const int homeAdimagecontainer = 2131428856;
            
            public const int homeAsUp = 2131427338;
            
            public const int homeDetailAddressValue = 2131428857;
            
            public const int homeDetailAreaValue = 2131428858;
            
            public const int homeDetailDescValue = 2131428859;
            
            public const int homeDetailHeaderValue = 2131428860;
            
            public const int homeDetailImage = 2131428861;
            
            public const int homeDetailPhoneNo = 2131428862;
            
            public const int homeDetailTableLayout = 2131428863;
            
            public const int homeDetailTime = 2131428864;
            
            public const int homeWebLink = 2131428865;
            
            public const int homeapplianceslistView = 2131428866;
            
            public const int homecat_img = 2131428867;
            
            public const int horizaontalBanner = 2131428868;
            
            public const int horizontalScrollView1 = 2131427640;
            
            public const int horizontalScrollView2 = 2131427653;
            
            public const int hotadTbl = 2131428869;
            
            public const int hotelAdBanner = 2131428870;
            
            public const int hotelDistance = 2131428871;
            
            public const int hotelEmail = 2131428872;
            
            public const int hotelSnippet = 2131428873;
            
            public const int hotelWebSite = 2131428874;
            
            public const int hotelphone = 2131428875;
            
            public const int hotels_list = 2131428876;
            
            public const int hoursVal = 2131428877;
            
            public const int hours_container = 2131428878;
            
            public const int hrs = 2131428879;
            
            public const int hscrlComingSoon = 2131427972;
            
            public const int hscrlNowShowing = 2131427968;
            
            public const int hybrid = 2131427354;
            
            public const int icon = 2131427388;
            
            public const int iconImage = 2131428880;
            
            public const int idComments = 2131428881;
            
            public const int idShareShopping = 2131428882;
            
            public const int ifRoom = 2131427345;
            
            public const int imMall = 2131428883;
            
            public const int imMedicalServicesLogo = 2131428884;
            
            public const int image = 2131427385;
            
            public const int imageButton1 = 2131428885;
            
            public const int imageView1 = 2131427448;
            
            public const int imageView2 = 2131427779;
            
            public const int imageViewHeaderBack = 2131428886;
            
            public const int imageViewPlaceIcon = 2131428887;
            
            public const int imagebtnfriday = 2131428136;
            
            public const int imagebtnlogo = 2131428138;
            
            public const int imagebtnmonday = 2131428132;
            
            public const int imagebtnpickaday = 2131428139;
            
            public const int imagebtnsaturday = 2131428137;
            
            public const int imagebtnsunday = 2131428131;
            
            public const int imagebtnthursday = 2131428135;
            
            public const int imagebtntuesday = 2131428133;
            
            public const int imagebtnwednesday = 2131428134;
            
            public const int img = 2131428888;
            
            public const int imgADNursery = 2131428889;
            
            public const int imgAd = 2131428890;
            
            public const int imgAdBanner = 2131428891;
            
            public const int imgArrow = 2131428892;
            
            public const int imgBSIcon = 2131428893;
            
            public const int imgBanner = 2131428894;
            
            public const int imgBannerAd = 2131428895;
            
            public const int imgBannerAdv = 2131428896;
            
            public const int imgBigBanner = 2131428897;
            
            public const int imgBookNow = 2131427628;
            
            public const int imgBtnShare = 2131428898;
            
            public const int imgCS1 = 2131427644;
            
            public const int imgCS2 = 2131427645;
            
            public const int imgCS3 = 2131427646;
            
            public const int imgCS4 = 2131427647;
            
            public const int imgCS5 = 2131427648;
            
            public const int imgCS6 = 2131427649;
            
            public const int imgCS7 = 2131427650;
            
            public const int imgCS8 = 2131427651;
            
            public const int imgCS9 = 2131427652;
            
            public const int imgCastDirector = 2131427618;
            
            public const int imgCheckout = 2131428899;
            
            public const int imgCinema = 2131427607;
            
            public const int imgCinemaDir = 2131428900;
            
            public const int imgCinemaMovieTrailerPlay = 2131428901;
            
            public const int imgCinemaTrailers = 2131427622;
            
            public const int imgCommon = 2131428902;
            
            public const int imgCoupon = 2131428903;
            
            public const int imgDL = 2131428904;
            
            public const int imgDayNurseries = 2131428905;
            
            public const int imgDeals = 2131427844;
            
            public const int imgDetailAD = 2131428906;
            
            public const int imgDetailLogo = 2131428907;
            
            public const int imgDetailView = 2131428908;
            
            public const int imgDubaiPrizeBond = 2131428909;
            
            public const int imgEduView = 2131428910;
            
            public const int imgEvent = 2131428911;
            
            public const int imgEvents = 2131428912;
            
            public const int imgFreeExhibition = 2131428913;
            
            public const int imgGenDetail = 2131428914;
            
            public const int imgGiftShop = 2131428915;
            
            public const int imgHeader = 2131427809;
            
            public const int imgHome = 2131428916;
            
            public const int imgIcon = 2131428917;
            
            public const int imgIconAddress = 2131427464;
            
            public const int imgIconApr = 2131428033;
            
            public const int imgIconArea = 2131427460;
            
            public const int imgIconAug = 2131428060;
            
            public const int imgIconBedroom = 2131427673;
            
            public const int imgIconBookNow = 2131428053;
            
            public const int imgIconBookNowDetail = 2131428918;
            
            public const int imgIconBookOnline = 2131427482;
            
            public const int imgIconCarColor = 2131427708;
            
            public const int imgIconCarEngine = 2131427704;
            
            public const int imgIconCarKilometer = 2131427712;
            
            public const int imgIconCarModel = 2131427700;
            
            public const int imgIconCastDirectorDetail = 2131428919;
            
            public const int imgIconDay = 2131428127;
            
            public const int imgIconDec = 2131428039;
            
            public const int imgIconDistance = 2131427468;
            
            public const int imgIconEmail = 2131427506;
            
            public const int imgIconFeb = 2131428031;
            
            public const int imgIconFood = 2131427551;
            
            public const int imgIconJan = 2131428030;
            
            public const int imgIconJul = 2131428059;
            
            public const int imgIconJune = 2131428057;
            
            public const int imgIconMar = 2131428032;
            
            public const int imgIconMay = 2131428034;
            
            public const int imgIconMobile = 2131427677;
            
            public const int imgIconNov = 2131428038;
            
            public const int imgIconNowPlayingDetail = 2131428920;
            
            public const int imgIconOct = 2131428037;
            
            public const int imgIconOnline = 2131427856;
            
            public const int imgIconOperaEventDate = 2131428046;
            
            public const int imgIconOrderOnline = 2131427594;
            
            public const int imgIconOrgniser = 2131428067;
            
            public const int imgIconPE = 2131428087;
            
            public const int imgIconPhone = 2131427680;
            
            public const int imgIconPrice = 2131427671;
            
            public const int imgIconRefNo = 2131427668;
            
            public const int imgIconSampleMenu = 2131427513;
            
            public const int imgIconSep = 2131428035;
            
            public const int imgIconShareDetail = 2131428921;
            
            public const int imgIconShowTime = 2131428049;
            
            public const int imgIconShowTimesDetail = 2131428922;
            
            public const int imgIconStoreLocator = 2131427503;
            
            public const int imgIconTicket = 2131428070;
            
            public const int imgIconTipsDetail = 2131428923;
            
            public const int imgIconTrailersDetail = 2131428924;
            
            public const int imgIconVenue = 2131428064;
            
            public const int imgIconWebsite = 2131427475;
            
            public const int imgIconYear = 2131427717;
            
            public const int imgIconarrow = 2131428025;
            
            public const int imgIconwarr = 2131427529;
            
            public const int imgInstLogo = 2131428925;
            
            public const int imgInsurance = 2131428926;
            
            public const int imgLogoCinemas = 2131428927;
            
            public const int imgMainImg = 2131428928;
            
            public const int imgMore = 2131428929;
            
            public const int imgMovie = 2131427976;
            
            public const int imgMovieInfo = 2131427977;
            
            public const int imgNS1 = 2131427631;
            
            public const int imgNS2 = 2131427632;
            
            public const int imgNS3 = 2131427633;
            
            public const int imgNS4 = 2131427634;
            
            public const int imgNS5 = 2131427635;
            
            public const int imgNS6 = 2131427636;
            
            public const int imgNS7 = 2131427637;
            
            public const int imgNS8 = 2131427638;
            
            public const int imgNS9 = 2131427639;
            
            public const int imgNoEvent = 2131428930;
            
            public const int imgNoPlateArabic = 2131428931;
            
            public const int imgOperaEvents = 2131428092;
            
            public const int imgRest = 2131428932;
            
            public const int imgRestImage = 2131428933;
            
            public const int imgRestr = 2131428934;
            
            public const int imgRests = 2131428935;
            
            public const int imgShadow = 2131427845;
            
            public const int imgShopDeatil9 = 2131428936;
            
            public const int imgShow = 2131428937;
            
            public const int imgSpnImage = 2131428938;
            
            public const int imgSubAdBanner = 2131428939;
            
            public const int imgTrailer = 2131428940;
            
            public const int imgTrailerPlay = 2131427626;
            
            public const int imgTrailerPlayTop = 2131427627;
            
            public const int imgView = 2131428941;
            
            public const int imgViewActivityBanner = 2131427489;
            
            public const int imgViewArtCulture = 2131427450;
            
            public const int imgViewCasualDining = 2131427548;
            
            public const int imgViewCinema = 2131427610;
            
            public const int imgViewCinemaMovie = 2131428942;
            
            public const int imgViewCoffeeShop = 2131427952;
            
            public const int imgViewCoffeeShops = 2131427760;
            
            public const int imgViewDayNurseries = 2131427838;
            
            public const int imgViewDeptStore = 2131428107;
            
            public const int imgViewEducation = 2131427872;
            
            public const int imgViewFastFoods = 2131427885;
            
            public const int imgViewFineDining = 2131427490;
            
            public const int imgViewGifts = 2131427913;
            
            public const int imgViewHB = 2131427524;
            
            public const int imgViewInsurance = 2131427930;
            
            public const int imgViewLogo = 2131428943;
            
            public const int imgViewMall = 2131427948;
            
            public const int imgViewNightLife = 2131428006;
            
            public const int imgViewOperaHouse = 2131428082;
            
            public const int imgViewShopMoreShop = 2131428112;
            
            public const int imgViewSuperMarket = 2131428114;
            
            public const int imgViewThemeNights = 2131428125;
            
            public const int imgViewTransport = 2131428944;
            
            public const int img_container = 2131428945;
            
            public const int img_icon = 2131428946;
            
            public const int imgadbanner = 2131428947;
            
            public const int imgbanner = 2131428948;
            
            public const int imgbannerad = 2131428949;
            
            public const int imgbtncontactus = 2131427426;
            
            public const int imgbusinessservice = 2131428950;
            
            public const int imgjobs = 2131428951;
            
            public const int imgroyal = 2131428061;
            
            public const int imgruler = 2131428952;
            
            public const int imgv1 = 2131428953;
            
            public const int imgview = 2131428954;
            
            public const int imgviewIcon = 2131427443;
            
            public const int imgviewMongoContent = 2131428955;
            
            public const int impNosTelRelativeLayout = 2131428956;
            
            public const int inputcontactno = 2131428957;
            
            public const int inputemail = 2131428958;
            
            public const int inputfirstname = 2131428959;
            
            public const int insItemWrapperID = 2131428960;
            
            public const int instAreas = 2131428961;
            
            public const int instName = 2131428962;
            
            public const int insurancesAdView = 2131428963;
            
            public const int insurancesBtnAlpha = 2131428964;
            
            public const int insurancesBtnArea = 2131428965;
            
            public const int insurancesBtnViewAll = 2131428966;
            
            public const int insurancesListView = 2131428967;
            
            public const int interDivider = 2131428968;
            
            public const int interVa = 2131428969;
            
            public const int interestview = 2131428970;
            
            public const int item_kms = 2131428971;
            
            public const int item_name = 2131428972;
            
            public const int item_subtitle = 2131428973;
            
            public const int item_title = 2131428974;
            
            public const int ivAdBanner = 2131428975;
            
            public const int ivAuto = 2131427697;
            
            public const int ivAutoIcon = 2131427767;
            
            public const int ivBedroomIcon = 2131427827;
            
            public const int ivCMArrow = 2131428976;
            
            public const int ivCMIcon = 2131428977;
            
            public const int ivComingSoonMovies = 2131428978;
            
            public const int ivComingSoonMovies1 = 2131428979;
            
            public const int ivComingSoonMovies2 = 2131428980;
            
            public const int ivComingSoonMovies3 = 2131428981;
            
            public const int ivComingSoonMovies4 = 2131428982;
            
            public const int ivComingSoonMovies5 = 2131428983;
            
            public const int ivComingSoonMovies6 = 2131428984;
            
            public const int ivComingSoonMovies7 = 2131428985;
            
            public const int ivComingSoonMovies8 = 2131428986;
            
            public const int ivGeneralIcon = 2131427792;
            
            public const int ivMake = 2131427782;
            
            public const int ivNoPlateOman = 2131427734;
            
            public const int ivNowShowingMovies = 2131428987;
            
            public const int ivNowShowingMovies1 = 2131428988;
            
            public const int ivNowShowingMovies2 = 2131428989;
            
            public const int ivNowShowingMovies3 = 2131428990;
            
            public const int ivNowShowingMovies4 = 2131428991;
            
            public const int ivNowShowingMovies5 = 2131428992;
            
            public const int ivNowShowingMovies6 = 2131428993;
            
            public const int ivNowShowingMovies7 = 2131428994;
            
            public const int ivNowShowingMovies8 = 2131428995;
            
            public const int ivPic = 2131428996;
            
            public const int ivProperty1 = 2131427663;
            
            public const int ivPropertyIcon = 2131427818;
            
            public const int ivSpon = 2131428016;
            
            public const int ivSponserIcon = 2131427778;
            
            public const int ivmainpic = 2131428997;
            
            public const int januarybtn = 2131428998;
            
            public const int julybtn = 2131428999;
            
            public const int junebtn = 2131429000;
            
            public const int kmTV = 2131429001;
            
            public const int kmsName = 2131429002;
            
            public const int kmsText = 2131429003;
            
            public const int labelDist = 2131429004;
            
            public const int lablewithpic = 2131429005;
            
            public const int lateDivider = 2131429006;
            
            public const int lateTable = 2131429007;
            
            public const int latetext = 2131429008;
            
            public const int latlonDetail = 2131429009;
            
            public const int latlonDist = 2131429010;
            
            public const int lay_sample_menu = 2131429011;
            
            public const int layoutCheckoutAsSocialWrapper = 2131429012;
            
            public const int layoutComingSoon = 2131427654;
            
            public const int layoutLeft = 2131429013;
            
            public const int layoutMoviesOne = 2131429014;
            
            public const int layoutMoviesTwo = 2131429015;
            
            public const int layoutReservation = 2131429016;
            
            public const int layoutRunningEvents = 2131428062;
            
            public const int layoutRunningMovies = 2131427641;
            
            public const int layoutVideoAboutMuscat = 2131427486;
            
            public const int layoutjoinus = 2131429017;
            
            public const int lblAddress = 2131429018;
            
            public const int lblBeNotified = 2131429019;
            
            public const int lblCuisine = 2131429020;
            
            public const int lblDescription = 2131429021;
            
            public const int lblDistance = 2131429022;
            
            public const int lblDistanceNum = 2131429023;
            
            public const int lblHoursOpen = 2131429024;
            
            public const int lblInfoPrice = 2131429025;
            
            public const int lblNightDay = 2131429026;
            
            public const int lblOpenTimes = 2131429027;
            
            public const int lblPhone = 2131429028;
            
            public const int lblPhoneNo = 2131429029;
            
            public const int lblPrice = 2131429030;
            
            public const int lblRestName = 2131429031;
            
            public const int lblTel = 2131429032;
            
            public const int lblWebsite = 2131429033;
            
            public const int lblWebsitelink = 2131429034;
            
            public const int lbl_msgbox_details = 2131429035;
            
            public const int lescBase = 2131429036;
            
            public const int lin = 2131429037;
            
            public const int lin1 = 2131429038;
            
            public const int lin11 = 2131429039;
            
            public const int linAdvtBanner = 2131429040;
            
            public const int linBtnDD = 2131429041;
            
            public const int linBtnEmail = 2131429042;
            
            public const int linBtnRdeem = 2131429043;
            
            public const int linBtnSMS = 2131429044;
            
            public const int linCast = 2131429045;
            
            public const int linDialog = 2131429046;
            
            public const int linDirector = 2131429047;
            
            public const int linGenre = 2131429048;
            
            public const int linLangRatTime = 2131429049;
            
            public const int linListEvent1 = 2131429050;
            
            public const int linMovie = 2131429051;
            
            public const int linName = 2131429052;
            
            public const int linOptions = 2131429053;
            
            public const int linOuter = 2131429054;
            
            public const int linShowTimes = 2131429055;
            
            public const int linTimeLayout = 2131429056;
            
            public const int linTimes = 2131429057;
            
            public const int linTrailer = 2131429058;
            
            public const int linTrailerSec = 2131429059;
            
            public const int linadvt = 2131429060;
            
            public const int lineColor = 2131427710;
            
            public const int lineDealer = 2131428019;
            
            public const int lineEngine = 2131427706;
            
            public const int lineKilometer = 2131427714;
            
            public const int lineLocation = 2131427720;
            
            public const int lineMedicalServices = 2131429061;
            
            public const int lineMobile = 2131427721;
            
            public const int lineModel = 2131427702;
            
            public const int lineOnlineEnquiry = 2131427722;
            
            public const int linePhone = 2131427723;
            
            public const int linePrice = 2131427715;
            
            public const int lineView1 = 2131427903;
            
            public const int lineView2 = 2131427905;
            
            public const int lineYear = 2131427719;
            
            public const int linear1CL = 2131429062;
            
            public const int linearLayout = 2131429063;
            
            public const int linearLayout1 = 2131427508;
            
            public const int linearLayout1Checkout = 2131429064;
            
            public const int linearLayoutArtCulture1 = 2131427444;
            
            public const int linearLayoutDayNurseries1 = 2131427835;
            
            public const int linearLayoutEducationList1 = 2131427869;
            
            public const int linearLayoutGiftList1 = 2131427910;
            
            public const int linearLayoutIn = 2131428090;
            
            public const int linearLayoutInsuranceList1 = 2131427927;
            
            public const int linearLayoutNP = 2131429065;
            
            public const int linearLayoutNPOuter = 2131429066;
            
            public const int linearLayoutOuterSF = 2131429067;
            
            public const int linearLayoutRealEstate1 = 2131428022;
            
            public const int linearLayoutSocial = 2131429068;
            
            public const int linearLayout_Resdialog2 = 2131429069;
            
            public const int linearOnlineForm = 2131429070;
            
            public const int linear_ad = 2131429071;
            
            public const int linearemail = 2131429072;
            
            public const int linearlayoutinquiry = 2131429073;
            
            public const int linecol2 = 2131429074;
            
            public const int linecol3 = 2131429075;
            
            public const int linecol4 = 2131429076;
            
            public const int linkVideoAboutMuscat = 2131427487;
            
            public const int linkvideoview = 2131429077;
            
            public const int linlay1 = 2131429078;
            
            public const int linlayonlineenq = 2131429079;
            
            public const int list = 2131429080;
            
            public const int listContainer = 2131429081;
            
            public const int listContentRelativeLayout = 2131429082;
            
            public const int listID = 2131429083;
            
            public const int listItemArea = 2131429084;
            
            public const int listItemTxt = 2131429085;
            
            public const int listItem_ID = 2131429086;
            
            public const int listItem_category = 2131429087;
            
            public const int listMode = 2131427334;
            
            public const int listResults = 2131429088;
            
            public const int listRow = 2131429089;
            
            public const int listShopping = 2131429090;
            
            public const int listView = 2131429091;
            
            public const int listView1 = 2131429092;
            
            public const int listView2 = 2131429093;
            
            public const int listViewEOSearch = 2131429094;
            
            public const int listViewMain = 2131429095;
            
            public const int listViewPlaces = 2131429096;
            
            public const int listViewRentConstnts = 2131429097;
            
            public const int listViewdnName = 2131429098;
            
            public const int list_item = 2131427387;
            
            public const int listrowbg = 2131429099;
            
            public const int listvDeals = 2131429100;
            
            public const int listv_electcontent = 2131429101;
            
            public const int listview = 2131429102;
            
            public const int livingArea = 2131429103;
            
            public const int ll1 = 2131429104;
            
            public const int llAddress = 2131427602;
            
            public const int llArrow = 2131427813;
            
            public const int llBanner = 2131429105;
            
            public const int llBedrooms = 2131427788;
            
            public const int llBlackMain = 2131427726;
            
            public const int llButtons = 2131427431;
            
            public const int llCinemaName = 2131427956;
            
            public const int llComingSoon = 2131427971;
            
            public const int llComingSoonItems = 2131427973;
            
            public const int llComingSoonTitle = 2131427970;
            
            public const int llEnquiry = 2131429106;
            
            public const int llEventCalendarLayout = 2131429107;
            
            public const int llGvDigits = 2131427659;
            
            public const int llGvMake = 2131427684;
            
            public const int llImage = 2131427810;
            
            public const int llIsBlankEmailURL = 2131429108;
            
            public const int llIsBlankMoreinfolink = 2131429109;
            
            public const int llIsBlankOpenURL = 2131429110;
            
            public const int llMain = 2131427515;
            
            public const int llMessage = 2131427429;
            
            public const int llMoreInfoEmail = 2131427858;
            
            public const int llMoreInfoURL = 2131427855;
            
            public const int llMovieCast = 2131427991;
            
            public const int llMovieDescriptions = 2131427981;
            
            public const int llMovieDetails = 2131427980;
            
            public const int llMovieDirector = 2131427986;
            
            public const int llMovieGenre = 2131427982;
            
            public const int llMovieImage = 2131427974;
            
            public const int llMovieLangRatingMins = 2131427984;
            
            public const int llMovieName = 2131427978;
            
            public const int llMoviePlot = 2131427996;
            
            public const int llMovieShare = 2131428000;
            
            public const int llMovieShowTimes = 2131428002;
            
            public const int llMovieTrailer = 2131427998;
            
            public const int llNoPlateSearch = 2131429111;
            
            public const int llNowShowing = 2131427967;
            
            public const int llNowShowingItems = 2131427969;
            
            public const int llNowShowingTitle = 2131427966;
            
            public const int llNumberPlateIcon = 2131427725;
            
            public const int llOnlineEnquiry = 2131429112;
            
            public const int llRestAV = 2131429113;
            
            public const int llRoot = 2131427979;
            
            public const int llScreen = 2131427953;
            
            public const int llScreens = 2131427960;
            
            public const int llSearchBedrooms = 2131427739;
            
            public const int llSearchBedroomsTitle = 2131427743;
            
            public const int llSearchMake = 2131427682;
            
            public const int llSearchOthers = 2131427686;
            
            public const int llSearchProperty = 2131427757;
            
            public const int llSearchTypeTitle = 2131427737;
            
            public const int llShare = 2131429114;
            
            public const int llShowTime = 2131427955;
            
            public const int llSubMain = 2131427851;
            
            public const int llText = 2131427811;
            
            public const int llTips = 2131428099;
            
            public const int llTitle = 2131427427;
            
            public const int llTopSearchOthers = 2131427745;
            
            public const int llViewDigits = 2131427657;
            
            public const int llViewMenu = 2131429115;
            
            public const int llYellowMain = 2131427727;
            
            public const int ll_bs_sharelayout = 2131429116;
            
            public const int llphotosOf = 2131429117;
            
            public const int llreserve = 2131429118;
            
            public const int llshare = 2131429119;
            
            public const int lnrfacebook = 2131429120;
            
            public const int loWidth = 2131429121;
            
            public const int locValue = 2131429122;
            
            public const int locationItem = 2131429123;
            
            public const int locationLayout = 2131429124;
            
            public const int locationText = 2131429125;
            
            public const int locationservicemailink = 2131429126;
            
            public const int lstCommonDining = 2131429127;
            
            public const int lunches = 2131429128;
            
            public const int lv = 2131427886;
            
            public const int lvAd = 2131429129;
            
            public const int lvArtCulture = 2131427441;
            
            public const int lvAutoCars = 2131427655;
            
            public const int lvAutoNoPlates = 2131427656;
            
            public const int lvBanquets = 2131427511;
            
            public const int lvBookyourflight = 2131427521;
            
            public const int lvBusinessServices = 2131427523;
            
            public const int lvCM = 2131427764;
            
            public const int lvCasualDining = 2131427547;
            
            public const int lvClassifieAutoCarListing = 2131429130;
            
            public const int lvClassifieAutoNoPlateListing = 2131429131;
            
            public const int lvClassifiedAutoList = 2131427724;
            
            public const int lvClassifiedGeneralList = 2131427736;
            
            public const int lvClassifiedProperties = 2131427741;
            
            public const int lvClassifiedPropertiesList = 2131427742;
            
            public const int lvCoffeeShops = 2131427759;
            
            public const int lvCommon = 2131429132;
            
            public const int lvContentList = 2131429133;
            
            public const int lvCustomHome = 2131427804;
            
            public const int lvDayNurseries = 2131427833;
            
            public const int lvDeals = 2131427861;
            
            public const int lvDepartmentStores = 2131428106;
            
            public const int lvEOCommon = 2131427881;
            
            public const int lvEducations = 2131427867;
            
            public const int lvFastFoods = 2131427884;
            
            public const int lvFinance = 2131427892;
            
            public const int lvFineDining = 2131427891;
            
            public const int lvFurniture = 2131427894;
            
            public const int lvGeneralList = 2131427735;
            
            public const int lvGiftShops = 2131427908;
            
            public const int lvHairNBeauty = 2131427921;
            
            public const int lvHotel = 2131427924;
            
            public const int lvInsurances = 2131427925;
            
            public const int lvMalls = 2131427940;
            
            public const int lvMedicalServices = 2131427763;
            
            public const int lvMoreShopping = 2131428111;
            
            public const int lvNightLifeBars = 2131428003;
            
            public const int lvRealEstate = 2131428020;
            
            public const int lvRentaCar = 2131428026;
            
            public const int lvSearch = 2131427883;
            
            public const int lvShoppingMalls = 2131428109;
            
            public const int lvStores = 2131427951;
            
            public const int lvSuperMarkets = 2131428113;
            
            public const int lvThNighDay = 2131428129;
            
            public const int lvThemeNights = 2131428124;
            
            public const int lvTravel = 2131428130;
            
            public const int lvcategoriesCustomHome = 2131429134;
            
            public const int lvinterior = 2131427936;
            
            public const int lvmap = 2131429135;
            
            public const int lvreSearch = 2131428027;
            
            public const int lvspa = 2131427538;
            
            public const int lvsportsList = 2131428121;
            
            public const int lvtel = 2131428122;
            
            public const int lytAllMenu = 2131429136;
            
            public const int lytfooterL = 2131429137;
            
            public const int mButton = 2131429138;
            
            public const int mailshare = 2131429139;
            
            public const int mainDetTable = 2131429140;
            
            public const int mainLL = 2131429141;
            
            public const int mainLayout = 2131429142;
            
            public const int mainLayoutArtCulture = 2131427449;
            
            public const int mainLayoutDayNurseries = 2131427837;
            
            public const int mainLayoutEducation = 2131427871;
            
            public const int mainLayoutGifts = 2131427912;
            
            public const int mainLayoutInsurance = 2131427929;
            
            public const int mainLayoutNighLife = 2131428005;
            
            public const int mainLayoutOperaEventsView = 2131428042;
            
            public const int mainLayoutOperaHouse = 2131428081;
            
            public const int mainList = 2131429143;
            
            public const int mainRow = 2131429144;
            
            public const int mainWebViewSK = 2131429145;
            
            public const int mapbanner1 = 2131429146;
            
            public const int marchbtn = 2131429147;
            
            public const int marginTopAdb = 2131429148;
            
            public const int marketPlaceImage = 2131429149;
            
            public const int match_parent = 2131427364;
            
            public const int maxPriceLayout = 2131429150;
            
            public const int maybtn = 2131429151;
            
            public const int medServicesView = 2131429152;
            
            public const int media_route_control_frame = 2131427964;
            
            public const int media_route_disconnect_button = 2131427965;
            
            public const int media_route_list = 2131427961;
            
            public const int media_route_volume_layout = 2131427962;
            
            public const int media_route_volume_slider = 2131427963;
            
            public const int menuCatOutlet = 2131429153;
            
            public const int messagebtn = 2131429154;
            
            public const int middle = 2131427352;
            
            public const int minPriceLayout = 2131429155;
            
            public const int modelDataTV = 2131429156;
            
            public const int modelTV = 2131429157;
            
            public const int monochrome = 2131427371;
            
            public const int movieBannerClick = 2131429158;
            
            public const int mult_cell = 2131429159;
            
            public const int myDatePicker = 2131429160;
            
            public const int myLinearLayout = 2131429161;
            
            public const int myTableRow1 = 2131429162;
            
            public const int myTitle = 2131427814;
            
            public const int myWebView = 2131429163;
            
            public const int mylist_allrestaurants = 2131429164;
            
            public const int mytable = 2131429165;
            
            public const int mytablelayout = 2131429166;
            
            public const int name = 2131429167;
            
            public const int never = 2131427346;
            
            public const int newCinemasBanner = 2131429168;
            
            public const int noContent = 2131429169;
            
            public const int none = 2131427353;
            
            public const int normal = 2131427335;
            
            public const int novemberbtn = 2131429170;
            
            public const int npImgOman = 2131429171;
            
            public const int npNumber1 = 2131429172;
            
            public const int npNumber2 = 2131429173;
            
            public const int npNumber3 = 2131429174;
            
            public const int npTable = 2131429175;
            
            public const int npregNum = 2131429176;
            
            public const int npregNum1 = 2131429177;
            
            public const int octoberbtn = 2131429178;
            
            public const int oeLinLayOnlineEnquiry = 2131429179;
            
            public const int oeTxtDetails = 2131429180;
            
            public const int oeTxtEmail = 2131429181;
            
            public const int oeTxtFirstName = 2131429182;
            
            public const int oeTxtLastName = 2131429183;
            
            public const int oeTxtPhone = 2131429184;
            
            public const int offersbottomDivider = 2131429185;
            
            public const int offershop = 2131429186;
            
            public const int onlineEnquiry = 2131429187;
            
            public const int onlineEnquiryLayout = 2131429188;
            
            public const int onlineEnquiryLyt = 2131429189;
            
            public const int onlineenquiry = 2131429190;
            
            public const int onlinen = 2131429191;
            
            public const int opFBShare = 2131429192;
            
            public const int opTweetShare = 2131429193;
            
            public const int openListImage = 2131429194;
            
            public const int opendistanceTxt = 2131429195;
            
            public const int operaDir = 2131429196;
            
            public const int operaFullYear = 2131429197;
            
            public const int operaMonth1 = 2131429198;
            
            public const int operaMonth10 = 2131429199;
            
            public const int operaMonth11 = 2131429200;
            
            public const int operaMonth12 = 2131429201;
            
            public const int operaMonth2 = 2131429202;
            
            public const int operaMonth3 = 2131429203;
            
            public const int operaMonth7 = 2131429204;
            
            public const int operaMonth8 = 2131429205;
            
            public const int operaMonth9 = 2131429206;
            
            public const int operaShare = 2131429207;
            
            public const int organizerRow = 2131429208;
            
            public const int pClassifiedList = 2131429209;
            
            public const int pageIcon = 2131427829;
            
            public const int panelWidth = 2131429210;
            
            public const int pbFetchData = 2131428117;
            
            public const int percentPrice = 2131429211;
            
            public const int phonerow = 2131429212;
            
            public const int popMainCalculator = 2131429213;
            
            public const int popUpTable = 2131429214;
            
            public const int popularlayout = 2131429215;
            
            public const int popup = 2131429216;
            
            public const int popupLayout = 2131429217;
            
            public const int preownedicon = 2131429218;
            
            public const int priDinVa = 2131429219;
            
            public const int priDivider = 2131429220;
            
            public const int priceName = 2131429221;
            
            public const int priceTV = 2131429222;
            
            public const int priceTable = 2131429223;
            
            public const int priceTxt = 2131429224;
            
            public const int proceedTablelBookTxt = 2131429225;
            
            public const int production = 2131427359;
            
            public const int progress_circular = 2131427332;
            
            public const int progress_horizontal = 2131427333;
            
            public const int propImage = 2131429226;
            
            public const int propImageLoc = 2131429227;
            
            public const int propertyImage = 2131427815;
            
            public const int propertyList = 2131429228;
            
            public const int pv = 2131429229;
            
            public const int qtyTxt = 2131429230;
            
            public const int quickTxtN = 2131429231;
            
            public const int radio = 2131427393;
            
            public const int rbtnDelivery = 2131427600;
            
            public const int rbtnPickup = 2131427599;
            
            public const int reAreaList = 2131429232;
            
            public const int reCompanyTitle = 2131429233;
            
            public const int rePicWarp = 2131429234;
            
            public const int rePoundList = 2131429235;
            
            public const int realestateroot = 2131429236;
            
            public const int refreshButtonFurniture = 2131429237;
            
            public const int refvalue = 2131429238;
            
            public const int rel = 2131429239;
            
            public const int relAds = 2131429240;
            
            public const int relLtPlaceListing = 2131429241;
            
            public const int relativeLayout1 = 2131427507;
            
            public const int relativeLayout2 = 2131427898;
            
            public const int relativeLayoutArtCulture = 2131427442;
            
            public const int relativeLayoutBottom = 2131427906;
            
            public const int relativeLayoutDayNurseries = 2131427834;
            
            public const int relativeLayoutEducation1 = 2131427868;
            
            public const int relativeLayoutGList1 = 2131427909;
            
            public const int relativeLayoutInsurance1 = 2131427926;
            
            public const int relativeLayoutMain = 2131427761;
            
            public const int relativeLayoutRealEstateHome = 2131428021;
            
            public const int relativelayout = 2131429242;
            
            public const int requesterdetailsbar = 2131429243;
            
            public const int resInTime = 2131429244;
            
            public const int resLogo = 2131429245;
            
            public const int resWebView = 2131429246;
            
            public const int res_con = 2131429247;
            
            public const int res_custemail = 2131429248;
            
            public const int res_custname = 2131429249;
            
            public const int res_custphone = 2131429250;
            
            public const int res_custsplreq = 2131429251;
            
            public const int res_resday = 2131429252;
            
            public const int res_restime = 2131429253;
            
            public const int resdescHead = 2131429254;
            
            public const int resident = 2131429255;
            
            public const int restArea = 2131429256;
            
            public const int restAreaTxt = 2131429257;
            
            public const int restCountTopBarTextview = 2131429258;
            
            public const int restDesc = 2131429259;
            
            public const int restDist = 2131429260;
            
            public const int restDistance = 2131429261;
            
            public const int restHours = 2131429262;
            
            public const int restIcon = 2131429263;
            
            public const int restImage = 2131429264;
            
            public const int restImg = 2131429265;
            
            public const int restImgView = 2131429266;
            
            public const int restLastOrder = 2131429267;
            
            public const int restLocation = 2131429268;
            
            public const int restLogo = 2131429269;
            
            public const int restName = 2131429270;
            
            public const int restPhone = 2131429271;
            
            public const int restPhone_desc = 2131429272;
            
            public const int restReservDate = 2131429273;
            
            public const int restReservTime = 2131429274;
            
            public const int restWeb = 2131429275;
            
            public const int rest_Cuisine = 2131429276;
            
            public const int rest_Name = 2131429277;
            
            public const int rest_distance = 2131429278;
            
            public const int rest_icon = 2131429279;
            
            public const int restaurantIcon = 2131429280;
            
            public const int restaurantName = 2131429281;
            
            public const int resturantRow = 2131429282;
            
            public const int resturant_header = 2131429283;
            
            public const int rg = 2131427598;
            
            public const int rl2 = 2131429284;
            
            public const int rl3 = 2131429285;
            
            public const int rlActionBar = 2131427765;
            
            public const int rlBG = 2131429286;
            
            public const int rlCinemaName = 2131427957;
            
            public const int rlEventHeader = 2131429287;
            
            public const int rlImgMovie = 2131427975;
            
            public const int rlImgTrailer = 2131427625;
            
            public const int rlTipsMaps = 2131427453;
            
            public const int rlholder = 2131429288;
            
            public const int roInfoContent = 2131429289;
            
            public const int row3 = 2131429290;
            
            public const int row4 = 2131429291;
            
            public const int row5 = 2131429292;
            
            public const int row7 = 2131429293;
            
            public const int rowAllGiftsList2 = 2131429294;
            
            public const int rowGiftSample = 2131429295;
            
            public const int rowGiftsCupid = 2131429296;
            
            public const int rowGiftsLinkLocation = 2131429297;
            
            public const int rowGiftsPopupShops = 2131429298;
            
            public const int rowLay = 2131429299;
            
            public const int rowMobilePhonePhone = 2131429300;
            
            public const int rowNumber = 2131429301;
            
            public const int rowRent = 2131429302;
            
            public const int rowSM = 2131429303;
            
            public const int rowYoutubeClip = 2131429304;
            
            public const int rreservetop = 2131429305;
            
            public const int rsharertop = 2131429306;
            
            public const int sampleMenu = 2131429307;
            
            public const int sandbox = 2131427360;
            
            public const int satellite = 2131427355;
            
            public const int scrollItem = 2131427897;
            
            public const int scrollView2 = 2131429308;
            
            public const int scrollViewMain = 2131427904;
            
            public const int scrollall1 = 2131429309;
            
            public const int searchAlphaButtonFurniture = 2131429310;
            
            public const int searchAreaBtn = 2131429311;
            
            public const int searchButtonFurniture = 2131429312;
            
            public const int searchList = 2131429313;
            
            public const int search_badge = 2131427396;
            
            public const int search_bar = 2131427395;
            
            public const int search_button = 2131427397;
            
            public const int search_close_btn = 2131427402;
            
            public const int search_edit_frame = 2131427398;
            
            public const int search_go_btn = 2131427404;
            
            public const int search_mag_icon = 2131427399;
            
            public const int search_plate = 2131427400;
            
            public const int search_src_text = 2131427401;
            
            public const int search_voice_btn = 2131427405;
            
            public const int searchedKms = 2131429314;
            
            public const int searchlistView = 2131429315;
            
            public const int sectionTitle = 2131429316;
            
            public const int selRestIcon = 2131429317;
            
            public const int selectionDetails = 2131427363;
            
            public const int seperatorLine = 2131429318;
            
            public const int seprator = 2131429319;
            
            public const int septemberbtn = 2131429320;
            
            public const int share = 2131429321;
            
            public const int shareBoxLayoutAbsolute = 2131429322;
            
            public const int shareBtn = 2131429323;
            
            public const int shareButtonLeft = 2131429324;
            
            public const int shareButtonRight = 2131429325;
            
            public const int shareEmail = 2131429326;
            
            public const int shareFB = 2131429327;
            
            public const int shareMailBtn = 2131429328;
            
            public const int shareTW = 2131429329;
            
            public const int shareWhatSLyt = 2131429330;
            
            public const int shareWhatsApp = 2131429331;
            
            public const int shareWhatsappBtn = 2131429332;
            
            public const int shareinSMS = 2131429333;
            
            public const int sharelayout = 2131429334;
            
            public const int shareoptionmain = 2131429335;
            
            public const int sharestorelayout = 2131429336;
            
            public const int shopArea = 2131429337;
            
            public const int shopImg = 2131429338;
            
            public const int shopListView = 2131429339;
            
            public const int shopStoreFilter = 2131429340;
            
            public const int shopWebsite = 2131429341;
            
            public const int shopcontactno = 2131429342;
            
            public const int shopdesc = 2131429343;
            
            public const int shoplocation = 2131429344;
            
            public const int shopname = 2131429345;
            
            public const int shopopenhours = 2131429346;
            
            public const int shoppingElectronicsHome = 2131429347;
            
            public const int shopsImage = 2131429348;
            
            public const int shortcut = 2131427392;
            
            public const int showCustom = 2131427339;
            
            public const int showHome = 2131427340;
            
            public const int showTitle = 2131427341;
            
            public const int shpAllList = 2131429349;
            
            public const int shpUpBanner = 2131429350;
            
            public const int shpcntArea = 2131429351;
            
            public const int shpcntIcon = 2131429352;
            
            public const int shpcntKms = 2131429353;
            
            public const int shpcntName = 2131429354;
            
            public const int sms = 2131429355;
            
            public const int smsbutton = 2131429356;
            
            public const int socialMediaLyrtID = 2131429357;
            
            public const int spTime = 2131429358;
            
            public const int spinEnqTime = 2131429359;
            
            public const int spinday = 2131429360;
            
            public const int spinner1 = 2131429361;
            
            public const int spinnerRL = 2131429362;
            
            public const int spinnerSF = 2131429363;
            
            public const int split_action_bar = 2131427376;
            
            public const int spndays = 2131429364;
            
            public const int spntime = 2131429365;
            
            public const int sponserIcon = 2131429366;
            
            public const int storenumbrow = 2131429367;
            
            public const int storesListView = 2131429368;
            
            public const int strict_sandbox = 2131427361;
            
            public const int subViewLayoutDetais = 2131429369;
            
            public const int subcontentTxt = 2131429370;
            
            public const int submit_area = 2131427403;
            
            public const int suggtxt = 2131429371;
            
            public const int sunDivider = 2131429372;
            
            public const int sundaytext = 2131429373;
            
            public const int svMain = 2131427850;
            
            public const int svOperaMain = 2131428080;
            
            public const int tabMode = 2131427336;
            
            public const int tabSubject = 2131429374;
            
            public const int table1 = 2131429375;
            
            public const int table2 = 2131429376;
            
            public const int table3 = 2131428036;
            
            public const int tableAccommodation = 2131429377;
            
            public const int tableGSPhone = 2131429378;
            
            public const int tableGSWeb = 2131429379;
            
            public const int tableGallery = 2131429380;
            
            public const int tableGiftShop = 2131429381;
            
            public const int tableHead = 2131429382;
            
            public const int tableInfo = 2131429383;
            
            public const int tableLayout1 = 2131427493;
            
            public const int tableLayout2 = 2131429384;
            
            public const int tableLayoutArtCulture1 = 2131427458;
            
            public const int tableLayoutCastDirector = 2131427619;
            
            public const int tableLayoutEducation1 = 2131427874;
            
            public const int tableLayoutGiftShop1 = 2131427915;
            
            public const int tableLayoutInsurance1 = 2131427932;
            
            public const int tableLayoutMain = 2131427611;
            
            public const int tableLayoutNightLife1 = 2131428008;
            
            public const int tableLayoutOperaEventView = 2131428044;
            
            public const int tableLayoutPrice = 2131427786;
            
            public const int tableLayoutSampleMenu = 2131429385;
            
            public const int tableLayoutSuperParent = 2131429386;
            
            public const int tableLayoutTrailer = 2131427623;
            
            public const int tableLayoutcus = 2131427549;
            
            public const int tableMNThours = 2131429387;
            
            public const int tableMain = 2131429388;
            
            public const int tableNoBranches = 2131427552;
            
            public const int tableOffers = 2131427522;
            
            public const int tableOnlineEnqGS = 2131429389;
            
            public const int tableProperty = 2131429390;
            
            public const int tablePropertyImages = 2131429391;
            
            public const int tableRoomRate = 2131427922;
            
            public const int tableRow1 = 2131427408;
            
            public const int tableRow10 = 2131429392;
            
            public const int tableRow12 = 2131429393;
            
            public const int tableRow2 = 2131427945;
            
            public const int tableRow3 = 2131428058;
            
            public const int tableRow4 = 2131429394;
            
            public const int tableRow5 = 2131429395;
            
            public const int tableRow6 = 2131429396;
            
            public const int tableRow8 = 2131429397;
            
            public const int tableRowAC = 2131427560;
            
            public const int tableRowAUDIENCE = 2131428076;
            
            public const int tableRowActivityBanner = 2131427595;
            
            public const int tableRowAddress = 2131427463;
            
            public const int tableRowAddress1 = 2131427643;
            
            public const int tableRowAdmmision = 2131428074;
            
            public const int tableRowApply = 2131427889;
            
            public const int tableRowArea = 2131427459;
            
            public const int tableRowBanner = 2131429398;
            
            public const int tableRowBar = 2131427555;
            
            public const int tableRowBedroom = 2131427672;
            
            public const int tableRowBookNow = 2131428052;
            
            public const int tableRowBookOnline = 2131427481;
            
            public const int tableRowBookService = 2131427505;
            
            public const int tableRowCATEGORY = 2131428078;
            
            public const int tableRowCarModel = 2131427502;
            
            public const int tableRowCastDirectors = 2131427620;
            
            public const int tableRowCinema = 2131427606;
            
            public const int tableRowCinemaName = 2131427608;
            
            public const int tableRowColor = 2131427707;
            
            public const int tableRowDate = 2131428045;
            
            public const int tableRowDay = 2131428126;
            
            public const int tableRowDealer = 2131428017;
            
            public const int tableRowDistance = 2131427467;
            
            public const int tableRowDuratin = 2131428072;
            
            public const int tableRowEmail = 2131427499;
            
            public const int tableRowEngine = 2131427703;
            
            public const int tableRowEventID = 2131428097;
            
            public const int tableRowEventMonth = 2131428095;
            
            public const int tableRowEventName = 2131428093;
            
            public const int tableRowEvents = 2131428091;
            
            public const int tableRowIntView = 2131427591;
            
            public const int tableRowKilometer = 2131427711;
            
            public const int tableRowLate = 2131427569;
            
            public const int tableRowLocation = 2131427675;
            
            public const int tableRowMobile = 2131427676;
            
            public const int tableRowModel = 2131427699;
            
            public const int tableRowMovieName = 2131427612;
            
            public const int tableRowMovieRating = 2131427614;
            
            public const int tableRowOnlineEnquiry = 2131427514;
            
            public const int tableRowOpen = 2131427479;
            
            public const int tableRowOrderOnline = 2131427593;
            
            public const int tableRowOrganise = 2131428066;
            
            public const int tableRowPE = 2131428086;
            
            public const int tableRowPhone = 2131427471;
            
            public const int tableRowPriDin = 2131427575;
            
            public const int tableRowPrice = 2131427670;
            
            public const int tableRowRefNo = 2131427667;
            
            public const int tableRowReward = 2131427890;
            
            public const int tableRowSampleMenu = 2131427512;
            
            public const int tableRowSc = 2131429399;
            
            public const int tableRowServices = 2131427880;
            
            public const int tableRowShowTime = 2131428048;
            
            public const int tableRowSmall = 2131427585;
            
            public const int tableRowSoffer = 2131428116;
            
            public const int tableRowStoreLocator = 2131427554;
            
            public const int tableRowSunday = 2131427566;
            
            public const int tableRowTelNo = 2131429400;
            
            public const int tableRowTheatre = 2131427578;
            
            public const int tableRowTicket = 2131428069;
            
            public const int tableRowTrailer = 2131427624;
            
            public const int tableRowTyres = 2131427536;
            
            public const int tableRowUnder = 2131427581;
            
            public const int tableRowVeg = 2131427563;
            
            public const int tableRowVenue = 2131428063;
            
            public const int tableRowWArr = 2131427528;
            
            public const int tableRowWebsite = 2131427474;
            
            public const int tableRowWine = 2131427572;
            
            public const int tableRowYear = 2131427716;
            
            public const int tableRowbreakfast = 2131427557;
            
            public const int tableRowcocktail = 2131427588;
            
            public const int tableRowcus = 2131427550;
            
            public const int tableRowhappyhrs = 2131428012;
            
            public const int tableRowhours = 2131427495;
            
            public const int tableRowphone = 2131429401;
            
            public const int tableRowweb = 2131429402;
            
            public const int tableSeeDetails = 2131429403;
            
            public const int tableShare = 2131428100;
            
            public const int tableShareTitle = 2131428105;
            
            public const int tableTags = 2131429404;
            
            public const int tablecoming = 2131427642;
            
            public const int tablecontent = 2131429405;
            
            public const int tabledesc = 2131427406;
            
            public const int tablelayout4 = 2131429406;
            
            public const int tablenowShow = 2131427630;
            
            public const int tablereservetee = 2131427893;
            
            public const int tablerow = 2131429407;
            
            public const int tablerow1 = 2131429408;
            
            public const int tabphone = 2131429409;
            
            public const int tagsBorder = 2131429410;
            
            public const int takeout = 2131429411;
            
            public const int takeout_text = 2131429412;
            
            public const int tblContactInfo = 2131429413;
            
            public const int tblDetailView = 2131429414;
            
            public const int tblLayout = 2131429415;
            
            public const int tblMain = 2131429416;
            
            public const int tblMovieView = 2131429417;
            
            public const int tblReserve = 2131429418;
            
            public const int tblrowBookNow = 2131429419;
            
            public const int tblrow_btn = 2131429420;
            
            public const int tblrow_distance = 2131429421;
            
            public const int tblrow_favorite = 2131429422;
            
            public const int tblrow_restOnlineEnquiry = 2131429423;
            
            public const int tblrow_restPhone = 2131429424;
            
            public const int tblrow_restSampleMenu = 2131429425;
            
            public const int tblrow_restWebsite = 2131429426;
            
            public const int tblrow_share = 2131429427;
            
            public const int tblsharepopup = 2131429428;
            
            public const int telNumberList = 2131429429;
            
            public const int telephoneFastFoodTxt = 2131429430;
            
            public const int telnum = 2131429431;
            
            public const int telvalue = 2131429432;
            
            public const int terrain = 2131427356;
            
            public const int textArea = 2131429433;
            
            public const int textContactNameSF = 2131429434;
            
            public const int textContentName = 2131429435;
            
            public const int textDesc = 2131429436;
            
            public const int textEmail = 2131429437;
            
            public const int textEmailAddSF = 2131429438;
            
            public const int textHours = 2131429439;
            
            public const int textMovieReview = 2131429440;
            
            public const int textOne = 2131429441;
            
            public const int textPhone = 2131429442;
            
            public const int textPhoneNumberSF = 2131429443;
            
            public const int textRestName = 2131429444;
            
            public const int textView1 = 2131427539;
            
            public const int textView10 = 2131429445;
            
            public const int textView11 = 2131429446;
            
            public const int textView12 = 2131429447;
            
            public const int textView13 = 2131429448;
            
            public const int textView14 = 2131429449;
            
            public const int textView15 = 2131429450;
            
            public const int textView16 = 2131429451;
            
            public const int textView17 = 2131429452;
            
            public const int textView18 = 2131429453;
            
            public const int textView19 = 2131429454;
            
            public const int textView2 = 2131429455;
            
            public const int textView20 = 2131429456;
            
            public const int textView3 = 2131429457;
            
            public const int textView4 = 2131429458;
            
            public const int textView6 = 2131429459;
            
            public const int textView7 = 2131427865;
            
            public const int textView8 = 2131429460;
            
            public const int textView9 = 2131429461;
            
            public const int textViewItems = 2131427895;
            
            public const int textViewMovieRating = 2131429462;
            
            public const int textViewMovieTitle = 2131429463;
            
            public const int textViewTotal = 2131427901;
            
            public const int textkms = 2131429464;
            
            public const int textwebsite = 2131429465;
            
            public const int the_ll = 2131429466;
            
            public const int theatre = 2131429467;
            
            public const int theatreAva = 2131429468;
            
            public const int theatreDivider = 2131429469;
            
            public const int themeNightListView = 2131429470;
            
            public const int time = 2131429471;
            
            public const int timePicker1 = 2131429472;
            
            public const int timeRow = 2131429473;
            
            public const int timeSpinnerSF = 2131429474;
            
            public const int tirestName = 2131429475;
            
            public const int tirestaddress1 = 2131429476;
            
            public const int title = 2131427389;
            
            public const int titleRow = 2131429477;
            
            public const int titleText = 2131429478;
            
            public const int tl = 2131429479;
            
            public const int tlAuto = 2131427768;
            
            public const int tlAutoPriceYear = 2131427773;
            
            public const int tlBottom = 2131427900;
            
            public const int tlCinemaMovieSynopsis = 2131429480;
            
            public const int tlCinemaMovieTrailer = 2131429481;
            
            public const int tlCompDet = 2131429482;
            
            public const int tlDialogMain = 2131427802;
            
            public const int tlFetching = 2131428118;
            
            public const int tlGeneral = 2131427793;
            
            public const int tlGeneralPrice = 2131427799;
            
            public const int tlItems = 2131427899;
            
            public const int tlMain = 2131429483;
            
            public const int tlMainGridItem = 2131427780;
            
            public const int tlMoreDetailsContainer = 2131429484;
            
            public const int tlMovieCast = 2131427992;
            
            public const int tlMovieDirector = 2131427987;
            
            public const int tlMsgBase = 2131429485;
            
            public const int tlNumberAlpha = 2131427729;
            
            public const int tlProperty = 2131427819;
            
            public const int tlPropertyImages = 2131427664;
            
            public const int tlPropertyPriceBedroom = 2131427824;
            
            public const int tlRestView = 2131429486;
            
            public const int tlRestnDetail = 2131429487;
            
            public const int tlSearch = 2131427436;
            
            public const int tlSearchOthers = 2131427688;
            
            public const int tlTipsMaps = 2131427454;
            
            public const int tlUserDetailView = 2131429488;
            
            public const int tllmain = 2131429489;
            
            public const int tlrIns = 2131429490;
            
            public const int tmplt_enquiry_LL = 2131429491;
            
            public const int top_action_bar = 2131427378;
            
            public const int tpDate = 2131429492;
            
            public const int tpTime = 2131429493;
            
            public const int trAC = 2131429494;
            
            public const int trAd = 2131429495;
            
            public const int trAddShopInfo = 2131429496;
            
            public const int trAuthorName = 2131429497;
            
            public const int trAutoModelType = 2131427770;
            
            public const int trAutoPrice = 2131427772;
            
            public const int trAutoPriceYear = 2131427774;
            
            public const int trAutoTitle = 2131427769;
            
            public const int trBanner = 2131429498;
            
            public const int trBannerBlank = 2131429499;
            
            public const int trBar = 2131429500;
            
            public const int trBedSpinnerAccCUE = 2131429501;
            
            public const int trBedSpinnerAccVAL = 2131429502;
            
            public const int trBedroom = 2131429503;
            
            public const int trBedrooms = 2131427753;
            
            public const int trBedroomsTitle = 2131427752;
            
            public const int trBreakfast = 2131429504;
            
            public const int trBring = 2131429505;
            
            public const int trCallnav = 2131429506;
            
            public const int trCarMake = 2131427691;
            
            public const int trCarMakeTitle = 2131427689;
            
            public const int trCinemaMovieSynopsis = 2131429507;
            
            public const int trCinemaMovieTrailer = 2131429508;
            
            public const int trClassic = 2131429509;
            
            public const int trCloseHelpAC = 2131429510;
            
            public const int trColor = 2131429511;
            
            public const int trColorLink = 2131429512;
            
            public const int trConMail = 2131429513;
            
            public const int trConcernDept = 2131429514;
            
            public const int trCuisineBack = 2131429515;
            
            public const int trDate = 2131429516;
            
            public const int trDelivery = 2131429517;
            
            public const int trDescription = 2131429518;
            
            public const int trDist = 2131429519;
            
            public const int trDistance = 2131429520;
            
            public const int trEngine = 2131429521;
            
            public const int trEngineLink = 2131429522;
            
            public const int trEntry = 2131429523;
            
            public const int trFacilities = 2131429524;
            
            public const int trFavourite = 2131429525;
            
            public const int trFetching = 2131428119;
            
            public const int trFlexible = 2131429526;
            
            public const int trFullSeason = 2131428040;
            
            public const int trGeneralLocation = 2131427796;
            
            public const int trGeneralPrice = 2131427798;
            
            public const int trGeneralTitle = 2131427794;
            
            public const int trGetLoc = 2131429527;
            
            public const int trHeader = 2131429528;
            
            public const int trHoursOpen = 2131429529;
            
            public const int trImage = 2131427781;
            
            public const int trInsDistance = 2131429530;
            
            public const int trInsOnlineEnquiry = 2131429531;
            
            public const int trInsPhone = 2131429532;
            
            public const int trInsSampleMenu = 2131429533;
            
            public const int trInsWebsite = 2131429534;
            
            public const int trJazz = 2131429535;
            
            public const int trKilometer = 2131429536;
            
            public const int trKilometerLink = 2131429537;
            
            public const int trLast = 2131429538;
            
            public const int trLastDiv1 = 2131429539;
            
            public const int trLate = 2131429540;
            
            public const int trLateHrs = 2131429541;
            
            public const int trLocSpinnerAccCUE = 2131429542;
            
            public const int trLocSpinnerAccVAL = 2131429543;
            
            public const int trLocation = 2131427756;
            
            public const int trLocationLine = 2131429544;
            
            public const int trLocationLink = 2131429545;
            
            public const int trLocationTitle = 2131427755;
            
            public const int trMake = 2131429546;
            
            public const int trMakeLink = 2131429547;
            
            public const int trMakeYear = 2131427694;
            
            public const int trMakeYearTitle = 2131427693;
            
            public const int trMap = 2131429548;
            
            public const int trMapLoc = 2131429549;
            
            public const int trMaxSpinnerAccCUE = 2131429550;
            
            public const int trMaxSpinnerAccVAL = 2131429551;
            
            public const int trMaximumPrice = 2131427750;
            
            public const int trMaximumPriceTitle = 2131427749;
            
            public const int trMeal1 = 2131429552;
            
            public const int trMeal3 = 2131429553;
            
            public const int trMeal5 = 2131429554;
            
            public const int trMenu = 2131429555;
            
            public const int trMinSpinnerAccCUE = 2131429556;
            
            public const int trMinSpinnerAccVAL = 2131429557;
            
            public const int trMinimumPrice = 2131427747;
            
            public const int trMinimumPriceTitle = 2131427746;
            
            public const int trMobile = 2131429558;
            
            public const int trMobileLine = 2131429559;
            
            public const int trMobileLink = 2131429560;
            
            public const int trMobileNo = 2131429561;
            
            public const int trModel = 2131429562;
            
            public const int trMore = 2131429563;
            
            public const int trMoreDetailsSub = 2131429564;
            
            public const int trMovieCast = 2131427993;
            
            public const int trMovieDirector = 2131427988;
            
            public const int trName = 2131427783;
            
            public const int trNoPicture = 2131429565;
            
            public const int trNumberArAlpha = 2131427730;
            
            public const int trNumberEnAlpha = 2131427732;
            
            public const int trOffers = 2131429566;
            
            public const int trOldSampleMenu = 2131429567;
            
            public const int trOnlineEnquiry = 2131429568;
            
            public const int trOnlineEnquiryLine = 2131429569;
            
            public const int trOnlineEnquiryLink = 2131429570;
            
            public const int trOnlineRes = 2131429571;
            
            public const int trOrderOnline = 2131429572;
            
            public const int trOrganizer = 2131429573;
            
            public const int trOtherPropImage = 2131427665;
            
            public const int trOutside = 2131429574;
            
            public const int trPE = 2131429575;
            
            public const int trPanorama = 2131429576;
            
            public const int trPhone = 2131429577;
            
            public const int trPhoneLine = 2131429578;
            
            public const int trPhoneLink = 2131429579;
            
            public const int trPhoneNo = 2131429580;
            
            public const int trPriDinAVa = 2131429581;
            
            public const int trPrice = 2131429582;
            
            public const int trPriceLine = 2131429583;
            
            public const int trPriceLink = 2131429584;
            
            public const int trPrivateDin = 2131429585;
            
            public const int trPropertyLocation = 2131427821;
            
            public const int trPropertyMenu = 2131429586;
            
            public const int trPropertyPrice = 2131427823;
            
            public const int trPropertyPriceBedroom = 2131427825;
            
            public const int trPropertyTitle = 2131427820;
            
            public const int trRefNo = 2131429587;
            
            public const int trReserv = 2131429588;
            
            public const int trReservation = 2131429589;
            
            public const int trRestTiming = 2131429590;
            
            public const int trReviews = 2131429591;
            
            public const int trRock = 2131429592;
            
            public const int trSample = 2131429593;
            
            public const int trSampleMenu = 2131429594;
            
            public const int trSampleSpaMenu1 = 2131429595;
            
            public const int trSearch = 2131427437;
            
            public const int trService = 2131429596;
            
            public const int trShare = 2131429597;
            
            public const int trShareCheckout = 2131429598;
            
            public const int trShopCheckout = 2131429599;
            
            public const int trShopDist = 2131429600;
            
            public const int trShopShare = 2131429601;
            
            public const int trShopTaxi = 2131429602;
            
            public const int trSoft = 2131429603;
            
            public const int trSpnDirections = 2131429604;
            
            public const int trSpnOnlineRes = 2131429605;
            
            public const int trSpnPhone = 2131429606;
            
            public const int trSpnWebsite = 2131429607;
            
            public const int trSpnsWebsite = 2131429608;
            
            public const int trStay = 2131429609;
            
            public const int trSunday = 2131429610;
            
            public const int trSundayOpen = 2131429611;
            
            public const int trTags = 2131429612;
            
            public const int trTagsImage = 2131429613;
            
            public const int trTariff = 2131429614;
            
            public const int trTeeTime = 2131429615;
            
            public const int trTelephone = 2131429616;
            
            public const int trTheatre = 2131429617;
            
            public const int trTheatreAva = 2131429618;
            
            public const int trTime = 2131429619;
            
            public const int trTiming = 2131429620;
            
            public const int trTimings = 2131429621;
            
            public const int trTipsMaps = 2131427455;
            
            public const int trUnder = 2131429622;
            
            public const int trUnderAVa = 2131429623;
            
            public const int trVeg = 2131429624;
            
            public const int trVenue = 2131429625;
            
            public const int trWeb = 2131429626;
            
            public const int trWebDirections = 2131429627;
            
            public const int trWebMenu = 2131429628;
            
            public const int trWebSite = 2131429629;
            
            public const int trWebsite = 2131429630;
            
            public const int trWine = 2131429631;
            
            public const int trYear = 2131429632;
            
            public const int trYearLink = 2131429633;
            
            public const int tr_accor1 = 2131429634;
            
            public const int tr_distance = 2131429635;
            
            public const int tr_eo_samplemenu = 2131429636;
            
            public const int tr_icon1 = 2131429637;
            
            public const int tr_icon2 = 2131429638;
            
            public const int tr_icon3 = 2131429639;
            
            public const int tr_pNo = 2131429640;
            
            public const int tr_ratings = 2131429641;
            
            public const int tr_website = 2131429642;
            
            public const int trabtapp = 2131429643;
            
            public const int tradd = 2131429644;
            
            public const int travelListView = 2131429645;
            
            public const int trazurenote = 2131429646;
            
            public const int trbookEssential = 2131429647;
            
            public const int trbookonline = 2131429648;
            
            public const int trbreakfast = 2131429649;
            
            public const int trbtnBookmark = 2131429650;
            
            public const int trcasualDiningCuisine = 2131429651;
            
            public const int trdist = 2131429652;
            
            public const int trdistance = 2131429653;
            
            public const int trdrinn = 2131429654;
            
            public const int tremail = 2131429655;
            
            public const int trhour = 2131429656;
            
            public const int trinterestview = 2131429657;
            
            public const int trlocationservice = 2131429658;
            
            public const int trlove = 2131429659;
            
            public const int trmap = 2131429660;
            
            public const int trnav = 2131429661;
            
            public const int troffers = 2131429662;
            
            public const int tronlineEnquiry = 2131429663;
            
            public const int tronlineenquiry = 2131429664;
            
            public const int troutsidedinning = 2131429665;
            
            public const int trphone = 2131429666;
            
            public const int trpost = 2131429667;
            
            public const int trreserve = 2131429668;
            
            public const int trsample = 2131429669;
            
            public const int trsampleMenu = 2131429670;
            
            public const int trsamplemenu = 2131429671;
            
            public const int trsellshop = 2131429672;
            
            public const int trshare = 2131427852;
            
            public const int trtel = 2131429673;
            
            public const int trtele = 2131429674;
            
            public const int trweb = 2131429675;
            
            public const int trwebsite = 2131429676;
            
            public const int tsr = 2131429677;
            
            public const int tvAddress = 2131429678;
            
            public const int tvBedroom = 2131429679;
            
            public const int tvCMTitle = 2131429680;
            
            public const int tvCallUs = 2131429681;
            
            public const int tvCast = 2131429682;
            
            public const int tvCinemaKms = 2131429683;
            
            public const int tvDesc = 2131429684;
            
            public const int tvDescription = 2131429685;
            
            public const int tvDetails = 2131429686;
            
            public const int tvDirector = 2131429687;
            
            public const int tvDist = 2131429688;
            
            public const int tvFullDetails = 2131429689;
            
            public const int tvGenre = 2131429690;
            
            public const int tvHours = 2131429691;
            
            public const int tvLangRatTime = 2131429692;
            
            public const int tvLocation = 2131429693;
            
            public const int tvMedicalServicesAddress = 2131429694;
            
            public const int tvMedicalServicesKilometers = 2131429695;
            
            public const int tvMedicalServicesName = 2131429696;
            
            public const int tvMobileNo = 2131429697;
            
            public const int tvName = 2131429698;
            
            public const int tvPlot = 2131429699;
            
            public const int tvPrice = 2131429700;
            
            public const int tvShoplocation = 2131429701;
            
            public const int tvTelNo = 2131429702;
            
            public const int tvTimesText = 2131429703;
            
            public const int tvTitle = 2131429704;
            
            public const int tvVote = 2131429705;
            
            public const int tvWeb = 2131429706;
            
            public const int tv_percent101 = 2131429707;
            
            public const int tvarea = 2131429708;
            
            public const int tvcName = 2131429709;
            
            public const int tvcinemaName = 2131429710;
            
            public const int tvdefaultvotes = 2131429711;
            
            public const int tvdistance = 2131429712;
            
            public const int tvdistance_value = 2131429713;
            
            public const int tvextrainfo = 2131429714;
            
            public const int tvphone = 2131429715;
            
            public const int tvshare = 2131429716;
            
            public const int tvwebsite = 2131429717;
            
            public const int twitBtn = 2131429718;
            
            public const int twitshare = 2131429719;
            
            public const int twitter = 2131429720;
            
            public const int twitterBtn = 2131429721;
            
            public const int twitterShare = 2131429722;
            
            public const int twitterbtn = 2131429723;
            
            public const int txValPark = 2131429724;
            
            public const int txt1 = 2131429725;
            
            public const int txt4 = 2131429726;
            
            public const int txtAC = 2131427561;
            
            public const int txtAUDIENCE = 2131428077;
            
            public const int txtAboutUs = 2131429727;
            
            public const int txtAc = 2131429728;
            
            public const int txtAd = 2131429729;
            
            public const int txtAdBanner = 2131429730;
            
            public const int txtAddlabel = 2131429731;
            
            public const int txtAddress = 2131427494;
            
            public const int txtAdmission = 2131428075;
            
            public const int txtAltrEmail = 2131429732;
            
            public const int txtArea = 2131427461;
            
            public const int txtAreaText = 2131429733;
            
            public const int txtAreac = 2131429734;
            
            public const int txtArtCultureAddress = 2131427465;
            
            public const int txtArtCultureArea = 2131427446;
            
            public const int txtArtCultureDescription = 2131427485;
            
            public const int txtArtCultureHours = 2131427480;
            
            public const int txtArtCultureName = 2131427451;
            
            public const int txtArtCultureTelNo = 2131427473;
            
            public const int txtAutoModelType = 2131427771;
            
            public const int txtAutoPrice = 2131427775;
            
            public const int txtAutoTitle = 2131427698;
            
            public const int txtAutoYear = 2131427777;
            
            public const int txtAutoYearTitle = 2131427776;
            
            public const int txtAvgPrice = 2131429735;
            
            public const int txtBSArea = 2131429736;
            
            public const int txtBSKM = 2131429737;
            
            public const int txtBSName = 2131429738;
            
            public const int txtBedNos = 2131429739;
            
            public const int txtBedroom = 2131427674;
            
            public const int txtBedrooms = 2131427789;
            
            public const int txtBook = 2131429740;
            
            public const int txtBookNow = 2131428054;
            
            public const int txtBookNowValue = 2131428055;
            
            public const int txtBookOnline = 2131427483;
            
            public const int txtBreak = 2131427558;
            
            public const int txtBreakfast = 2131429741;
            
            public const int txtBringDrinks = 2131429742;
            
            public const int txtBuilding = 2131429743;
            
            public const int txtBuildingNo = 2131427603;
            
            public const int txtCATEGORY = 2131428079;
            
            public const int txtCall = 2131427681;
            
            public const int txtCap = 2131429744;
            
            public const int txtCaption = 2131429745;
            
            public const int txtCarColor = 2131427709;
            
            public const int txtCarEngine = 2131427705;
            
            public const int txtCarEngineType = 2131429746;
            
            public const int txtCarGifts = 2131429747;
            
            public const int txtCarInsurance = 2131429748;
            
            public const int txtCarKilometer = 2131427713;
            
            public const int txtCarModel = 2131427701;
            
            public const int txtCarPrice = 2131429749;
            
            public const int txtCarServicing = 2131429750;
            
            public const int txtCarTransmission = 2131429751;
            
            public const int txtCarTyres = 2131429752;
            
            public const int txtCarWarranty = 2131429753;
            
            public const int txtCastDirector = 2131427621;
            
            public const int txtCatName = 2131429754;
            
            public const int txtCategory = 2131429755;
            
            public const int txtCertificates = 2131429756;
            
            public const int txtCinemaDistance = 2131427958;
            
            public const int txtCinemaMovieName = 2131429757;
            
            public const int txtCinemaMovieRating = 2131429758;
            
            public const int txtCinemaMovieSynopsis = 2131429759;
            
            public const int txtCinemaName = 2131427609;
            
            public const int txtCity = 2131429760;
            
            public const int txtClickReturn = 2131429761;
            
            public const int txtCloseHelpAC = 2131429762;
            
            public const int txtCoffeeShopName = 2131427801;
            
            public const int txtColor = 2131429763;
            
            public const int txtComment = 2131429764;
            
            public const int txtComments = 2131427519;
            
            public const int txtContactComments = 2131429765;
            
            public const int txtContactEmail = 2131429766;
            
            public const int txtContactFirstName = 2131429767;
            
            public const int txtContactPhone = 2131429768;
            
            public const int txtContentKms = 2131427447;
            
            public const int txtContentName = 2131427445;
            
            public const int txtContentNameArabic = 2131428123;
            
            public const int txtCouponDetail = 2131429769;
            
            public const int txtCouponName = 2131429770;
            
            public const int txtCuisine = 2131427509;
            
            public const int txtCuisineName = 2131429771;
            
            public const int txtCuisines = 2131429772;
            
            public const int txtCurrentlyTherearemore = 2131429773;
            
            public const int txtDNName = 2131429774;
            
            public const int txtDNNameLabel = 2131429775;
            
            public const int txtDate = 2131429776;
            
            public const int txtDay = 2131428128;
            
            public const int txtDayName = 2131427832;
            
            public const int txtDayNurseriesAddress = 2131427840;
            
            public const int txtDayNurseriesArea = 2131427836;
            
            public const int txtDayNurseriesDescription = 2131427842;
            
            public const int txtDayNurseriesHours = 2131427841;
            
            public const int txtDayNurseriesName = 2131427839;
            
            public const int txtDealer = 2131428018;
            
            public const int txtDesc = 2131429777;
            
            public const int txtDescription = 2131427407;
            
            public const int txtDescription1 = 2131427410;
            
            public const int txtDescription10 = 2131427421;
            
            public const int txtDescription11 = 2131427422;
            
            public const int txtDescription12 = 2131427423;
            
            public const int txtDescription13 = 2131427424;
            
            public const int txtDescription14 = 2131427425;
            
            public const int txtDescription2 = 2131427412;
            
            public const int txtDescription3 = 2131427414;
            
            public const int txtDescription4 = 2131427415;
            
            public const int txtDescription5 = 2131427416;
            
            public const int txtDescription6 = 2131427417;
            
            public const int txtDescription7 = 2131427418;
            
            public const int txtDescription8 = 2131427419;
            
            public const int txtDescription9 = 2131427420;
            
            public const int txtDescriptionNew = 2131429778;
            
            public const int txtDescriptionValue = 2131429779;
            
            public const int txtDetailTitle = 2131429780;
            
            public const int txtDetails = 2131427662;
            
            public const int txtDia1 = 2131429781;
            
            public const int txtDia2 = 2131429782;
            
            public const int txtDirection = 2131429783;
            
            public const int txtDisplayDistance = 2131429784;
            
            public const int txtDist = 2131429785;
            
            public const int txtDistance = 2131427469;
            
            public const int txtDistance1 = 2131429786;
            
            public const int txtDistanceOnDetail = 2131429787;
            
            public const int txtDistanceText = 2131429788;
            
            public const int txtDistastance = 2131429789;
            
            public const int txtDuration = 2131428073;
            
            public const int txtEduInstuiteAddress = 2131427875;
            
            public const int txtEduInstuiteDescription = 2131427878;
            
            public const int txtEduInstuiteHours = 2131427877;
            
            public const int txtEduInstuiteName = 2131427873;
            
            public const int txtEduInstuiteTelNo = 2131427876;
            
            public const int txtEducationArea = 2131427870;
            
            public const int txtEmail = 2131427517;
            
            public const int txtEmailAddress = 2131429790;
            
            public const int txtEmailEnquiry = 2131427859;
            
            public const int txtEmailId = 2131429791;
            
            public const int txtEmailURL = 2131429792;
            
            public const int txtEmailtext = 2131427520;
            
            public const int txtEngine = 2131427534;
            
            public const int txtEvent = 2131429793;
            
            public const int txtEventID = 2131428098;
            
            public const int txtEventMonth = 2131428096;
            
            public const int txtEventName = 2131428094;
            
            public const int txtEventsDescription = 2131428056;
            
            public const int txtFacilities = 2131429794;
            
            public const int txtFastFoodName = 2131427803;
            
            public const int txtFirst = 2131429795;
            
            public const int txtFirstName = 2131427516;
            
            public const int txtFreeExhibitionDate = 2131429796;
            
            public const int txtFreeExhibitionDesc = 2131429797;
            
            public const int txtGAbout = 2131429798;
            
            public const int txtGHours = 2131429799;
            
            public const int txtGIftsDescription = 2131427920;
            
            public const int txtGLocation = 2131429800;
            
            public const int txtGSDistance = 2131429801;
            
            public const int txtGSName = 2131429802;
            
            public const int txtGTelNo = 2131429803;
            
            public const int txtGWebsite = 2131429804;
            
            public const int txtGeneralLocation = 2131427797;
            
            public const int txtGeneralPrice = 2131427800;
            
            public const int txtGeneralTitle = 2131427795;
            
            public const int txtGiftShopAddr = 2131429805;
            
            public const int txtGiftShopAddress = 2131427916;
            
            public const int txtGiftShopArea = 2131427911;
            
            public const int txtGiftShopFullText = 2131429806;
            
            public const int txtGiftShopHours = 2131427918;
            
            public const int txtGiftShopName = 2131427914;
            
            public const int txtGiftShopTelNo = 2131427917;
            
            public const int txtGiftShopTiming = 2131429807;
            
            public const int txtGifts = 2131427533;
            
            public const int txtGiftsShopHeading = 2131429808;
            
            public const int txtHappyHours = 2131429809;
            
            public const int txtHeader = 2131429810;
            
            public const int txtHeading = 2131427854;
            
            public const int txtHour = 2131429811;
            
            public const int txtHours = 2131427496;
            
            public const int txtHoursDesc = 2131429812;
            
            public const int txtID = 2131429813;
            
            public const int txtImgSubURL = 2131429814;
            
            public const int txtInfoDesc = 2131429815;
            
            public const int txtInsAddress = 2131429816;
            
            public const int txtInsAway = 2131429817;
            
            public const int txtInsCuisines = 2131429818;
            
            public const int txtInsDescription = 2131429819;
            
            public const int txtInsName = 2131429820;
            
            public const int txtInsOpHours = 2131429821;
            
            public const int txtInsPhone = 2131429822;
            
            public const int txtInsRestDetails = 2131429823;
            
            public const int txtInsWebsite = 2131429824;
            
            public const int txtInsurance = 2131427532;
            
            public const int txtInsuranceOrgAddress = 2131427933;
            
            public const int txtInsuranceOrgArea = 2131427928;
            
            public const int txtInsuranceOrgDescription = 2131427935;
            
            public const int txtInsuranceOrgHours = 2131427934;
            
            public const int txtInsuranceOrgName = 2131427931;
            
            public const int txtIntView = 2131427592;
            
            public const int txtIsVideo = 2131427848;
            
            public const int txtKilometer = 2131429825;
            
            public const int txtKm = 2131429826;
            
            public const int txtKms = 2131429827;
            
            public const int txtLPNumberCharAr = 2131429828;
            
            public const int txtLPNumberCharEn = 2131429829;
            
            public const int txtLPNumberPlate = 2131429830;
            
            public const int txtLandmark1 = 2131429831;
            
            public const int txtLastName = 2131427601;
            
            public const int txtLate = 2131427570;
            
            public const int txtLateHrs = 2131429832;
            
            public const int txtLatitude = 2131429833;
            
            public const int txtLoadingText = 2131428120;
            
            public const int txtLocation = 2131427542;
            
            public const int txtLocationDesc = 2131429834;
            
            public const int txtLongitude = 2131429835;
            
            public const int txtMake = 2131427784;
            
            public const int txtMakeCount = 2131427785;
            
            public const int txtMenuHeading = 2131427882;
            
            public const int txtMessage = 2131429836;
            
            public const int txtMobile = 2131427678;
            
            public const int txtMobileNo = 2131427679;
            
            public const int txtModel = 2131429837;
            
            public const int txtMore = 2131427849;
            
            public const int txtMoreInfo = 2131427857;
            
            public const int txtMovieCast = 2131427995;
            
            public const int txtMovieCastTitle = 2131427994;
            
            public const int txtMovieDirector = 2131427990;
            
            public const int txtMovieDirectorTitle = 2131427989;
            
            public const int txtMovieGenre = 2131427983;
            
            public const int txtMovieLangRatingMins = 2131427985;
            
            public const int txtMovieName = 2131427613;
            
            public const int txtMoviePlot = 2131427997;
            
            public const int txtMovieRating = 2131427615;
            
            public const int txtNLName = 2131429838;
            
            public const int txtNPNumber = 2131427728;
            
            public const int txtName = 2131427525;
            
            public const int txtNightClubAddress = 2131428009;
            
            public const int txtNightClubDescription = 2131428014;
            
            public const int txtNightClubHours = 2131428011;
            
            public const int txtNightClubName = 2131428007;
            
            public const int txtNightClubTelNo = 2131428010;
            
            public const int txtNightLifeArea = 2131428004;
            
            public const int txtNoEoRes = 2131429839;
            
            public const int txtNoPicture = 2131429840;
            
            public const int txtNoofbraches = 2131427553;
            
            public const int txtNum = 2131429841;
            
            public const int txtNumberArAlpha = 2131427731;
            
            public const int txtNumberEnAlpha = 2131427733;
            
            public const int txtOLArea = 2131429842;
            
            public const int txtOfferPromotion = 2131429843;
            
            public const int txtOffers = 2131427500;
            
            public const int txtOnlineEnquiry = 2131429844;
            
            public const int txtOpen = 2131428115;
            
            public const int txtOpenHours = 2131429845;
            
            public const int txtOpenHrs = 2131429846;
            
            public const int txtOpenStatus = 2131429847;
            
            public const int txtOpenTime = 2131429848;
            
            public const int txtOpenURL = 2131429849;
            
            public const int txtOpeningHours = 2131429850;
            
            public const int txtOperaEventDate = 2131428047;
            
            public const int txtOperaEventName = 2131428043;
            
            public const int txtOperaHouseAddress = 2131428084;
            
            public const int txtOperaHouseDescription = 2131428089;
            
            public const int txtOperaHouseName = 2131428083;
            
            public const int txtOperaHouseTelNo = 2131428085;
            
            public const int txtOrganiser = 2131428068;
            
            public const int txtOutside = 2131429851;
            
            public const int txtPageTitle = 2131429852;
            
            public const int txtPassword = 2131428015;
            
            public const int txtPeopleSay = 2131429853;
            
            public const int txtPhone = 2131427518;
            
            public const int txtPhoneNo = 2131429854;
            
            public const int txtPhoneValue = 2131428051;
            
            public const int txtPlaceCuisine = 2131429855;
            
            public const int txtPlaceDistkm = 2131429856;
            
            public const int txtPlaceName = 2131429857;
            
            public const int txtPlaceToStayName = 2131429858;
            
            public const int txtPriDin = 2131427576;
            
            public const int txtPriDinAva = 2131429859;
            
            public const int txtPrice = 2131427527;
            
            public const int txtPriceRange = 2131429860;
            
            public const int txtPriceValue = 2131429861;
            
            public const int txtProgrammeEvents = 2131428088;
            
            public const int txtPropertyBedroom = 2131427828;
            
            public const int txtPropertyImageURL = 2131427816;
            
            public const int txtPropertyLocation = 2131427822;
            
            public const int txtPropertyPrice = 2131427826;
            
            public const int txtPropertyTitle = 2131427666;
            
            public const int txtQuantity = 2131427866;
            
            public const int txtRealEstateArea = 2131428024;
            
            public const int txtRealEstateCompName = 2131428023;
            
            public const int txtRefNo = 2131427669;
            
            public const int txtResTelNo = 2131429862;
            
            public const int txtReservation = 2131429863;
            
            public const int txtReservationEmail = 2131429864;
            
            public const int txtReservationFirstName = 2131429865;
            
            public const int txtReservationLastName = 2131429866;
            
            public const int txtReservationPhone = 2131429867;
            
            public const int txtRestAddress = 2131429868;
            
            public const int txtRestArea = 2131429869;
            
            public const int txtRestContect = 2131429870;
            
            public const int txtRestCuisine = 2131427492;
            
            public const int txtRestDesc = 2131429871;
            
            public const int txtRestDetails = 2131429872;
            
            public const int txtRestEmail = 2131429873;
            
            public const int txtRestFirstName = 2131429874;
            
            public const int txtRestHours = 2131429875;
            
            public const int txtRestHrs = 2131429876;
            
            public const int txtRestLastName = 2131429877;
            
            public const int txtRestLoc = 2131429878;
            
            public const int txtRestLocation = 2131429879;
            
            public const int txtRestName = 2131427491;
            
            public const int txtRestPhone = 2131429880;
            
            public const int txtRestTelNo = 2131427526;
            
            public const int txtRestTelephone = 2131429881;
            
            public const int txtRestTime = 2131429882;
            
            public const int txtRestTimings = 2131429883;
            
            public const int txtRestWebsite = 2131429884;
            
            public const int txtRestWebsiteurl = 2131429885;
            
            public const int txtRestaurant = 2131429886;
            
            public const int txtRestnDistance = 2131429887;
            
            public const int txtRestname = 2131429888;
            
            public const int txtRohAbout = 2131429889;
            
            public const int txtRohDateTpoe = 2131429890;
            
            public const int txtRohDesc = 2131429891;
            
            public const int txtRohDescMain = 2131429892;
            
            public const int txtRohTitle = 2131429893;
            
            public const int txtRoomRate = 2131427923;
            
            public const int txtSCadmission = 2131429894;
            
            public const int txtSCaudience = 2131429895;
            
            public const int txtSCclassic = 2131429896;
            
            public const int txtSCdate = 2131429897;
            
            public const int txtSCdate2 = 2131429898;
            
            public const int txtSCduration = 2131429899;
            
            public const int txtSCjazz = 2131429900;
            
            public const int txtSCname = 2131429901;
            
            public const int txtSCorganizer = 2131429902;
            
            public const int txtSCphno = 2131429903;
            
            public const int txtSCphone = 2131429904;
            
            public const int txtSCsummary = 2131429905;
            
            public const int txtSCtime = 2131429906;
            
            public const int txtSCvenue = 2131429907;
            
            public const int txtScreen = 2131427954;
            
            public const int txtSearchMakeTitle = 2131427690;
            
            public const int txtSearchOthersTitle = 2131427687;
            
            public const int txtSearchTypeTitle = 2131427738;
            
            public const int txtSectionName = 2131427812;
            
            public const int txtService = 2131427531;
            
            public const int txtShare = 2131429908;
            
            public const int txtShopArea = 2131428110;
            
            public const int txtShopDist = 2131429909;
            
            public const int txtShoppingDeals = 2131427831;
            
            public const int txtShoppingName = 2131427830;
            
            public const int txtShowTiming = 2131428050;
            
            public const int txtSpecailtyDetail = 2131429910;
            
            public const int txtSpecialities = 2131429911;
            
            public const int txtSpeciality = 2131429912;
            
            public const int txtSpinnerItem = 2131427790;
            
            public const int txtSpnAddress = 2131429913;
            
            public const int txtSpnArea = 2131429914;
            
            public const int txtSpnDescription = 2131429915;
            
            public const int txtSpnDistance = 2131429916;
            
            public const int txtSpnHWebsite = 2131429917;
            
            public const int txtSpnRestName = 2131429918;
            
            public const int txtSpnTelNo = 2131429919;
            
            public const int txtSpnTimings = 2131429920;
            
            public const int txtSpnWebsite = 2131429921;
            
            public const int txtStreet = 2131427605;
            
            public const int txtSubContentName = 2131427791;
            
            public const int txtSunday = 2131427567;
            
            public const int txtSundayOpen = 2131429922;
            
            public const int txtTel = 2131429923;
            
            public const int txtTelNo = 2131427497;
            
            public const int txtTheatre = 2131427579;
            
            public const int txtTheatreAva = 2131429924;
            
            public const int txtTickets = 2131428071;
            
            public const int txtTime = 2131429925;
            
            public const int txtTiming = 2131429926;
            
            public const int txtTitle = 2131427766;
            
            public const int txtTopHeader = 2131429927;
            
            public const int txtTotalAmount = 2131429928;
            
            public const int txtTrans = 2131427535;
            
            public const int txtType = 2131429929;
            
            public const int txtTyres = 2131427537;
            
            public const int txtUnder = 2131427583;
            
            public const int txtUnderAva = 2131429930;
            
            public const int txtUnderHead = 2131427582;
            
            public const int txtUpdateMessage = 2131427430;
            
            public const int txtUpdateTitle = 2131427428;
            
            public const int txtUrl = 2131429931;
            
            public const int txtUserEmail = 2131429932;
            
            public const int txtUserFirst = 2131429933;
            
            public const int txtUserLast = 2131429934;
            
            public const int txtUserName = 2131429935;
            
            public const int txtUserPhone = 2131429936;
            
            public const int txtValidtodate = 2131429937;
            
            public const int txtVechModel = 2131427545;
            
            public const int txtVechNo = 2131427544;
            
            public const int txtVeg = 2131427564;
            
            public const int txtVenue = 2131428065;
            
            public const int txtVideoID = 2131427847;
            
            public const int txtView0 = 2131429938;
            
            public const int txtViewDigitsTitle = 2131427658;
            
            public const int txtViewMakeTitle = 2131427683;
            
            public const int txtView_description = 2131429939;
            
            public const int txtView_location = 2131429940;
            
            public const int txtView_mobileNo = 2131429941;
            
            public const int txtView_price = 2131429942;
            
            public const int txtWarrenty = 2131427530;
            
            public const int txtWayNo = 2131427604;
            
            public const int txtWeb = 2131429943;
            
            public const int txtWebSite = 2131429944;
            
            public const int txtWebsite = 2131427477;
            
            public const int txtWebsiteLink = 2131429945;
            
            public const int txtWebsiteTag = 2131429946;
            
            public const int txtWebsiteTitle = 2131427476;
            
            public const int txtWhatsApp = 2131429947;
            
            public const int txtWine = 2131427573;
            
            public const int txtYear = 2131427718;
            
            public const int txtZone = 2131429948;
            
            public const int txt_Email = 2131429949;
            
            public const int txt_Email1 = 2131429950;
            
            public const int txt_Email2 = 2131429951;
            
            public const int txt_cuisineName = 2131429952;
            
            public const int txt_description = 2131429953;
            
            public const int txt_hours = 2131429954;
            
            public const int txt_name = 2131429955;
            
            public const int txt_placeIcon = 2131429956;
            
            public const int txt_poweredby = 2131429957;
            
            public const int txt_status = 2131429958;
            
            public const int txtadd = 2131429959;
            
            public const int txtaddr = 2131429960;
            
            public const int txtban = 2131429961;
            
            public const int txtbankweb = 2131429962;
            
            public const int txtbookEssential = 2131429963;
            
            public const int txtbreakfast = 2131429964;
            
            public const int txtcall = 2131427472;
            
            public const int txtclaTelephone = 2131429965;
            
            public const int txtcocktail = 2131427589;
            
            public const int txtcomments = 2131427864;
            
            public const int txtcontentTitle = 2131429966;
            
            public const int txtcuisine = 2131429967;
            
            public const int txtdesc = 2131429968;
            
            public const int txtdisclaimer = 2131427860;
            
            public const int txtdistance = 2131429969;
            
            public const int txteid = 2131429970;
            
            public const int txtestDetail = 2131429971;
            
            public const int txtfacebook = 2131429972;
            
            public const int txthappyHours = 2131428013;
            
            public const int txtid = 2131427846;
            
            public const int txtinterestview = 2131429973;
            
            public const int txtlocation = 2131429974;
            
            public const int txtlocatn = 2131429975;
            
            public const int txtmap = 2131429976;
            
            public const int txtopHours = 2131429977;
            
            public const int txtopenTime = 2131429978;
            
            public const int txtoutsidedinning = 2131429979;
            
            public const int txtphoneDetail = 2131429980;
            
            public const int txtphoneno = 2131429981;
            
            public const int txtpri = 2131429982;
            
            public const int txtprice = 2131427787;
            
            public const int txtrDistance = 2131429983;
            
            public const int txtrestDesc = 2131429984;
            
            public const int txtrestresComments = 2131429985;
            
            public const int txtshortaddr = 2131429986;
            
            public const int txtshownearme = 2131429987;
            
            public const int txtsmall = 2131427586;
            
            public const int txtsub = 2131427409;
            
            public const int txtsub1 = 2131427411;
            
            public const int txtsub2 = 2131427413;
            
            public const int txttelNo = 2131429988;
            
            public const int txttip = 2131427597;
            
            public const int txttwitter = 2131429989;
            
            public const int txtway = 2131429990;
            
            public const int txtweb = 2131429991;
            
            public const int txtwebSite = 2131429992;
            
            public const int txtwebiste = 2131429993;
            
            public const int txtwebsite = 2131429994;
            
            public const int txtwebsiteDetail = 2131429995;
            
            public const int underDivider = 2131429996;
            
            public const int underVa = 2131429997;
            
            public const int underbudget = 2131429998;
            
            public const int up = 2131427379;
            
            public const int useLogo = 2131427342;
            
            public const int v2 = 2131429999;
            
            public const int vegDivider = 2131430000;
            
            public const int vegtext = 2131430001;
            
            public const int venueFood_List_new = 2131430002;
            
            public const int venueFoodtable = 2131430003;
            
            public const int venueRow = 2131430004;
            
            public const int view1 = 2131430005;
            
            public const int view11 = 2131430006;
            
            public const int view13 = 2131430007;
            
            public const int view15 = 2131430008;
            
            public const int view17 = 2131430009;
            
            public const int view19 = 2131430010;
            
            public const int view21 = 2131430011;
            
            public const int view23 = 2131430012;
            
            public const int view25 = 2131430013;
            
            public const int view27 = 2131430014;
            
            public const int view3 = 2131430015;
            
            public const int view6 = 2131430016;
            
            public const int view7 = 2131430017;
            
            public const int view9 = 2131430018;
            
            public const int viewAC = 2131427559;
            
            public const int viewACAvaible = 2131430019;
            
            public const int viewAd = 2131430020;
            
            public const int viewAdBanner = 2131430021;
            
            public const int viewAddr = 2131427887;
            
            public const int viewAddress = 2131427462;
            
            public const int viewAllBtn = 2131430022;
            
            public const int viewBreak = 2131427556;
            
            public const int viewDinning = 2131430023;
            
            public const int viewDist = 2131427888;
            
            public const int viewDistance = 2131427466;
            
            public const int viewEnd = 2131427484;
            
            public const int viewEventdesc = 2131430024;
            
            public const int viewFAudience = 2131430025;
            
            public const int viewFCategory = 2131430026;
            
            public const int viewFDuration = 2131430027;
            
            public const int viewFVenue = 2131430028;
            
            public const int viewFadmnfee = 2131430029;
            
            public const int viewFcname = 2131430030;
            
            public const int viewFdate = 2131430031;
            
            public const int viewForgname = 2131430032;
            
            public const int viewFtime = 2131430033;
            
            public const int viewHTitle = 2131430034;
            
            public const int viewIntView = 2131427590;
            
            public const int viewLate = 2131427568;
            
            public const int viewLateHrs = 2131430035;
            
            public const int viewLine = 2131427896;
            
            public const int viewLineActivityBanner = 2131427488;
            
            public const int viewLogo = 2131430036;
            
            public const int viewNotify = 2131430037;
            
            public const int viewOpen = 2131427478;
            
            public const int viewPhone = 2131427470;
            
            public const int viewPriDin = 2131427574;
            
            public const int viewPriDinAva = 2131430038;
            
            public const int viewSampleMenu = 2131430039;
            
            public const int viewSunday = 2131427565;
            
            public const int viewSundayOpen = 2131430040;
            
            public const int viewTheatre = 2131427577;
            
            public const int viewTheatreAva = 2131430041;
            
            public const int viewTipsMaps = 2131427452;
            
            public const int viewUnder = 2131427580;
            
            public const int viewUnderAva = 2131430042;
            
            public const int viewVeg = 2131427562;
            
            public const int viewWine = 2131427571;
            
            public const int view_photos_aboutus = 2131430043;
            
            public const int viewbook = 2131427504;
            
            public const int viewbookEssential = 2131430044;
            
            public const int viewbreakfast = 2131430045;
            
            public const int viewcarmodel = 2131427501;
            
            public const int viewcocktail = 2131427587;
            
            public const int viewinterestview = 2131430046;
            
            public const int viewoffer = 2131427498;
            
            public const int viewsmall = 2131427584;
            
            public const int viewtxttip = 2131427596;
            
            public const int vwImageArtCul = 2131430047;
            
            public const int vwSearch = 2131427879;
            
            public const int wait = 2131430048;
            
            public const int webAdView = 2131430049;
            
            public const int webBanner = 2131430050;
            
            public const int webRes = 2131430051;
            
            public const int webTick = 2131430052;
            
            public const int webView1 = 2131430053;
            
            public const int webView2 = 2131430054;
            
            public const int webViewAd = 2131430055;
            
            public const int webViewAdBanner = 2131430056;
            
            public const int webViewBanner = 2131430057;
            
            public const int webViewFoot = 2131430058;
            
            public const int webView_Bootom = 2131430059;
            
            public const int website = 2131430060;
            
            public const int websiteTxt = 2131430061;
            
            public const int websitetext = 2131430062;
            
            public const int websiteview = 2131430063;
            
            public const int webvalue = 2131430064;
            
            public const int webview = 2131430065;
            
            public const int webviewAds = 2131430066;
            
            public const int webviewImage = 2131430067;
            
            public const int webview_myads = 2131430068;
            
            public const int weekdays = 2131430069;
            
            public const int whatsApp = 2131430070;
            
            public const int whatsappBtn = 2131430071;
            
            public const int whatsappShare = 2131430072;
            
            public const int whatssAppShare = 2131430073;
            
            public const int wineDivider = 2131430074;
            
            public const int winetext = 2131430075;
            
            public const int withText = 2131427347;
            
            public const int wrap_content = 2131427365;
            
            public const int wtsappshare = 2131430076;
            
            public const int wv = 2131430077;
            
            public const int wvAd = 2131430078;
            
            public const int wvAdBanner = 2131427510;
            
            public const int wvAdBanner1 = 2131427435;
            
            public const int wvAdBottomBanner = 2131427762;
            
            public const int wvBottomAreaAdv = 2131430079;
            
            public const int wvBottomBanner = 2131430080;
            
            public const int wvClassifiedAutoCarListingAdBanner = 2131430081;
            
            public const int wvImageView = 2131427817;
            
            public const int wvMap = 2131427949;
            
            public const int wvTrailer = 2131427999;
            
            public const int wvadView = 2131430082;
            
            public const int wwButton = 2131430083;
            
            public const int yearTV = 2131430084;
            
            static Id() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Id() {
            }
        }
        
        public class Integer {
            
            public const int abc_max_action_buttons = 2131361792;
            
            public const int google_play_services_version = 2131361793;
            
            static Integer() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Integer() {
            }
        }
        
        public class Layout {
            
            public const int abc_action_bar_decor = 2130903040;
            
            public const int abc_action_bar_decor_include = 2130903041;
            
            public const int abc_action_bar_decor_overlay = 2130903042;
            
            public const int abc_action_bar_home = 2130903043;
            
            public const int abc_action_bar_tab = 2130903044;
            
            public const int abc_action_bar_tabbar = 2130903045;
            
            public const int abc_action_bar_title_item = 2130903046;
            
            public const int abc_action_bar_view_list_nav_layout = 2130903047;
            
            public const int abc_action_menu_item_layout = 2130903048;
            
            public const int abc_action_menu_layout = 2130903049;
            
            public const int abc_action_mode_bar = 2130903050;
            
            public const int abc_action_mode_close_item = 2130903051;
            
            public const int abc_activity_chooser_view = 2130903052;
            
            public const int abc_activity_chooser_view_include = 2130903053;
            
            public const int abc_activity_chooser_view_list_item = 2130903054;
            
            public const int abc_expanded_menu_layout = 2130903055;
            
            public const int abc_list_menu_item_checkbox = 2130903056;
            
            public const int abc_list_menu_item_icon = 2130903057;
            
            public const int abc_list_menu_item_layout = 2130903058;
            
            public const int abc_list_menu_item_radio = 2130903059;
            
            public const int abc_popup_menu_item_layout = 2130903060;
            
            public const int abc_search_dropdown_item_icons_2line = 2130903061;
            
            public const int abc_search_view = 2130903062;
            
            public const int abc_simple_decor = 2130903063;
            
            public const int about = 2130903064;
            
            public const int actionBar = 2130903279;
            
            public const int actionMenu = 2130903280;
            
            public const int activityaccommodationListByHotel = 2130903281;
            
            public const int activityListing_autoCar = 2130903282;
            
            public const int activityListing_autoNoPlateSearch = 2130903283;
            
            public const int activityListingAutoNoPlates = 2130903284;
            
            public const int activitylistviewitemsRest = 2130903285;
            
            public const int activitylistviewonlinereservation = 2130903286;
            
            public const int activitylistviewonlinesharer = 2130903287;
            
            public const int activityOnlineInquiry = 2130903288;
            
            public const int advertise = 2130903065;
            
            public const int advertiseDialogueBox = 2130903289;
            
            public const int AirlinesOnLineReserv = 2130903290;
            
            public const int allResList = 2130903291;
            
            public const int allRestaurantsList = 2130903292;
            
            public const int app_exclusive_view = 2130903293;
            
            public const int app_fastFood_View = 2130903294;
            
            public const int appbankingbuttonlist = 2130903295;
            
            public const int appstore = 2130903296;
            
            public const int appUpdateMessageLayout = 2130903066;
            
            public const int art_culture_view = 2130903297;
            
            public const int artAndCultureAll = 2130903067;
            
            public const int artAndCultureList = 2130903068;
            
            public const int artAndCultureView = 2130903069;
            
            public const int artCultureList = 2130903298;
            
            public const int artCultureListView = 2130903299;
            
            public const int autocardetailview = 2130903070;
            
            public const int autocaresharecalllayout = 2130903300;
            
            public const int autocarileft = 2130903301;
            
            public const int autolist = 2130903302;
            
            public const int Banquetsdefault = 2130903071;
            
            public const int BanquetsList = 2130903072;
            
            public const int BanquetsView = 2130903073;
            
            public const int BookATestDrive = 2130903074;
            
            public const int BookNowDetails = 2130903303;
            
            public const int boyoflightDefault = 2130903075;
            
            public const int boyoflightList = 2130903076;
            
            public const int boyoflightView = 2130903077;
            
            public const int business_services_share_view = 2130903304;
            
            public const int BusinessServicesDefault = 2130903078;
            
            public const int BusinessServicesHome = 2130903305;
            
            public const int BusinessServicesList = 2130903079;
            
            public const int BusinessServicesView = 2130903080;
            
            public const int businessservicesview = 2130903306;
            
            public const int CarModelDetails = 2130903081;
            
            public const int carModelDetails = 2130903307;
            
            public const int CarModelList = 2130903082;
            
            public const int carModelList = 2130903308;
            
            public const int CarServiceWOmodel = 2130903083;
            
            public const int casualDining = 2130903309;
            
            public const int casualDiningDesign = 2130903084;
            
            public const int casualDiningView = 2130903085;
            
            public const int cfPropGeneralList = 2130903310;
            
            public const int cfPropGridSearch = 2130903311;
            
            public const int cfPropSpinner = 2130903312;
            
            public const int checkout = 2130903313;
            
            public const int checkout_popup = 2130903314;
            
            public const int checkoutConfirmOrder = 2130903086;
            
            public const int checkoutCustomerDetails = 2130903087;
            
            public const int checkoutForm = 2130903315;
            
            public const int chooseList = 2130903316;
            
            public const int cinemaIcons = 2130903088;
            
            public const int CinemaMovieItem = 2130903317;
            
            public const int cinemaMovieView = 2130903089;
            
            public const int cinemasHome = 2130903090;
            
            public const int classifiedAutoCarList = 2130903091;
            
            public const int classifiedAutoNoPlateList = 2130903092;
            
            public const int classifiedAutoSearchCar = 2130903318;
            
            public const int classifiedAutoTitle = 2130903319;
            
            public const int classifiedCarView = 2130903320;
            
            public const int classifiedGeneralViewEnquiry = 2130903321;
            
            public const int classifiedNumberPlateSearch = 2130903093;
            
            public const int classifiedPropertyContactDialog = 2130903094;
            
            public const int classifiedPropertyContainer = 2130903322;
            
            public const int classifiedPropertyImage = 2130903323;
            
            public const int classifiedPropertyView = 2130903095;
            
            public const int classifiedsAutoCarSearch = 2130903096;
            
            public const int classifiedsAutoCarView = 2130903097;
            
            public const int classifiedsAutoHome = 2130903098;
            
            public const int classifiedsAutoNoPlateDisplay = 2130903324;
            
            public const int classifiedsAutoNoPlateView = 2130903099;
            
            public const int classifiedsGeneralHome = 2130903100;
            
            public const int classifiedsGeneralList = 2130903101;
            
            public const int classifiedsGeneralSearch = 2130903102;
            
            public const int classifiedsGeneralView = 2130903103;
            
            public const int classifiedsPropertiesHome = 2130903104;
            
            public const int classifiedsPropertyList = 2130903105;
            
            public const int classifiedsPropertySearch = 2130903106;
            
            public const int classifiedsSituationvacant = 2130903107;
            
            public const int clubsView = 2130903108;
            
            public const int coffeeShops = 2130903325;
            
            public const int coffeeShopsDesign = 2130903109;
            
            public const int coffeeShopsItem = 2130903326;
            
            public const int coffeeShopsView = 2130903110;
            
            public const int commonDiningList = 2130903327;
            
            public const int commonHome = 2130903111;
            
            public const int commonhome = 2130903328;
            
            public const int commonHomeAdapter = 2130903112;
            
            public const int CommonSectionLayout = 2130903113;
            
            public const int ConstructionMaintenanceDefault = 2130903114;
            
            public const int ConstructionMaintenanceList = 2130903115;
            
            public const int ConstructionMaintenanceView = 2130903116;
            
            public const int contactform = 2130903329;
            
            public const int ContactUs = 2130903330;
            
            public const int contentlistrowitem = 2130903331;
            
            public const int contentListView = 2130903332;
            
            public const int contentRestaurantDetailView = 2130903333;
            
            public const int ContentSelfItem = 2130903334;
            
            public const int curVTitleBar = 2130903335;
            
            public const int customaCProp = 2130903336;
            
            public const int customActionBar = 2130903117;
            
            public const int customAutoCarList = 2130903118;
            
            public const int customAutoGridItem = 2130903119;
            
            public const int customBookNowAdapter = 2130903120;
            
            public const int customBookNowItem = 2130903337;
            
            public const int customCasualDiningItem = 2130903338;
            
            public const int customCasualDiningList = 2130903121;
            
            public const int customCfPropGridSearch = 2130903122;
            
            public const int customClassifiedItem = 2130903339;
            
            public const int customClassifiedsAccomSpinner = 2130903123;
            
            public const int customClassifiedsAdapter = 2130903124;
            
            public const int customClassifiedsGeneralList = 2130903125;
            
            public const int customclassifiedsitem = 2130903340;
            
            public const int customClassifiedsSpinner = 2130903126;
            
            public const int customCoffeeShopList = 2130903127;
            
            public const int customdealsAdapter = 2130903128;
            
            public const int customDialog = 2130903129;
            
            public const int customdialogUpdate = 2130903341;
            
            public const int customFastFoodsList = 2130903130;
            
            public const int customgrouprowview = 2130903342;
            
            public const int customHome = 2130903131;
            
            public const int customHomeFooter = 2130903132;
            
            public const int customHomeHeader = 2130903133;
            
            public const int customHomeListLayout = 2130903134;
            
            public const int customImageView = 2130903343;
            
            public const int customMoviewDesign = 2130903344;
            
            public const int customNumberPlate = 2130903135;
            
            public const int customNumberPlateGridItem = 2130903136;
            
            public const int customNumberPlateList = 2130903137;
            
            public const int customOnlineEnquiry = 2130903345;
            
            public const int customPageTitle = 2130903138;
            
            public const int custompreOwnedAutoCFList = 2130903139;
            
            public const int customPropertyImagesList = 2130903140;
            
            public const int customPropertyImageView = 2130903141;
            
            public const int customPropertyList = 2130903142;
            
            public const int customPropertyViewTitle = 2130903143;
            
            public const int customShoppingList = 2130903144;
            
            public const int customThemeNightList = 2130903145;
            
            public const int customThirdList = 2130903146;
            
            public const int customThNighDayList = 2130903147;
            
            public const int customTitleBar = 2130903346;
            
            public const int data_cinemaNowShowingMovies = 2130903347;
            
            public const int day_nurseries_view = 2130903348;
            
            public const int dayNurseriesAll = 2130903148;
            
            public const int dayNurseriesList = 2130903149;
            
            public const int daynurserieslist = 2130903349;
            
            public const int daynurserieslistrowview = 2130903350;
            
            public const int dayNurseriesView = 2130903150;
            
            public const int dealCustomFrame = 2130903151;
            
            public const int dealsdetail = 2130903351;
            
            public const int dealsdetailview = 2130903152;
            
            public const int Dealshome = 2130903153;
            
            public const int dealsview = 2130903154;
            
            public const int Delivery = 2130903352;
            
            public const int DeliveryMethod = 2130903353;
            
            public const int detailFeedbackLayout = 2130903354;
            
            public const int detailsTitleWithHome = 2130903355;
            
            public const int dialog = 2130903356;
            
            public const int DialogReservation = 2130903357;
            
            public const int diningcontentitem = 2130903358;
            
            public const int dlgRestReservation = 2130903359;
            
            public const int dlgShare = 2130903360;
            
            public const int donoteat_reservation = 2130903361;
            
            public const int dubaiExhibitionEvents = 2130903362;
            
            public const int eachRow = 2130903363;
            
            public const int eatingOutContactDialog = 2130903155;
            
            public const int editConfirmOrder = 2130903156;
            
            public const int educationAll = 2130903157;
            
            public const int educationList = 2130903158;
            
            public const int educationView = 2130903159;
            
            public const int ElectronicComplist = 2130903160;
            
            public const int ElectronicCompView = 2130903161;
            
            public const int electronicDefault = 2130903364;
            
            public const int emailAlertDialog = 2130903365;
            
            public const int emailexperiences = 2130903366;
            
            public const int Enquiry = 2130903367;
            
            public const int EnterpriseShowcaseTopList = 2130903368;
            
            public const int eoCommonList = 2130903162;
            
            public const int eoCommonView = 2130903163;
            
            public const int eoFineDining = 2130903369;
            
            public const int eoreserve_popup = 2130903370;
            
            public const int eoSampleMenu = 2130903164;
            
            public const int eoSearch = 2130903165;
            
            public const int eoSearchCustomLayout = 2130903166;
            
            public const int eosearchlayout = 2130903371;
            
            public const int eoShareView = 2130903372;
            
            public const int eventsdetailview = 2130903373;
            
            public const int eventslist = 2130903374;
            
            public const int eventsListView = 2130903375;
            
            public const int exhibitioncalender = 2130903376;
            
            public const int exhibitionDateWiseEvents = 2130903377;
            
            public const int exhibitionEventsAll = 2130903378;
            
            public const int exhibitionEventsLayout = 2130903379;
            
            public const int expandMenu = 2130903380;
            
            public const int Family_Fun = 2130903381;
            
            public const int FamilyFun = 2130903167;
            
            public const int familyfun_list = 2130903382;
            
            public const int fastFoodDesign = 2130903168;
            
            public const int fastFoodsLayout = 2130903383;
            
            public const int fastFoodsView = 2130903169;
            
            public const int fdv = 2130903170;
            
            public const int FinanceDefault = 2130903171;
            
            public const int FinanceList = 2130903172;
            
            public const int FinanceOtherview = 2130903173;
            
            public const int Financeview = 2130903174;
            
            public const int financeview = 2130903384;
            
            public const int fineDining = 2130903175;
            
            public const int fineDiningView = 2130903385;
            
            public const int finlegserdefault = 2130903176;
            
            public const int finlegserList = 2130903177;
            
            public const int finlegserView = 2130903178;
            
            public const int footer = 2130903386;
            
            public const int form_new_restaurants = 2130903387;
            
            public const int frmMuseums = 2130903388;
            
            public const int frmRestrDetail = 2130903389;
            
            public const int FruitMarketCustomLayout = 2130903390;
            
            public const int fuelstations = 2130903391;
            
            public const int Furniture_List = 2130903179;
            
            public const int FurnitureDefault = 2130903180;
            
            public const int furnitureList = 2130903392;
            
            public const int FurnitureView = 2130903181;
            
            public const int generalConfirmOrder = 2130903182;
            
            public const int generalMenuLayout = 2130903393;
            
            public const int generalOrderOnline = 2130903183;
            
            public const int GeneralOrderOnline = 2130903394;
            
            public const int generalproducts = 2130903184;
            
            public const int giftShop = 2130903185;
            
            public const int giftShopList = 2130903186;
            
            public const int giftshops = 2130903395;
            
            public const int GiftShopsListLayout = 2130903396;
            
            public const int giftShopView = 2130903187;
            
            public const int HairNbeauty = 2130903397;
            
            public const int hairnbeauty = 2130903398;
            
            public const int HairNbeauty_List = 2130903188;
            
            public const int HairNbeautyDefault = 2130903189;
            
            public const int hairnbeautyDefaultlayout = 2130903399;
            
            public const int HairNbeautyListing = 2130903400;
            
            public const int HairNbeautyView = 2130903190;
            
            public const int home_appli_list = 2130903401;
            
            public const int homeappliance = 2130903402;
            
            public const int homeappliDefault = 2130903191;
            
            public const int homeappliList = 2130903192;
            
            public const int homeappliView = 2130903193;
            
            public const int homeCatCell = 2130903403;
            
            public const int homeHeader = 2130903404;
            
            public const int homeNgardenView = 2130903194;
            
            public const int homepage = 2130903405;
            
            public const int homngardensearchMain = 2130903406;
            
            public const int hoteldetailview = 2130903195;
            
            public const int hotelslist = 2130903407;
            
            public const int hotelview = 2130903196;
            
            public const int impNosTelNos = 2130903408;
            
            public const int insertTableTemp = 2130903409;
            
            public const int insurances = 2130903410;
            
            public const int insurancesAll = 2130903197;
            
            public const int insuranceServices = 2130903411;
            
            public const int insurancesList = 2130903198;
            
            public const int insurancesView = 2130903199;
            
            public const int insurancesview = 2130903412;
            
            public const int InteriorDesignDefault = 2130903200;
            
            public const int InteriorDesignList = 2130903201;
            
            public const int InteriorDesignview = 2130903202;
            
            public const int jalneniaMoviesHome = 2130903413;
            
            public const int Joinusapplication = 2130903203;
            
            public const int joinusForm = 2130903414;
            
            public const int layout_checkout = 2130903415;
            
            public const int layoutAllRestaurants = 2130903416;
            
            public const int layoutCheckoutSocial = 2130903417;
            
            public const int layoutlist = 2130903418;
            
            public const int layoutReservetaion = 2130903419;
            
            public const int listcontentrow_usefularabic = 2130903420;
            
            public const int ListFreeExhibition = 2130903421;
            
            public const int listLayout = 2130903422;
            
            public const int listlayout = 2130903423;
            
            public const int listLayoutwithSearch = 2130903424;
            
            public const int listmain = 2130903425;
            
            public const int listmedicalservicescontent = 2130903426;
            
            public const int listpage = 2130903427;
            
            public const int listScreenTelNos = 2130903428;
            
            public const int ListTemplate = 2130903429;
            
            public const int localeview = 2130903430;
            
            public const int locationservicemaillink = 2130903431;
            
            public const int loginoptions = 2130903432;
            
            public const int LytSampleMenu = 2130903433;
            
            public const int mailBox = 2130903434;
            
            public const int Main = 2130903204;
            
            public const int mallsHome = 2130903205;
            
            public const int mallsHomeView = 2130903206;
            
            public const int mallstoreview = 2130903435;
            
            public const int mallsView = 2130903207;
            
            public const int mallTableHome = 2130903436;
            
            public const int mapView = 2130903208;
            
            public const int mapview = 2130903437;
            
            public const int mapWithStreetView = 2130903209;
            
            public const int MedicalHome = 2130903210;
            
            public const int MedicalServicesDefault = 2130903211;
            
            public const int medicalservicesdefault = 2130903438;
            
            public const int MedicalServicesList = 2130903212;
            
            public const int MedicalServicesStoresDesign = 2130903213;
            
            public const int MedicalServicesStoreView = 2130903214;
            
            public const int MedicalServicesView = 2130903215;
            
            public const int MongoContentView = 2130903439;
            
            public const int MonthlyEventTemplate = 2130903440;
            
            public const int moreOptions = 2130903441;
            
            public const int movieBannerClick = 2130903442;
            
            public const int movieShowTimes = 2130903443;
            
            public const int movieShowTimesInnerLayout = 2130903444;
            
            public const int movieShowTimeSubView = 2130903216;
            
            public const int movieShowTimeView = 2130903217;
            
            public const int mr_media_route_chooser_dialog = 2130903218;
            
            public const int mr_media_route_controller_dialog = 2130903219;
            
            public const int mr_media_route_list_item = 2130903220;
            
            public const int MSServices = 2130903221;
            
            public const int MuseumRow = 2130903445;
            
            public const int Museums = 2130903222;
            
            public const int MuseumsDefault = 2130903223;
            
            public const int mySocial_share = 2130903446;
            
            public const int NewArrivalRow = 2130903447;
            
            public const int newcardetailview = 2130903224;
            
            public const int newcarview = 2130903225;
            
            public const int newCinemasHome = 2130903226;
            
            public const int newCinemasHomeItem = 2130903227;
            
            public const int newMovieView = 2130903228;
            
            public const int nightLifeBars = 2130903229;
            
            public const int nightLifeList = 2130903230;
            
            public const int nightLifeView = 2130903231;
            
            public const int npHomeLayout = 2130903448;
            
            public const int Offers = 2130903449;
            
            public const int online_enquiry = 2130903450;
            
            public const int onlineBooking = 2130903451;
            
            public const int OnlineEnquiry = 2130903452;
            
            public const int onlineEnquiry = 2130903453;
            
            public const int onlineenquiry = 2130903454;
            
            public const int OnlineEnquiryDialog = 2130903455;
            
            public const int onlineEnquiryForm = 2130903456;
            
            public const int onlineForm = 2130903457;
            
            public const int onlineres = 2130903458;
            
            public const int operaHallListView = 2130903459;
            
            public const int OperaHouseSocialMedia = 2130903460;
            
            public const int orderLogin = 2130903232;
            
            public const int Otheview = 2130903461;
            
            public const int ownerDetails = 2130903462;
            
            public const int petservices = 2130903463;
            
            public const int PlaceList = 2130903464;
            
            public const int PlaceListLayout = 2130903465;
            
            public const int popup = 2130903466;
            
            public const int popupFitnessEnquiry = 2130903467;
            
            public const int preOwnedAutoCFDetailsLayout = 2130903468;
            
            public const int preOwnedAutoCFView = 2130903233;
            
            public const int prompts = 2130903469;
            
            public const int propertyListing = 2130903470;
            
            public const int propertyListRowItems = 2130903471;
            
            public const int PropertySearch = 2130903472;
            
            public const int rac_social = 2130903473;
            
            public const int rcardetailview = 2130903474;
            
            public const int realEstateAll = 2130903234;
            
            public const int realestateContact = 2130903235;
            
            public const int realEstateHome = 2130903236;
            
            public const int realestatemain = 2130903475;
            
            public const int realestateSearchCustomLayout = 2130903237;
            
            public const int realEstateView = 2130903238;
            
            public const int reflection_popup = 2130903476;
            
            public const int rentAcarAll = 2130903239;
            
            public const int rentacarDetailView = 2130903477;
            
            public const int rentacarHome = 2130903478;
            
            public const int rentacarView = 2130903240;
            
            public const int reSearch = 2130903241;
            
            public const int Reservation = 2130903479;
            
            public const int reservationAlert = 2130903480;
            
            public const int ReserveTeeTime = 2130903242;
            
            public const int restaurantView = 2130903481;
            
            public const int restEmail = 2130903482;
            
            public const int RestListViewCell = 2130903483;
            
            public const int RestrOnlineRsv = 2130903484;
            
            public const int Restrviewdetail = 2130903485;
            
            public const int ROHOperaEvents = 2130903243;
            
            public const int ROHOperaEventsView = 2130903244;
            
            public const int rowRentCars = 2130903486;
            
            public const int royalOperaEvents = 2130903245;
            
            public const int royalOperaEventsHAll = 2130903246;
            
            public const int royalOperaEventsView = 2130903247;
            
            public const int royalOperaHouse = 2130903248;
            
            public const int royalOperaIcons = 2130903249;
            
            public const int sampleMenu = 2130903487;
            
            public const int searchcomnscreen = 2130903488;
            
            public const int SecondActivity = 2130903489;
            
            public const int sendEmailReserve = 2130903490;
            
            public const int share = 2130903491;
            
            public const int Share_Home = 2130903492;
            
            public const int share_listitem_btn = 2130903493;
            
            public const int shareBox = 2130903494;
            
            public const int shareCall = 2130903495;
            
            public const int shareCheckinView = 2130903496;
            
            public const int ShareContent = 2130903497;
            
            public const int shareController = 2130903250;
            
            public const int shareDialog = 2130903498;
            
            public const int shareLayout = 2130903499;
            
            public const int sharelink = 2130903500;
            
            public const int shareList = 2130903501;
            
            public const int ShareMenu = 2130903502;
            
            public const int ShareOption = 2130903503;
            
            public const int shareOptions = 2130903504;
            
            public const int sharePage = 2130903505;
            
            public const int sharepopup = 2130903506;
            
            public const int ShareStoreDlog = 2130903507;
            
            public const int ShareView = 2130903508;
            
            public const int shopMallList = 2130903509;
            
            public const int shopMallNewDetailView = 2130903510;
            
            public const int shopMallStoreList = 2130903511;
            
            public const int Shopping2Col = 2130903512;
            
            public const int shoppingCustomFetch = 2130903513;
            
            public const int shoppingDeptStoresHome = 2130903251;
            
            public const int shoppingDeptStoresView = 2130903252;
            
            public const int shoppingElectronicsHome = 2130903514;
            
            public const int shoppingLayout = 2130903515;
            
            public const int shoppingMalls = 2130903253;
            
            public const int shoppingMallsList = 2130903254;
            
            public const int shoppingMoreShopHome = 2130903255;
            
            public const int shoppingMoreShopView = 2130903256;
            
            public const int shoppingSuperMktHome = 2130903257;
            
            public const int shoppingSuperMktView = 2130903258;
            
            public const int shopSuperMkts = 2130903516;
            
            public const int shopSuperMktView = 2130903517;
            
            public const int shows_items = 2130903518;
            
            public const int Sightsearing_list = 2130903519;
            
            public const int sightSeeing = 2130903520;
            
            public const int sightseeingview = 2130903259;
            
            public const int smallform = 2130903521;
            
            public const int smallformdialog = 2130903522;
            
            public const int spadetailview = 2130903260;
            
            public const int spaview = 2130903261;
            
            public const int splashActivity = 2130903262;
            
            public const int splashscreen = 2130903523;
            
            public const int SportsClubDefault = 2130903263;
            
            public const int SportsClubList = 2130903264;
            
            public const int SportsGolfCheckoutTemplate = 2130903524;
            
            public const int sportslist = 2130903525;
            
            public const int Sportsview = 2130903265;
            
            public const int SportsView = 2130903526;
            
            public const int SportsViewGolf = 2130903266;
            
            public const int subMarketPlaceViewPage = 2130903527;
            
            public const int support_simple_spinner_dropdown_item = 2130903267;
            
            public const int TelNos = 2130903268;
            
            public const int TelNosDefault = 2130903269;
            
            public const int theme_nights_reservation = 2130903528;
            
            public const int themenightdaylst = 2130903529;
            
            public const int themeNightDeisgn = 2130903530;
            
            public const int themenights_view = 2130903531;
            
            public const int themenightscustom = 2130903532;
            
            public const int themeNightsDesign = 2130903270;
            
            public const int themeNightsView = 2130903271;
            
            public const int thNighDayDesign = 2130903272;
            
            public const int tmplt_boyoflightview = 2130903533;
            
            public const int tmplt_enquiry = 2130903534;
            
            public const int tmplt_sharing = 2130903535;
            
            public const int TransportDetailView = 2130903536;
            
            public const int TravelDefault = 2130903273;
            
            public const int TravelList = 2130903274;
            
            public const int Travelview = 2130903275;
            
            public const int twitter_facebook = 2130903537;
            
            public const int updatereview = 2130903538;
            
            public const int usefularabic_list = 2130903539;
            
            public const int UsefulArabicDefault = 2130903276;
            
            public const int UsefulArabicList = 2130903277;
            
            public const int verticalListtemLayout = 2130903540;
            
            public const int viewCustomOnlineEnquiry = 2130903541;
            
            public const int viewNumberItem = 2130903542;
            
            public const int whattodo = 2130903278;
            
            public const int wsbComplist = 2130903543;
            
            static Layout() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Layout() {
            }
        }
        
        public class String {
            
            public const int ApplicationName = 2131034159;
            
            public const int Hello = 2131034158;
            
            public const int abc_action_bar_home_description = 2131034119;
            
            public const int abc_action_bar_up_description = 2131034120;
            
            public const int abc_action_menu_overflow_description = 2131034121;
            
            public const int abc_action_mode_done = 2131034118;
            
            public const int abc_activity_chooser_view_see_all = 2131034128;
            
            public const int abc_activitychooserview_choose_application = 2131034127;
            
            public const int abc_searchview_description_clear = 2131034124;
            
            public const int abc_searchview_description_query = 2131034123;
            
            public const int abc_searchview_description_search = 2131034122;
            
            public const int abc_searchview_description_submit = 2131034125;
            
            public const int abc_searchview_description_voice = 2131034126;
            
            public const int abc_shareactionprovider_share_with = 2131034130;
            
            public const int abc_shareactionprovider_share_with_application = 2131034129;
            
            public const int app_name = 2131034160;
            
            public const int common_google_play_services_enable_button = 2131034142;
            
            public const int common_google_play_services_enable_text = 2131034141;
            
            public const int common_google_play_services_enable_title = 2131034140;
            
            public const int common_google_play_services_error_notification_requested_by_msg = 2131034135;
            
            public const int common_google_play_services_install_button = 2131034139;
            
            public const int common_google_play_services_install_text_phone = 2131034137;
            
            public const int common_google_play_services_install_text_tablet = 2131034138;
            
            public const int common_google_play_services_install_title = 2131034136;
            
            public const int common_google_play_services_invalid_account_text = 2131034148;
            
            public const int common_google_play_services_invalid_account_title = 2131034147;
            
            public const int common_google_play_services_needs_enabling_title = 2131034134;
            
            public const int common_google_play_services_network_error_text = 2131034146;
            
            public const int common_google_play_services_network_error_title = 2131034145;
            
            public const int common_google_play_services_notification_needs_installation_title = 2131034132;
            
            public const int common_google_play_services_notification_needs_update_title = 2131034133;
            
            public const int common_google_play_services_notification_ticker = 2131034131;
            
            public const int common_google_play_services_unknown_issue = 2131034149;
            
            public const int common_google_play_services_unsupported_date_text = 2131034152;
            
            public const int common_google_play_services_unsupported_text = 2131034151;
            
            public const int common_google_play_services_unsupported_title = 2131034150;
            
            public const int common_google_play_services_update_button = 2131034153;
            
            public const int common_google_play_services_update_text = 2131034144;
            
            public const int common_google_play_services_update_title = 2131034143;
            
            public const int common_signin_button_text = 2131034154;
            
            public const int common_signin_button_text_long = 2131034155;
            
            public const int library_name = 2131034157;
            
            public const int mr_media_route_button_content_description = 2131034114;
            
            public const int mr_media_route_chooser_searching = 2131034116;
            
            public const int mr_media_route_chooser_title = 2131034115;
            
            public const int mr_media_route_controller_disconnect = 2131034117;
            
            public const int mr_system_route_name = 2131034112;
            
            public const int mr_user_route_category_name = 2131034113;
            
            public const int strMapNotAvail = 2131034161;
            
            public const int wallet_buy_button_place_holder = 2131034156;
            
            static String() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private String() {
            }
        }
        
        public class Style {
            
            public const int ApplicationStyle = 2131099802;
            
            public const int ClassifiedTitleTheme = 2131099797;
            
            public const int CustomTitleTheme = 2131099796;
            
            public const int CustomWindowTitleBackground = 2131099798;
            
            public const int TextAppearance_AppCompat_Base_CompactMenu_Dialog = 2131099751;
            
            public const int TextAppearance_AppCompat_Base_SearchResult = 2131099761;
            
            public const int TextAppearance_AppCompat_Base_SearchResult_Subtitle = 2131099763;
            
            public const int TextAppearance_AppCompat_Base_SearchResult_Title = 2131099762;
            
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Large = 2131099757;
            
            public const int TextAppearance_AppCompat_Base_Widget_PopupMenu_Small = 2131099758;
            
            public const int TextAppearance_AppCompat_Light_Base_SearchResult = 2131099764;
            
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Subtitle = 2131099766;
            
            public const int TextAppearance_AppCompat_Light_Base_SearchResult_Title = 2131099765;
            
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Large = 2131099759;
            
            public const int TextAppearance_AppCompat_Light_Base_Widget_PopupMenu_Small = 2131099760;
            
            public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131099705;
            
            public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131099704;
            
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131099700;
            
            public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131099701;
            
            public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131099703;
            
            public const int TextAppearance_AppCompat_SearchResult_Title = 2131099702;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131099678;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131099658;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131099660;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131099657;
            
            public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131099659;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131099682;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131099684;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131099681;
            
            public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131099683;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Menu = 2131099736;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle = 2131099738;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Subtitle_Inverse = 2131099740;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title = 2131099737;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionBar_Title_Inverse = 2131099739;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle = 2131099733;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Subtitle_Inverse = 2131099735;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title = 2131099732;
            
            public const int TextAppearance_AppCompat_Widget_Base_ActionMode_Title_Inverse = 2131099734;
            
            public const int TextAppearance_AppCompat_Widget_Base_DropDownItem = 2131099749;
            
            public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131099685;
            
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131099698;
            
            public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131099699;
            
            public const int TextAppearance_Widget_AppCompat_Base_ExpandedMenu_Item = 2131099750;
            
            public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131099692;
            
            public const int Theme_AppCompat = 2131099771;
            
            public const int Theme_AppCompat_Base_CompactMenu = 2131099783;
            
            public const int Theme_AppCompat_Base_CompactMenu_Dialog = 2131099784;
            
            public const int Theme_AppCompat_CompactMenu = 2131099776;
            
            public const int Theme_AppCompat_CompactMenu_Dialog = 2131099777;
            
            public const int Theme_AppCompat_DialogWhenLarge = 2131099774;
            
            public const int Theme_AppCompat_Light = 2131099772;
            
            public const int Theme_AppCompat_Light_DarkActionBar = 2131099773;
            
            public const int Theme_AppCompat_Light_DialogWhenLarge = 2131099775;
            
            public const int Theme_Base = 2131099778;
            
            public const int Theme_Base_AppCompat = 2131099780;
            
            public const int Theme_Base_AppCompat_Dialog_FixedSize = 2131099787;
            
            public const int Theme_Base_AppCompat_Dialog_Light_FixedSize = 2131099788;
            
            public const int Theme_Base_AppCompat_DialogWhenLarge = 2131099785;
            
            public const int Theme_Base_AppCompat_DialogWhenLarge_Base = 2131099789;
            
            public const int Theme_Base_AppCompat_Light = 2131099781;
            
            public const int Theme_Base_AppCompat_Light_DarkActionBar = 2131099782;
            
            public const int Theme_Base_AppCompat_Light_DialogWhenLarge = 2131099786;
            
            public const int Theme_Base_AppCompat_Light_DialogWhenLarge_Base = 2131099790;
            
            public const int Theme_Base_Light = 2131099779;
            
            public const int Theme_IAPTheme = 2131099791;
            
            public const int Theme_MediaRouter = 2131099650;
            
            public const int Theme_MediaRouter_Light = 2131099651;
            
            public const int Theme_Splash = 2131099801;
            
            public const int Theme_SplashActivity = 2131099800;
            
            public const int WalletFragmentDefaultButtonTextAppearance = 2131099794;
            
            public const int WalletFragmentDefaultDetailsHeaderTextAppearance = 2131099793;
            
            public const int WalletFragmentDefaultDetailsTextAppearance = 2131099792;
            
            public const int WalletFragmentDefaultStyle = 2131099795;
            
            public const int Widget_AppCompat_ActionBar = 2131099652;
            
            public const int Widget_AppCompat_ActionBar_Solid = 2131099654;
            
            public const int Widget_AppCompat_ActionBar_TabBar = 2131099669;
            
            public const int Widget_AppCompat_ActionBar_TabText = 2131099675;
            
            public const int Widget_AppCompat_ActionBar_TabView = 2131099672;
            
            public const int Widget_AppCompat_ActionButton = 2131099663;
            
            public const int Widget_AppCompat_ActionButton_CloseMode = 2131099665;
            
            public const int Widget_AppCompat_ActionButton_Overflow = 2131099667;
            
            public const int Widget_AppCompat_ActionMode = 2131099679;
            
            public const int Widget_AppCompat_ActivityChooserView = 2131099708;
            
            public const int Widget_AppCompat_AutoCompleteTextView = 2131099706;
            
            public const int Widget_AppCompat_Base_ActionBar = 2131099710;
            
            public const int Widget_AppCompat_Base_ActionBar_Solid = 2131099712;
            
            public const int Widget_AppCompat_Base_ActionBar_TabBar = 2131099721;
            
            public const int Widget_AppCompat_Base_ActionBar_TabText = 2131099727;
            
            public const int Widget_AppCompat_Base_ActionBar_TabView = 2131099724;
            
            public const int Widget_AppCompat_Base_ActionButton = 2131099715;
            
            public const int Widget_AppCompat_Base_ActionButton_CloseMode = 2131099717;
            
            public const int Widget_AppCompat_Base_ActionButton_Overflow = 2131099719;
            
            public const int Widget_AppCompat_Base_ActionMode = 2131099730;
            
            public const int Widget_AppCompat_Base_ActivityChooserView = 2131099769;
            
            public const int Widget_AppCompat_Base_AutoCompleteTextView = 2131099767;
            
            public const int Widget_AppCompat_Base_DropDownItem_Spinner = 2131099745;
            
            public const int Widget_AppCompat_Base_ListPopupWindow = 2131099753;
            
            public const int Widget_AppCompat_Base_ListView_DropDown = 2131099747;
            
            public const int Widget_AppCompat_Base_ListView_Menu = 2131099752;
            
            public const int Widget_AppCompat_Base_PopupMenu = 2131099755;
            
            public const int Widget_AppCompat_Base_ProgressBar = 2131099742;
            
            public const int Widget_AppCompat_Base_ProgressBar_Horizontal = 2131099741;
            
            public const int Widget_AppCompat_Base_Spinner = 2131099743;
            
            public const int Widget_AppCompat_DropDownItem_Spinner = 2131099688;
            
            public const int Widget_AppCompat_Light_ActionBar = 2131099653;
            
            public const int Widget_AppCompat_Light_ActionBar_Solid = 2131099655;
            
            public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131099656;
            
            public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131099670;
            
            public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131099671;
            
            public const int Widget_AppCompat_Light_ActionBar_TabText = 2131099676;
            
            public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131099677;
            
            public const int Widget_AppCompat_Light_ActionBar_TabView = 2131099673;
            
            public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131099674;
            
            public const int Widget_AppCompat_Light_ActionButton = 2131099664;
            
            public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131099666;
            
            public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131099668;
            
            public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131099680;
            
            public const int Widget_AppCompat_Light_ActivityChooserView = 2131099709;
            
            public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131099707;
            
            public const int Widget_AppCompat_Light_Base_ActionBar = 2131099711;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid = 2131099713;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_Solid_Inverse = 2131099714;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar = 2131099722;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabBar_Inverse = 2131099723;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText = 2131099728;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabText_Inverse = 2131099729;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView = 2131099725;
            
            public const int Widget_AppCompat_Light_Base_ActionBar_TabView_Inverse = 2131099726;
            
            public const int Widget_AppCompat_Light_Base_ActionButton = 2131099716;
            
            public const int Widget_AppCompat_Light_Base_ActionButton_CloseMode = 2131099718;
            
            public const int Widget_AppCompat_Light_Base_ActionButton_Overflow = 2131099720;
            
            public const int Widget_AppCompat_Light_Base_ActionMode_Inverse = 2131099731;
            
            public const int Widget_AppCompat_Light_Base_ActivityChooserView = 2131099770;
            
            public const int Widget_AppCompat_Light_Base_AutoCompleteTextView = 2131099768;
            
            public const int Widget_AppCompat_Light_Base_DropDownItem_Spinner = 2131099746;
            
            public const int Widget_AppCompat_Light_Base_ListPopupWindow = 2131099754;
            
            public const int Widget_AppCompat_Light_Base_ListView_DropDown = 2131099748;
            
            public const int Widget_AppCompat_Light_Base_PopupMenu = 2131099756;
            
            public const int Widget_AppCompat_Light_Base_Spinner = 2131099744;
            
            public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131099689;
            
            public const int Widget_AppCompat_Light_ListPopupWindow = 2131099694;
            
            public const int Widget_AppCompat_Light_ListView_DropDown = 2131099691;
            
            public const int Widget_AppCompat_Light_PopupMenu = 2131099696;
            
            public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131099687;
            
            public const int Widget_AppCompat_ListPopupWindow = 2131099693;
            
            public const int Widget_AppCompat_ListView_DropDown = 2131099690;
            
            public const int Widget_AppCompat_ListView_Menu = 2131099697;
            
            public const int Widget_AppCompat_PopupMenu = 2131099695;
            
            public const int Widget_AppCompat_ProgressBar = 2131099662;
            
            public const int Widget_AppCompat_ProgressBar_Horizontal = 2131099661;
            
            public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131099686;
            
            public const int Widget_MediaRouter_Light_MediaRouteButton = 2131099649;
            
            public const int Widget_MediaRouter_MediaRouteButton = 2131099648;
            
            public const int searchButtonStyle = 2131099803;
            
            public const int windowTitleStyle = 2131099799;
            
            static Style() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Style() {
            }
        }
        
        public class Styleable {
            
            public static int[] ActionBar = new int[] {
                    2130772010,
                    2130772011,
                    2130772012,
                    2130772013,
                    2130772014,
                    2130772015,
                    2130772016,
                    2130772017,
                    2130772018,
                    2130772019,
                    2130772020,
                    2130772021,
                    2130772022,
                    2130772023,
                    2130772024,
                    2130772025,
                    2130772026,
                    2130772027,
                    2130772028};
            
            public const int ActionBar_background = 10;
            
            public const int ActionBar_backgroundSplit = 12;
            
            public const int ActionBar_backgroundStacked = 11;
            
            public const int ActionBar_customNavigationLayout = 13;
            
            public const int ActionBar_displayOptions = 3;
            
            public const int ActionBar_divider = 9;
            
            public const int ActionBar_height = 1;
            
            public const int ActionBar_homeLayout = 14;
            
            public const int ActionBar_icon = 7;
            
            public const int ActionBar_indeterminateProgressStyle = 16;
            
            public const int ActionBar_itemPadding = 18;
            
            public const int ActionBar_logo = 8;
            
            public const int ActionBar_navigationMode = 2;
            
            public const int ActionBar_progressBarPadding = 17;
            
            public const int ActionBar_progressBarStyle = 15;
            
            public const int ActionBar_subtitle = 4;
            
            public const int ActionBar_subtitleTextStyle = 6;
            
            public const int ActionBar_title = 0;
            
            public const int ActionBar_titleTextStyle = 5;
            
            public static int[] ActionBarLayout = new int[] {
                    16842931};
            
            public const int ActionBarLayout_android_layout_gravity = 0;
            
            public static int[] ActionBarWindow = new int[] {
                    2130771973,
                    2130771974,
                    2130771975,
                    2130771976,
                    2130771977,
                    2130771978,
                    2130771979};
            
            public const int ActionBarWindow_windowActionBar = 0;
            
            public const int ActionBarWindow_windowActionBarOverlay = 1;
            
            public const int ActionBarWindow_windowFixedHeightMajor = 6;
            
            public const int ActionBarWindow_windowFixedHeightMinor = 4;
            
            public const int ActionBarWindow_windowFixedWidthMajor = 3;
            
            public const int ActionBarWindow_windowFixedWidthMinor = 5;
            
            public const int ActionBarWindow_windowSplitActionBar = 2;
            
            public static int[] ActionMenuItemView = new int[] {
                    16843071};
            
            public const int ActionMenuItemView_android_minWidth = 0;
            
            public static int[] ActionMenuView;
            
            public static int[] ActionMode = new int[] {
                    2130772011,
                    2130772015,
                    2130772016,
                    2130772020,
                    2130772022};
            
            public const int ActionMode_background = 3;
            
            public const int ActionMode_backgroundSplit = 4;
            
            public const int ActionMode_height = 0;
            
            public const int ActionMode_subtitleTextStyle = 2;
            
            public const int ActionMode_titleTextStyle = 1;
            
            public static int[] ActivityChooserView = new int[] {
                    2130772079,
                    2130772080};
            
            public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
            
            public const int ActivityChooserView_initialActivityCount = 0;
            
            public static int[] AdsAttrs = new int[] {
                    2130772083,
                    2130772084,
                    2130772085};
            
            public const int AdsAttrs_adSize = 0;
            
            public const int AdsAttrs_adSizes = 1;
            
            public const int AdsAttrs_adUnitId = 2;
            
            public static int[] CompatTextView = new int[] {
                    2130772082};
            
            public const int CompatTextView_textAllCaps = 0;
            
            public static int[] LinearLayoutICS = new int[] {
                    2130772019,
                    2130772058,
                    2130772059};
            
            public const int LinearLayoutICS_divider = 0;
            
            public const int LinearLayoutICS_dividerPadding = 2;
            
            public const int LinearLayoutICS_showDividers = 1;
            
            public static int[] MapAttrs = new int[] {
                    2130772086,
                    2130772087,
                    2130772088,
                    2130772089,
                    2130772090,
                    2130772091,
                    2130772092,
                    2130772093,
                    2130772094,
                    2130772095,
                    2130772096,
                    2130772097,
                    2130772098,
                    2130772099};
            
            public const int MapAttrs_cameraBearing = 1;
            
            public const int MapAttrs_cameraTargetLat = 2;
            
            public const int MapAttrs_cameraTargetLng = 3;
            
            public const int MapAttrs_cameraTilt = 4;
            
            public const int MapAttrs_cameraZoom = 5;
            
            public const int MapAttrs_mapType = 0;
            
            public const int MapAttrs_uiCompass = 6;
            
            public const int MapAttrs_uiRotateGestures = 7;
            
            public const int MapAttrs_uiScrollGestures = 8;
            
            public const int MapAttrs_uiTiltGestures = 9;
            
            public const int MapAttrs_uiZoomControls = 10;
            
            public const int MapAttrs_uiZoomGestures = 11;
            
            public const int MapAttrs_useViewLifecycle = 12;
            
            public const int MapAttrs_zOrderOnTop = 13;
            
            public static int[] MediaRouteButton = new int[] {
                    16843071,
                    16843072,
                    2130771968};
            
            public const int MediaRouteButton_android_minHeight = 1;
            
            public const int MediaRouteButton_android_minWidth = 0;
            
            public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
            
            public static int[] MenuGroup = new int[] {
                    16842766,
                    16842960,
                    16843156,
                    16843230,
                    16843231,
                    16843232};
            
            public const int MenuGroup_android_checkableBehavior = 5;
            
            public const int MenuGroup_android_enabled = 0;
            
            public const int MenuGroup_android_id = 1;
            
            public const int MenuGroup_android_menuCategory = 3;
            
            public const int MenuGroup_android_orderInCategory = 4;
            
            public const int MenuGroup_android_visible = 2;
            
            public static int[] MenuItem = new int[] {
                    16842754,
                    16842766,
                    16842960,
                    16843014,
                    16843156,
                    16843230,
                    16843231,
                    16843233,
                    16843234,
                    16843235,
                    16843236,
                    16843237,
                    16843375,
                    2130772050,
                    2130772051,
                    2130772052,
                    2130772053};
            
            public const int MenuItem_actionLayout = 14;
            
            public const int MenuItem_actionProviderClass = 16;
            
            public const int MenuItem_actionViewClass = 15;
            
            public const int MenuItem_android_alphabeticShortcut = 9;
            
            public const int MenuItem_android_checkable = 11;
            
            public const int MenuItem_android_checked = 3;
            
            public const int MenuItem_android_enabled = 1;
            
            public const int MenuItem_android_icon = 0;
            
            public const int MenuItem_android_id = 2;
            
            public const int MenuItem_android_menuCategory = 5;
            
            public const int MenuItem_android_numericShortcut = 10;
            
            public const int MenuItem_android_onClick = 12;
            
            public const int MenuItem_android_orderInCategory = 6;
            
            public const int MenuItem_android_title = 7;
            
            public const int MenuItem_android_titleCondensed = 8;
            
            public const int MenuItem_android_visible = 4;
            
            public const int MenuItem_showAsAction = 13;
            
            public static int[] MenuView = new int[] {
                    16842926,
                    16843052,
                    16843053,
                    16843054,
                    16843055,
                    16843056,
                    16843057,
                    16843754};
            
            public const int MenuView_android_headerBackground = 4;
            
            public const int MenuView_android_horizontalDivider = 2;
            
            public const int MenuView_android_itemBackground = 5;
            
            public const int MenuView_android_itemIconDisabledAlpha = 6;
            
            public const int MenuView_android_itemTextAppearance = 1;
            
            public const int MenuView_android_preserveIconSpacing = 7;
            
            public const int MenuView_android_verticalDivider = 3;
            
            public const int MenuView_android_windowAnimationStyle = 0;
            
            public static int[] SearchView = new int[] {
                    16843039,
                    16843296,
                    16843364,
                    2130772063,
                    2130772064};
            
            public const int SearchView_android_imeOptions = 2;
            
            public const int SearchView_android_inputType = 1;
            
            public const int SearchView_android_maxWidth = 0;
            
            public const int SearchView_iconifiedByDefault = 3;
            
            public const int SearchView_queryHint = 4;
            
            public static int[] Spinner = new int[] {
                    16842927,
                    16843125,
                    16843126,
                    16843362,
                    16843436,
                    16843437,
                    2130772054,
                    2130772055,
                    2130772056,
                    2130772057};
            
            public const int Spinner_android_dropDownHorizontalOffset = 4;
            
            public const int Spinner_android_dropDownSelector = 1;
            
            public const int Spinner_android_dropDownVerticalOffset = 5;
            
            public const int Spinner_android_dropDownWidth = 3;
            
            public const int Spinner_android_gravity = 0;
            
            public const int Spinner_android_popupBackground = 2;
            
            public const int Spinner_disableChildrenWhenDisabled = 9;
            
            public const int Spinner_popupPromptView = 8;
            
            public const int Spinner_prompt = 6;
            
            public const int Spinner_spinnerMode = 7;
            
            public static int[] Theme = new int[] {
                    2130772044,
                    2130772045,
                    2130772046,
                    2130772047,
                    2130772048,
                    2130772049};
            
            public const int Theme_actionDropDownStyle = 0;
            
            public const int Theme_dropdownListPreferredItemHeight = 1;
            
            public const int Theme_listChoiceBackgroundIndicator = 5;
            
            public const int Theme_panelMenuListTheme = 4;
            
            public const int Theme_panelMenuListWidth = 3;
            
            public const int Theme_popupMenuStyle = 2;
            
            public static int[] View = new int[] {
                    16842970,
                    2130772029,
                    2130772030};
            
            public const int View_android_focusable = 0;
            
            public const int View_paddingEnd = 2;
            
            public const int View_paddingStart = 1;
            
            public static int[] WalletFragmentOptions = new int[] {
                    2130772100,
                    2130772101,
                    2130772102,
                    2130772103};
            
            public const int WalletFragmentOptions_environment = 1;
            
            public const int WalletFragmentOptions_fragmentMode = 3;
            
            public const int WalletFragmentOptions_fragmentStyle = 2;
            
            public const int WalletFragmentOptions_theme = 0;
            
            public static int[] WalletFragmentStyle = new int[] {
                    2130772104,
                    2130772105,
                    2130772106,
                    2130772107,
                    2130772108,
                    2130772109,
                    2130772110,
                    2130772111,
                    2130772112,
                    2130772113,
                    2130772114};
            
            public const int WalletFragmentStyle_buyButtonAppearance = 3;
            
            public const int WalletFragmentStyle_buyButtonHeight = 0;
            
            public const int WalletFragmentStyle_buyButtonText = 2;
            
            public const int WalletFragmentStyle_buyButtonWidth = 1;
            
            public const int WalletFragmentStyle_maskedWalletDetailsBackground = 6;
            
            public const int WalletFragmentStyle_maskedWalletDetailsButtonBackground = 8;
            
            public const int WalletFragmentStyle_maskedWalletDetailsButtonTextAppearance = 7;
            
            public const int WalletFragmentStyle_maskedWalletDetailsHeaderTextAppearance = 5;
            
            public const int WalletFragmentStyle_maskedWalletDetailsLogoImageType = 10;
            
            public const int WalletFragmentStyle_maskedWalletDetailsLogoTextColor = 9;
            
            public const int WalletFragmentStyle_maskedWalletDetailsTextAppearance = 4;
            
            static Styleable() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Styleable() {
            }
        }
    }
}
#pragma warning restore 1591
