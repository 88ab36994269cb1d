using branebex;
using Xamarin.Forms;
using Xunit;

/// <summary>The signature of every call after sign-in (AppExtensions.getHash, as the app's registered IAppExtensions).</summary>
[Collection("Device")]
public class AppExtensionsTests
{
	[Fact]
	public void GetHash_is_the_Base64_HMAC_SHA256_of_the_UTF8_message_keyed_with_the_UTF8_token()
	{
		Forms.Init(new branebex.Android.MainActivity(), null);
		var extensions = DependencyService.Get<IAppExtensions>();

		// Expected values from: printf '%s' "$message" | openssl dgst -sha256 -hmac "$token" -binary | base64
		Assert.Equal("EzEkDhGAVl3uk7ZqFhnB+/JmgU8VnURYSDE8gruR4eg=", extensions.getHash("tokén-42", "2026-12-13T21:00:00.0000000Z\n{\"Amount\":2.50}"));
		Assert.Equal("Wtt/law/sBtkPWux3QYS05E2Ahs3rHslYYo6ipF1X3k=", extensions.getHash("tokén-42", "2026-12-13T21:00:00.0000000Z\n"));
	}
}
