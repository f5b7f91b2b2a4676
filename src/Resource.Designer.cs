#pragma warning disable 1591

namespace SpeedDrums
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		static Resource()
		{
			global::Android.Runtime.ResourceIdManager.UpdateIdValues();
		}

		public static void UpdateIdValues()
		{
		}
		
		public partial class Attribute
		{
			
			// aapt resource value: 0x7f010003
			public const int adSize = 2130771971;
			
			// aapt resource value: 0x7f010004
			public const int adSizes = 2130771972;
			
			// aapt resource value: 0x7f010005
			public const int adUnitId = 2130771973;
			
			// aapt resource value: 0x7f010002
			public const int circleCrop = 2130771970;
			
			// aapt resource value: 0x7f010001
			public const int imageAspectRatio = 2130771969;
			
			// aapt resource value: 0x7f010000
			public const int imageAspectRatioAdjust = 2130771968;
			
			static Attribute()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Attribute()
			{
			}
		}
		
		public partial class Drawable
		{
			
			// aapt resource value: 0x7f020000
			public const int cartoonBG = 2130837504;
			
			// aapt resource value: 0x7f020001
			public const int drums = 2130837505;
			
			// aapt resource value: 0x7f020002
			public const int grass = 2130837506;
			
			// aapt resource value: 0x7f020003
			public const int Icon = 2130837507;
			
			// aapt resource value: 0x7f020004
			public const int loser1 = 2130837508;
			
			// aapt resource value: 0x7f020005
			public const int loser2 = 2130837509;
			
			// aapt resource value: 0x7f020006
			public const int loser3 = 2130837510;
			
			// aapt resource value: 0x7f020007
			public const int pencils = 2130837511;
			
			// aapt resource value: 0x7f020008
			public const int WinEasy1 = 2130837512;
			
			// aapt resource value: 0x7f020009
			public const int WinEasy2 = 2130837513;
			
			// aapt resource value: 0x7f02000a
			public const int WinEasy3 = 2130837514;
			
			// aapt resource value: 0x7f02000b
			public const int WinEasy4 = 2130837515;
			
			// aapt resource value: 0x7f02000c
			public const int WinEasy5 = 2130837516;
			
			// aapt resource value: 0x7f02000d
			public const int WinHard1 = 2130837517;
			
			// aapt resource value: 0x7f02000e
			public const int WinHard2 = 2130837518;
			
			// aapt resource value: 0x7f02000f
			public const int WinHard3 = 2130837519;
			
			// aapt resource value: 0x7f020010
			public const int WinHard4 = 2130837520;
			
			// aapt resource value: 0x7f020011
			public const int WinHard5 = 2130837521;
			
			// aapt resource value: 0x7f020012
			public const int WinMedium1 = 2130837522;
			
			// aapt resource value: 0x7f020013
			public const int winMedium2 = 2130837523;
			
			// aapt resource value: 0x7f020014
			public const int WinMedium3 = 2130837524;
			
			// aapt resource value: 0x7f020015
			public const int winMedium4 = 2130837525;
			
			// aapt resource value: 0x7f020016
			public const int winMedium5 = 2130837526;
			
			// aapt resource value: 0x7f020017
			public const int w2 = 2130837527;
			
			// aapt resource value: 0x7f020018
			public const int w3 = 2130837528;
			
			// aapt resource value: 0x7f020019
			public const int w4 = 2130837529;
			
			// aapt resource value: 0x7f02001a
			public const int w5 = 2130837530;
			
			// aapt resource value: 0x7f02001b
			public const int w6 = 2130837531;
			
			// aapt resource value: 0x7f02001c
			public const int w21 = 2130837532;
			
			// aapt resource value: 0x7f02001d
			public const int w22 = 2130837533;
			
			// aapt resource value: 0x7f02001e
			public const int w23 = 2130837534;
			
			// aapt resource value: 0x7f02001f
			public const int w24 = 2130837535;
			
			// aapt resource value: 0x7f020020
			public const int w25 = 2130837536;
			
			// aapt resource value: 0x7f020021
			public const int w11 = 2130837537;
			
			// aapt resource value: 0x7f020022
			public const int w12 = 2130837538;
			
			// aapt resource value: 0x7f020023
			public const int w13 = 2130837539;
			
			// aapt resource value: 0x7f020024
			public const int w14 = 2130837540;
			
			// aapt resource value: 0x7f020025
			public const int w15 = 2130837541;
			
			// aapt resource value: 0x7f020026
			public const int back = 2130837542;
			
			// aapt resource value: 0x7f020027
			public const int m1_back = 2130837543;
			
			// aapt resource value: 0x7f020028
			public const int back_diff = 2130837544;
			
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
			
			// aapt resource value: 0x7f08001c
			public const int AdBack = 2131230748;
			
			// aapt resource value: 0x7f08001b
			public const int AdLayout = 2131230747;
			
			// aapt resource value: 0x7f080000
			public const int adjust_height = 2131230720;
			
			// aapt resource value: 0x7f080001
			public const int adjust_width = 2131230721;
			
			// aapt resource value: 0x7f080008
			public const int btnEasyBack = 2131230728;
			
			// aapt resource value: 0x7f080003
			public const int btnEasyL1 = 2131230723;
			
			// aapt resource value: 0x7f080004
			public const int btnEasyL2 = 2131230724;
			
			// aapt resource value: 0x7f080005
			public const int btnEasyL3 = 2131230725;
			
			// aapt resource value: 0x7f080006
			public const int btnEasyL4 = 2131230726;
			
			// aapt resource value: 0x7f080007
			public const int btnEasyL5 = 2131230727;
			
			// aapt resource value: 0x7f080014
			public const int btnExit = 2131230740;
			
			// aapt resource value: 0x7f08000e
			public const int btnHardBack = 2131230734;
			
			// aapt resource value: 0x7f080009
			public const int btnHardL1 = 2131230729;
			
			// aapt resource value: 0x7f08000a
			public const int btnHardL2 = 2131230730;
			
			// aapt resource value: 0x7f08000b
			public const int btnHardL3 = 2131230731;
			
			// aapt resource value: 0x7f08000c
			public const int btnHardL4 = 2131230732;
			
			// aapt resource value: 0x7f08000d
			public const int btnHardL5 = 2131230733;
			
			// aapt resource value: 0x7f08001a
			public const int btnMediumBack = 2131230746;
			
			// aapt resource value: 0x7f080015
			public const int btnMediumL1 = 2131230741;
			
			// aapt resource value: 0x7f080016
			public const int btnMediumL2 = 2131230742;
			
			// aapt resource value: 0x7f080017
			public const int btnMediumL3 = 2131230743;
			
			// aapt resource value: 0x7f080018
			public const int btnMediumL4 = 2131230744;
			
			// aapt resource value: 0x7f080019
			public const int btnMediumL5 = 2131230745;
			
			// aapt resource value: 0x7f080013
			public const int btnOptions = 2131230739;
			
			// aapt resource value: 0x7f080010
			public const int btnStartEasyGame = 2131230736;
			
			// aapt resource value: 0x7f080012
			public const int btnStartHardGame = 2131230738;
			
			// aapt resource value: 0x7f080011
			public const int btnStartMediumGame = 2131230737;
			
			// aapt resource value: 0x7f080024
			public const int buttonOptionsBack = 2131230756;
			
			// aapt resource value: 0x7f080023
			public const int buttonResetLevels = 2131230755;
			
			// aapt resource value: 0x7f080021
			public const int checkBoxMusic = 2131230753;
			
			// aapt resource value: 0x7f080020
			public const int checkBoxSoundFx = 2131230752;
			
			// aapt resource value: 0x7f08001f
			public const int closeBtn = 2131230751;
			
			// aapt resource value: 0x7f08001d
			public const int gameLayout = 2131230749;
			
			// aapt resource value: 0x7f08001e
			public const int imageView1 = 2131230750;
			
			// aapt resource value: 0x7f080022
			public const int lblGamesPlayed = 2131230754;
			
			// aapt resource value: 0x7f08000f
			public const int mainLayout = 2131230735;
			
			// aapt resource value: 0x7f080002
			public const int none = 2131230722;
			
			// aapt resource value: 0x7f080025
			public const int btnEasyGame = 2131230757;
			
			// aapt resource value: 0x7f080026
			public const int btnMediumGame = 2131230758;
			
			// aapt resource value: 0x7f080027
			public const int btnHardGame = 2131230759;
			
			// aapt resource value: 0x7f080028
			public const int linear_layout = 2131230760;
			
			// aapt resource value: 0x7f080029
			public const int backButton = 2131230761;
			
			// aapt resource value: 0x7f08002a
			public const int l1Button = 2131230762;
			
			// aapt resource value: 0x7f08002b
			public const int l2Button = 2131230763;
			
			// aapt resource value: 0x7f08002c
			public const int l3Button = 2131230764;
			
			// aapt resource value: 0x7f08002d
			public const int l4Button = 2131230765;
			
			// aapt resource value: 0x7f08002e
			public const int l5Button = 2131230766;
			
			// aapt resource value: 0x7f08002f
			public const int layout = 2131230767;
			
			// aapt resource value: 0x7f080030
			public const int imageView = 2131230768;
			
			// aapt resource value: 0x7f080031
			public const int chkMusic = 2131230769;
			
			// aapt resource value: 0x7f080032
			public const int chkSoundFx = 2131230770;
			
			// aapt resource value: 0x7f080033
			public const int btnBack = 2131230771;
			
			// aapt resource value: 0x7f080034
			public const int btnReset = 2131230772;
			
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
			
			// aapt resource value: 0x7f060000
			public const int google_play_services_version = 2131099648;
			
			static Integer()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Integer()
			{
			}
		}
		
		public partial class Layout
		{
			
			// aapt resource value: 0x7f030000
			public const int EasyGameSelection = 2130903040;
			
			// aapt resource value: 0x7f030001
			public const int HardGameSelection = 2130903041;
			
			// aapt resource value: 0x7f030002
			public const int Main = 2130903042;
			
			// aapt resource value: 0x7f030003
			public const int MediumGameSelection = 2130903043;
			
			// aapt resource value: 0x7f030004
			public const int ViewAd = 2130903044;
			
			// aapt resource value: 0x7f030005
			public const int ViewGame = 2130903045;
			
			// aapt resource value: 0x7f030006
			public const int ViewLose = 2130903046;
			
			// aapt resource value: 0x7f030007
			public const int ViewOptions = 2130903047;
			
			// aapt resource value: 0x7f030008
			public const int ViewWin = 2130903048;
			
			// aapt resource value: 0x7f030009
			public const int main = 2130903049;
			
			// aapt resource value: 0x7f03000a
			public const int EasyGameSelectionActivity = 2130903050;
			
			// aapt resource value: 0x7f03000b
			public const int MediumGameSelectionActivity = 2130903051;
			
			// aapt resource value: 0x7f03000c
			public const int HardGameSelectionActivity = 2130903052;
			
			// aapt resource value: 0x7f03000d
			public const int GameMainActivity = 2130903053;
			
			// aapt resource value: 0x7f03000e
			public const int OptionsMainActivity = 2130903054;
			
			// aapt resource value: 0x7f03000f
			public const int AdDialog = 2130903055;
			
			// aapt resource value: 0x7f030010
			public const int WinDialog = 2130903056;
			
			// aapt resource value: 0x7f030011
			public const int LoseDialog = 2130903057;
			
			static Layout()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Layout()
			{
			}
		}
		
		public partial class Raw
		{
			
			// aapt resource value: 0x7f040000
			public const int Kick1 = 2130968576;
			
			// aapt resource value: 0x7f040001
			public const int You_lose1 = 2130968577;
			
			// aapt resource value: 0x7f040002
			public const int You_lose2 = 2130968578;
			
			// aapt resource value: 0x7f040003
			public const int You_lose3 = 2130968579;
			
			// aapt resource value: 0x7f040004
			public const int You_Win1 = 2130968580;
			
			// aapt resource value: 0x7f040005
			public const int You_Win2 = 2130968581;
			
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
			
			// aapt resource value: 0x7f05000b
			public const int ApplicationName = 2131034123;
			
			// aapt resource value: 0x7f05000a
			public const int Exit = 2131034122;
			
			// aapt resource value: 0x7f050009
			public const int Hello = 2131034121;
			
			// aapt resource value: 0x7f050005
			public const int accept = 2131034117;
			
			// aapt resource value: 0x7f05000c
			public const int ad_unit_id = 2131034124;
			
			// aapt resource value: 0x7f050001
			public const int auth_google_play_services_client_facebook_display_name = 2131034113;
			
			// aapt resource value: 0x7f050000
			public const int auth_google_play_services_client_google_display_name = 2131034112;
			
			// aapt resource value: 0x7f050002
			public const int common_google_play_services_unknown_issue = 2131034114;
			
			// aapt resource value: 0x7f050008
			public const int create_calendar_message = 2131034120;
			
			// aapt resource value: 0x7f050007
			public const int create_calendar_title = 2131034119;
			
			// aapt resource value: 0x7f050006
			public const int decline = 2131034118;
			
			// aapt resource value: 0x7f050004
			public const int store_picture_message = 2131034116;
			
			// aapt resource value: 0x7f050003
			public const int store_picture_title = 2131034115;
			
			// aapt resource value: 0x7f05000d
			public const int Banner_Ad_Unit_ID = 2131034125;
			
			// aapt resource value: 0x7f05000e
			public const int BannerID = 2131034126;
			
			static String()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private String()
			{
			}
		}
		
		public partial class Style
		{
			
			// aapt resource value: 0x7f070000
			public const int Theme_IAPTheme = 2131165184;
			
			static Style()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Style()
			{
			}
		}
		
		public partial class Styleable
		{
			
			// aapt resource value: { 0x7f010003, 0x7f010004, 0x7f010005 }
			public static int[] AdsAttrs = new int[] {
					2130771971,
					2130771972,
					2130771973};
			
			// aapt resource value: 0
			public const int AdsAttrs_adSize = 0;
			
			// aapt resource value: 1
			public const int AdsAttrs_adSizes = 1;
			
			// aapt resource value: 2
			public const int AdsAttrs_adUnitId = 2;
			
			// aapt resource value: { 0x7f010000, 0x7f010001, 0x7f010002 }
			public static int[] LoadingImageView = new int[] {
					2130771968,
					2130771969,
					2130771970};
			
			// aapt resource value: 2
			public const int LoadingImageView_circleCrop = 2;
			
			// aapt resource value: 1
			public const int LoadingImageView_imageAspectRatio = 1;
			
			// aapt resource value: 0
			public const int LoadingImageView_imageAspectRatioAdjust = 0;
			
			static Styleable()
			{
				global::Android.Runtime.ResourceIdManager.UpdateIdValues();
			}
			
			private Styleable()
			{
			}
		}
	}
}
#pragma warning restore 1591
