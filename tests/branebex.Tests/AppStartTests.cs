using AndroidHost;
using branebex;
using Xamarin.Forms.Platform.Android;
using Xunit;

namespace branebex.Tests
{
	/// <summary>The app's start, as the device launches it.</summary>
	[Collection("Device")]
	public class AppStartTests
	{
		[Fact]
		public void LauncherShowsStartPageAndSignInOpensSignIn()
		{
			using var device = AndroidDevice.Start();

			Assert.IsType<StartUpPage>(device.Page);
			Assert.Contains("button [Sign In]", device.Do("show"));
			Assert.Equal("StartUpPage", BraneBexApp.CurrentPage);

			var screen = device.Do("tap Sign In");

			Assert.IsType<SignInPage>(device.Page);
			Assert.Contains("entry \"E-mail\"", screen);
			Assert.Equal("SignInPageRenderer", Platform.GetRenderer(device.Page).GetType().Name);
			Assert.Equal("SignInPage", BraneBexApp.CurrentPage);
			Assert.Empty(device.Main.Crashes);
		}
	}
}
