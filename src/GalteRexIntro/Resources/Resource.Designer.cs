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
            
            public const int businessTypeIcon = 2130837601;
            
            public const int callTextBackColor = 2130837602;
            
            public const int carColorIcon = 2130837603;
            
            public const int carEngineIcon = 2130837604;
            
            public const int carKilometerIcon = 2130837605;
            
            public const int carModelIcon = 2130837606;
            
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
            
            public const int LinearLayout1 = 2131427434;
            
            public const int MyButton = 2131427938;
            
            public const int ViewSampleMenu = 2131427919;
            
            public const int absoluteLayout1 = 2131427843;
            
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
            
            public const int always = 2131427343;
            
            public const int beginning = 2131427350;
            
            public const int book_now = 2131427366;
            
            public const int btnAbout = 2131427805;
            
            public const int btnAddCart = 2131427907;
            
            public const int btnAlpha = 2131427438;
            
            public const int btnArea = 2131427439;
            
            public const int btnCheckout = 2131427902;
            
            public const int btnClearSearch = 2131427440;
            
            public const int btnCuisine = 2131427546;
            
            public const int btnDirection = 2131427959;
            
            public const int btnEmail = 2131428103;
            
            public const int btnFacebook = 2131428101;
            
            public const int btnFilterCat = 2131427941;
            
            public const int btnFilterCinema = 2131427946;
            
            public const int btnFilterDeals = 2131427944;
            
            public const int btnFilterDining = 2131427943;
            
            public const int btnFilterStores = 2131427942;
            
            public const int btnJoinUs = 2131427806;
            
            public const int btnLocation = 2131427947;
            
            public const int btnMaps = 2131427457;
            
            public const int btnNo = 2131427432;
            
            public const int btnPlot = 2131427616;
            
            public const int btnPostYourClassifieds = 2131427661;
            
            public const int btnPrivacyPolicy = 2131427808;
            
            public const int btnSearch = 2131427939;
            
            public const int btnSearchAuto = 2131427696;
            
            public const int btnSearchProperty = 2131427758;
            
            public const int btnSearchShoppingMalls = 2131428108;
            
            public const int btnSeeFullSeason = 2131428041;
            
            public const int btnShare = 2131428001;
            
            public const int btnShowTimings = 2131427617;
            
            public const int btnStreetView = 2131427950;
            
            public const int btnTerms = 2131427807;
            
            public const int btnTips = 2131427456;
            
            public const int btnTwitter = 2131428102;
            
            public const int btnWhatsApp = 2131428104;
            
            public const int btnYes = 2131427433;
            
            public const int btnshare = 2131427853;
            
            public const int buyButton = 2131427362;
            
            public const int buy_now = 2131427367;
            
            public const int buy_with_google = 2131427368;
            
            public const int checkbox = 2131427391;
            
            public const int classic = 2131427369;
            
            public const int collapseActionView = 2131427344;
            
            public const int dateDisplay = 2131428140;
            
            public const int ddlBedrooms = 2131427754;
            
            public const int ddlCarMake = 2131427692;
            
            public const int ddlLocation = 2131427543;
            
            public const int ddlMaximumPrice = 2131427751;
            
            public const int ddlMinimumPrice = 2131427748;
            
            public const int ddlNOP = 2131427863;
            
            public const int ddlTime = 2131427541;
            
            public const int ddlWeekday = 2131427937;
            
            public const int ddlYear = 2131427695;
            
            public const int ddlday = 2131428028;
            
            public const int deals = 2131427862;
            
            public const int default_activity_button = 2131427386;
            
            public const int dialog = 2131427348;
            
            public const int disableHome = 2131427337;
            
            public const int dpReserve = 2131427540;
            
            public const int dpTeeTime = 2131428029;
            
            public const int dropdown = 2131427349;
            
            public const int edit_query = 2131427394;
            
            public const int end = 2131427351;
            
            public const int expand_activities_button = 2131427384;
            
            public const int expanded_menu = 2131427390;
            
            public const int grayscale = 2131427370;
            
            public const int gridviewBookNow = 2131427629;
            
            public const int gvDigits = 2131427660;
            
            public const int gvSearchBedrooms = 2131427744;
            
            public const int gvSearchMake = 2131427685;
            
            public const int gvSearchType = 2131427740;
            
            public const int holo_dark = 2131427357;
            
            public const int holo_light = 2131427358;
            
            public const int home = 2131427328;
            
            public const int homeAsUp = 2131427338;
            
            public const int horizontalScrollView1 = 2131427640;
            
            public const int horizontalScrollView2 = 2131427653;
            
            public const int hscrlComingSoon = 2131427972;
            
            public const int hscrlNowShowing = 2131427968;
            
            public const int hybrid = 2131427354;
            
            public const int icon = 2131427388;
            
            public const int ifRoom = 2131427345;
            
            public const int image = 2131427385;
            
            public const int imageView1 = 2131427448;
            
            public const int imageView2 = 2131427779;
            
            public const int imagebtnfriday = 2131428136;
            
            public const int imagebtnlogo = 2131428138;
            
            public const int imagebtnmonday = 2131428132;
            
            public const int imagebtnpickaday = 2131428139;
            
            public const int imagebtnsaturday = 2131428137;
            
            public const int imagebtnsunday = 2131428131;
            
            public const int imagebtnthursday = 2131428135;
            
            public const int imagebtntuesday = 2131428133;
            
            public const int imagebtnwednesday = 2131428134;
            
            public const int imgBookNow = 2131427628;
            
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
            
            public const int imgCinema = 2131427607;
            
            public const int imgCinemaTrailers = 2131427622;
            
            public const int imgDeals = 2131427844;
            
            public const int imgHeader = 2131427809;
            
            public const int imgIconAddress = 2131427464;
            
            public const int imgIconApr = 2131428033;
            
            public const int imgIconArea = 2131427460;
            
            public const int imgIconAug = 2131428060;
            
            public const int imgIconBedroom = 2131427673;
            
            public const int imgIconBookNow = 2131428053;
            
            public const int imgIconBookOnline = 2131427482;
            
            public const int imgIconCarColor = 2131427708;
            
            public const int imgIconCarEngine = 2131427704;
            
            public const int imgIconCarKilometer = 2131427712;
            
            public const int imgIconCarModel = 2131427700;
            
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
            
            public const int imgIconShowTime = 2131428049;
            
            public const int imgIconStoreLocator = 2131427503;
            
            public const int imgIconTicket = 2131428070;
            
            public const int imgIconVenue = 2131428064;
            
            public const int imgIconWebsite = 2131427475;
            
            public const int imgIconYear = 2131427717;
            
            public const int imgIconarrow = 2131428025;
            
            public const int imgIconwarr = 2131427529;
            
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
            
            public const int imgOperaEvents = 2131428092;
            
            public const int imgShadow = 2131427845;
            
            public const int imgTrailerPlay = 2131427626;
            
            public const int imgTrailerPlayTop = 2131427627;
            
            public const int imgViewActivityBanner = 2131427489;
            
            public const int imgViewArtCulture = 2131427450;
            
            public const int imgViewCasualDining = 2131427548;
            
            public const int imgViewCinema = 2131427610;
            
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
            
            public const int imgViewMall = 2131427948;
            
            public const int imgViewNightLife = 2131428006;
            
            public const int imgViewOperaHouse = 2131428082;
            
            public const int imgViewShopMoreShop = 2131428112;
            
            public const int imgViewSuperMarket = 2131428114;
            
            public const int imgViewThemeNights = 2131428125;
            
            public const int imgbtncontactus = 2131427426;
            
            public const int imgroyal = 2131428061;
            
            public const int imgviewIcon = 2131427443;
            
            public const int ivAuto = 2131427697;
            
            public const int ivAutoIcon = 2131427767;
            
            public const int ivBedroomIcon = 2131427827;
            
            public const int ivGeneralIcon = 2131427792;
            
            public const int ivMake = 2131427782;
            
            public const int ivNoPlateOman = 2131427734;
            
            public const int ivProperty1 = 2131427663;
            
            public const int ivPropertyIcon = 2131427818;
            
            public const int ivSpon = 2131428016;
            
            public const int ivSponserIcon = 2131427778;
            
            public const int layoutComingSoon = 2131427654;
            
            public const int layoutRunningEvents = 2131428062;
            
            public const int layoutRunningMovies = 2131427641;
            
            public const int layoutVideoAboutMuscat = 2131427486;
            
            public const int lineColor = 2131427710;
            
            public const int lineDealer = 2131428019;
            
            public const int lineEngine = 2131427706;
            
            public const int lineKilometer = 2131427714;
            
            public const int lineLocation = 2131427720;
            
            public const int lineMobile = 2131427721;
            
            public const int lineModel = 2131427702;
            
            public const int lineOnlineEnquiry = 2131427722;
            
            public const int linePhone = 2131427723;
            
            public const int linePrice = 2131427715;
            
            public const int lineView1 = 2131427903;
            
            public const int lineView2 = 2131427905;
            
            public const int lineYear = 2131427719;
            
            public const int linearLayout1 = 2131427508;
            
            public const int linearLayoutArtCulture1 = 2131427444;
            
            public const int linearLayoutDayNurseries1 = 2131427835;
            
            public const int linearLayoutEducationList1 = 2131427869;
            
            public const int linearLayoutGiftList1 = 2131427910;
            
            public const int linearLayoutIn = 2131428090;
            
            public const int linearLayoutInsuranceList1 = 2131427927;
            
            public const int linearLayoutRealEstate1 = 2131428022;
            
            public const int linkVideoAboutMuscat = 2131427487;
            
            public const int listMode = 2131427334;
            
            public const int list_item = 2131427387;
            
            public const int llAddress = 2131427602;
            
            public const int llArrow = 2131427813;
            
            public const int llBedrooms = 2131427788;
            
            public const int llBlackMain = 2131427726;
            
            public const int llButtons = 2131427431;
            
            public const int llCinemaName = 2131427956;
            
            public const int llComingSoon = 2131427971;
            
            public const int llComingSoonItems = 2131427973;
            
            public const int llComingSoonTitle = 2131427970;
            
            public const int llGvDigits = 2131427659;
            
            public const int llGvMake = 2131427684;
            
            public const int llImage = 2131427810;
            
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
            
            public const int llNowShowing = 2131427967;
            
            public const int llNowShowingItems = 2131427969;
            
            public const int llNowShowingTitle = 2131427966;
            
            public const int llNumberPlateIcon = 2131427725;
            
            public const int llRoot = 2131427979;
            
            public const int llScreen = 2131427953;
            
            public const int llScreens = 2131427960;
            
            public const int llSearchBedrooms = 2131427739;
            
            public const int llSearchBedroomsTitle = 2131427743;
            
            public const int llSearchMake = 2131427682;
            
            public const int llSearchOthers = 2131427686;
            
            public const int llSearchProperty = 2131427757;
            
            public const int llSearchTypeTitle = 2131427737;
            
            public const int llShowTime = 2131427955;
            
            public const int llSubMain = 2131427851;
            
            public const int llText = 2131427811;
            
            public const int llTips = 2131428099;
            
            public const int llTitle = 2131427427;
            
            public const int llTopSearchOthers = 2131427745;
            
            public const int llViewDigits = 2131427657;
            
            public const int llYellowMain = 2131427727;
            
            public const int lv = 2131427886;
            
            public const int lvArtCulture = 2131427441;
            
            public const int lvAutoCars = 2131427655;
            
            public const int lvAutoNoPlates = 2131427656;
            
            public const int lvBanquets = 2131427511;
            
            public const int lvBookyourflight = 2131427521;
            
            public const int lvBusinessServices = 2131427523;
            
            public const int lvCM = 2131427764;
            
            public const int lvCasualDining = 2131427547;
            
            public const int lvClassifiedAutoList = 2131427724;
            
            public const int lvClassifiedGeneralList = 2131427736;
            
            public const int lvClassifiedProperties = 2131427741;
            
            public const int lvClassifiedPropertiesList = 2131427742;
            
            public const int lvCoffeeShops = 2131427759;
            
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
            
            public const int lvinterior = 2131427936;
            
            public const int lvreSearch = 2131428027;
            
            public const int lvspa = 2131427538;
            
            public const int lvsportsList = 2131428121;
            
            public const int lvtel = 2131428122;
            
            public const int mainLayoutArtCulture = 2131427449;
            
            public const int mainLayoutDayNurseries = 2131427837;
            
            public const int mainLayoutEducation = 2131427871;
            
            public const int mainLayoutGifts = 2131427912;
            
            public const int mainLayoutInsurance = 2131427929;
            
            public const int mainLayoutNighLife = 2131428005;
            
            public const int mainLayoutOperaEventsView = 2131428042;
            
            public const int mainLayoutOperaHouse = 2131428081;
            
            public const int match_parent = 2131427364;
            
            public const int media_route_control_frame = 2131427964;
            
            public const int media_route_disconnect_button = 2131427965;
            
            public const int media_route_list = 2131427961;
            
            public const int media_route_volume_layout = 2131427962;
            
            public const int media_route_volume_slider = 2131427963;
            
            public const int middle = 2131427352;
            
            public const int monochrome = 2131427371;
            
            public const int myTitle = 2131427814;
            
            public const int never = 2131427346;
            
            public const int none = 2131427353;
            
            public const int normal = 2131427335;
            
            public const int pageIcon = 2131427829;
            
            public const int pbFetchData = 2131428117;
            
            public const int production = 2131427359;
            
            public const int progress_circular = 2131427332;
            
            public const int progress_horizontal = 2131427333;
            
            public const int propertyImage = 2131427815;
            
            public const int radio = 2131427393;
            
            public const int rbtnDelivery = 2131427600;
            
            public const int rbtnPickup = 2131427599;
            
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
            
            public const int rg = 2131427598;
            
            public const int rlActionBar = 2131427765;
            
            public const int rlCinemaName = 2131427957;
            
            public const int rlImgMovie = 2131427975;
            
            public const int rlImgTrailer = 2131427625;
            
            public const int rlTipsMaps = 2131427453;
            
            public const int sandbox = 2131427360;
            
            public const int satellite = 2131427355;
            
            public const int scrollItem = 2131427897;
            
            public const int scrollViewMain = 2131427904;
            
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
            
            public const int selectionDetails = 2131427363;
            
            public const int shortcut = 2131427392;
            
            public const int showCustom = 2131427339;
            
            public const int showHome = 2131427340;
            
            public const int showTitle = 2131427341;
            
            public const int split_action_bar = 2131427376;
            
            public const int strict_sandbox = 2131427361;
            
            public const int submit_area = 2131427403;
            
            public const int svMain = 2131427850;
            
            public const int svOperaMain = 2131428080;
            
            public const int tabMode = 2131427336;
            
            public const int table3 = 2131428036;
            
            public const int tableLayout1 = 2131427493;
            
            public const int tableLayoutArtCulture1 = 2131427458;
            
            public const int tableLayoutCastDirector = 2131427619;
            
            public const int tableLayoutEducation1 = 2131427874;
            
            public const int tableLayoutGiftShop1 = 2131427915;
            
            public const int tableLayoutInsurance1 = 2131427932;
            
            public const int tableLayoutMain = 2131427611;
            
            public const int tableLayoutNightLife1 = 2131428008;
            
            public const int tableLayoutOperaEventView = 2131428044;
            
            public const int tableLayoutPrice = 2131427786;
            
            public const int tableLayoutTrailer = 2131427623;
            
            public const int tableLayoutcus = 2131427549;
            
            public const int tableNoBranches = 2131427552;
            
            public const int tableOffers = 2131427522;
            
            public const int tableRoomRate = 2131427922;
            
            public const int tableRow1 = 2131427408;
            
            public const int tableRow2 = 2131427945;
            
            public const int tableRow3 = 2131428058;
            
            public const int tableRowAC = 2131427560;
            
            public const int tableRowAUDIENCE = 2131428076;
            
            public const int tableRowActivityBanner = 2131427595;
            
            public const int tableRowAddress = 2131427463;
            
            public const int tableRowAddress1 = 2131427643;
            
            public const int tableRowAdmmision = 2131428074;
            
            public const int tableRowApply = 2131427889;
            
            public const int tableRowArea = 2131427459;
            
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
            
            public const int tableRowServices = 2131427880;
            
            public const int tableRowShowTime = 2131428048;
            
            public const int tableRowSmall = 2131427585;
            
            public const int tableRowSoffer = 2131428116;
            
            public const int tableRowStoreLocator = 2131427554;
            
            public const int tableRowSunday = 2131427566;
            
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
            
            public const int tableShare = 2131428100;
            
            public const int tableShareTitle = 2131428105;
            
            public const int tablecoming = 2131427642;
            
            public const int tabledesc = 2131427406;
            
            public const int tablenowShow = 2131427630;
            
            public const int tablereservetee = 2131427893;
            
            public const int terrain = 2131427356;
            
            public const int textView1 = 2131427539;
            
            public const int textView7 = 2131427865;
            
            public const int textViewItems = 2131427895;
            
            public const int textViewTotal = 2131427901;
            
            public const int title = 2131427389;
            
            public const int tlAuto = 2131427768;
            
            public const int tlAutoPriceYear = 2131427773;
            
            public const int tlBottom = 2131427900;
            
            public const int tlDialogMain = 2131427802;
            
            public const int tlFetching = 2131428118;
            
            public const int tlGeneral = 2131427793;
            
            public const int tlGeneralPrice = 2131427799;
            
            public const int tlItems = 2131427899;
            
            public const int tlMainGridItem = 2131427780;
            
            public const int tlMovieCast = 2131427992;
            
            public const int tlMovieDirector = 2131427987;
            
            public const int tlNumberAlpha = 2131427729;
            
            public const int tlProperty = 2131427819;
            
            public const int tlPropertyImages = 2131427664;
            
            public const int tlPropertyPriceBedroom = 2131427824;
            
            public const int tlSearch = 2131427436;
            
            public const int tlSearchOthers = 2131427688;
            
            public const int tlTipsMaps = 2131427454;
            
            public const int top_action_bar = 2131427378;
            
            public const int trAutoModelType = 2131427770;
            
            public const int trAutoPrice = 2131427772;
            
            public const int trAutoPriceYear = 2131427774;
            
            public const int trAutoTitle = 2131427769;
            
            public const int trBedrooms = 2131427753;
            
            public const int trBedroomsTitle = 2131427752;
            
            public const int trCarMake = 2131427691;
            
            public const int trCarMakeTitle = 2131427689;
            
            public const int trFetching = 2131428119;
            
            public const int trFullSeason = 2131428040;
            
            public const int trGeneralLocation = 2131427796;
            
            public const int trGeneralPrice = 2131427798;
            
            public const int trGeneralTitle = 2131427794;
            
            public const int trImage = 2131427781;
            
            public const int trLocation = 2131427756;
            
            public const int trLocationTitle = 2131427755;
            
            public const int trMakeYear = 2131427694;
            
            public const int trMakeYearTitle = 2131427693;
            
            public const int trMaximumPrice = 2131427750;
            
            public const int trMaximumPriceTitle = 2131427749;
            
            public const int trMinimumPrice = 2131427747;
            
            public const int trMinimumPriceTitle = 2131427746;
            
            public const int trMovieCast = 2131427993;
            
            public const int trMovieDirector = 2131427988;
            
            public const int trName = 2131427783;
            
            public const int trNumberArAlpha = 2131427730;
            
            public const int trNumberEnAlpha = 2131427732;
            
            public const int trOtherPropImage = 2131427665;
            
            public const int trPropertyLocation = 2131427821;
            
            public const int trPropertyPrice = 2131427823;
            
            public const int trPropertyPriceBedroom = 2131427825;
            
            public const int trPropertyTitle = 2131427820;
            
            public const int trSearch = 2131427437;
            
            public const int trTipsMaps = 2131427455;
            
            public const int trshare = 2131427852;
            
            public const int txtAC = 2131427561;
            
            public const int txtAUDIENCE = 2131428077;
            
            public const int txtAddress = 2131427494;
            
            public const int txtAdmission = 2131428075;
            
            public const int txtArea = 2131427461;
            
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
            
            public const int txtBedroom = 2131427674;
            
            public const int txtBedrooms = 2131427789;
            
            public const int txtBookNow = 2131428054;
            
            public const int txtBookNowValue = 2131428055;
            
            public const int txtBookOnline = 2131427483;
            
            public const int txtBreak = 2131427558;
            
            public const int txtBuildingNo = 2131427603;
            
            public const int txtCATEGORY = 2131428079;
            
            public const int txtCall = 2131427681;
            
            public const int txtCarColor = 2131427709;
            
            public const int txtCarEngine = 2131427705;
            
            public const int txtCarKilometer = 2131427713;
            
            public const int txtCarModel = 2131427701;
            
            public const int txtCastDirector = 2131427621;
            
            public const int txtCinemaDistance = 2131427958;
            
            public const int txtCinemaName = 2131427609;
            
            public const int txtCoffeeShopName = 2131427801;
            
            public const int txtComments = 2131427519;
            
            public const int txtContentKms = 2131427447;
            
            public const int txtContentName = 2131427445;
            
            public const int txtContentNameArabic = 2131428123;
            
            public const int txtCuisine = 2131427509;
            
            public const int txtDay = 2131428128;
            
            public const int txtDayName = 2131427832;
            
            public const int txtDayNurseriesAddress = 2131427840;
            
            public const int txtDayNurseriesArea = 2131427836;
            
            public const int txtDayNurseriesDescription = 2131427842;
            
            public const int txtDayNurseriesHours = 2131427841;
            
            public const int txtDayNurseriesName = 2131427839;
            
            public const int txtDealer = 2131428018;
            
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
            
            public const int txtDetails = 2131427662;
            
            public const int txtDistance = 2131427469;
            
            public const int txtDuration = 2131428073;
            
            public const int txtEduInstuiteAddress = 2131427875;
            
            public const int txtEduInstuiteDescription = 2131427878;
            
            public const int txtEduInstuiteHours = 2131427877;
            
            public const int txtEduInstuiteName = 2131427873;
            
            public const int txtEduInstuiteTelNo = 2131427876;
            
            public const int txtEducationArea = 2131427870;
            
            public const int txtEmail = 2131427517;
            
            public const int txtEmailEnquiry = 2131427859;
            
            public const int txtEmailtext = 2131427520;
            
            public const int txtEngine = 2131427534;
            
            public const int txtEventID = 2131428098;
            
            public const int txtEventMonth = 2131428096;
            
            public const int txtEventName = 2131428094;
            
            public const int txtEventsDescription = 2131428056;
            
            public const int txtFastFoodName = 2131427803;
            
            public const int txtFirstName = 2131427516;
            
            public const int txtGIftsDescription = 2131427920;
            
            public const int txtGeneralLocation = 2131427797;
            
            public const int txtGeneralPrice = 2131427800;
            
            public const int txtGeneralTitle = 2131427795;
            
            public const int txtGiftShopAddress = 2131427916;
            
            public const int txtGiftShopArea = 2131427911;
            
            public const int txtGiftShopHours = 2131427918;
            
            public const int txtGiftShopName = 2131427914;
            
            public const int txtGiftShopTelNo = 2131427917;
            
            public const int txtGifts = 2131427533;
            
            public const int txtHeading = 2131427854;
            
            public const int txtHours = 2131427496;
            
            public const int txtInsurance = 2131427532;
            
            public const int txtInsuranceOrgAddress = 2131427933;
            
            public const int txtInsuranceOrgArea = 2131427928;
            
            public const int txtInsuranceOrgDescription = 2131427935;
            
            public const int txtInsuranceOrgHours = 2131427934;
            
            public const int txtInsuranceOrgName = 2131427931;
            
            public const int txtIntView = 2131427592;
            
            public const int txtIsVideo = 2131427848;
            
            public const int txtLastName = 2131427601;
            
            public const int txtLate = 2131427570;
            
            public const int txtLoadingText = 2131428120;
            
            public const int txtLocation = 2131427542;
            
            public const int txtMake = 2131427784;
            
            public const int txtMakeCount = 2131427785;
            
            public const int txtMenuHeading = 2131427882;
            
            public const int txtMobile = 2131427678;
            
            public const int txtMobileNo = 2131427679;
            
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
            
            public const int txtNPNumber = 2131427728;
            
            public const int txtName = 2131427525;
            
            public const int txtNightClubAddress = 2131428009;
            
            public const int txtNightClubDescription = 2131428014;
            
            public const int txtNightClubHours = 2131428011;
            
            public const int txtNightClubName = 2131428007;
            
            public const int txtNightClubTelNo = 2131428010;
            
            public const int txtNightLifeArea = 2131428004;
            
            public const int txtNoofbraches = 2131427553;
            
            public const int txtNumberArAlpha = 2131427731;
            
            public const int txtNumberEnAlpha = 2131427733;
            
            public const int txtOffers = 2131427500;
            
            public const int txtOpen = 2131428115;
            
            public const int txtOperaEventDate = 2131428047;
            
            public const int txtOperaEventName = 2131428043;
            
            public const int txtOperaHouseAddress = 2131428084;
            
            public const int txtOperaHouseDescription = 2131428089;
            
            public const int txtOperaHouseName = 2131428083;
            
            public const int txtOperaHouseTelNo = 2131428085;
            
            public const int txtOrganiser = 2131428068;
            
            public const int txtPassword = 2131428015;
            
            public const int txtPhone = 2131427518;
            
            public const int txtPhoneValue = 2131428051;
            
            public const int txtPriDin = 2131427576;
            
            public const int txtPrice = 2131427527;
            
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
            
            public const int txtRestCuisine = 2131427492;
            
            public const int txtRestName = 2131427491;
            
            public const int txtRestTelNo = 2131427526;
            
            public const int txtRoomRate = 2131427923;
            
            public const int txtScreen = 2131427954;
            
            public const int txtSearchMakeTitle = 2131427690;
            
            public const int txtSearchOthersTitle = 2131427687;
            
            public const int txtSearchTypeTitle = 2131427738;
            
            public const int txtSectionName = 2131427812;
            
            public const int txtService = 2131427531;
            
            public const int txtShopArea = 2131428110;
            
            public const int txtShoppingDeals = 2131427831;
            
            public const int txtShoppingName = 2131427830;
            
            public const int txtShowTiming = 2131428050;
            
            public const int txtSpinnerItem = 2131427790;
            
            public const int txtStreet = 2131427605;
            
            public const int txtSubContentName = 2131427791;
            
            public const int txtSunday = 2131427567;
            
            public const int txtTelNo = 2131427497;
            
            public const int txtTheatre = 2131427579;
            
            public const int txtTickets = 2131428071;
            
            public const int txtTitle = 2131427766;
            
            public const int txtTrans = 2131427535;
            
            public const int txtTyres = 2131427537;
            
            public const int txtUnder = 2131427583;
            
            public const int txtUnderHead = 2131427582;
            
            public const int txtUpdateMessage = 2131427430;
            
            public const int txtUpdateTitle = 2131427428;
            
            public const int txtVechModel = 2131427545;
            
            public const int txtVechNo = 2131427544;
            
            public const int txtVeg = 2131427564;
            
            public const int txtVenue = 2131428065;
            
            public const int txtVideoID = 2131427847;
            
            public const int txtViewDigitsTitle = 2131427658;
            
            public const int txtViewMakeTitle = 2131427683;
            
            public const int txtWarrenty = 2131427530;
            
            public const int txtWayNo = 2131427604;
            
            public const int txtWebsite = 2131427477;
            
            public const int txtWebsiteTitle = 2131427476;
            
            public const int txtWine = 2131427573;
            
            public const int txtYear = 2131427718;
            
            public const int txtcall = 2131427472;
            
            public const int txtcocktail = 2131427589;
            
            public const int txtcomments = 2131427864;
            
            public const int txtdisclaimer = 2131427860;
            
            public const int txthappyHours = 2131428013;
            
            public const int txtid = 2131427846;
            
            public const int txtprice = 2131427787;
            
            public const int txtsmall = 2131427586;
            
            public const int txtsub = 2131427409;
            
            public const int txtsub1 = 2131427411;
            
            public const int txtsub2 = 2131427413;
            
            public const int txttip = 2131427597;
            
            public const int up = 2131427379;
            
            public const int useLogo = 2131427342;
            
            public const int viewAC = 2131427559;
            
            public const int viewAddr = 2131427887;
            
            public const int viewAddress = 2131427462;
            
            public const int viewBreak = 2131427556;
            
            public const int viewDist = 2131427888;
            
            public const int viewDistance = 2131427466;
            
            public const int viewEnd = 2131427484;
            
            public const int viewIntView = 2131427590;
            
            public const int viewLate = 2131427568;
            
            public const int viewLine = 2131427896;
            
            public const int viewLineActivityBanner = 2131427488;
            
            public const int viewOpen = 2131427478;
            
            public const int viewPhone = 2131427470;
            
            public const int viewPriDin = 2131427574;
            
            public const int viewSunday = 2131427565;
            
            public const int viewTheatre = 2131427577;
            
            public const int viewTipsMaps = 2131427452;
            
            public const int viewUnder = 2131427580;
            
            public const int viewVeg = 2131427562;
            
            public const int viewWine = 2131427571;
            
            public const int viewbook = 2131427504;
            
            public const int viewcarmodel = 2131427501;
            
            public const int viewcocktail = 2131427587;
            
            public const int viewoffer = 2131427498;
            
            public const int viewsmall = 2131427584;
            
            public const int viewtxttip = 2131427596;
            
            public const int vwSearch = 2131427879;
            
            public const int withText = 2131427347;
            
            public const int wrap_content = 2131427365;
            
            public const int wvAdBanner = 2131427510;
            
            public const int wvAdBanner1 = 2131427435;
            
            public const int wvAdBottomBanner = 2131427762;
            
            public const int wvImageView = 2131427817;
            
            public const int wvMap = 2131427949;
            
            public const int wvTrailer = 2131427999;
            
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
            
            public const int advertise = 2130903065;
            
            public const int appUpdateMessageLayout = 2130903066;
            
            public const int artAndCultureAll = 2130903067;
            
            public const int artAndCultureList = 2130903068;
            
            public const int artAndCultureView = 2130903069;
            
            public const int autocardetailview = 2130903070;
            
            public const int Banquetsdefault = 2130903071;
            
            public const int BanquetsList = 2130903072;
            
            public const int BanquetsView = 2130903073;
            
            public const int BookATestDrive = 2130903074;
            
            public const int boyoflightDefault = 2130903075;
            
            public const int boyoflightList = 2130903076;
            
            public const int boyoflightView = 2130903077;
            
            public const int BusinessServicesDefault = 2130903078;
            
            public const int BusinessServicesList = 2130903079;
            
            public const int BusinessServicesView = 2130903080;
            
            public const int CarModelDetails = 2130903081;
            
            public const int CarModelList = 2130903082;
            
            public const int CarServiceWOmodel = 2130903083;
            
            public const int casualDiningDesign = 2130903084;
            
            public const int casualDiningView = 2130903085;
            
            public const int checkoutConfirmOrder = 2130903086;
            
            public const int checkoutCustomerDetails = 2130903087;
            
            public const int cinemaIcons = 2130903088;
            
            public const int cinemaMovieView = 2130903089;
            
            public const int cinemasHome = 2130903090;
            
            public const int classifiedAutoCarList = 2130903091;
            
            public const int classifiedAutoNoPlateList = 2130903092;
            
            public const int classifiedNumberPlateSearch = 2130903093;
            
            public const int classifiedPropertyContactDialog = 2130903094;
            
            public const int classifiedPropertyView = 2130903095;
            
            public const int classifiedsAutoCarSearch = 2130903096;
            
            public const int classifiedsAutoCarView = 2130903097;
            
            public const int classifiedsAutoHome = 2130903098;
            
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
            
            public const int coffeeShopsDesign = 2130903109;
            
            public const int coffeeShopsView = 2130903110;
            
            public const int commonHome = 2130903111;
            
            public const int commonHomeAdapter = 2130903112;
            
            public const int CommonSectionLayout = 2130903113;
            
            public const int ConstructionMaintenanceDefault = 2130903114;
            
            public const int ConstructionMaintenanceList = 2130903115;
            
            public const int ConstructionMaintenanceView = 2130903116;
            
            public const int customActionBar = 2130903117;
            
            public const int customAutoCarList = 2130903118;
            
            public const int customAutoGridItem = 2130903119;
            
            public const int customBookNowAdapter = 2130903120;
            
            public const int customCasualDiningList = 2130903121;
            
            public const int customCfPropGridSearch = 2130903122;
            
            public const int customClassifiedsAccomSpinner = 2130903123;
            
            public const int customClassifiedsAdapter = 2130903124;
            
            public const int customClassifiedsGeneralList = 2130903125;
            
            public const int customClassifiedsSpinner = 2130903126;
            
            public const int customCoffeeShopList = 2130903127;
            
            public const int customdealsAdapter = 2130903128;
            
            public const int customDialog = 2130903129;
            
            public const int customFastFoodsList = 2130903130;
            
            public const int customHome = 2130903131;
            
            public const int customHomeFooter = 2130903132;
            
            public const int customHomeHeader = 2130903133;
            
            public const int customHomeListLayout = 2130903134;
            
            public const int customNumberPlate = 2130903135;
            
            public const int customNumberPlateGridItem = 2130903136;
            
            public const int customNumberPlateList = 2130903137;
            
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
            
            public const int dayNurseriesAll = 2130903148;
            
            public const int dayNurseriesList = 2130903149;
            
            public const int dayNurseriesView = 2130903150;
            
            public const int dealCustomFrame = 2130903151;
            
            public const int dealsdetailview = 2130903152;
            
            public const int Dealshome = 2130903153;
            
            public const int dealsview = 2130903154;
            
            public const int eatingOutContactDialog = 2130903155;
            
            public const int editConfirmOrder = 2130903156;
            
            public const int educationAll = 2130903157;
            
            public const int educationList = 2130903158;
            
            public const int educationView = 2130903159;
            
            public const int ElectronicComplist = 2130903160;
            
            public const int ElectronicCompView = 2130903161;
            
            public const int eoCommonList = 2130903162;
            
            public const int eoCommonView = 2130903163;
            
            public const int eoSampleMenu = 2130903164;
            
            public const int eoSearch = 2130903165;
            
            public const int eoSearchCustomLayout = 2130903166;
            
            public const int FamilyFun = 2130903167;
            
            public const int fastFoodDesign = 2130903168;
            
            public const int fastFoodsView = 2130903169;
            
            public const int fdv = 2130903170;
            
            public const int FinanceDefault = 2130903171;
            
            public const int FinanceList = 2130903172;
            
            public const int FinanceOtherview = 2130903173;
            
            public const int Financeview = 2130903174;
            
            public const int fineDining = 2130903175;
            
            public const int finlegserdefault = 2130903176;
            
            public const int finlegserList = 2130903177;
            
            public const int finlegserView = 2130903178;
            
            public const int Furniture_List = 2130903179;
            
            public const int FurnitureDefault = 2130903180;
            
            public const int FurnitureView = 2130903181;
            
            public const int generalConfirmOrder = 2130903182;
            
            public const int generalOrderOnline = 2130903183;
            
            public const int generalproducts = 2130903184;
            
            public const int giftShop = 2130903185;
            
            public const int giftShopList = 2130903186;
            
            public const int giftShopView = 2130903187;
            
            public const int HairNbeauty_List = 2130903188;
            
            public const int HairNbeautyDefault = 2130903189;
            
            public const int HairNbeautyView = 2130903190;
            
            public const int homeappliDefault = 2130903191;
            
            public const int homeappliList = 2130903192;
            
            public const int homeappliView = 2130903193;
            
            public const int homeNgardenView = 2130903194;
            
            public const int hoteldetailview = 2130903195;
            
            public const int hotelview = 2130903196;
            
            public const int insurancesAll = 2130903197;
            
            public const int insurancesList = 2130903198;
            
            public const int insurancesView = 2130903199;
            
            public const int InteriorDesignDefault = 2130903200;
            
            public const int InteriorDesignList = 2130903201;
            
            public const int InteriorDesignview = 2130903202;
            
            public const int Joinusapplication = 2130903203;
            
            public const int Main = 2130903204;
            
            public const int mallsHome = 2130903205;
            
            public const int mallsHomeView = 2130903206;
            
            public const int mallsView = 2130903207;
            
            public const int mapView = 2130903208;
            
            public const int mapWithStreetView = 2130903209;
            
            public const int MedicalHome = 2130903210;
            
            public const int MedicalServicesDefault = 2130903211;
            
            public const int MedicalServicesList = 2130903212;
            
            public const int MedicalServicesStoresDesign = 2130903213;
            
            public const int MedicalServicesStoreView = 2130903214;
            
            public const int MedicalServicesView = 2130903215;
            
            public const int movieShowTimeSubView = 2130903216;
            
            public const int movieShowTimeView = 2130903217;
            
            public const int mr_media_route_chooser_dialog = 2130903218;
            
            public const int mr_media_route_controller_dialog = 2130903219;
            
            public const int mr_media_route_list_item = 2130903220;
            
            public const int MSServices = 2130903221;
            
            public const int Museums = 2130903222;
            
            public const int MuseumsDefault = 2130903223;
            
            public const int newcardetailview = 2130903224;
            
            public const int newcarview = 2130903225;
            
            public const int newCinemasHome = 2130903226;
            
            public const int newCinemasHomeItem = 2130903227;
            
            public const int newMovieView = 2130903228;
            
            public const int nightLifeBars = 2130903229;
            
            public const int nightLifeList = 2130903230;
            
            public const int nightLifeView = 2130903231;
            
            public const int orderLogin = 2130903232;
            
            public const int preOwnedAutoCFView = 2130903233;
            
            public const int realEstateAll = 2130903234;
            
            public const int realestateContact = 2130903235;
            
            public const int realEstateHome = 2130903236;
            
            public const int realestateSearchCustomLayout = 2130903237;
            
            public const int realEstateView = 2130903238;
            
            public const int rentAcarAll = 2130903239;
            
            public const int rentacarView = 2130903240;
            
            public const int reSearch = 2130903241;
            
            public const int ReserveTeeTime = 2130903242;
            
            public const int ROHOperaEvents = 2130903243;
            
            public const int ROHOperaEventsView = 2130903244;
            
            public const int royalOperaEvents = 2130903245;
            
            public const int royalOperaEventsHAll = 2130903246;
            
            public const int royalOperaEventsView = 2130903247;
            
            public const int royalOperaHouse = 2130903248;
            
            public const int royalOperaIcons = 2130903249;
            
            public const int shareController = 2130903250;
            
            public const int shoppingDeptStoresHome = 2130903251;
            
            public const int shoppingDeptStoresView = 2130903252;
            
            public const int shoppingMalls = 2130903253;
            
            public const int shoppingMallsList = 2130903254;
            
            public const int shoppingMoreShopHome = 2130903255;
            
            public const int shoppingMoreShopView = 2130903256;
            
            public const int shoppingSuperMktHome = 2130903257;
            
            public const int shoppingSuperMktView = 2130903258;
            
            public const int sightseeingview = 2130903259;
            
            public const int spadetailview = 2130903260;
            
            public const int spaview = 2130903261;
            
            public const int splashActivity = 2130903262;
            
            public const int SportsClubDefault = 2130903263;
            
            public const int SportsClubList = 2130903264;
            
            public const int Sportsview = 2130903265;
            
            public const int SportsViewGolf = 2130903266;
            
            public const int support_simple_spinner_dropdown_item = 2130903267;
            
            public const int TelNos = 2130903268;
            
            public const int TelNosDefault = 2130903269;
            
            public const int themeNightsDesign = 2130903270;
            
            public const int themeNightsView = 2130903271;
            
            public const int thNighDayDesign = 2130903272;
            
            public const int TravelDefault = 2130903273;
            
            public const int TravelList = 2130903274;
            
            public const int Travelview = 2130903275;
            
            public const int UsefulArabicDefault = 2130903276;
            
            public const int UsefulArabicList = 2130903277;
            
            public const int whattodo = 2130903278;
            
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
