#pragma warning disable 1591
// The resource ids of the app's Resources folder, as the Android build generates them. The code
// names each by its name here: MainActivity inflates customLayout and finds info in it;
// Icon_Android_Empty and Icon_Android16 are the empty and the default up indicators.

[assembly: global::Android.Runtime.ResourceDesignerAttribute("branebex.Android.Resource", IsApplication = true)]

namespace branebex.Android
{
	[global::System.CodeDom.Compiler.GeneratedCodeAttribute("Xamarin.Android.Build.Tasks", "1.0.0.0")]
	public partial class Resource
	{
		public static void UpdateIdValues()
		{
		}

		public partial class Drawable
		{
			public const int HomeIcon = 2130837592;
			public const int ButtonBlue = 2130837593;
			public const int ButtonBlueDisable = 2130837594;
			public const int ButtonWithBackgroundDisabled = 2130837598;
			public const int ButtonWithBackgroundEnabled = 2130837599;
			public const int ButtonRecordVoice = 2130837600;
			public const int ButtonFinishRecording = 2130837601;
			public const int ButtonRecordVoiceLastStep = 2130837602;
			public const int CircleGray = 2130837603;
			public const int ScaleGreen = 2130837710;
			public const int ScaleGreen1 = 2130837711;
			public const int ScaleGreen2 = 2130837712;
			public const int ScaleGreen3 = 2130837713;
			public const int Textfield = 2130837715;
			public const int HomeIconHidden = 2130837716;
			public const int Icon_Android_Empty = 2130837717;
			public const int ButtonTryAgain = 2130837718;
			public const int Icon_Android16 = 2130837721;
			public const int icon_keyboard_delete = 2130837722;
			public const int receipt_image = 2130837723;
			public const int w_05_branebex_settings_icon = 2130837724;
		}

		public partial class Id
		{
			public const int info = 2131427405;
		}

		public partial class Layout
		{
			public const int customLayout = 2130903071;
		}
	}
}
