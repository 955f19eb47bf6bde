#pragma warning disable 1591

namespace EvlaNo.AppMobile.Droid
{
	[System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		
		public Resource()
		{
		}
		
		public class Animation
		{
			
			// aapt resource value: 0x7f040000
			public const int abc_fade_in = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int abc_fade_out = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int abc_grow_fade_in_from_bottom = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int abc_popup_enter = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int abc_popup_exit = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int abc_shrink_fade_out_from_bottom = 2130968581;
			
			// aapt resource value: 0x7f040006
			public const int abc_slide_in_bottom = 2130968582;
			
			// aapt resource value: 0x7f040007
			public const int abc_slide_in_top = 2130968583;
			
			// aapt resource value: 0x7f040008
			public const int abc_slide_out_bottom = 2130968584;
			
			// aapt resource value: 0x7f040009
			public const int abc_slide_out_top = 2130968585;
			
			// aapt resource value: 0x7f04000a
			public const int design_bottom_sheet_slide_in = 2130968586;
			
			// aapt resource value: 0x7f04000b
			public const int design_bottom_sheet_slide_out = 2130968587;
			
			// aapt resource value: 0x7f04000c
			public const int design_snackbar_in = 2130968588;
			
			// aapt resource value: 0x7f04000d
			public const int design_snackbar_out = 2130968589;
			
			// aapt resource value: 0x7f04000e
			public const int tooltip_enter = 2130968590;
			
			// aapt resource value: 0x7f04000f
			public const int tooltip_exit = 2130968591;
			
			static Animation()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animation()
			{
			}
		}
		
		public class Animator
		{
			
			// aapt resource value: 0x7f050000
			public const int design_appbar_state_list_animator = 2131034112;
			
			static Animator()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Animator()
			{
			}
		}
		
		public class Attribute
		{
			
			// aapt resource value: 0x7f01006b
			public const int actionBarDivider = 2130772075;
			
			// aapt resource value: 0x7f01006c
			public const int actionBarItemBackground = 2130772076;
			
			// aapt resource value: 0x7f010065
			public const int actionBarPopupTheme = 2130772069;
			
			// aapt resource value: 0x7f01006a
			public const int actionBarSize = 2130772074;
			
			// aapt resource value: 0x7f010067
			public const int actionBarSplitStyle = 2130772071;
			
			// aapt resource value: 0x7f010066
			public const int actionBarStyle = 2130772070;
			
			// aapt resource value: 0x7f010061
			public const int actionBarTabBarStyle = 2130772065;
			
			// aapt resource value: 0x7f010060
			public const int actionBarTabStyle = 2130772064;
			
			// aapt resource value: 0x7f010062
			public const int actionBarTabTextStyle = 2130772066;
			
			// aapt resource value: 0x7f010068
			public const int actionBarTheme = 2130772072;
			
			// aapt resource value: 0x7f010069
			public const int actionBarWidgetTheme = 2130772073;
			
			// aapt resource value: 0x7f010086
			public const int actionButtonStyle = 2130772102;
			
			// aapt resource value: 0x7f010082
			public const int actionDropDownStyle = 2130772098;
			
			// aapt resource value: 0x7f0100dd
			public const int actionLayout = 2130772189;
			
			// aapt resource value: 0x7f01006d
			public const int actionMenuTextAppearance = 2130772077;
			
			// aapt resource value: 0x7f01006e
			public const int actionMenuTextColor = 2130772078;
			
			// aapt resource value: 0x7f010071
			public const int actionModeBackground = 2130772081;
			
			// aapt resource value: 0x7f010070
			public const int actionModeCloseButtonStyle = 2130772080;
			
			// aapt resource value: 0x7f010073
			public const int actionModeCloseDrawable = 2130772083;
			
			// aapt resource value: 0x7f010075
			public const int actionModeCopyDrawable = 2130772085;
			
			// aapt resource value: 0x7f010074
			public const int actionModeCutDrawable = 2130772084;
			
			// aapt resource value: 0x7f010079
			public const int actionModeFindDrawable = 2130772089;
			
			// aapt resource value: 0x7f010076
			public const int actionModePasteDrawable = 2130772086;
			
			// aapt resource value: 0x7f01007b
			public const int actionModePopupWindowStyle = 2130772091;
			
			// aapt resource value: 0x7f010077
			public const int actionModeSelectAllDrawable = 2130772087;
			
			// aapt resource value: 0x7f010078
			public const int actionModeShareDrawable = 2130772088;
			
			// aapt resource value: 0x7f010072
			public const int actionModeSplitBackground = 2130772082;
			
			// aapt resource value: 0x7f01006f
			public const int actionModeStyle = 2130772079;
			
			// aapt resource value: 0x7f01007a
			public const int actionModeWebSearchDrawable = 2130772090;
			
			// aapt resource value: 0x7f010063
			public const int actionOverflowButtonStyle = 2130772067;
			
			// aapt resource value: 0x7f010064
			public const int actionOverflowMenuStyle = 2130772068;
			
			// aapt resource value: 0x7f0100df
			public const int actionProviderClass = 2130772191;
			
			// aapt resource value: 0x7f0100de
			public const int actionViewClass = 2130772190;
			
			// aapt resource value: 0x7f01008e
			public const int activityChooserViewStyle = 2130772110;
			
			// aapt resource value: 0x7f01017f
			public const int ahBarColor = 2130772351;
			
			// aapt resource value: 0x7f010187
			public const int ahBarLength = 2130772359;
			
			// aapt resource value: 0x7f010186
			public const int ahBarWidth = 2130772358;
			
			// aapt resource value: 0x7f010184
			public const int ahCircleColor = 2130772356;
			
			// aapt resource value: 0x7f010183
			public const int ahDelayMillis = 2130772355;
			
			// aapt resource value: 0x7f010185
			public const int ahRadius = 2130772357;
			
			// aapt resource value: 0x7f010180
			public const int ahRimColor = 2130772352;
			
			// aapt resource value: 0x7f010181
			public const int ahRimWidth = 2130772353;
			
			// aapt resource value: 0x7f010182
			public const int ahSpinSpeed = 2130772354;
			
			// aapt resource value: 0x7f01017c
			public const int ahText = 2130772348;
			
			// aapt resource value: 0x7f01017d
			public const int ahTextColor = 2130772349;
			
			// aapt resource value: 0x7f01017e
			public const int ahTextSize = 2130772350;
			
			// aapt resource value: 0x7f0100b3
			public const int alertDialogButtonGroupStyle = 2130772147;
			
			// aapt resource value: 0x7f0100b4
			public const int alertDialogCenterButtons = 2130772148;
			
			// aapt resource value: 0x7f0100b2
			public const int alertDialogStyle = 2130772146;
			
			// aapt resource value: 0x7f0100b5
			public const int alertDialogTheme = 2130772149;
			
			// aapt resource value: 0x7f0100cb
			public const int allowStacking = 2130772171;
			
			// aapt resource value: 0x7f0100cc
			public const int alpha = 2130772172;
			
			// aapt resource value: 0x7f0100da
			public const int alphabeticModifiers = 2130772186;
			
			// aapt resource value: 0x7f0100d3
			public const int arrowHeadLength = 2130772179;
			
			// aapt resource value: 0x7f0100d4
			public const int arrowShaftLength = 2130772180;
			
			// aapt resource value: 0x7f0100ba
			public const int autoCompleteTextViewStyle = 2130772154;
			
			// aapt resource value: 0x7f010054
			public const int autoSizeMaxTextSize = 2130772052;
			
			// aapt resource value: 0x7f010053
			public const int autoSizeMinTextSize = 2130772051;
			
			// aapt resource value: 0x7f010052
			public const int autoSizePresetSizes = 2130772050;
			
			// aapt resource value: 0x7f010051
			public const int autoSizeStepGranularity = 2130772049;
			
			// aapt resource value: 0x7f010050
			public const int autoSizeTextType = 2130772048;
			
			// aapt resource value: 0x7f01002e
			public const int background = 2130772014;
			
			// aapt resource value: 0x7f010030
			public const int backgroundSplit = 2130772016;
			
			// aapt resource value: 0x7f01002f
			public const int backgroundStacked = 2130772015;
			
			// aapt resource value: 0x7f010116
			public const int backgroundTint = 2130772246;
			
			// aapt resource value: 0x7f010117
			public const int backgroundTintMode = 2130772247;
			
			// aapt resource value: 0x7f0100d5
			public const int barLength = 2130772181;
			
			// aapt resource value: 0x7f010141
			public const int behavior_autoHide = 2130772289;
			
			// aapt resource value: 0x7f01011e
			public const int behavior_hideable = 2130772254;
			
			// aapt resource value: 0x7f01014a
			public const int behavior_overlapTop = 2130772298;
			
			// aapt resource value: 0x7f01011d
			public const int behavior_peekHeight = 2130772253;
			
			// aapt resource value: 0x7f01011f
			public const int behavior_skipCollapsed = 2130772255;
			
			// aapt resource value: 0x7f01013f
			public const int borderWidth = 2130772287;
			
			// aapt resource value: 0x7f01008b
			public const int borderlessButtonStyle = 2130772107;
			
			// aapt resource value: 0x7f010139
			public const int bottomSheetDialogTheme = 2130772281;
			
			// aapt resource value: 0x7f01013a
			public const int bottomSheetStyle = 2130772282;
			
			// aapt resource value: 0x7f010088
			public const int buttonBarButtonStyle = 2130772104;
			
			// aapt resource value: 0x7f0100b8
			public const int buttonBarNegativeButtonStyle = 2130772152;
			
			// aapt resource value: 0x7f0100b9
			public const int buttonBarNeutralButtonStyle = 2130772153;
			
			// aapt resource value: 0x7f0100b7
			public const int buttonBarPositiveButtonStyle = 2130772151;
			
			// aapt resource value: 0x7f010087
			public const int buttonBarStyle = 2130772103;
			
			// aapt resource value: 0x7f01010b
			public const int buttonGravity = 2130772235;
			
			// aapt resource value: 0x7f010043
			public const int buttonPanelSideLayout = 2130772035;
			
			// aapt resource value: 0x7f0100bb
			public const int buttonStyle = 2130772155;
			
			// aapt resource value: 0x7f0100bc
			public const int buttonStyleSmall = 2130772156;
			
			// aapt resource value: 0x7f0100cd
			public const int buttonTint = 2130772173;
			
			// aapt resource value: 0x7f0100ce
			public const int buttonTintMode = 2130772174;
			
			// aapt resource value: 0x7f010017
			public const int cardBackgroundColor = 2130771991;
			
			// aapt resource value: 0x7f010018
			public const int cardCornerRadius = 2130771992;
			
			// aapt resource value: 0x7f010019
			public const int cardElevation = 2130771993;
			
			// aapt resource value: 0x7f01001a
			public const int cardMaxElevation = 2130771994;
			
			// aapt resource value: 0x7f01001c
			public const int cardPreventCornerOverlap = 2130771996;
			
			// aapt resource value: 0x7f01001b
			public const int cardUseCompatPadding = 2130771995;
			
			// aapt resource value: 0x7f0100bd
			public const int checkboxStyle = 2130772157;
			
			// aapt resource value: 0x7f0100be
			public const int checkedTextViewStyle = 2130772158;
			
			// aapt resource value: 0x7f0100ee
			public const int closeIcon = 2130772206;
			
			// aapt resource value: 0x7f010040
			public const int closeItemLayout = 2130772032;
			
			// aapt resource value: 0x7f01010d
			public const int collapseContentDescription = 2130772237;
			
			// aapt resource value: 0x7f01010c
			public const int collapseIcon = 2130772236;
			
			// aapt resource value: 0x7f01012c
			public const int collapsedTitleGravity = 2130772268;
			
			// aapt resource value: 0x7f010126
			public const int collapsedTitleTextAppearance = 2130772262;
			
			// aapt resource value: 0x7f0100cf
			public const int color = 2130772175;
			
			// aapt resource value: 0x7f0100aa
			public const int colorAccent = 2130772138;
			
			// aapt resource value: 0x7f0100b1
			public const int colorBackgroundFloating = 2130772145;
			
			// aapt resource value: 0x7f0100ae
			public const int colorButtonNormal = 2130772142;
			
			// aapt resource value: 0x7f0100ac
			public const int colorControlActivated = 2130772140;
			
			// aapt resource value: 0x7f0100ad
			public const int colorControlHighlight = 2130772141;
			
			// aapt resource value: 0x7f0100ab
			public const int colorControlNormal = 2130772139;
			
			// aapt resource value: 0x7f0100ca
			public const int colorError = 2130772170;
			
			// aapt resource value: 0x7f0100a8
			public const int colorPrimary = 2130772136;
			
			// aapt resource value: 0x7f0100a9
			public const int colorPrimaryDark = 2130772137;
			
			// aapt resource value: 0x7f0100af
			public const int colorSwitchThumbNormal = 2130772143;
			
			// aapt resource value: 0x7f0100f3
			public const int commitIcon = 2130772211;
			
			// aapt resource value: 0x7f0100e0
			public const int contentDescription = 2130772192;
			
			// aapt resource value: 0x7f010039
			public const int contentInsetEnd = 2130772025;
			
			// aapt resource value: 0x7f01003d
			public const int contentInsetEndWithActions = 2130772029;
			
			// aapt resource value: 0x7f01003a
			public const int contentInsetLeft = 2130772026;
			
			// aapt resource value: 0x7f01003b
			public const int contentInsetRight = 2130772027;
			
			// aapt resource value: 0x7f010038
			public const int contentInsetStart = 2130772024;
			
			// aapt resource value: 0x7f01003c
			public const int contentInsetStartWithNavigation = 2130772028;
			
			// aapt resource value: 0x7f01001d
			public const int contentPadding = 2130771997;
			
			// aapt resource value: 0x7f010021
			public const int contentPaddingBottom = 2130772001;
			
			// aapt resource value: 0x7f01001e
			public const int contentPaddingLeft = 2130771998;
			
			// aapt resource value: 0x7f01001f
			public const int contentPaddingRight = 2130771999;
			
			// aapt resource value: 0x7f010020
			public const int contentPaddingTop = 2130772000;
			
			// aapt resource value: 0x7f010127
			public const int contentScrim = 2130772263;
			
			// aapt resource value: 0x7f0100b0
			public const int controlBackground = 2130772144;
			
			// aapt resource value: 0x7f010160
			public const int counterEnabled = 2130772320;
			
			// aapt resource value: 0x7f010161
			public const int counterMaxLength = 2130772321;
			
			// aapt resource value: 0x7f010163
			public const int counterOverflowTextAppearance = 2130772323;
			
			// aapt resource value: 0x7f010162
			public const int counterTextAppearance = 2130772322;
			
			// aapt resource value: 0x7f010031
			public const int customNavigationLayout = 2130772017;
			
			// aapt resource value: 0x7f0100ed
			public const int defaultQueryHint = 2130772205;
			
			// aapt resource value: 0x7f010080
			public const int dialogPreferredPadding = 2130772096;
			
			// aapt resource value: 0x7f01007f
			public const int dialogTheme = 2130772095;
			
			// aapt resource value: 0x7f010027
			public const int displayOptions = 2130772007;
			
			// aapt resource value: 0x7f01002d
			public const int divider = 2130772013;
			
			// aapt resource value: 0x7f01008d
			public const int dividerHorizontal = 2130772109;
			
			// aapt resource value: 0x7f0100d9
			public const int dividerPadding = 2130772185;
			
			// aapt resource value: 0x7f01008c
			public const int dividerVertical = 2130772108;
			
			// aapt resource value: 0x7f0100d1
			public const int drawableSize = 2130772177;
			
			// aapt resource value: 0x7f010022
			public const int drawerArrowStyle = 2130772002;
			
			// aapt resource value: 0x7f01009f
			public const int dropDownListViewStyle = 2130772127;
			
			// aapt resource value: 0x7f010083
			public const int dropdownListPreferredItemHeight = 2130772099;
			
			// aapt resource value: 0x7f010094
			public const int editTextBackground = 2130772116;
			
			// aapt resource value: 0x7f010093
			public const int editTextColor = 2130772115;
			
			// aapt resource value: 0x7f0100bf
			public const int editTextStyle = 2130772159;
			
			// aapt resource value: 0x7f01003e
			public const int elevation = 2130772030;
			
			// aapt resource value: 0x7f01015e
			public const int errorEnabled = 2130772318;
			
			// aapt resource value: 0x7f01015f
			public const int errorTextAppearance = 2130772319;
			
			// aapt resource value: 0x7f010042
			public const int expandActivityOverflowButtonDrawable = 2130772034;
			
			// aapt resource value: 0x7f010118
			public const int expanded = 2130772248;
			
			// aapt resource value: 0x7f01012d
			public const int expandedTitleGravity = 2130772269;
			
			// aapt resource value: 0x7f010120
			public const int expandedTitleMargin = 2130772256;
			
			// aapt resource value: 0x7f010124
			public const int expandedTitleMarginBottom = 2130772260;
			
			// aapt resource value: 0x7f010123
			public const int expandedTitleMarginEnd = 2130772259;
			
			// aapt resource value: 0x7f010121
			public const int expandedTitleMarginStart = 2130772257;
			
			// aapt resource value: 0x7f010122
			public const int expandedTitleMarginTop = 2130772258;
			
			// aapt resource value: 0x7f010125
			public const int expandedTitleTextAppearance = 2130772261;
			
			// aapt resource value: 0x7f010015
			public const int externalRouteEnabledDrawable = 2130771989;
			
			// aapt resource value: 0x7f01013d
			public const int fabSize = 2130772285;
			
			// aapt resource value: 0x7f010004
			public const int fastScrollEnabled = 2130771972;
			
			// aapt resource value: 0x7f010007
			public const int fastScrollHorizontalThumbDrawable = 2130771975;
			
			// aapt resource value: 0x7f010008
			public const int fastScrollHorizontalTrackDrawable = 2130771976;
			
			// aapt resource value: 0x7f010005
			public const int fastScrollVerticalThumbDrawable = 2130771973;
			
			// aapt resource value: 0x7f010006
			public const int fastScrollVerticalTrackDrawable = 2130771974;
			
			// aapt resource value: 0x7f010171
			public const int font = 2130772337;
			
			// aapt resource value: 0x7f010055
			public const int fontFamily = 2130772053;
			
			// aapt resource value: 0x7f01016a
			public const int fontProviderAuthority = 2130772330;
			
			// aapt resource value: 0x7f01016d
			public const int fontProviderCerts = 2130772333;
			
			// aapt resource value: 0x7f01016e
			public const int fontProviderFetchStrategy = 2130772334;
			
			// aapt resource value: 0x7f01016f
			public const int fontProviderFetchTimeout = 2130772335;
			
			// aapt resource value: 0x7f01016b
			public const int fontProviderPackage = 2130772331;
			
			// aapt resource value: 0x7f01016c
			public const int fontProviderQuery = 2130772332;
			
			// aapt resource value: 0x7f010170
			public const int fontStyle = 2130772336;
			
			// aapt resource value: 0x7f010172
			public const int fontWeight = 2130772338;
			
			// aapt resource value: 0x7f010142
			public const int foregroundInsidePadding = 2130772290;
			
			// aapt resource value: 0x7f0100d2
			public const int gapBetweenBars = 2130772178;
			
			// aapt resource value: 0x7f0100ef
			public const int goIcon = 2130772207;
			
			// aapt resource value: 0x7f010148
			public const int headerLayout = 2130772296;
			
			// aapt resource value: 0x7f010023
			public const int height = 2130772003;
			
			// aapt resource value: 0x7f010037
			public const int hideOnContentScroll = 2130772023;
			
			// aapt resource value: 0x7f010164
			public const int hintAnimationEnabled = 2130772324;
			
			// aapt resource value: 0x7f01015d
			public const int hintEnabled = 2130772317;
			
			// aapt resource value: 0x7f01015c
			public const int hintTextAppearance = 2130772316;
			
			// aapt resource value: 0x7f010085
			public const int homeAsUpIndicator = 2130772101;
			
			// aapt resource value: 0x7f010032
			public const int homeLayout = 2130772018;
			
			// aapt resource value: 0x7f01002b
			public const int icon = 2130772011;
			
			// aapt resource value: 0x7f0100e2
			public const int iconTint = 2130772194;
			
			// aapt resource value: 0x7f0100e3
			public const int iconTintMode = 2130772195;
			
			// aapt resource value: 0x7f0100eb
			public const int iconifiedByDefault = 2130772203;
			
			// aapt resource value: 0x7f010095
			public const int imageButtonStyle = 2130772117;
			
			// aapt resource value: 0x7f010034
			public const int indeterminateProgressStyle = 2130772020;
			
			// aapt resource value: 0x7f010041
			public const int initialActivityCount = 2130772033;
			
			// aapt resource value: 0x7f010149
			public const int insetForeground = 2130772297;
			
			// aapt resource value: 0x7f010024
			public const int isLightTheme = 2130772004;
			
			// aapt resource value: 0x7f010146
			public const int itemBackground = 2130772294;
			
			// aapt resource value: 0x7f010144
			public const int itemIconTint = 2130772292;
			
			// aapt resource value: 0x7f010036
			public const int itemPadding = 2130772022;
			
			// aapt resource value: 0x7f010147
			public const int itemTextAppearance = 2130772295;
			
			// aapt resource value: 0x7f010145
			public const int itemTextColor = 2130772293;
			
			// aapt resource value: 0x7f010131
			public const int keylines = 2130772273;
			
			// aapt resource value: 0x7f0100ea
			public const int layout = 2130772202;
			
			// aapt resource value: 0x7f010000
			public const int layoutManager = 2130771968;
			
			// aapt resource value: 0x7f010134
			public const int layout_anchor = 2130772276;
			
			// aapt resource value: 0x7f010136
			public const int layout_anchorGravity = 2130772278;
			
			// aapt resource value: 0x7f010133
			public const int layout_behavior = 2130772275;
			
			// aapt resource value: 0x7f01012f
			public const int layout_collapseMode = 2130772271;
			
			// aapt resource value: 0x7f010130
			public const int layout_collapseParallaxMultiplier = 2130772272;
			
			// aapt resource value: 0x7f010138
			public const int layout_dodgeInsetEdges = 2130772280;
			
			// aapt resource value: 0x7f010137
			public const int layout_insetEdge = 2130772279;
			
			// aapt resource value: 0x7f010135
			public const int layout_keyline = 2130772277;
			
			// aapt resource value: 0x7f01011b
			public const int layout_scrollFlags = 2130772251;
			
			// aapt resource value: 0x7f01011c
			public const int layout_scrollInterpolator = 2130772252;
			
			// aapt resource value: 0x7f0100a7
			public const int listChoiceBackgroundIndicator = 2130772135;
			
			// aapt resource value: 0x7f010081
			public const int listDividerAlertDialog = 2130772097;
			
			// aapt resource value: 0x7f010047
			public const int listItemLayout = 2130772039;
			
			// aapt resource value: 0x7f010044
			public const int listLayout = 2130772036;
			
			// aapt resource value: 0x7f0100c7
			public const int listMenuViewStyle = 2130772167;
			
			// aapt resource value: 0x7f0100a0
			public const int listPopupWindowStyle = 2130772128;
			
			// aapt resource value: 0x7f01009a
			public const int listPreferredItemHeight = 2130772122;
			
			// aapt resource value: 0x7f01009c
			public const int listPreferredItemHeightLarge = 2130772124;
			
			// aapt resource value: 0x7f01009b
			public const int listPreferredItemHeightSmall = 2130772123;
			
			// aapt resource value: 0x7f01009d
			public const int listPreferredItemPaddingLeft = 2130772125;
			
			// aapt resource value: 0x7f01009e
			public const int listPreferredItemPaddingRight = 2130772126;
			
			// aapt resource value: 0x7f01002c
			public const int logo = 2130772012;
			
			// aapt resource value: 0x7f010110
			public const int logoDescription = 2130772240;
			
			// aapt resource value: 0x7f01014b
			public const int maxActionInlineWidth = 2130772299;
			
			// aapt resource value: 0x7f01010a
			public const int maxButtonHeight = 2130772234;
			
			// aapt resource value: 0x7f0100d7
			public const int measureWithLargestChild = 2130772183;
			
			// aapt resource value: 0x7f010009
			public const int mediaRouteAudioTrackDrawable = 2130771977;
			
			// aapt resource value: 0x7f01000a
			public const int mediaRouteButtonStyle = 2130771978;
			
			// aapt resource value: 0x7f010016
			public const int mediaRouteButtonTint = 2130771990;
			
			// aapt resource value: 0x7f01000b
			public const int mediaRouteCloseDrawable = 2130771979;
			
			// aapt resource value: 0x7f01000c
			public const int mediaRouteControlPanelThemeOverlay = 2130771980;
			
			// aapt resource value: 0x7f01000d
			public const int mediaRouteDefaultIconDrawable = 2130771981;
			
			// aapt resource value: 0x7f01000e
			public const int mediaRoutePauseDrawable = 2130771982;
			
			// aapt resource value: 0x7f01000f
			public const int mediaRoutePlayDrawable = 2130771983;
			
			// aapt resource value: 0x7f010010
			public const int mediaRouteSpeakerGroupIconDrawable = 2130771984;
			
			// aapt resource value: 0x7f010011
			public const int mediaRouteSpeakerIconDrawable = 2130771985;
			
			// aapt resource value: 0x7f010012
			public const int mediaRouteStopDrawable = 2130771986;
			
			// aapt resource value: 0x7f010013
			public const int mediaRouteTheme = 2130771987;
			
			// aapt resource value: 0x7f010014
			public const int mediaRouteTvIconDrawable = 2130771988;
			
			// aapt resource value: 0x7f010143
			public const int menu = 2130772291;
			
			// aapt resource value: 0x7f010045
			public const int multiChoiceItemLayout = 2130772037;
			
			// aapt resource value: 0x7f01010f
			public const int navigationContentDescription = 2130772239;
			
			// aapt resource value: 0x7f01010e
			public const int navigationIcon = 2130772238;
			
			// aapt resource value: 0x7f010026
			public const int navigationMode = 2130772006;
			
			// aapt resource value: 0x7f0100db
			public const int numericModifiers = 2130772187;
			
			// aapt resource value: 0x7f0100e6
			public const int overlapAnchor = 2130772198;
			
			// aapt resource value: 0x7f0100e8
			public const int paddingBottomNoButtons = 2130772200;
			
			// aapt resource value: 0x7f010114
			public const int paddingEnd = 2130772244;
			
			// aapt resource value: 0x7f010113
			public const int paddingStart = 2130772243;
			
			// aapt resource value: 0x7f0100e9
			public const int paddingTopNoTitle = 2130772201;
			
			// aapt resource value: 0x7f0100a4
			public const int panelBackground = 2130772132;
			
			// aapt resource value: 0x7f0100a6
			public const int panelMenuListTheme = 2130772134;
			
			// aapt resource value: 0x7f0100a5
			public const int panelMenuListWidth = 2130772133;
			
			// aapt resource value: 0x7f010167
			public const int passwordToggleContentDescription = 2130772327;
			
			// aapt resource value: 0x7f010166
			public const int passwordToggleDrawable = 2130772326;
			
			// aapt resource value: 0x7f010165
			public const int passwordToggleEnabled = 2130772325;
			
			// aapt resource value: 0x7f010168
			public const int passwordToggleTint = 2130772328;
			
			// aapt resource value: 0x7f010169
			public const int passwordToggleTintMode = 2130772329;
			
			// aapt resource value: 0x7f010091
			public const int popupMenuStyle = 2130772113;
			
			// aapt resource value: 0x7f01003f
			public const int popupTheme = 2130772031;
			
			// aapt resource value: 0x7f010092
			public const int popupWindowStyle = 2130772114;
			
			// aapt resource value: 0x7f0100e4
			public const int preserveIconSpacing = 2130772196;
			
			// aapt resource value: 0x7f01013e
			public const int pressedTranslationZ = 2130772286;
			
			// aapt resource value: 0x7f010035
			public const int progressBarPadding = 2130772021;
			
			// aapt resource value: 0x7f010033
			public const int progressBarStyle = 2130772019;
			
			// aapt resource value: 0x7f0100f5
			public const int queryBackground = 2130772213;
			
			// aapt resource value: 0x7f0100ec
			public const int queryHint = 2130772204;
			
			// aapt resource value: 0x7f0100c0
			public const int radioButtonStyle = 2130772160;
			
			// aapt resource value: 0x7f0100c1
			public const int ratingBarStyle = 2130772161;
			
			// aapt resource value: 0x7f0100c2
			public const int ratingBarStyleIndicator = 2130772162;
			
			// aapt resource value: 0x7f0100c3
			public const int ratingBarStyleSmall = 2130772163;
			
			// aapt resource value: 0x7f010002
			public const int reverseLayout = 2130771970;
			
			// aapt resource value: 0x7f01013c
			public const int rippleColor = 2130772284;
			
			// aapt resource value: 0x7f01012b
			public const int scrimAnimationDuration = 2130772267;
			
			// aapt resource value: 0x7f01012a
			public const int scrimVisibleHeightTrigger = 2130772266;
			
			// aapt resource value: 0x7f0100f1
			public const int searchHintIcon = 2130772209;
			
			// aapt resource value: 0x7f0100f0
			public const int searchIcon = 2130772208;
			
			// aapt resource value: 0x7f010099
			public const int searchViewStyle = 2130772121;
			
			// aapt resource value: 0x7f0100c4
			public const int seekBarStyle = 2130772164;
			
			// aapt resource value: 0x7f010089
			public const int selectableItemBackground = 2130772105;
			
			// aapt resource value: 0x7f01008a
			public const int selectableItemBackgroundBorderless = 2130772106;
			
			// aapt resource value: 0x7f0100dc
			public const int showAsAction = 2130772188;
			
			// aapt resource value: 0x7f0100d8
			public const int showDividers = 2130772184;
			
			// aapt resource value: 0x7f010101
			public const int showText = 2130772225;
			
			// aapt resource value: 0x7f010048
			public const int showTitle = 2130772040;
			
			// aapt resource value: 0x7f010046
			public const int singleChoiceItemLayout = 2130772038;
			
			// aapt resource value: 0x7f010001
			public const int spanCount = 2130771969;
			
			// aapt resource value: 0x7f0100d0
			public const int spinBars = 2130772176;
			
			// aapt resource value: 0x7f010084
			public const int spinnerDropDownItemStyle = 2130772100;
			
			// aapt resource value: 0x7f0100c5
			public const int spinnerStyle = 2130772165;
			
			// aapt resource value: 0x7f010100
			public const int splitTrack = 2130772224;
			
			// aapt resource value: 0x7f010049
			public const int srcCompat = 2130772041;
			
			// aapt resource value: 0x7f010003
			public const int stackFromEnd = 2130771971;
			
			// aapt resource value: 0x7f0100e7
			public const int state_above_anchor = 2130772199;
			
			// aapt resource value: 0x7f010119
			public const int state_collapsed = 2130772249;
			
			// aapt resource value: 0x7f01011a
			public const int state_collapsible = 2130772250;
			
			// aapt resource value: 0x7f010132
			public const int statusBarBackground = 2130772274;
			
			// aapt resource value: 0x7f010128
			public const int statusBarScrim = 2130772264;
			
			// aapt resource value: 0x7f0100e5
			public const int subMenuArrow = 2130772197;
			
			// aapt resource value: 0x7f0100f6
			public const int submitBackground = 2130772214;
			
			// aapt resource value: 0x7f010028
			public const int subtitle = 2130772008;
			
			// aapt resource value: 0x7f010103
			public const int subtitleTextAppearance = 2130772227;
			
			// aapt resource value: 0x7f010112
			public const int subtitleTextColor = 2130772242;
			
			// aapt resource value: 0x7f01002a
			public const int subtitleTextStyle = 2130772010;
			
			// aapt resource value: 0x7f0100f4
			public const int suggestionRowLayout = 2130772212;
			
			// aapt resource value: 0x7f0100fe
			public const int switchMinWidth = 2130772222;
			
			// aapt resource value: 0x7f0100ff
			public const int switchPadding = 2130772223;
			
			// aapt resource value: 0x7f0100c6
			public const int switchStyle = 2130772166;
			
			// aapt resource value: 0x7f0100fd
			public const int switchTextAppearance = 2130772221;
			
			// aapt resource value: 0x7f01014f
			public const int tabBackground = 2130772303;
			
			// aapt resource value: 0x7f01014e
			public const int tabContentStart = 2130772302;
			
			// aapt resource value: 0x7f010151
			public const int tabGravity = 2130772305;
			
			// aapt resource value: 0x7f01014c
			public const int tabIndicatorColor = 2130772300;
			
			// aapt resource value: 0x7f01014d
			public const int tabIndicatorHeight = 2130772301;
			
			// aapt resource value: 0x7f010153
			public const int tabMaxWidth = 2130772307;
			
			// aapt resource value: 0x7f010152
			public const int tabMinWidth = 2130772306;
			
			// aapt resource value: 0x7f010150
			public const int tabMode = 2130772304;
			
			// aapt resource value: 0x7f01015b
			public const int tabPadding = 2130772315;
			
			// aapt resource value: 0x7f01015a
			public const int tabPaddingBottom = 2130772314;
			
			// aapt resource value: 0x7f010159
			public const int tabPaddingEnd = 2130772313;
			
			// aapt resource value: 0x7f010157
			public const int tabPaddingStart = 2130772311;
			
			// aapt resource value: 0x7f010158
			public const int tabPaddingTop = 2130772312;
			
			// aapt resource value: 0x7f010156
			public const int tabSelectedTextColor = 2130772310;
			
			// aapt resource value: 0x7f010154
			public const int tabTextAppearance = 2130772308;
			
			// aapt resource value: 0x7f010155
			public const int tabTextColor = 2130772309;
			
			// aapt resource value: 0x7f01004f
			public const int textAllCaps = 2130772047;
			
			// aapt resource value: 0x7f01007c
			public const int textAppearanceLargePopupMenu = 2130772092;
			
			// aapt resource value: 0x7f0100a1
			public const int textAppearanceListItem = 2130772129;
			
			// aapt resource value: 0x7f0100a2
			public const int textAppearanceListItemSecondary = 2130772130;
			
			// aapt resource value: 0x7f0100a3
			public const int textAppearanceListItemSmall = 2130772131;
			
			// aapt resource value: 0x7f01007e
			public const int textAppearancePopupMenuHeader = 2130772094;
			
			// aapt resource value: 0x7f010097
			public const int textAppearanceSearchResultSubtitle = 2130772119;
			
			// aapt resource value: 0x7f010096
			public const int textAppearanceSearchResultTitle = 2130772118;
			
			// aapt resource value: 0x7f01007d
			public const int textAppearanceSmallPopupMenu = 2130772093;
			
			// aapt resource value: 0x7f0100b6
			public const int textColorAlertDialogListItem = 2130772150;
			
			// aapt resource value: 0x7f01013b
			public const int textColorError = 2130772283;
			
			// aapt resource value: 0x7f010098
			public const int textColorSearchUrl = 2130772120;
			
			// aapt resource value: 0x7f010115
			public const int theme = 2130772245;
			
			// aapt resource value: 0x7f0100d6
			public const int thickness = 2130772182;
			
			// aapt resource value: 0x7f0100fc
			public const int thumbTextPadding = 2130772220;
			
			// aapt resource value: 0x7f0100f7
			public const int thumbTint = 2130772215;
			
			// aapt resource value: 0x7f0100f8
			public const int thumbTintMode = 2130772216;
			
			// aapt resource value: 0x7f01004c
			public const int tickMark = 2130772044;
			
			// aapt resource value: 0x7f01004d
			public const int tickMarkTint = 2130772045;
			
			// aapt resource value: 0x7f01004e
			public const int tickMarkTintMode = 2130772046;
			
			// aapt resource value: 0x7f01004a
			public const int tint = 2130772042;
			
			// aapt resource value: 0x7f01004b
			public const int tintMode = 2130772043;
			
			// aapt resource value: 0x7f010025
			public const int title = 2130772005;
			
			// aapt resource value: 0x7f01012e
			public const int titleEnabled = 2130772270;
			
			// aapt resource value: 0x7f010104
			public const int titleMargin = 2130772228;
			
			// aapt resource value: 0x7f010108
			public const int titleMarginBottom = 2130772232;
			
			// aapt resource value: 0x7f010106
			public const int titleMarginEnd = 2130772230;
			
			// aapt resource value: 0x7f010105
			public const int titleMarginStart = 2130772229;
			
			// aapt resource value: 0x7f010107
			public const int titleMarginTop = 2130772231;
			
			// aapt resource value: 0x7f010109
			public const int titleMargins = 2130772233;
			
			// aapt resource value: 0x7f010102
			public const int titleTextAppearance = 2130772226;
			
			// aapt resource value: 0x7f010111
			public const int titleTextColor = 2130772241;
			
			// aapt resource value: 0x7f010029
			public const int titleTextStyle = 2130772009;
			
			// aapt resource value: 0x7f010129
			public const int toolbarId = 2130772265;
			
			// aapt resource value: 0x7f010090
			public const int toolbarNavigationButtonStyle = 2130772112;
			
			// aapt resource value: 0x7f01008f
			public const int toolbarStyle = 2130772111;
			
			// aapt resource value: 0x7f0100c9
			public const int tooltipForegroundColor = 2130772169;
			
			// aapt resource value: 0x7f0100c8
			public const int tooltipFrameBackground = 2130772168;
			
			// aapt resource value: 0x7f0100e1
			public const int tooltipText = 2130772193;
			
			// aapt resource value: 0x7f0100f9
			public const int track = 2130772217;
			
			// aapt resource value: 0x7f0100fa
			public const int trackTint = 2130772218;
			
			// aapt resource value: 0x7f0100fb
			public const int trackTintMode = 2130772219;
			
			// aapt resource value: 0x7f010140
			public const int useCompatPadding = 2130772288;
			
			// aapt resource value: 0x7f0100f2
			public const int voiceIcon = 2130772210;
			
			// aapt resource value: 0x7f010174
			public const int vpiCentered = 2130772340;
			
			// aapt resource value: 0x7f010173
			public const int vpiCirclePageIndicatorStyle = 2130772339;
			
			// aapt resource value: 0x7f010179
			public const int vpiFillColor = 2130772345;
			
			// aapt resource value: 0x7f010176
			public const int vpiOrientation = 2130772342;
			
			// aapt resource value: 0x7f010175
			public const int vpiPageColor = 2130772341;
			
			// aapt resource value: 0x7f010178
			public const int vpiRadius = 2130772344;
			
			// aapt resource value: 0x7f010177
			public const int vpiSnap = 2130772343;
			
			// aapt resource value: 0x7f01017a
			public const int vpiStrokeColor = 2130772346;
			
			// aapt resource value: 0x7f01017b
			public const int vpiStrokeWidth = 2130772347;
			
			// aapt resource value: 0x7f010056
			public const int windowActionBar = 2130772054;
			
			// aapt resource value: 0x7f010058
			public const int windowActionBarOverlay = 2130772056;
			
			// aapt resource value: 0x7f010059
			public const int windowActionModeOverlay = 2130772057;
			
			// aapt resource value: 0x7f01005d
			public const int windowFixedHeightMajor = 2130772061;
			
			// aapt resource value: 0x7f01005b
			public const int windowFixedHeightMinor = 2130772059;
			
			// aapt resource value: 0x7f01005a
			public const int windowFixedWidthMajor = 2130772058;
			
			// aapt resource value: 0x7f01005c
			public const int windowFixedWidthMinor = 2130772060;
			
			// aapt resource value: 0x7f01005e
			public const int windowMinWidthMajor = 2130772062;
			
			// aapt resource value: 0x7f01005f
			public const int windowMinWidthMinor = 2130772063;
			
			// aapt resource value: 0x7f010057
			public const int windowNoTitle = 2130772055;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public class Boolean
		{
			
			// aapt resource value: 0x7f0e0000
			public const int abc_action_bar_embed_tabs = 2131623936;
			
			// aapt resource value: 0x7f0e0001
			public const int abc_allow_stacked_button_bar = 2131623937;
			
			// aapt resource value: 0x7f0e0002
			public const int abc_config_actionMenuItemAllCaps = 2131623938;
			
			// aapt resource value: 0x7f0e0003
			public const int abc_config_closeDialogWhenTouchOutside = 2131623939;
			
			// aapt resource value: 0x7f0e0004
			public const int abc_config_showMenuShortcutsWhenKeyboardPresent = 2131623940;
			
			// aapt resource value: 0x7f0e0005
			public const int default_circle_indicator_centered = 2131623941;
			
			// aapt resource value: 0x7f0e0006
			public const int default_circle_indicator_snap = 2131623942;
			
			static Boolean()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Boolean()
			{
			}
		}
		
		public class Color
		{
			
			// aapt resource value: 0x7f0d0056
			public const int abc_background_cache_hint_selector_material_dark = 2131558486;
			
			// aapt resource value: 0x7f0d0057
			public const int abc_background_cache_hint_selector_material_light = 2131558487;
			
			// aapt resource value: 0x7f0d0058
			public const int abc_btn_colored_borderless_text_material = 2131558488;
			
			// aapt resource value: 0x7f0d0059
			public const int abc_btn_colored_text_material = 2131558489;
			
			// aapt resource value: 0x7f0d005a
			public const int abc_color_highlight_material = 2131558490;
			
			// aapt resource value: 0x7f0d005b
			public const int abc_hint_foreground_material_dark = 2131558491;
			
			// aapt resource value: 0x7f0d005c
			public const int abc_hint_foreground_material_light = 2131558492;
			
			// aapt resource value: 0x7f0d0004
			public const int abc_input_method_navigation_guard = 2131558404;
			
			// aapt resource value: 0x7f0d005d
			public const int abc_primary_text_disable_only_material_dark = 2131558493;
			
			// aapt resource value: 0x7f0d005e
			public const int abc_primary_text_disable_only_material_light = 2131558494;
			
			// aapt resource value: 0x7f0d005f
			public const int abc_primary_text_material_dark = 2131558495;
			
			// aapt resource value: 0x7f0d0060
			public const int abc_primary_text_material_light = 2131558496;
			
			// aapt resource value: 0x7f0d0061
			public const int abc_search_url_text = 2131558497;
			
			// aapt resource value: 0x7f0d0005
			public const int abc_search_url_text_normal = 2131558405;
			
			// aapt resource value: 0x7f0d0006
			public const int abc_search_url_text_pressed = 2131558406;
			
			// aapt resource value: 0x7f0d0007
			public const int abc_search_url_text_selected = 2131558407;
			
			// aapt resource value: 0x7f0d0062
			public const int abc_secondary_text_material_dark = 2131558498;
			
			// aapt resource value: 0x7f0d0063
			public const int abc_secondary_text_material_light = 2131558499;
			
			// aapt resource value: 0x7f0d0064
			public const int abc_tint_btn_checkable = 2131558500;
			
			// aapt resource value: 0x7f0d0065
			public const int abc_tint_default = 2131558501;
			
			// aapt resource value: 0x7f0d0066
			public const int abc_tint_edittext = 2131558502;
			
			// aapt resource value: 0x7f0d0067
			public const int abc_tint_seek_thumb = 2131558503;
			
			// aapt resource value: 0x7f0d0068
			public const int abc_tint_spinner = 2131558504;
			
			// aapt resource value: 0x7f0d0069
			public const int abc_tint_switch_track = 2131558505;
			
			// aapt resource value: 0x7f0d0008
			public const int accent_material_dark = 2131558408;
			
			// aapt resource value: 0x7f0d0009
			public const int accent_material_light = 2131558409;
			
			// aapt resource value: 0x7f0d000a
			public const int background_floating_material_dark = 2131558410;
			
			// aapt resource value: 0x7f0d000b
			public const int background_floating_material_light = 2131558411;
			
			// aapt resource value: 0x7f0d000c
			public const int background_material_dark = 2131558412;
			
			// aapt resource value: 0x7f0d000d
			public const int background_material_light = 2131558413;
			
			// aapt resource value: 0x7f0d000e
			public const int bright_foreground_disabled_material_dark = 2131558414;
			
			// aapt resource value: 0x7f0d000f
			public const int bright_foreground_disabled_material_light = 2131558415;
			
			// aapt resource value: 0x7f0d0010
			public const int bright_foreground_inverse_material_dark = 2131558416;
			
			// aapt resource value: 0x7f0d0011
			public const int bright_foreground_inverse_material_light = 2131558417;
			
			// aapt resource value: 0x7f0d0012
			public const int bright_foreground_material_dark = 2131558418;
			
			// aapt resource value: 0x7f0d0013
			public const int bright_foreground_material_light = 2131558419;
			
			// aapt resource value: 0x7f0d0014
			public const int button_material_dark = 2131558420;
			
			// aapt resource value: 0x7f0d0015
			public const int button_material_light = 2131558421;
			
			// aapt resource value: 0x7f0d0000
			public const int cardview_dark_background = 2131558400;
			
			// aapt resource value: 0x7f0d0001
			public const int cardview_light_background = 2131558401;
			
			// aapt resource value: 0x7f0d0002
			public const int cardview_shadow_end_color = 2131558402;
			
			// aapt resource value: 0x7f0d0003
			public const int cardview_shadow_start_color = 2131558403;
			
			// aapt resource value: 0x7f0d0053
			public const int default_circle_indicator_fill_color = 2131558483;
			
			// aapt resource value: 0x7f0d0054
			public const int default_circle_indicator_page_color = 2131558484;
			
			// aapt resource value: 0x7f0d0055
			public const int default_circle_indicator_stroke_color = 2131558485;
			
			// aapt resource value: 0x7f0d0040
			public const int design_bottom_navigation_shadow_color = 2131558464;
			
			// aapt resource value: 0x7f0d006a
			public const int design_error = 2131558506;
			
			// aapt resource value: 0x7f0d0041
			public const int design_fab_shadow_end_color = 2131558465;
			
			// aapt resource value: 0x7f0d0042
			public const int design_fab_shadow_mid_color = 2131558466;
			
			// aapt resource value: 0x7f0d0043
			public const int design_fab_shadow_start_color = 2131558467;
			
			// aapt resource value: 0x7f0d0044
			public const int design_fab_stroke_end_inner_color = 2131558468;
			
			// aapt resource value: 0x7f0d0045
			public const int design_fab_stroke_end_outer_color = 2131558469;
			
			// aapt resource value: 0x7f0d0046
			public const int design_fab_stroke_top_inner_color = 2131558470;
			
			// aapt resource value: 0x7f0d0047
			public const int design_fab_stroke_top_outer_color = 2131558471;
			
			// aapt resource value: 0x7f0d0048
			public const int design_snackbar_background_color = 2131558472;
			
			// aapt resource value: 0x7f0d006b
			public const int design_tint_password_toggle = 2131558507;
			
			// aapt resource value: 0x7f0d0016
			public const int dim_foreground_disabled_material_dark = 2131558422;
			
			// aapt resource value: 0x7f0d0017
			public const int dim_foreground_disabled_material_light = 2131558423;
			
			// aapt resource value: 0x7f0d0018
			public const int dim_foreground_material_dark = 2131558424;
			
			// aapt resource value: 0x7f0d0019
			public const int dim_foreground_material_light = 2131558425;
			
			// aapt resource value: 0x7f0d001a
			public const int error_color_material = 2131558426;
			
			// aapt resource value: 0x7f0d001b
			public const int foreground_material_dark = 2131558427;
			
			// aapt resource value: 0x7f0d001c
			public const int foreground_material_light = 2131558428;
			
			// aapt resource value: 0x7f0d001d
			public const int highlighted_text_material_dark = 2131558429;
			
			// aapt resource value: 0x7f0d001e
			public const int highlighted_text_material_light = 2131558430;
			
			// aapt resource value: 0x7f0d001f
			public const int material_blue_grey_800 = 2131558431;
			
			// aapt resource value: 0x7f0d0020
			public const int material_blue_grey_900 = 2131558432;
			
			// aapt resource value: 0x7f0d0021
			public const int material_blue_grey_950 = 2131558433;
			
			// aapt resource value: 0x7f0d0022
			public const int material_deep_teal_200 = 2131558434;
			
			// aapt resource value: 0x7f0d0023
			public const int material_deep_teal_500 = 2131558435;
			
			// aapt resource value: 0x7f0d0024
			public const int material_grey_100 = 2131558436;
			
			// aapt resource value: 0x7f0d0025
			public const int material_grey_300 = 2131558437;
			
			// aapt resource value: 0x7f0d0026
			public const int material_grey_50 = 2131558438;
			
			// aapt resource value: 0x7f0d0027
			public const int material_grey_600 = 2131558439;
			
			// aapt resource value: 0x7f0d0028
			public const int material_grey_800 = 2131558440;
			
			// aapt resource value: 0x7f0d0029
			public const int material_grey_850 = 2131558441;
			
			// aapt resource value: 0x7f0d002a
			public const int material_grey_900 = 2131558442;
			
			// aapt resource value: 0x7f0d0049
			public const int notification_action_color_filter = 2131558473;
			
			// aapt resource value: 0x7f0d004a
			public const int notification_icon_bg_color = 2131558474;
			
			// aapt resource value: 0x7f0d003f
			public const int notification_material_background_media_default_color = 2131558463;
			
			// aapt resource value: 0x7f0d002b
			public const int primary_dark_material_dark = 2131558443;
			
			// aapt resource value: 0x7f0d002c
			public const int primary_dark_material_light = 2131558444;
			
			// aapt resource value: 0x7f0d002d
			public const int primary_material_dark = 2131558445;
			
			// aapt resource value: 0x7f0d002e
			public const int primary_material_light = 2131558446;
			
			// aapt resource value: 0x7f0d002f
			public const int primary_text_default_material_dark = 2131558447;
			
			// aapt resource value: 0x7f0d0030
			public const int primary_text_default_material_light = 2131558448;
			
			// aapt resource value: 0x7f0d0031
			public const int primary_text_disabled_material_dark = 2131558449;
			
			// aapt resource value: 0x7f0d0032
			public const int primary_text_disabled_material_light = 2131558450;
			
			// aapt resource value: 0x7f0d0033
			public const int ripple_material_dark = 2131558451;
			
			// aapt resource value: 0x7f0d0034
			public const int ripple_material_light = 2131558452;
			
			// aapt resource value: 0x7f0d0035
			public const int secondary_text_default_material_dark = 2131558453;
			
			// aapt resource value: 0x7f0d0036
			public const int secondary_text_default_material_light = 2131558454;
			
			// aapt resource value: 0x7f0d0037
			public const int secondary_text_disabled_material_dark = 2131558455;
			
			// aapt resource value: 0x7f0d0038
			public const int secondary_text_disabled_material_light = 2131558456;
			
			// aapt resource value: 0x7f0d0039
			public const int switch_thumb_disabled_material_dark = 2131558457;
			
			// aapt resource value: 0x7f0d003a
			public const int switch_thumb_disabled_material_light = 2131558458;
			
			// aapt resource value: 0x7f0d006c
			public const int switch_thumb_material_dark = 2131558508;
			
			// aapt resource value: 0x7f0d006d
			public const int switch_thumb_material_light = 2131558509;
			
			// aapt resource value: 0x7f0d003b
			public const int switch_thumb_normal_material_dark = 2131558459;
			
			// aapt resource value: 0x7f0d003c
			public const int switch_thumb_normal_material_light = 2131558460;
			
			// aapt resource value: 0x7f0d003d
			public const int tooltip_background_dark = 2131558461;
			
			// aapt resource value: 0x7f0d003e
			public const int tooltip_background_light = 2131558462;
			
			// aapt resource value: 0x7f0d004b
			public const int vpi__background_holo_dark = 2131558475;
			
			// aapt resource value: 0x7f0d004c
			public const int vpi__background_holo_light = 2131558476;
			
			// aapt resource value: 0x7f0d004f
			public const int vpi__bright_foreground_disabled_holo_dark = 2131558479;
			
			// aapt resource value: 0x7f0d0050
			public const int vpi__bright_foreground_disabled_holo_light = 2131558480;
			
			// aapt resource value: 0x7f0d004d
			public const int vpi__bright_foreground_holo_dark = 2131558477;
			
			// aapt resource value: 0x7f0d004e
			public const int vpi__bright_foreground_holo_light = 2131558478;
			
			// aapt resource value: 0x7f0d0051
			public const int vpi__bright_foreground_inverse_holo_dark = 2131558481;
			
			// aapt resource value: 0x7f0d0052
			public const int vpi__bright_foreground_inverse_holo_light = 2131558482;
			
			static Color()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Color()
			{
			}
		}
	
        
        public class Dimension {
            // aapt resource value: 0x7f08001b
            public const int abc_action_bar_content_inset_material = 2131230747;
            
            // aapt resource value: 0x7f08001c
            public const int abc_action_bar_content_inset_with_nav = 2131230748;
            
            // aapt resource value: 0x7f080010
            public const int abc_action_bar_default_height_material = 2131230736;
            
            // aapt resource value: 0x7f08001d
            public const int abc_action_bar_default_padding_end_material = 2131230749;
            
            // aapt resource value: 0x7f08001e
            public const int abc_action_bar_default_padding_start_material = 2131230750;
            
            // aapt resource value: 0x7f080020
            public const int abc_action_bar_elevation_material = 2131230752;
            
            // aapt resource value: 0x7f080021
            public const int abc_action_bar_icon_vertical_padding_material = 2131230753;
            
            // aapt resource value: 0x7f080022
            public const int abc_action_bar_overflow_padding_end_material = 2131230754;
            
            // aapt resource value: 0x7f080023
            public const int abc_action_bar_overflow_padding_start_material = 2131230755;
            
            // aapt resource value: 0x7f080011
            public const int abc_action_bar_progress_bar_size = 2131230737;
            
            // aapt resource value: 0x7f080024
            public const int abc_action_bar_stacked_max_height = 2131230756;
            
            // aapt resource value: 0x7f080025
            public const int abc_action_bar_stacked_tab_max_width = 2131230757;
            
            // aapt resource value: 0x7f080026
            public const int abc_action_bar_subtitle_bottom_margin_material = 2131230758;
            
            // aapt resource value: 0x7f080027
            public const int abc_action_bar_subtitle_top_margin_material = 2131230759;
            
            // aapt resource value: 0x7f080028
            public const int abc_action_button_min_height_material = 2131230760;
            
            // aapt resource value: 0x7f080029
            public const int abc_action_button_min_width_material = 2131230761;
            
            // aapt resource value: 0x7f08002a
            public const int abc_action_button_min_width_overflow_material = 2131230762;
            
            // aapt resource value: 0x7f08000f
            public const int abc_alert_dialog_button_bar_height = 2131230735;
            
            // aapt resource value: 0x7f08002b
            public const int abc_button_inset_horizontal_material = 2131230763;
            
            // aapt resource value: 0x7f08002c
            public const int abc_button_inset_vertical_material = 2131230764;
            
            // aapt resource value: 0x7f08002d
            public const int abc_button_padding_horizontal_material = 2131230765;
            
            // aapt resource value: 0x7f08002e
            public const int abc_button_padding_vertical_material = 2131230766;
            
            // aapt resource value: 0x7f08002f
            public const int abc_cascading_menus_min_smallest_width = 2131230767;
            
            // aapt resource value: 0x7f080014
            public const int abc_config_prefDialogWidth = 2131230740;
            
            // aapt resource value: 0x7f080030
            public const int abc_control_corner_material = 2131230768;
            
            // aapt resource value: 0x7f080031
            public const int abc_control_inset_material = 2131230769;
            
            // aapt resource value: 0x7f080032
            public const int abc_control_padding_material = 2131230770;
            
            // aapt resource value: 0x7f080015
            public const int abc_dialog_fixed_height_major = 2131230741;
            
            // aapt resource value: 0x7f080016
            public const int abc_dialog_fixed_height_minor = 2131230742;
            
            // aapt resource value: 0x7f080017
            public const int abc_dialog_fixed_width_major = 2131230743;
            
            // aapt resource value: 0x7f080018
            public const int abc_dialog_fixed_width_minor = 2131230744;
            
            // aapt resource value: 0x7f080033
            public const int abc_dialog_list_padding_bottom_no_buttons = 2131230771;
            
            // aapt resource value: 0x7f080034
            public const int abc_dialog_list_padding_top_no_title = 2131230772;
            
            // aapt resource value: 0x7f080019
            public const int abc_dialog_min_width_major = 2131230745;
            
            // aapt resource value: 0x7f08001a
            public const int abc_dialog_min_width_minor = 2131230746;
            
            // aapt resource value: 0x7f080035
            public const int abc_dialog_padding_material = 2131230773;
            
            // aapt resource value: 0x7f080036
            public const int abc_dialog_padding_top_material = 2131230774;
            
            // aapt resource value: 0x7f080037
            public const int abc_dialog_title_divider_material = 2131230775;
            
            // aapt resource value: 0x7f080038
            public const int abc_disabled_alpha_material_dark = 2131230776;
            
            // aapt resource value: 0x7f080039
            public const int abc_disabled_alpha_material_light = 2131230777;
            
            // aapt resource value: 0x7f08003a
            public const int abc_dropdownitem_icon_width = 2131230778;
            
            // aapt resource value: 0x7f08003b
            public const int abc_dropdownitem_text_padding_left = 2131230779;
            
            // aapt resource value: 0x7f08003c
            public const int abc_dropdownitem_text_padding_right = 2131230780;
            
            // aapt resource value: 0x7f08003d
            public const int abc_edit_text_inset_bottom_material = 2131230781;
            
            // aapt resource value: 0x7f08003e
            public const int abc_edit_text_inset_horizontal_material = 2131230782;
            
            // aapt resource value: 0x7f08003f
            public const int abc_edit_text_inset_top_material = 2131230783;
            
            // aapt resource value: 0x7f080040
            public const int abc_floating_window_z = 2131230784;
            
            // aapt resource value: 0x7f080041
            public const int abc_list_item_padding_horizontal_material = 2131230785;
            
            // aapt resource value: 0x7f080042
            public const int abc_panel_menu_list_width = 2131230786;
            
            // aapt resource value: 0x7f080043
            public const int abc_progress_bar_height_material = 2131230787;
            
            // aapt resource value: 0x7f080044
            public const int abc_search_view_preferred_height = 2131230788;
            
            // aapt resource value: 0x7f080045
            public const int abc_search_view_preferred_width = 2131230789;
            
            // aapt resource value: 0x7f080046
            public const int abc_seekbar_track_background_height_material = 2131230790;
            
            // aapt resource value: 0x7f080047
            public const int abc_seekbar_track_progress_height_material = 2131230791;
            
            // aapt resource value: 0x7f080048
            public const int abc_select_dialog_padding_start_material = 2131230792;
            
            // aapt resource value: 0x7f08001f
            public const int abc_switch_padding = 2131230751;
            
            // aapt resource value: 0x7f080049
            public const int abc_text_size_body_1_material = 2131230793;
            
            // aapt resource value: 0x7f08004a
            public const int abc_text_size_body_2_material = 2131230794;
            
            // aapt resource value: 0x7f08004b
            public const int abc_text_size_button_material = 2131230795;
            
            // aapt resource value: 0x7f08004c
            public const int abc_text_size_caption_material = 2131230796;
            
            // aapt resource value: 0x7f08004d
            public const int abc_text_size_display_1_material = 2131230797;
            
            // aapt resource value: 0x7f08004e
            public const int abc_text_size_display_2_material = 2131230798;
            
            // aapt resource value: 0x7f08004f
            public const int abc_text_size_display_3_material = 2131230799;
            
            // aapt resource value: 0x7f080050
            public const int abc_text_size_display_4_material = 2131230800;
            
            // aapt resource value: 0x7f080051
            public const int abc_text_size_headline_material = 2131230801;
            
            // aapt resource value: 0x7f080052
            public const int abc_text_size_large_material = 2131230802;
            
            // aapt resource value: 0x7f080053
            public const int abc_text_size_medium_material = 2131230803;
            
            // aapt resource value: 0x7f080054
            public const int abc_text_size_menu_header_material = 2131230804;
            
            // aapt resource value: 0x7f080055
            public const int abc_text_size_menu_material = 2131230805;
            
            // aapt resource value: 0x7f080056
            public const int abc_text_size_small_material = 2131230806;
            
            // aapt resource value: 0x7f080057
            public const int abc_text_size_subhead_material = 2131230807;
            
            // aapt resource value: 0x7f080012
            public const int abc_text_size_subtitle_material_toolbar = 2131230738;
            
            // aapt resource value: 0x7f080058
            public const int abc_text_size_title_material = 2131230808;
            
            // aapt resource value: 0x7f080013
            public const int abc_text_size_title_material_toolbar = 2131230739;
            
            // aapt resource value: 0x7f08000c
            public const int cardview_compat_inset_shadow = 2131230732;
            
            // aapt resource value: 0x7f08000d
            public const int cardview_default_elevation = 2131230733;
            
            // aapt resource value: 0x7f08000e
            public const int cardview_default_radius = 2131230734;
            
            // aapt resource value: 0x7f080094
            public const int compat_button_inset_horizontal_material = 2131230868;
            
            // aapt resource value: 0x7f080095
            public const int compat_button_inset_vertical_material = 2131230869;
            
            // aapt resource value: 0x7f080096
            public const int compat_button_padding_horizontal_material = 2131230870;
            
            // aapt resource value: 0x7f080097
            public const int compat_button_padding_vertical_material = 2131230871;
            
            // aapt resource value: 0x7f080098
            public const int compat_control_corner_material = 2131230872;
            
            // aapt resource value: 0x7f0800a4
            public const int default_circle_indicator_radius = 2131230884;
            
            // aapt resource value: 0x7f0800a5
            public const int default_circle_indicator_stroke_width = 2131230885;
            
            // aapt resource value: 0x7f080072
            public const int design_appbar_elevation = 2131230834;
            
            // aapt resource value: 0x7f080073
            public const int design_bottom_navigation_active_item_max_width = 2131230835;
            
            // aapt resource value: 0x7f080074
            public const int design_bottom_navigation_active_text_size = 2131230836;
            
            // aapt resource value: 0x7f080075
            public const int design_bottom_navigation_elevation = 2131230837;
            
            // aapt resource value: 0x7f080076
            public const int design_bottom_navigation_height = 2131230838;
            
            // aapt resource value: 0x7f080077
            public const int design_bottom_navigation_item_max_width = 2131230839;
            
            // aapt resource value: 0x7f080078
            public const int design_bottom_navigation_item_min_width = 2131230840;
            
            // aapt resource value: 0x7f080079
            public const int design_bottom_navigation_margin = 2131230841;
            
            // aapt resource value: 0x7f08007a
            public const int design_bottom_navigation_shadow_height = 2131230842;
            
            // aapt resource value: 0x7f08007b
            public const int design_bottom_navigation_text_size = 2131230843;
            
            // aapt resource value: 0x7f08007c
            public const int design_bottom_sheet_modal_elevation = 2131230844;
            
            // aapt resource value: 0x7f08007d
            public const int design_bottom_sheet_peek_height_min = 2131230845;
            
            // aapt resource value: 0x7f08007e
            public const int design_fab_border_width = 2131230846;
            
            // aapt resource value: 0x7f08007f
            public const int design_fab_elevation = 2131230847;
            
            // aapt resource value: 0x7f080080
            public const int design_fab_image_size = 2131230848;
            
            // aapt resource value: 0x7f080081
            public const int design_fab_size_mini = 2131230849;
            
            // aapt resource value: 0x7f080082
            public const int design_fab_size_normal = 2131230850;
            
            // aapt resource value: 0x7f080083
            public const int design_fab_translation_z_pressed = 2131230851;
            
            // aapt resource value: 0x7f080084
            public const int design_navigation_elevation = 2131230852;
            
            // aapt resource value: 0x7f080085
            public const int design_navigation_icon_padding = 2131230853;
            
            // aapt resource value: 0x7f080086
            public const int design_navigation_icon_size = 2131230854;
            
            // aapt resource value: 0x7f08006a
            public const int design_navigation_max_width = 2131230826;
            
            // aapt resource value: 0x7f080087
            public const int design_navigation_padding_bottom = 2131230855;
            
            // aapt resource value: 0x7f080088
            public const int design_navigation_separator_vertical_padding = 2131230856;
            
            // aapt resource value: 0x7f08006b
            public const int design_snackbar_action_inline_max_width = 2131230827;
            
            // aapt resource value: 0x7f08006c
            public const int design_snackbar_background_corner_radius = 2131230828;
            
            // aapt resource value: 0x7f080089
            public const int design_snackbar_elevation = 2131230857;
            
            // aapt resource value: 0x7f08006d
            public const int design_snackbar_extra_spacing_horizontal = 2131230829;
            
            // aapt resource value: 0x7f08006e
            public const int design_snackbar_max_width = 2131230830;
            
            // aapt resource value: 0x7f08006f
            public const int design_snackbar_min_width = 2131230831;
            
            // aapt resource value: 0x7f08008a
            public const int design_snackbar_padding_horizontal = 2131230858;
            
            // aapt resource value: 0x7f08008b
            public const int design_snackbar_padding_vertical = 2131230859;
            
            // aapt resource value: 0x7f080070
            public const int design_snackbar_padding_vertical_2lines = 2131230832;
            
            // aapt resource value: 0x7f08008c
            public const int design_snackbar_text_size = 2131230860;
            
            // aapt resource value: 0x7f08008d
            public const int design_tab_max_width = 2131230861;
            
            // aapt resource value: 0x7f080071
            public const int design_tab_scrollable_min_width = 2131230833;
            
            // aapt resource value: 0x7f08008e
            public const int design_tab_text_size = 2131230862;
            
            // aapt resource value: 0x7f08008f
            public const int design_tab_text_size_2line = 2131230863;
            
            // aapt resource value: 0x7f080059
            public const int disabled_alpha_material_dark = 2131230809;
            
            // aapt resource value: 0x7f08005a
            public const int disabled_alpha_material_light = 2131230810;
            
            // aapt resource value: 0x7f080000
            public const int fastscroll_default_thickness = 2131230720;
            
            // aapt resource value: 0x7f080001
            public const int fastscroll_margin = 2131230721;
            
            // aapt resource value: 0x7f080002
            public const int fastscroll_minimum_range = 2131230722;
            
            // aapt resource value: 0x7f08005b
            public const int highlight_alpha_material_colored = 2131230811;
            
            // aapt resource value: 0x7f08005c
            public const int highlight_alpha_material_dark = 2131230812;
            
            // aapt resource value: 0x7f08005d
            public const int highlight_alpha_material_light = 2131230813;
            
            // aapt resource value: 0x7f08005e
            public const int hint_alpha_material_dark = 2131230814;
            
            // aapt resource value: 0x7f08005f
            public const int hint_alpha_material_light = 2131230815;
            
            // aapt resource value: 0x7f080060
            public const int hint_pressed_alpha_material_dark = 2131230816;
            
            // aapt resource value: 0x7f080061
            public const int hint_pressed_alpha_material_light = 2131230817;
            
            // aapt resource value: 0x7f080003
            public const int item_touch_helper_max_drag_scroll_per_frame = 2131230723;
            
            // aapt resource value: 0x7f080004
            public const int item_touch_helper_swipe_escape_max_velocity = 2131230724;
            
            // aapt resource value: 0x7f080005
            public const int item_touch_helper_swipe_escape_velocity = 2131230725;
            
            // aapt resource value: 0x7f080006
            public const int mr_controller_volume_group_list_item_height = 2131230726;
            
            // aapt resource value: 0x7f080007
            public const int mr_controller_volume_group_list_item_icon_size = 2131230727;
            
            // aapt resource value: 0x7f080008
            public const int mr_controller_volume_group_list_max_height = 2131230728;
            
            // aapt resource value: 0x7f08000b
            public const int mr_controller_volume_group_list_padding_top = 2131230731;
            
            // aapt resource value: 0x7f080009
            public const int mr_dialog_fixed_width_major = 2131230729;
            
            // aapt resource value: 0x7f08000a
            public const int mr_dialog_fixed_width_minor = 2131230730;
            
            // aapt resource value: 0x7f080099
            public const int notification_action_icon_size = 2131230873;
            
            // aapt resource value: 0x7f08009a
            public const int notification_action_text_size = 2131230874;
            
            // aapt resource value: 0x7f08009b
            public const int notification_big_circle_margin = 2131230875;
            
            // aapt resource value: 0x7f080091
            public const int notification_content_margin_start = 2131230865;
            
            // aapt resource value: 0x7f08009c
            public const int notification_large_icon_height = 2131230876;
            
            // aapt resource value: 0x7f08009d
            public const int notification_large_icon_width = 2131230877;
            
            // aapt resource value: 0x7f080092
            public const int notification_main_column_padding_top = 2131230866;
            
            // aapt resource value: 0x7f080093
            public const int notification_media_narrow_margin = 2131230867;
            
            // aapt resource value: 0x7f08009e
            public const int notification_right_icon_size = 2131230878;
            
            // aapt resource value: 0x7f080090
            public const int notification_right_side_padding_top = 2131230864;
            
            // aapt resource value: 0x7f08009f
            public const int notification_small_icon_background_padding = 2131230879;
            
            // aapt resource value: 0x7f0800a0
            public const int notification_small_icon_size_as_large = 2131230880;
            
            // aapt resource value: 0x7f0800a1
            public const int notification_subtext_size = 2131230881;
            
            // aapt resource value: 0x7f0800a2
            public const int notification_top_pad = 2131230882;
            
            // aapt resource value: 0x7f0800a3
            public const int notification_top_pad_large_text = 2131230883;
            
            // aapt resource value: 0x7f080062
            public const int tooltip_corner_radius = 2131230818;
            
            // aapt resource value: 0x7f080063
            public const int tooltip_horizontal_padding = 2131230819;
            
            // aapt resource value: 0x7f080064
            public const int tooltip_margin = 2131230820;
            
            // aapt resource value: 0x7f080065
            public const int tooltip_precise_anchor_extra_offset = 2131230821;
            
            // aapt resource value: 0x7f080066
            public const int tooltip_precise_anchor_threshold = 2131230822;
            
            // aapt resource value: 0x7f080067
            public const int tooltip_vertical_padding = 2131230823;
            
            // aapt resource value: 0x7f080068
            public const int tooltip_y_offset_non_touch = 2131230824;
            
            // aapt resource value: 0x7f080069
            public const int tooltip_y_offset_touch = 2131230825;
            
            static Dimension() {
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }
            
            private Dimension() {
            }
        }
    
    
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
	
		
		public partial class Style {
			public const int AlertDialog_AppCompat = 2131493028;
			public const int AlertDialog_AppCompat_Light = 2131493029;
			public const int Animation_AppCompat_Dialog = 2131493030;
			public const int Animation_AppCompat_DropDownUp = 2131493031;
			public const int Animation_AppCompat_Tooltip = 2131493032;
			public const int Animation_Design_BottomSheetDialog = 2131493230;
			public const int AppCompatDialogStyle = 2131493269;
			public const int Base_AlertDialog_AppCompat = 2131493033;
			public const int Base_AlertDialog_AppCompat_Light = 2131493034;
			public const int Base_Animation_AppCompat_Dialog = 2131493035;
			public const int Base_Animation_AppCompat_DropDownUp = 2131493036;
			public const int Base_Animation_AppCompat_Tooltip = 2131493037;
			public const int Base_CardView = 2131492876;
			public const int Base_DialogWindowTitle_AppCompat = 2131493038;
			public const int Base_DialogWindowTitleBackground_AppCompat = 2131493039;
			public const int Base_TextAppearance_AppCompat = 2131492936;
			public const int Base_TextAppearance_AppCompat_Body1 = 2131492937;
			public const int Base_TextAppearance_AppCompat_Body2 = 2131492938;
			public const int Base_TextAppearance_AppCompat_Button = 2131492918;
			public const int Base_TextAppearance_AppCompat_Caption = 2131492939;
			public const int Base_TextAppearance_AppCompat_Display1 = 2131492940;
			public const int Base_TextAppearance_AppCompat_Display2 = 2131492941;
			public const int Base_TextAppearance_AppCompat_Display3 = 2131492942;
			public const int Base_TextAppearance_AppCompat_Display4 = 2131492943;
			public const int Base_TextAppearance_AppCompat_Headline = 2131492944;
			public const int Base_TextAppearance_AppCompat_Inverse = 2131492890;
			public const int Base_TextAppearance_AppCompat_Large = 2131492945;
			public const int Base_TextAppearance_AppCompat_Large_Inverse = 2131492891;
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131492946;
			public const int Base_TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131492947;
			public const int Base_TextAppearance_AppCompat_Medium = 2131492948;
			public const int Base_TextAppearance_AppCompat_Medium_Inverse = 2131492892;
			public const int Base_TextAppearance_AppCompat_Menu = 2131492949;
			public const int Base_TextAppearance_AppCompat_SearchResult = 2131493040;
			public const int Base_TextAppearance_AppCompat_SearchResult_Subtitle = 2131492950;
			public const int Base_TextAppearance_AppCompat_SearchResult_Title = 2131492951;
			public const int Base_TextAppearance_AppCompat_Small = 2131492952;
			public const int Base_TextAppearance_AppCompat_Small_Inverse = 2131492893;
			public const int Base_TextAppearance_AppCompat_Subhead = 2131492953;
			public const int Base_TextAppearance_AppCompat_Subhead_Inverse = 2131492894;
			public const int Base_TextAppearance_AppCompat_Title = 2131492954;
			public const int Base_TextAppearance_AppCompat_Title_Inverse = 2131492895;
			public const int Base_TextAppearance_AppCompat_Tooltip = 2131493041;
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131493013;
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131492955;
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131492956;
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title = 2131492957;
			public const int Base_TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131492958;
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131492959;
			public const int Base_TextAppearance_AppCompat_Widget_ActionMode_Title = 2131492960;
			public const int Base_TextAppearance_AppCompat_Widget_Button = 2131492961;
			public const int Base_TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131493020;
			public const int Base_TextAppearance_AppCompat_Widget_Button_Colored = 2131493021;
			public const int Base_TextAppearance_AppCompat_Widget_Button_Inverse = 2131493014;
			public const int Base_TextAppearance_AppCompat_Widget_DropDownItem = 2131493042;
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131492962;
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131492963;
			public const int Base_TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131492964;
			public const int Base_TextAppearance_AppCompat_Widget_Switch = 2131492965;
			public const int Base_TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131492966;
			public const int Base_TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131493043;
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131492967;
			public const int Base_TextAppearance_Widget_AppCompat_Toolbar_Title = 2131492968;
			public const int Base_Theme_AppCompat = 2131492969;
			public const int Base_Theme_AppCompat_CompactMenu = 2131493044;
			public const int Base_Theme_AppCompat_Dialog = 2131492896;
			public const int Base_Theme_AppCompat_Dialog_Alert = 2131492897;
			public const int Base_Theme_AppCompat_Dialog_FixedSize = 2131493045;
			public const int Base_Theme_AppCompat_Dialog_MinWidth = 2131492898;
			public const int Base_Theme_AppCompat_DialogWhenLarge = 2131492880;
			public const int Base_Theme_AppCompat_Light = 2131492970;
			public const int Base_Theme_AppCompat_Light_DarkActionBar = 2131493046;
			public const int Base_Theme_AppCompat_Light_Dialog = 2131492899;
			public const int Base_Theme_AppCompat_Light_Dialog_Alert = 2131492900;
			public const int Base_Theme_AppCompat_Light_Dialog_FixedSize = 2131493047;
			public const int Base_Theme_AppCompat_Light_Dialog_MinWidth = 2131492901;
			public const int Base_Theme_AppCompat_Light_DialogWhenLarge = 2131492881;
			public const int Base_ThemeOverlay_AppCompat = 2131493048;
			public const int Base_ThemeOverlay_AppCompat_ActionBar = 2131493049;
			public const int Base_ThemeOverlay_AppCompat_Dark = 2131493050;
			public const int Base_ThemeOverlay_AppCompat_Dark_ActionBar = 2131493051;
			public const int Base_ThemeOverlay_AppCompat_Dialog = 2131492902;
			public const int Base_ThemeOverlay_AppCompat_Dialog_Alert = 2131492903;
			public const int Base_ThemeOverlay_AppCompat_Light = 2131493052;
			public const int Base_V11_Theme_AppCompat_Dialog = 2131492904;
			public const int Base_V11_Theme_AppCompat_Light_Dialog = 2131492905;
			public const int Base_V11_ThemeOverlay_AppCompat_Dialog = 2131492906;
			public const int Base_V12_Widget_AppCompat_AutoCompleteTextView = 2131492914;
			public const int Base_V12_Widget_AppCompat_EditText = 2131492915;
			public const int Base_V14_Widget_Design_AppBarLayout = 2131493231;
			public const int Base_V21_Theme_AppCompat = 2131492971;
			public const int Base_V21_Theme_AppCompat_Dialog = 2131492972;
			public const int Base_V21_Theme_AppCompat_Light = 2131492973;
			public const int Base_V21_Theme_AppCompat_Light_Dialog = 2131492974;
			public const int Base_V21_ThemeOverlay_AppCompat_Dialog = 2131492975;
			public const int Base_V21_Widget_Design_AppBarLayout = 2131493227;
			public const int Base_V22_Theme_AppCompat = 2131493011;
			public const int Base_V22_Theme_AppCompat_Light = 2131493012;
			public const int Base_V23_Theme_AppCompat = 2131493015;
			public const int Base_V23_Theme_AppCompat_Light = 2131493016;
			public const int Base_V26_Theme_AppCompat = 2131493024;
			public const int Base_V26_Theme_AppCompat_Light = 2131493025;
			public const int Base_V26_Widget_AppCompat_Toolbar = 2131493026;
			public const int Base_V26_Widget_Design_AppBarLayout = 2131493229;
			public const int Base_V7_Theme_AppCompat = 2131493053;
			public const int Base_V7_Theme_AppCompat_Dialog = 2131493054;
			public const int Base_V7_Theme_AppCompat_Light = 2131493055;
			public const int Base_V7_Theme_AppCompat_Light_Dialog = 2131493056;
			public const int Base_V7_ThemeOverlay_AppCompat_Dialog = 2131493057;
			public const int Base_V7_Widget_AppCompat_AutoCompleteTextView = 2131493058;
			public const int Base_V7_Widget_AppCompat_EditText = 2131493059;
			public const int Base_V7_Widget_AppCompat_Toolbar = 2131493060;
			public const int Base_Widget_AppCompat_ActionBar = 2131493061;
			public const int Base_Widget_AppCompat_ActionBar_Solid = 2131493062;
			public const int Base_Widget_AppCompat_ActionBar_TabBar = 2131493063;
			public const int Base_Widget_AppCompat_ActionBar_TabText = 2131492976;
			public const int Base_Widget_AppCompat_ActionBar_TabView = 2131492977;
			public const int Base_Widget_AppCompat_ActionButton = 2131492978;
			public const int Base_Widget_AppCompat_ActionButton_CloseMode = 2131492979;
			public const int Base_Widget_AppCompat_ActionButton_Overflow = 2131492980;
			public const int Base_Widget_AppCompat_ActionMode = 2131493064;
			public const int Base_Widget_AppCompat_ActivityChooserView = 2131493065;
			public const int Base_Widget_AppCompat_AutoCompleteTextView = 2131492916;
			public const int Base_Widget_AppCompat_Button = 2131492981;
			public const int Base_Widget_AppCompat_Button_Borderless = 2131492982;
			public const int Base_Widget_AppCompat_Button_Borderless_Colored = 2131492983;
			public const int Base_Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131493066;
			public const int Base_Widget_AppCompat_Button_Colored = 2131493017;
			public const int Base_Widget_AppCompat_Button_Small = 2131492984;
			public const int Base_Widget_AppCompat_ButtonBar = 2131492985;
			public const int Base_Widget_AppCompat_ButtonBar_AlertDialog = 2131493067;
			public const int Base_Widget_AppCompat_CompoundButton_CheckBox = 2131492986;
			public const int Base_Widget_AppCompat_CompoundButton_RadioButton = 2131492987;
			public const int Base_Widget_AppCompat_CompoundButton_Switch = 2131493068;
			public const int Base_Widget_AppCompat_DrawerArrowToggle = 2131492879;
			public const int Base_Widget_AppCompat_DrawerArrowToggle_Common = 2131493069;
			public const int Base_Widget_AppCompat_DropDownItem_Spinner = 2131492988;
			public const int Base_Widget_AppCompat_EditText = 2131492917;
			public const int Base_Widget_AppCompat_ImageButton = 2131492989;
			public const int Base_Widget_AppCompat_Light_ActionBar = 2131493070;
			public const int Base_Widget_AppCompat_Light_ActionBar_Solid = 2131493071;
			public const int Base_Widget_AppCompat_Light_ActionBar_TabBar = 2131493072;
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText = 2131492990;
			public const int Base_Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131492991;
			public const int Base_Widget_AppCompat_Light_ActionBar_TabView = 2131492992;
			public const int Base_Widget_AppCompat_Light_PopupMenu = 2131492993;
			public const int Base_Widget_AppCompat_Light_PopupMenu_Overflow = 2131492994;
			public const int Base_Widget_AppCompat_ListMenuView = 2131493073;
			public const int Base_Widget_AppCompat_ListPopupWindow = 2131492995;
			public const int Base_Widget_AppCompat_ListView = 2131492996;
			public const int Base_Widget_AppCompat_ListView_DropDown = 2131492997;
			public const int Base_Widget_AppCompat_ListView_Menu = 2131492998;
			public const int Base_Widget_AppCompat_PopupMenu = 2131492999;
			public const int Base_Widget_AppCompat_PopupMenu_Overflow = 2131493000;
			public const int Base_Widget_AppCompat_PopupWindow = 2131493074;
			public const int Base_Widget_AppCompat_ProgressBar = 2131492907;
			public const int Base_Widget_AppCompat_ProgressBar_Horizontal = 2131492908;
			public const int Base_Widget_AppCompat_RatingBar = 2131493001;
			public const int Base_Widget_AppCompat_RatingBar_Indicator = 2131493018;
			public const int Base_Widget_AppCompat_RatingBar_Small = 2131493019;
			public const int Base_Widget_AppCompat_SearchView = 2131493075;
			public const int Base_Widget_AppCompat_SearchView_ActionBar = 2131493076;
			public const int Base_Widget_AppCompat_SeekBar = 2131493002;
			public const int Base_Widget_AppCompat_SeekBar_Discrete = 2131493077;
			public const int Base_Widget_AppCompat_Spinner = 2131493003;
			public const int Base_Widget_AppCompat_Spinner_Underlined = 2131492882;
			public const int Base_Widget_AppCompat_TextView_SpinnerItem = 2131493004;
			public const int Base_Widget_AppCompat_Toolbar = 2131493027;
			public const int Base_Widget_AppCompat_Toolbar_Button_Navigation = 2131493005;
			public const int Base_Widget_Design_AppBarLayout = 2131493228;
			public const int Base_Widget_Design_TabLayout = 2131493232;
			public const int CardView = 2131492875;
			public const int CardView_Dark = 2131492877;
			public const int CardView_Light = 2131492878;
			public const int MainTheme = 2131493267;
			public const int MainTheme_Base = 2131493268;
			public const int Platform_AppCompat = 2131492909;
			public const int Platform_AppCompat_Light = 2131492910;
			public const int Platform_ThemeOverlay_AppCompat = 2131493006;
			public const int Platform_ThemeOverlay_AppCompat_Dark = 2131493007;
			public const int Platform_ThemeOverlay_AppCompat_Light = 2131493008;
			public const int Platform_V11_AppCompat = 2131492911;
			public const int Platform_V11_AppCompat_Light = 2131492912;
			public const int Platform_V14_AppCompat = 2131492919;
			public const int Platform_V14_AppCompat_Light = 2131492920;
			public const int Platform_V21_AppCompat = 2131493009;
			public const int Platform_V21_AppCompat_Light = 2131493010;
			public const int Platform_V25_AppCompat = 2131493022;
			public const int Platform_V25_AppCompat_Light = 2131493023;
			public const int Platform_Widget_AppCompat_Spinner = 2131492913;
			public const int RtlOverlay_DialogWindowTitle_AppCompat = 2131492922;
			public const int RtlOverlay_Widget_AppCompat_ActionBar_TitleItem = 2131492923;
			public const int RtlOverlay_Widget_AppCompat_DialogTitle_Icon = 2131492924;
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem = 2131492925;
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_InternalGroup = 2131492926;
			public const int RtlOverlay_Widget_AppCompat_PopupMenuItem_Text = 2131492927;
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown = 2131492928;
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon1 = 2131492929;
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Icon2 = 2131492930;
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Query = 2131492931;
			public const int RtlOverlay_Widget_AppCompat_Search_DropDown_Text = 2131492932;
			public const int RtlOverlay_Widget_AppCompat_SearchView_MagIcon = 2131492933;
			public const int RtlUnderlay_Widget_AppCompat_ActionButton = 2131492934;
			public const int RtlUnderlay_Widget_AppCompat_ActionButton_Overflow = 2131492935;
			public const int TextAppearance_AppCompat = 2131493078;
			public const int TextAppearance_AppCompat_Body1 = 2131493079;
			public const int TextAppearance_AppCompat_Body2 = 2131493080;
			public const int TextAppearance_AppCompat_Button = 2131493081;
			public const int TextAppearance_AppCompat_Caption = 2131493082;
			public const int TextAppearance_AppCompat_Display1 = 2131493083;
			public const int TextAppearance_AppCompat_Display2 = 2131493084;
			public const int TextAppearance_AppCompat_Display3 = 2131493085;
			public const int TextAppearance_AppCompat_Display4 = 2131493086;
			public const int TextAppearance_AppCompat_Headline = 2131493087;
			public const int TextAppearance_AppCompat_Inverse = 2131493088;
			public const int TextAppearance_AppCompat_Large = 2131493089;
			public const int TextAppearance_AppCompat_Large_Inverse = 2131493090;
			public const int TextAppearance_AppCompat_Light_SearchResult_Subtitle = 2131493091;
			public const int TextAppearance_AppCompat_Light_SearchResult_Title = 2131493092;
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Large = 2131493093;
			public const int TextAppearance_AppCompat_Light_Widget_PopupMenu_Small = 2131493094;
			public const int TextAppearance_AppCompat_Medium = 2131493095;
			public const int TextAppearance_AppCompat_Medium_Inverse = 2131493096;
			public const int TextAppearance_AppCompat_Menu = 2131493097;
			public const int TextAppearance_AppCompat_SearchResult_Subtitle = 2131493098;
			public const int TextAppearance_AppCompat_SearchResult_Title = 2131493099;
			public const int TextAppearance_AppCompat_Small = 2131493100;
			public const int TextAppearance_AppCompat_Small_Inverse = 2131493101;
			public const int TextAppearance_AppCompat_Subhead = 2131493102;
			public const int TextAppearance_AppCompat_Subhead_Inverse = 2131493103;
			public const int TextAppearance_AppCompat_Title = 2131493104;
			public const int TextAppearance_AppCompat_Title_Inverse = 2131493105;
			public const int TextAppearance_AppCompat_Tooltip = 2131492921;
			public const int TextAppearance_AppCompat_Widget_ActionBar_Menu = 2131493106;
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle = 2131493107;
			public const int TextAppearance_AppCompat_Widget_ActionBar_Subtitle_Inverse = 2131493108;
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title = 2131493109;
			public const int TextAppearance_AppCompat_Widget_ActionBar_Title_Inverse = 2131493110;
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle = 2131493111;
			public const int TextAppearance_AppCompat_Widget_ActionMode_Subtitle_Inverse = 2131493112;
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title = 2131493113;
			public const int TextAppearance_AppCompat_Widget_ActionMode_Title_Inverse = 2131493114;
			public const int TextAppearance_AppCompat_Widget_Button = 2131493115;
			public const int TextAppearance_AppCompat_Widget_Button_Borderless_Colored = 2131493116;
			public const int TextAppearance_AppCompat_Widget_Button_Colored = 2131493117;
			public const int TextAppearance_AppCompat_Widget_Button_Inverse = 2131493118;
			public const int TextAppearance_AppCompat_Widget_DropDownItem = 2131493119;
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Header = 2131493120;
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Large = 2131493121;
			public const int TextAppearance_AppCompat_Widget_PopupMenu_Small = 2131493122;
			public const int TextAppearance_AppCompat_Widget_Switch = 2131493123;
			public const int TextAppearance_AppCompat_Widget_TextView_SpinnerItem = 2131493124;
			public const int TextAppearance_Compat_Notification = 2131493256;
			public const int TextAppearance_Compat_Notification_Info = 2131493257;
			public const int TextAppearance_Compat_Notification_Info_Media = 2131493221;
			public const int TextAppearance_Compat_Notification_Line2 = 2131493262;
			public const int TextAppearance_Compat_Notification_Line2_Media = 2131493225;
			public const int TextAppearance_Compat_Notification_Media = 2131493222;
			public const int TextAppearance_Compat_Notification_Time = 2131493258;
			public const int TextAppearance_Compat_Notification_Time_Media = 2131493223;
			public const int TextAppearance_Compat_Notification_Title = 2131493259;
			public const int TextAppearance_Compat_Notification_Title_Media = 2131493224;
			public const int TextAppearance_Design_CollapsingToolbar_Expanded = 2131493233;
			public const int TextAppearance_Design_Counter = 2131493234;
			public const int TextAppearance_Design_Counter_Overflow = 2131493235;
			public const int TextAppearance_Design_Error = 2131493236;
			public const int TextAppearance_Design_Hint = 2131493237;
			public const int TextAppearance_Design_Snackbar_Message = 2131493238;
			public const int TextAppearance_Design_Tab = 2131493239;
			public const int TextAppearance_MediaRouter_PrimaryText = 2131492864;
			public const int TextAppearance_MediaRouter_SecondaryText = 2131492865;
			public const int TextAppearance_MediaRouter_Title = 2131492866;
			public const int TextAppearance_Widget_AppCompat_ExpandedMenu_Item = 2131493125;
			public const int TextAppearance_Widget_AppCompat_Toolbar_Subtitle = 2131493126;
			public const int TextAppearance_Widget_AppCompat_Toolbar_Title = 2131493127;
			public const int Theme_AppCompat = 2131493128;
			public const int Theme_AppCompat_CompactMenu = 2131493129;
			public const int Theme_AppCompat_DayNight = 2131492883;
			public const int Theme_AppCompat_DayNight_DarkActionBar = 2131492884;
			public const int Theme_AppCompat_DayNight_Dialog = 2131492885;
			public const int Theme_AppCompat_DayNight_Dialog_Alert = 2131492886;
			public const int Theme_AppCompat_DayNight_Dialog_MinWidth = 2131492887;
			public const int Theme_AppCompat_DayNight_DialogWhenLarge = 2131492888;
			public const int Theme_AppCompat_DayNight_NoActionBar = 2131492889;
			public const int Theme_AppCompat_Dialog = 2131493130;
			public const int Theme_AppCompat_Dialog_Alert = 2131493131;
			public const int Theme_AppCompat_Dialog_MinWidth = 2131493132;
			public const int Theme_AppCompat_DialogWhenLarge = 2131493133;
			public const int Theme_AppCompat_Light = 2131493134;
			public const int Theme_AppCompat_Light_DarkActionBar = 2131493135;
			public const int Theme_AppCompat_Light_Dialog = 2131493136;
			public const int Theme_AppCompat_Light_Dialog_Alert = 2131493137;
			public const int Theme_AppCompat_Light_Dialog_MinWidth = 2131493138;
			public const int Theme_AppCompat_Light_DialogWhenLarge = 2131493139;
			public const int Theme_AppCompat_Light_NoActionBar = 2131493140;
			public const int Theme_AppCompat_NoActionBar = 2131493141;
			public const int Theme_Design = 2131493240;
			public const int Theme_Design_BottomSheetDialog = 2131493241;
			public const int Theme_Design_Light = 2131493242;
			public const int Theme_Design_Light_BottomSheetDialog = 2131493243;
			public const int Theme_Design_Light_NoActionBar = 2131493244;
			public const int Theme_Design_NoActionBar = 2131493245;
			public const int Theme_MediaRouter = 2131492867;
			public const int Theme_MediaRouter_Light = 2131492868;
			public const int Theme_MediaRouter_Light_DarkControlPanel = 2131492869;
			public const int Theme_MediaRouter_LightControlPanel = 2131492870;
			public const int Theme_PageIndicatorDefaults = 2131493263;
			public const int Theme_Splash = 2131493266;
			public const int ThemeOverlay_AppCompat = 2131493142;
			public const int ThemeOverlay_AppCompat_ActionBar = 2131493143;
			public const int ThemeOverlay_AppCompat_Dark = 2131493144;
			public const int ThemeOverlay_AppCompat_Dark_ActionBar = 2131493145;
			public const int ThemeOverlay_AppCompat_Dialog = 2131493146;
			public const int ThemeOverlay_AppCompat_Dialog_Alert = 2131493147;
			public const int ThemeOverlay_AppCompat_Light = 2131493148;
			public const int ThemeOverlay_MediaRouter_Dark = 2131492871;
			public const int ThemeOverlay_MediaRouter_Light = 2131492872;
			public const int Widget = 2131493264;
			public const int Widget_AppCompat_ActionBar = 2131493149;
			public const int Widget_AppCompat_ActionBar_Solid = 2131493150;
			public const int Widget_AppCompat_ActionBar_TabBar = 2131493151;
			public const int Widget_AppCompat_ActionBar_TabText = 2131493152;
			public const int Widget_AppCompat_ActionBar_TabView = 2131493153;
			public const int Widget_AppCompat_ActionButton = 2131493154;
			public const int Widget_AppCompat_ActionButton_CloseMode = 2131493155;
			public const int Widget_AppCompat_ActionButton_Overflow = 2131493156;
			public const int Widget_AppCompat_ActionMode = 2131493157;
			public const int Widget_AppCompat_ActivityChooserView = 2131493158;
			public const int Widget_AppCompat_AutoCompleteTextView = 2131493159;
			public const int Widget_AppCompat_Button = 2131493160;
			public const int Widget_AppCompat_Button_Borderless = 2131493161;
			public const int Widget_AppCompat_Button_Borderless_Colored = 2131493162;
			public const int Widget_AppCompat_Button_ButtonBar_AlertDialog = 2131493163;
			public const int Widget_AppCompat_Button_Colored = 2131493164;
			public const int Widget_AppCompat_Button_Small = 2131493165;
			public const int Widget_AppCompat_ButtonBar = 2131493166;
			public const int Widget_AppCompat_ButtonBar_AlertDialog = 2131493167;
			public const int Widget_AppCompat_CompoundButton_CheckBox = 2131493168;
			public const int Widget_AppCompat_CompoundButton_RadioButton = 2131493169;
			public const int Widget_AppCompat_CompoundButton_Switch = 2131493170;
			public const int Widget_AppCompat_DrawerArrowToggle = 2131493171;
			public const int Widget_AppCompat_DropDownItem_Spinner = 2131493172;
			public const int Widget_AppCompat_EditText = 2131493173;
			public const int Widget_AppCompat_ImageButton = 2131493174;
			public const int Widget_AppCompat_Light_ActionBar = 2131493175;
			public const int Widget_AppCompat_Light_ActionBar_Solid = 2131493176;
			public const int Widget_AppCompat_Light_ActionBar_Solid_Inverse = 2131493177;
			public const int Widget_AppCompat_Light_ActionBar_TabBar = 2131493178;
			public const int Widget_AppCompat_Light_ActionBar_TabBar_Inverse = 2131493179;
			public const int Widget_AppCompat_Light_ActionBar_TabText = 2131493180;
			public const int Widget_AppCompat_Light_ActionBar_TabText_Inverse = 2131493181;
			public const int Widget_AppCompat_Light_ActionBar_TabView = 2131493182;
			public const int Widget_AppCompat_Light_ActionBar_TabView_Inverse = 2131493183;
			public const int Widget_AppCompat_Light_ActionButton = 2131493184;
			public const int Widget_AppCompat_Light_ActionButton_CloseMode = 2131493185;
			public const int Widget_AppCompat_Light_ActionButton_Overflow = 2131493186;
			public const int Widget_AppCompat_Light_ActionMode_Inverse = 2131493187;
			public const int Widget_AppCompat_Light_ActivityChooserView = 2131493188;
			public const int Widget_AppCompat_Light_AutoCompleteTextView = 2131493189;
			public const int Widget_AppCompat_Light_DropDownItem_Spinner = 2131493190;
			public const int Widget_AppCompat_Light_ListPopupWindow = 2131493191;
			public const int Widget_AppCompat_Light_ListView_DropDown = 2131493192;
			public const int Widget_AppCompat_Light_PopupMenu = 2131493193;
			public const int Widget_AppCompat_Light_PopupMenu_Overflow = 2131493194;
			public const int Widget_AppCompat_Light_SearchView = 2131493195;
			public const int Widget_AppCompat_Light_Spinner_DropDown_ActionBar = 2131493196;
			public const int Widget_AppCompat_ListMenuView = 2131493197;
			public const int Widget_AppCompat_ListPopupWindow = 2131493198;
			public const int Widget_AppCompat_ListView = 2131493199;
			public const int Widget_AppCompat_ListView_DropDown = 2131493200;
			public const int Widget_AppCompat_ListView_Menu = 2131493201;
			public const int Widget_AppCompat_PopupMenu = 2131493202;
			public const int Widget_AppCompat_PopupMenu_Overflow = 2131493203;
			public const int Widget_AppCompat_PopupWindow = 2131493204;
			public const int Widget_AppCompat_ProgressBar = 2131493205;
			public const int Widget_AppCompat_ProgressBar_Horizontal = 2131493206;
			public const int Widget_AppCompat_RatingBar = 2131493207;
			public const int Widget_AppCompat_RatingBar_Indicator = 2131493208;
			public const int Widget_AppCompat_RatingBar_Small = 2131493209;
			public const int Widget_AppCompat_SearchView = 2131493210;
			public const int Widget_AppCompat_SearchView_ActionBar = 2131493211;
			public const int Widget_AppCompat_SeekBar = 2131493212;
			public const int Widget_AppCompat_SeekBar_Discrete = 2131493213;
			public const int Widget_AppCompat_Spinner = 2131493214;
			public const int Widget_AppCompat_Spinner_DropDown = 2131493215;
			public const int Widget_AppCompat_Spinner_DropDown_ActionBar = 2131493216;
			public const int Widget_AppCompat_Spinner_Underlined = 2131493217;
			public const int Widget_AppCompat_TextView_SpinnerItem = 2131493218;
			public const int Widget_AppCompat_Toolbar = 2131493219;
			public const int Widget_AppCompat_Toolbar_Button_Navigation = 2131493220;
			public const int Widget_CirclePageIndicator = 2131493265;
			public const int Widget_Compat_NotificationActionContainer = 2131493260;
			public const int Widget_Compat_NotificationActionText = 2131493261;
			public const int Widget_Design_AppBarLayout = 2131493246;
			public const int Widget_Design_BottomNavigationView = 2131493247;
			public const int Widget_Design_BottomSheet_Modal = 2131493248;
			public const int Widget_Design_CollapsingToolbar = 2131493249;
			public const int Widget_Design_CoordinatorLayout = 2131493250;
			public const int Widget_Design_FloatingActionButton = 2131493251;
			public const int Widget_Design_NavigationView = 2131493252;
			public const int Widget_Design_ScrimInsetsFrameLayout = 2131493253;
			public const int Widget_Design_Snackbar = 2131493254;
			public const int Widget_Design_TabLayout = 2131493226;
			public const int Widget_Design_TextInputLayout = 2131493255;
			public const int Widget_MediaRouter_Light_MediaRouteButton = 2131492873;
			public const int Widget_MediaRouter_MediaRouteButton = 2131492874;
			
			static Style() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style() {
			}
		}
		
		public partial class Xml {
			public const int file_paths = 2131165184;
			
			static Xml() {
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Xml() {
			}
		}
	

		
		public partial class Styleable
		{
            static Styleable()
            {
                ActionBar = new int[] { 2130772003, 2130772005, 2130772006, 2130772007, 2130772008, 2130772009, 2130772010, 2130772011, 2130772012, 2130772013, 2130772014, 2130772015, 2130772016, 2130772017, 2130772018, 2130772019, 2130772020, 2130772021, 2130772022, 2130772023, 2130772024, 2130772025, 2130772026, 2130772027, 2130772028, 2130772029, 2130772030, 2130772031, 2130772101 };
                ActionBarLayout = new int[] { 16842931 };
                ActionMenuItemView = new int[] { 16843071 };
                ActionMode = new int[] { 2130772003, 2130772009, 2130772010, 2130772014, 2130772016, 2130772032 };
                ActivityChooserView = new int[] { 2130772033, 2130772034 };
                AlertDialog = new int[] { 16842994, 2130772035, 2130772036, 2130772037, 2130772038, 2130772039, 2130772040 };
                AppBarLayout = new int[] { 16842964, 16843919, 16844096, 2130772030, 2130772248 };
                AppBarLayoutStates = new int[] { 2130772249, 2130772250 };
                AppBarLayout_Layout = new int[] { 2130772251, 2130772252 };
                AppCompatImageView = new int[] { 16843033, 2130772041, 2130772042, 2130772043 };
                AppCompatSeekBar = new int[] { 16843074, 2130772044, 2130772045, 2130772046 };
                AppCompatTextHelper = new int[] { 16842804, 16843117, 16843118, 16843119, 16843120, 16843666, 16843667 };
                AppCompatTextView = new int[] { 16842804, 2130772047, 2130772048, 2130772049, 2130772050, 2130772051, 2130772052, 2130772053 };
                AppCompatTheme = new int[] { 16842839, 16842926, 2130772054, 2130772055, 2130772056, 2130772057, 2130772058, 2130772059, 2130772060, 2130772061, 2130772062, 2130772063, 2130772064, 2130772065, 2130772066, 2130772067, 2130772068, 2130772069, 2130772070, 2130772071, 2130772072, 2130772073, 2130772074, 2130772075, 2130772076, 2130772077, 2130772078, 2130772079, 2130772080, 2130772081, 2130772082, 2130772083, 2130772084, 2130772085, 2130772086, 2130772087, 2130772088, 2130772089, 2130772090, 2130772091, 2130772092, 2130772093, 2130772094, 2130772095, 2130772096, 2130772097, 2130772098, 2130772099, 2130772100, 2130772101, 2130772102, 2130772103, 2130772104, 2130772105, 2130772106, 2130772107, 2130772108, 2130772109, 2130772110, 2130772111, 2130772112, 2130772113, 2130772114, 2130772115, 2130772116, 2130772117, 2130772118, 2130772119, 2130772120, 2130772121, 2130772122, 2130772123, 2130772124, 2130772125, 2130772126, 2130772127, 2130772128, 2130772129, 2130772130, 2130772131, 2130772132, 2130772133, 2130772134, 2130772135, 2130772136, 2130772137, 2130772138, 2130772139, 2130772140, 2130772141, 2130772142, 2130772143, 2130772144, 2130772145, 2130772146, 2130772147, 2130772148, 2130772149, 2130772150, 2130772151, 2130772152, 2130772153, 2130772154, 2130772155, 2130772156, 2130772157, 2130772158, 2130772159, 2130772160, 2130772161, 2130772162, 2130772163, 2130772164, 2130772165, 2130772166, 2130772167, 2130772168, 2130772169, 2130772170 };
                BottomNavigationView = new int[] { 2130772030, 2130772291, 2130772292, 2130772293, 2130772294 };
                BottomSheetBehavior_Layout = new int[] { 2130772253, 2130772254, 2130772255 };
                ButtonBarLayout = new int[] { 2130772171 };
                CardView = new int[] { 16843071, 16843072, 2130771991, 2130771992, 2130771993, 2130771994, 2130771995, 2130771996, 2130771997, 2130771998, 2130771999, 2130772000, 2130772001 };
                CirclePageIndicator = new int[] { 2130772340, 2130772341, 2130772342, 2130772343, 2130772344, 2130772345, 2130772346, 2130772347 };
                CollapsingToolbarLayout = new int[] { 2130772005, 2130772256, 2130772257, 2130772258, 2130772259, 2130772260, 2130772261, 2130772262, 2130772263, 2130772264, 2130772265, 2130772266, 2130772267, 2130772268, 2130772269, 2130772270 };
                CollapsingToolbarLayout_Layout = new int[] { 2130772271, 2130772272 };
                ColorStateListItem = new int[] { 16843173, 16843551, 2130772172 };
                CompoundButton = new int[] { 16843015, 2130772173, 2130772174 };
                CoordinatorLayout = new int[] { 2130772273, 2130772274 };
                CoordinatorLayout_Layout = new int[] { 16842931, 2130772275, 2130772276, 2130772277, 2130772278, 2130772279, 2130772280 };
                DesignTheme = new int[] { 2130772281, 2130772282, 2130772283 };
                DrawerArrowToggle = new int[] { 2130772175, 2130772176, 2130772177, 2130772178, 2130772179, 2130772180, 2130772181, 2130772182 };
                FloatingActionButton = new int[] { 2130772030, 2130772246, 2130772247, 2130772284, 2130772285, 2130772286, 2130772287, 2130772288 };
                FloatingActionButton_Behavior_Layout = new int[] { 2130772289 };
                FontFamily = new int[] { 2130772330, 2130772331, 2130772332, 2130772333, 2130772334, 2130772335 };
                FontFamilyFont = new int[] { 16844082, 16844083, 16844095, 2130772336, 2130772337, 2130772338 };
                ForegroundLinearLayout = new int[] { 16843017, 16843264, 2130772290 };
                LinearLayoutCompat = new int[] { 16842927, 16842948, 16843046, 16843047, 16843048, 2130772013, 2130772183, 2130772184, 2130772185 };
                LinearLayoutCompat_Layout = new int[] { 16842931, 16842996, 16842997, 16843137 };
                ListPopupWindow = new int[] { 16843436, 16843437 };
                MediaRouteButton = new int[] { 16843071, 16843072, 2130771989, 2130771990 };
                MenuGroup = new int[] { 16842766, 16842960, 16843156, 16843230, 16843231, 16843232 };
                MenuItem = new int[] { 16842754, 16842766, 16842960, 16843014, 16843156, 16843230, 16843231, 16843233, 16843234, 16843235, 16843236, 16843237, 16843375, 2130772186, 2130772187, 2130772188, 2130772189, 2130772190, 2130772191, 2130772192, 2130772193, 2130772194, 2130772195 };
                MenuView = new int[] { 16842926, 16843052, 16843053, 16843054, 16843055, 16843056, 16843057, 2130772196, 2130772197 };
                NavigationView = new int[] { 16842964, 16842973, 16843039, 2130772030, 2130772291, 2130772292, 2130772293, 2130772294, 2130772295, 2130772296 };
                PopupWindow = new int[] { 16843126, 16843465, 2130772198 };
                PopupWindowBackgroundState = new int[] { 2130772199 };
                ProgressWheel = new int[] { 2130772348, 2130772349, 2130772350, 2130772351, 2130772352, 2130772353, 2130772354, 2130772355, 2130772356, 2130772357, 2130772358, 2130772359 };
                RecycleListView = new int[] { 2130772200, 2130772201 };
                RecyclerView = new int[] { 16842948, 16842993, 2130771968, 2130771969, 2130771970, 2130771971, 2130771972, 2130771973, 2130771974, 2130771975, 2130771976 };
                ScrimInsetsFrameLayout = new int[] { 2130772297 };
                ScrollingViewBehavior_Layout = new int[] { 2130772298 };
                SearchView = new int[] { 16842970, 16843039, 16843296, 16843364, 2130772202, 2130772203, 2130772204, 2130772205, 2130772206, 2130772207, 2130772208, 2130772209, 2130772210, 2130772211, 2130772212, 2130772213, 2130772214 };
                SnackbarLayout = new int[] { 16843039, 2130772030, 2130772299 };
                Spinner = new int[] { 16842930, 16843126, 16843131, 16843362, 2130772031 };
                SwitchCompat = new int[] { 16843044, 16843045, 16843074, 2130772215, 2130772216, 2130772217, 2130772218, 2130772219, 2130772220, 2130772221, 2130772222, 2130772223, 2130772224, 2130772225 };
                TabItem = new int[] { 16842754, 16842994, 16843087 };
                TabLayout = new int[] { 2130772300, 2130772301, 2130772302, 2130772303, 2130772304, 2130772305, 2130772306, 2130772307, 2130772308, 2130772309, 2130772310, 2130772311, 2130772312, 2130772313, 2130772314, 2130772315 };
                TextAppearance = new int[] { 16842901, 16842902, 16842903, 16842904, 16842906, 16842907, 16843105, 16843106, 16843107, 16843108, 16843692, 2130772047, 2130772053 };
                TextInputLayout = new int[] { 16842906, 16843088, 2130772316, 2130772317, 2130772318, 2130772319, 2130772320, 2130772321, 2130772322, 2130772323, 2130772324, 2130772325, 2130772326, 2130772327, 2130772328, 2130772329 };
                Toolbar = new int[] { 16842927, 16843072, 2130772005, 2130772008, 2130772012, 2130772024, 2130772025, 2130772026, 2130772027, 2130772028, 2130772029, 2130772031, 2130772226, 2130772227, 2130772228, 2130772229, 2130772230, 2130772231, 2130772232, 2130772233, 2130772234, 2130772235, 2130772236, 2130772237, 2130772238, 2130772239, 2130772240, 2130772241, 2130772242 };
                View = new int[] { 16842752, 16842970, 2130772243, 2130772244, 2130772245 };
                ViewBackgroundHelper = new int[] { 16842964, 2130772246, 2130772247 };
                ViewPagerIndicator = new int[] { 2130772339 };
                ViewStubCompat = new int[] { 16842960, 16842994, 16842995 };
                global::Android.Runtime.ResourceIdManager.UpdateIdValues();
            }

            private Styleable()
            {
            }
        
			public static int[] ActionBar;
			public const int ActionBar_background = 10;
			public const int ActionBar_backgroundSplit = 12;
			public const int ActionBar_backgroundStacked = 11;
			public const int ActionBar_contentInsetEnd = 21;
			public const int ActionBar_contentInsetEndWithActions = 25;
			public const int ActionBar_contentInsetLeft = 22;
			public const int ActionBar_contentInsetRight = 23;
			public const int ActionBar_contentInsetStart = 20;
			public const int ActionBar_contentInsetStartWithNavigation = 24;
			public const int ActionBar_customNavigationLayout = 13;
			public const int ActionBar_displayOptions = 3;
			public const int ActionBar_divider = 9;
			public const int ActionBar_elevation = 26;
			public const int ActionBar_height = 0;
			public const int ActionBar_hideOnContentScroll = 19;
			public const int ActionBar_homeAsUpIndicator = 28;
			public const int ActionBar_homeLayout = 14;
			public const int ActionBar_icon = 7;
			public const int ActionBar_indeterminateProgressStyle = 16;
			public const int ActionBar_itemPadding = 18;
			public const int ActionBar_logo = 8;
			public const int ActionBar_navigationMode = 2;
			public const int ActionBar_popupTheme = 27;
			public const int ActionBar_progressBarPadding = 17;
			public const int ActionBar_progressBarStyle = 15;
			public const int ActionBar_subtitle = 4;
			public const int ActionBar_subtitleTextStyle = 6;
			public const int ActionBar_title = 1;
			public const int ActionBar_titleTextStyle = 5;
			
			public static int[] ActionBarLayout;
			public const int ActionBarLayout_android_layout_gravity = 0;
			
			public static int[] ActionMenuItemView;
			public const int ActionMenuItemView_android_minWidth = 0;
			
			public static int[] ActionMenuView;
			
			public static int[] ActionMode;
			public const int ActionMode_background = 3;
			public const int ActionMode_backgroundSplit = 4;
			public const int ActionMode_closeItemLayout = 5;
			public const int ActionMode_height = 0;
			public const int ActionMode_subtitleTextStyle = 2;
			public const int ActionMode_titleTextStyle = 1;
			
			public static int[] ActivityChooserView;
			public const int ActivityChooserView_expandActivityOverflowButtonDrawable = 1;
			public const int ActivityChooserView_initialActivityCount = 0;
			
			public static int[] AlertDialog;
			public const int AlertDialog_android_layout = 0;
			public const int AlertDialog_buttonPanelSideLayout = 1;
			public const int AlertDialog_listItemLayout = 5;
			public const int AlertDialog_listLayout = 2;
			public const int AlertDialog_multiChoiceItemLayout = 3;
			public const int AlertDialog_showTitle = 6;
			public const int AlertDialog_singleChoiceItemLayout = 4;
			
			public static int[] AppBarLayout;
			public const int AppBarLayout_android_background = 0;
			public const int AppBarLayout_android_keyboardNavigationCluster = 2;
			public const int AppBarLayout_android_touchscreenBlocksFocus = 1;
			public const int AppBarLayout_elevation = 3;
			public const int AppBarLayout_expanded = 4;
			
			public static int[] AppBarLayoutStates;
			public const int AppBarLayoutStates_state_collapsed = 0;
			public const int AppBarLayoutStates_state_collapsible = 1;
			
			public static int[] AppBarLayout_Layout;
			public const int AppBarLayout_Layout_layout_scrollFlags = 0;
			public const int AppBarLayout_Layout_layout_scrollInterpolator = 1;
			
			public static int[] AppCompatImageView;
			public const int AppCompatImageView_android_src = 0;
			public const int AppCompatImageView_srcCompat = 1;
			public const int AppCompatImageView_tint = 2;
			public const int AppCompatImageView_tintMode = 3;
			
			public static int[] AppCompatSeekBar;
			public const int AppCompatSeekBar_android_thumb = 0;
			public const int AppCompatSeekBar_tickMark = 1;
			public const int AppCompatSeekBar_tickMarkTint = 2;
			public const int AppCompatSeekBar_tickMarkTintMode = 3;
			
			public static int[] AppCompatTextHelper;
			public const int AppCompatTextHelper_android_drawableBottom = 2;
			public const int AppCompatTextHelper_android_drawableEnd = 6;
			public const int AppCompatTextHelper_android_drawableLeft = 3;
			public const int AppCompatTextHelper_android_drawableRight = 4;
			public const int AppCompatTextHelper_android_drawableStart = 5;
			public const int AppCompatTextHelper_android_drawableTop = 1;
			public const int AppCompatTextHelper_android_textAppearance = 0;
			
			public static int[] AppCompatTextView;
			public const int AppCompatTextView_android_textAppearance = 0;
			public const int AppCompatTextView_autoSizeMaxTextSize = 6;
			public const int AppCompatTextView_autoSizeMinTextSize = 5;
			public const int AppCompatTextView_autoSizePresetSizes = 4;
			public const int AppCompatTextView_autoSizeStepGranularity = 3;
			public const int AppCompatTextView_autoSizeTextType = 2;
			public const int AppCompatTextView_fontFamily = 7;
			public const int AppCompatTextView_textAllCaps = 1;
			
			public static int[] AppCompatTheme;
			public const int AppCompatTheme_actionBarDivider = 23;
			public const int AppCompatTheme_actionBarItemBackground = 24;
			public const int AppCompatTheme_actionBarPopupTheme = 17;
			public const int AppCompatTheme_actionBarSize = 22;
			public const int AppCompatTheme_actionBarSplitStyle = 19;
			public const int AppCompatTheme_actionBarStyle = 18;
			public const int AppCompatTheme_actionBarTabBarStyle = 13;
			public const int AppCompatTheme_actionBarTabStyle = 12;
			public const int AppCompatTheme_actionBarTabTextStyle = 14;
			public const int AppCompatTheme_actionBarTheme = 20;
			public const int AppCompatTheme_actionBarWidgetTheme = 21;
			public const int AppCompatTheme_actionButtonStyle = 50;
			public const int AppCompatTheme_actionDropDownStyle = 46;
			public const int AppCompatTheme_actionMenuTextAppearance = 25;
			public const int AppCompatTheme_actionMenuTextColor = 26;
			public const int AppCompatTheme_actionModeBackground = 29;
			public const int AppCompatTheme_actionModeCloseButtonStyle = 28;
			public const int AppCompatTheme_actionModeCloseDrawable = 31;
			public const int AppCompatTheme_actionModeCopyDrawable = 33;
			public const int AppCompatTheme_actionModeCutDrawable = 32;
			public const int AppCompatTheme_actionModeFindDrawable = 37;
			public const int AppCompatTheme_actionModePasteDrawable = 34;
			public const int AppCompatTheme_actionModePopupWindowStyle = 39;
			public const int AppCompatTheme_actionModeSelectAllDrawable = 35;
			public const int AppCompatTheme_actionModeShareDrawable = 36;
			public const int AppCompatTheme_actionModeSplitBackground = 30;
			public const int AppCompatTheme_actionModeStyle = 27;
			public const int AppCompatTheme_actionModeWebSearchDrawable = 38;
			public const int AppCompatTheme_actionOverflowButtonStyle = 15;
			public const int AppCompatTheme_actionOverflowMenuStyle = 16;
			public const int AppCompatTheme_activityChooserViewStyle = 58;
			public const int AppCompatTheme_alertDialogButtonGroupStyle = 95;
			public const int AppCompatTheme_alertDialogCenterButtons = 96;
			public const int AppCompatTheme_alertDialogStyle = 94;
			public const int AppCompatTheme_alertDialogTheme = 97;
			public const int AppCompatTheme_android_windowAnimationStyle = 1;
			public const int AppCompatTheme_android_windowIsFloating = 0;
			public const int AppCompatTheme_autoCompleteTextViewStyle = 102;
			public const int AppCompatTheme_borderlessButtonStyle = 55;
			public const int AppCompatTheme_buttonBarButtonStyle = 52;
			public const int AppCompatTheme_buttonBarNegativeButtonStyle = 100;
			public const int AppCompatTheme_buttonBarNeutralButtonStyle = 101;
			public const int AppCompatTheme_buttonBarPositiveButtonStyle = 99;
			public const int AppCompatTheme_buttonBarStyle = 51;
			public const int AppCompatTheme_buttonStyle = 103;
			public const int AppCompatTheme_buttonStyleSmall = 104;
			public const int AppCompatTheme_checkboxStyle = 105;
			public const int AppCompatTheme_checkedTextViewStyle = 106;
			public const int AppCompatTheme_colorAccent = 86;
			public const int AppCompatTheme_colorBackgroundFloating = 93;
			public const int AppCompatTheme_colorButtonNormal = 90;
			public const int AppCompatTheme_colorControlActivated = 88;
			public const int AppCompatTheme_colorControlHighlight = 89;
			public const int AppCompatTheme_colorControlNormal = 87;
			public const int AppCompatTheme_colorError = 118;
			public const int AppCompatTheme_colorPrimary = 84;
			public const int AppCompatTheme_colorPrimaryDark = 85;
			public const int AppCompatTheme_colorSwitchThumbNormal = 91;
			public const int AppCompatTheme_controlBackground = 92;
			public const int AppCompatTheme_dialogPreferredPadding = 44;
			public const int AppCompatTheme_dialogTheme = 43;
			public const int AppCompatTheme_dividerHorizontal = 57;
			public const int AppCompatTheme_dividerVertical = 56;
			public const int AppCompatTheme_dropDownListViewStyle = 75;
			public const int AppCompatTheme_dropdownListPreferredItemHeight = 47;
			public const int AppCompatTheme_editTextBackground = 64;
			public const int AppCompatTheme_editTextColor = 63;
			public const int AppCompatTheme_editTextStyle = 107;
			public const int AppCompatTheme_homeAsUpIndicator = 49;
			public const int AppCompatTheme_imageButtonStyle = 65;
			public const int AppCompatTheme_listChoiceBackgroundIndicator = 83;
			public const int AppCompatTheme_listDividerAlertDialog = 45;
			public const int AppCompatTheme_listMenuViewStyle = 115;
			public const int AppCompatTheme_listPopupWindowStyle = 76;
			public const int AppCompatTheme_listPreferredItemHeight = 70;
			public const int AppCompatTheme_listPreferredItemHeightLarge = 72;
			public const int AppCompatTheme_listPreferredItemHeightSmall = 71;
			public const int AppCompatTheme_listPreferredItemPaddingLeft = 73;
			public const int AppCompatTheme_listPreferredItemPaddingRight = 74;
			public const int AppCompatTheme_panelBackground = 80;
			public const int AppCompatTheme_panelMenuListTheme = 82;
			public const int AppCompatTheme_panelMenuListWidth = 81;
			public const int AppCompatTheme_popupMenuStyle = 61;
			public const int AppCompatTheme_popupWindowStyle = 62;
			public const int AppCompatTheme_radioButtonStyle = 108;
			public const int AppCompatTheme_ratingBarStyle = 109;
			public const int AppCompatTheme_ratingBarStyleIndicator = 110;
			public const int AppCompatTheme_ratingBarStyleSmall = 111;
			public const int AppCompatTheme_searchViewStyle = 69;
			public const int AppCompatTheme_seekBarStyle = 112;
			public const int AppCompatTheme_selectableItemBackground = 53;
			public const int AppCompatTheme_selectableItemBackgroundBorderless = 54;
			public const int AppCompatTheme_spinnerDropDownItemStyle = 48;
			public const int AppCompatTheme_spinnerStyle = 113;
			public const int AppCompatTheme_switchStyle = 114;
			public const int AppCompatTheme_textAppearanceLargePopupMenu = 40;
			public const int AppCompatTheme_textAppearanceListItem = 77;
			public const int AppCompatTheme_textAppearanceListItemSecondary = 78;
			public const int AppCompatTheme_textAppearanceListItemSmall = 79;
			public const int AppCompatTheme_textAppearancePopupMenuHeader = 42;
			public const int AppCompatTheme_textAppearanceSearchResultSubtitle = 67;
			public const int AppCompatTheme_textAppearanceSearchResultTitle = 66;
			public const int AppCompatTheme_textAppearanceSmallPopupMenu = 41;
			public const int AppCompatTheme_textColorAlertDialogListItem = 98;
			public const int AppCompatTheme_textColorSearchUrl = 68;
			public const int AppCompatTheme_toolbarNavigationButtonStyle = 60;
			public const int AppCompatTheme_toolbarStyle = 59;
			public const int AppCompatTheme_tooltipForegroundColor = 117;
			public const int AppCompatTheme_tooltipFrameBackground = 116;
			public const int AppCompatTheme_windowActionBar = 2;
			public const int AppCompatTheme_windowActionBarOverlay = 4;
			public const int AppCompatTheme_windowActionModeOverlay = 5;
			public const int AppCompatTheme_windowFixedHeightMajor = 9;
			public const int AppCompatTheme_windowFixedHeightMinor = 7;
			public const int AppCompatTheme_windowFixedWidthMajor = 6;
			public const int AppCompatTheme_windowFixedWidthMinor = 8;
			public const int AppCompatTheme_windowMinWidthMajor = 10;
			public const int AppCompatTheme_windowMinWidthMinor = 11;
			public const int AppCompatTheme_windowNoTitle = 3;
			
			public static int[] BottomNavigationView;
			public const int BottomNavigationView_elevation = 0;
			public const int BottomNavigationView_itemBackground = 4;
			public const int BottomNavigationView_itemIconTint = 2;
			public const int BottomNavigationView_itemTextColor = 3;
			public const int BottomNavigationView_menu = 1;
			
			public static int[] BottomSheetBehavior_Layout;
			public const int BottomSheetBehavior_Layout_behavior_hideable = 1;
			public const int BottomSheetBehavior_Layout_behavior_peekHeight = 0;
			public const int BottomSheetBehavior_Layout_behavior_skipCollapsed = 2;
			
			public static int[] ButtonBarLayout;
			public const int ButtonBarLayout_allowStacking = 0;
			
			public static int[] CardView;
			public const int CardView_android_minHeight = 1;
			public const int CardView_android_minWidth = 0;
			public const int CardView_cardBackgroundColor = 2;
			public const int CardView_cardCornerRadius = 3;
			public const int CardView_cardElevation = 4;
			public const int CardView_cardMaxElevation = 5;
			public const int CardView_cardPreventCornerOverlap = 7;
			public const int CardView_cardUseCompatPadding = 6;
			public const int CardView_contentPadding = 8;
			public const int CardView_contentPaddingBottom = 12;
			public const int CardView_contentPaddingLeft = 9;
			public const int CardView_contentPaddingRight = 10;
			public const int CardView_contentPaddingTop = 11;
			
			public static int[] CirclePageIndicator;
			public const int CirclePageIndicator_vpiCentered = 0;
			public const int CirclePageIndicator_vpiFillColor = 5;
			public const int CirclePageIndicator_vpiOrientation = 2;
			public const int CirclePageIndicator_vpiPageColor = 1;
			public const int CirclePageIndicator_vpiRadius = 4;
			public const int CirclePageIndicator_vpiSnap = 3;
			public const int CirclePageIndicator_vpiStrokeColor = 6;
			public const int CirclePageIndicator_vpiStrokeWidth = 7;
			
			public static int[] CollapsingToolbarLayout;
			public const int CollapsingToolbarLayout_collapsedTitleGravity = 13;
			public const int CollapsingToolbarLayout_collapsedTitleTextAppearance = 7;
			public const int CollapsingToolbarLayout_contentScrim = 8;
			public const int CollapsingToolbarLayout_expandedTitleGravity = 14;
			public const int CollapsingToolbarLayout_expandedTitleMargin = 1;
			public const int CollapsingToolbarLayout_expandedTitleMarginBottom = 5;
			public const int CollapsingToolbarLayout_expandedTitleMarginEnd = 4;
			public const int CollapsingToolbarLayout_expandedTitleMarginStart = 2;
			public const int CollapsingToolbarLayout_expandedTitleMarginTop = 3;
			public const int CollapsingToolbarLayout_expandedTitleTextAppearance = 6;
			public const int CollapsingToolbarLayout_scrimAnimationDuration = 12;
			public const int CollapsingToolbarLayout_scrimVisibleHeightTrigger = 11;
			public const int CollapsingToolbarLayout_statusBarScrim = 9;
			public const int CollapsingToolbarLayout_title = 0;
			public const int CollapsingToolbarLayout_titleEnabled = 15;
			public const int CollapsingToolbarLayout_toolbarId = 10;
			
			public static int[] CollapsingToolbarLayout_Layout;
			public const int CollapsingToolbarLayout_Layout_layout_collapseMode = 0;
			public const int CollapsingToolbarLayout_Layout_layout_collapseParallaxMultiplier = 1;
			
			public static int[] ColorStateListItem;
			public const int ColorStateListItem_alpha = 2;
			public const int ColorStateListItem_android_alpha = 1;
			public const int ColorStateListItem_android_color = 0;
			
			public static int[] CompoundButton;
			public const int CompoundButton_android_button = 0;
			public const int CompoundButton_buttonTint = 1;
			public const int CompoundButton_buttonTintMode = 2;
			
			public static int[] CoordinatorLayout;
			public const int CoordinatorLayout_keylines = 0;
			public const int CoordinatorLayout_statusBarBackground = 1;
			
			public static int[] CoordinatorLayout_Layout;
			public const int CoordinatorLayout_Layout_android_layout_gravity = 0;
			public const int CoordinatorLayout_Layout_layout_anchor = 2;
			public const int CoordinatorLayout_Layout_layout_anchorGravity = 4;
			public const int CoordinatorLayout_Layout_layout_behavior = 1;
			public const int CoordinatorLayout_Layout_layout_dodgeInsetEdges = 6;
			public const int CoordinatorLayout_Layout_layout_insetEdge = 5;
			public const int CoordinatorLayout_Layout_layout_keyline = 3;
			
			public static int[] DesignTheme;
			public const int DesignTheme_bottomSheetDialogTheme = 0;
			public const int DesignTheme_bottomSheetStyle = 1;
			public const int DesignTheme_textColorError = 2;
			
			public static int[] DrawerArrowToggle;
			public const int DrawerArrowToggle_arrowHeadLength = 4;
			public const int DrawerArrowToggle_arrowShaftLength = 5;
			public const int DrawerArrowToggle_barLength = 6;
			public const int DrawerArrowToggle_color = 0;
			public const int DrawerArrowToggle_drawableSize = 2;
			public const int DrawerArrowToggle_gapBetweenBars = 3;
			public const int DrawerArrowToggle_spinBars = 1;
			public const int DrawerArrowToggle_thickness = 7;
			
			public static int[] FloatingActionButton;
			public const int FloatingActionButton_backgroundTint = 1;
			public const int FloatingActionButton_backgroundTintMode = 2;
			public const int FloatingActionButton_borderWidth = 6;
			public const int FloatingActionButton_elevation = 0;
			public const int FloatingActionButton_fabSize = 4;
			public const int FloatingActionButton_pressedTranslationZ = 5;
			public const int FloatingActionButton_rippleColor = 3;
			public const int FloatingActionButton_useCompatPadding = 7;
			
			public static int[] FloatingActionButton_Behavior_Layout;
			public const int FloatingActionButton_Behavior_Layout_behavior_autoHide = 0;
			
			public static int[] FontFamily;
			public const int FontFamily_fontProviderAuthority = 0;
			public const int FontFamily_fontProviderCerts = 3;
			public const int FontFamily_fontProviderFetchStrategy = 4;
			public const int FontFamily_fontProviderFetchTimeout = 5;
			public const int FontFamily_fontProviderPackage = 1;
			public const int FontFamily_fontProviderQuery = 2;
			
			public static int[] FontFamilyFont;
			public const int FontFamilyFont_android_font = 0;
			public const int FontFamilyFont_android_fontStyle = 2;
			public const int FontFamilyFont_android_fontWeight = 1;
			public const int FontFamilyFont_font = 4;
			public const int FontFamilyFont_fontStyle = 3;
			public const int FontFamilyFont_fontWeight = 5;
			
			public static int[] ForegroundLinearLayout;
			public const int ForegroundLinearLayout_android_foreground = 0;
			public const int ForegroundLinearLayout_android_foregroundGravity = 1;
			public const int ForegroundLinearLayout_foregroundInsidePadding = 2;
			
			public static int[] LinearLayoutCompat;
			public const int LinearLayoutCompat_android_baselineAligned = 2;
			public const int LinearLayoutCompat_android_baselineAlignedChildIndex = 3;
			public const int LinearLayoutCompat_android_gravity = 0;
			public const int LinearLayoutCompat_android_orientation = 1;
			public const int LinearLayoutCompat_android_weightSum = 4;
			public const int LinearLayoutCompat_divider = 5;
			public const int LinearLayoutCompat_dividerPadding = 8;
			public const int LinearLayoutCompat_measureWithLargestChild = 6;
			public const int LinearLayoutCompat_showDividers = 7;
			
			public static int[] LinearLayoutCompat_Layout;
			public const int LinearLayoutCompat_Layout_android_layout_gravity = 0;
			public const int LinearLayoutCompat_Layout_android_layout_height = 2;
			public const int LinearLayoutCompat_Layout_android_layout_weight = 3;
			public const int LinearLayoutCompat_Layout_android_layout_width = 1;
			
			public static int[] ListPopupWindow;
			public const int ListPopupWindow_android_dropDownHorizontalOffset = 0;
			public const int ListPopupWindow_android_dropDownVerticalOffset = 1;
			
			public static int[] MediaRouteButton;
			public const int MediaRouteButton_android_minHeight = 1;
			public const int MediaRouteButton_android_minWidth = 0;
			public const int MediaRouteButton_externalRouteEnabledDrawable = 2;
			public const int MediaRouteButton_mediaRouteButtonTint = 3;
			
			public static int[] MenuGroup;
			public const int MenuGroup_android_checkableBehavior = 5;
			public const int MenuGroup_android_enabled = 0;
			public const int MenuGroup_android_id = 1;
			public const int MenuGroup_android_menuCategory = 3;
			public const int MenuGroup_android_orderInCategory = 4;
			public const int MenuGroup_android_visible = 2;
			
			public static int[] MenuItem;
			public const int MenuItem_actionLayout = 16;
			public const int MenuItem_actionProviderClass = 18;
			public const int MenuItem_actionViewClass = 17;
			public const int MenuItem_alphabeticModifiers = 13;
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
			public const int MenuItem_contentDescription = 19;
			public const int MenuItem_iconTint = 21;
			public const int MenuItem_iconTintMode = 22;
			public const int MenuItem_numericModifiers = 14;
			public const int MenuItem_showAsAction = 15;
			public const int MenuItem_tooltipText = 20;
			
			public static int[] MenuView;
			public const int MenuView_android_headerBackground = 4;
			public const int MenuView_android_horizontalDivider = 2;
			public const int MenuView_android_itemBackground = 5;
			public const int MenuView_android_itemIconDisabledAlpha = 6;
			public const int MenuView_android_itemTextAppearance = 1;
			public const int MenuView_android_verticalDivider = 3;
			public const int MenuView_android_windowAnimationStyle = 0;
			public const int MenuView_preserveIconSpacing = 7;
			public const int MenuView_subMenuArrow = 8;
			
			public static int[] NavigationView;
			public const int NavigationView_android_background = 0;
			public const int NavigationView_android_fitsSystemWindows = 1;
			public const int NavigationView_android_maxWidth = 2;
			public const int NavigationView_elevation = 3;
			public const int NavigationView_headerLayout = 9;
			public const int NavigationView_itemBackground = 7;
			public const int NavigationView_itemIconTint = 5;
			public const int NavigationView_itemTextAppearance = 8;
			public const int NavigationView_itemTextColor = 6;
			public const int NavigationView_menu = 4;
			
			public static int[] PopupWindow;
			public const int PopupWindow_android_popupAnimationStyle = 1;
			public const int PopupWindow_android_popupBackground = 0;
			public const int PopupWindow_overlapAnchor = 2;
			
			public static int[] PopupWindowBackgroundState;
			public const int PopupWindowBackgroundState_state_above_anchor = 0;
			
			public static int[] ProgressWheel;
			public const int ProgressWheel_ahBarColor = 3;
			public const int ProgressWheel_ahBarLength = 11;
			public const int ProgressWheel_ahBarWidth = 10;
			public const int ProgressWheel_ahCircleColor = 8;
			public const int ProgressWheel_ahDelayMillis = 7;
			public const int ProgressWheel_ahRadius = 9;
			public const int ProgressWheel_ahRimColor = 4;
			public const int ProgressWheel_ahRimWidth = 5;
			public const int ProgressWheel_ahSpinSpeed = 6;
			public const int ProgressWheel_ahText = 0;
			public const int ProgressWheel_ahTextColor = 1;
			public const int ProgressWheel_ahTextSize = 2;
			
			public static int[] RecycleListView;
			public const int RecycleListView_paddingBottomNoButtons = 0;
			public const int RecycleListView_paddingTopNoTitle = 1;
			
			public static int[] RecyclerView;
			public const int RecyclerView_android_descendantFocusability = 1;
			public const int RecyclerView_android_orientation = 0;
			public const int RecyclerView_fastScrollEnabled = 6;
			public const int RecyclerView_fastScrollHorizontalThumbDrawable = 9;
			public const int RecyclerView_fastScrollHorizontalTrackDrawable = 10;
			public const int RecyclerView_fastScrollVerticalThumbDrawable = 7;
			public const int RecyclerView_fastScrollVerticalTrackDrawable = 8;
			public const int RecyclerView_layoutManager = 2;
			public const int RecyclerView_reverseLayout = 4;
			public const int RecyclerView_spanCount = 3;
			public const int RecyclerView_stackFromEnd = 5;
			
			public static int[] ScrimInsetsFrameLayout;
			public const int ScrimInsetsFrameLayout_insetForeground = 0;
			
			public static int[] ScrollingViewBehavior_Layout;
			public const int ScrollingViewBehavior_Layout_behavior_overlapTop = 0;
			
			public static int[] SearchView;
			public const int SearchView_android_focusable = 0;
			public const int SearchView_android_imeOptions = 3;
			public const int SearchView_android_inputType = 2;
			public const int SearchView_android_maxWidth = 1;
			public const int SearchView_closeIcon = 8;
			public const int SearchView_commitIcon = 13;
			public const int SearchView_defaultQueryHint = 7;
			public const int SearchView_goIcon = 9;
			public const int SearchView_iconifiedByDefault = 5;
			public const int SearchView_layout = 4;
			public const int SearchView_queryBackground = 15;
			public const int SearchView_queryHint = 6;
			public const int SearchView_searchHintIcon = 11;
			public const int SearchView_searchIcon = 10;
			public const int SearchView_submitBackground = 16;
			public const int SearchView_suggestionRowLayout = 14;
			public const int SearchView_voiceIcon = 12;
			
			public static int[] SnackbarLayout;
			public const int SnackbarLayout_android_maxWidth = 0;
			public const int SnackbarLayout_elevation = 1;
			public const int SnackbarLayout_maxActionInlineWidth = 2;
			
			public static int[] Spinner;
			public const int Spinner_android_dropDownWidth = 3;
			public const int Spinner_android_entries = 0;
			public const int Spinner_android_popupBackground = 1;
			public const int Spinner_android_prompt = 2;
			public const int Spinner_popupTheme = 4;
			
			public static int[] SwitchCompat;
			public const int SwitchCompat_android_textOff = 1;
			public const int SwitchCompat_android_textOn = 0;
			public const int SwitchCompat_android_thumb = 2;
			public const int SwitchCompat_showText = 13;
			public const int SwitchCompat_splitTrack = 12;
			public const int SwitchCompat_switchMinWidth = 10;
			public const int SwitchCompat_switchPadding = 11;
			public const int SwitchCompat_switchTextAppearance = 9;
			public const int SwitchCompat_thumbTextPadding = 8;
			public const int SwitchCompat_thumbTint = 3;
			public const int SwitchCompat_thumbTintMode = 4;
			public const int SwitchCompat_track = 5;
			public const int SwitchCompat_trackTint = 6;
			public const int SwitchCompat_trackTintMode = 7;
			
			public static int[] TabItem;
			public const int TabItem_android_icon = 0;
			public const int TabItem_android_layout = 1;
			public const int TabItem_android_text = 2;
			
			public static int[] TabLayout;
			public const int TabLayout_tabBackground = 3;
			public const int TabLayout_tabContentStart = 2;
			public const int TabLayout_tabGravity = 5;
			public const int TabLayout_tabIndicatorColor = 0;
			public const int TabLayout_tabIndicatorHeight = 1;
			public const int TabLayout_tabMaxWidth = 7;
			public const int TabLayout_tabMinWidth = 6;
			public const int TabLayout_tabMode = 4;
			public const int TabLayout_tabPadding = 15;
			public const int TabLayout_tabPaddingBottom = 14;
			public const int TabLayout_tabPaddingEnd = 13;
			public const int TabLayout_tabPaddingStart = 11;
			public const int TabLayout_tabPaddingTop = 12;
			public const int TabLayout_tabSelectedTextColor = 10;
			public const int TabLayout_tabTextAppearance = 8;
			public const int TabLayout_tabTextColor = 9;
			
			public static int[] TextAppearance;
			public const int TextAppearance_android_fontFamily = 10;
			public const int TextAppearance_android_shadowColor = 6;
			public const int TextAppearance_android_shadowDx = 7;
			public const int TextAppearance_android_shadowDy = 8;
			public const int TextAppearance_android_shadowRadius = 9;
			public const int TextAppearance_android_textColor = 3;
			public const int TextAppearance_android_textColorHint = 4;
			public const int TextAppearance_android_textColorLink = 5;
			public const int TextAppearance_android_textSize = 0;
			public const int TextAppearance_android_textStyle = 2;
			public const int TextAppearance_android_typeface = 1;
			public const int TextAppearance_fontFamily = 12;
			public const int TextAppearance_textAllCaps = 11;
			
			public static int[] TextInputLayout;
			public const int TextInputLayout_android_hint = 1;
			public const int TextInputLayout_android_textColorHint = 0;
			public const int TextInputLayout_counterEnabled = 6;
			public const int TextInputLayout_counterMaxLength = 7;
			public const int TextInputLayout_counterOverflowTextAppearance = 9;
			public const int TextInputLayout_counterTextAppearance = 8;
			public const int TextInputLayout_errorEnabled = 4;
			public const int TextInputLayout_errorTextAppearance = 5;
			public const int TextInputLayout_hintAnimationEnabled = 10;
			public const int TextInputLayout_hintEnabled = 3;
			public const int TextInputLayout_hintTextAppearance = 2;
			public const int TextInputLayout_passwordToggleContentDescription = 13;
			public const int TextInputLayout_passwordToggleDrawable = 12;
			public const int TextInputLayout_passwordToggleEnabled = 11;
			public const int TextInputLayout_passwordToggleTint = 14;
			public const int TextInputLayout_passwordToggleTintMode = 15;
			
			public static int[] Toolbar;
			public const int Toolbar_android_gravity = 0;
			public const int Toolbar_android_minHeight = 1;
			public const int Toolbar_buttonGravity = 21;
			public const int Toolbar_collapseContentDescription = 23;
			public const int Toolbar_collapseIcon = 22;
			public const int Toolbar_contentInsetEnd = 6;
			public const int Toolbar_contentInsetEndWithActions = 10;
			public const int Toolbar_contentInsetLeft = 7;
			public const int Toolbar_contentInsetRight = 8;
			public const int Toolbar_contentInsetStart = 5;
			public const int Toolbar_contentInsetStartWithNavigation = 9;
			public const int Toolbar_logo = 4;
			public const int Toolbar_logoDescription = 26;
			public const int Toolbar_maxButtonHeight = 20;
			public const int Toolbar_navigationContentDescription = 25;
			public const int Toolbar_navigationIcon = 24;
			public const int Toolbar_popupTheme = 11;
			public const int Toolbar_subtitle = 3;
			public const int Toolbar_subtitleTextAppearance = 13;
			public const int Toolbar_subtitleTextColor = 28;
			public const int Toolbar_title = 2;
			public const int Toolbar_titleMargin = 14;
			public const int Toolbar_titleMarginBottom = 18;
			public const int Toolbar_titleMarginEnd = 16;
			public const int Toolbar_titleMarginStart = 15;
			public const int Toolbar_titleMarginTop = 17;
			public const int Toolbar_titleMargins = 19;
			public const int Toolbar_titleTextAppearance = 12;
			public const int Toolbar_titleTextColor = 27;
			
			public static int[] View;
			public const int View_android_focusable = 1;
			public const int View_android_theme = 0;
			public const int View_paddingEnd = 3;
			public const int View_paddingStart = 2;
			public const int View_theme = 4;
			
			public static int[] ViewBackgroundHelper;
			public const int ViewBackgroundHelper_android_background = 0;
			public const int ViewBackgroundHelper_backgroundTint = 1;
			public const int ViewBackgroundHelper_backgroundTintMode = 2;
			
			public static int[] ViewPagerIndicator;
			public const int ViewPagerIndicator_vpiCirclePageIndicatorStyle = 0;
			
			public static int[] ViewStubCompat;
			public const int ViewStubCompat_android_id = 0;
			public const int ViewStubCompat_android_inflatedId = 2;
			public const int ViewStubCompat_android_layout = 1;
		}
	}
}
#pragma warning restore 1591
