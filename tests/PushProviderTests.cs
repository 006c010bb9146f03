/*
 * Checks the provider's fixed facts, its availability rules and its tokens through the bound C#
 * API. Contexts vary the two settings the Java side reads: Play services (true by default) and
 * sender id (null by default).
 */
using Android.Content;
using AndroidHost;
using ElnoNix;
using ElnoNix.Push;
using ElnoNix.Push.Fcm;
using Xunit;

public class PushProviderTests {
	[Fact]
	public void FactsThroughTheSdkInterfaces ()
	{
		var provider = new FcmPushProvider ();
		IPushProvider push = provider;
		IAirshipVersionInfo version = provider;
		Assert.Equal ("fcm", push.DeliveryType);
		Assert.Equal (Sdk.AndroidPlatform, push.Platform);
		Assert.Equal (BuildConfig.AirshipVersion, version.AirshipVersion);
		Assert.Equal (BuildConfig.SdkVersion, version.PackageVersion);
	}

	[Fact]
	public void AvailabilityFollowsTheDeviceAndTheApp ()
	{
		var provider = new FcmPushProvider ();
		var ready = new Context ("com.test.ready") { SenderId = "1" };
		var noSender = new Context ("com.test.nosender");
		// Supported needs only Play services, while available also needs a sender id. Contexts:
		// ready → true/true, noSender → true/false, noPlay → false/false.
		var noPlay = new Context ("com.test.noplay") { SenderId = "1", PlayServices = false };
		Assert.True (provider.IsSupported (ready));
		Assert.True (provider.IsAvailable (ready));
		Assert.True (provider.IsSupported (noSender));
		Assert.False (provider.IsAvailable (noSender));
		Assert.False (provider.IsSupported (noPlay));
		Assert.False (provider.IsAvailable (noPlay));
	}

	[Fact]
	public void EachAvailableAppGetsItsOwnToken ()
	{
		var provider = new FcmPushProvider ();
		var first = new Context ("com.test.first") { SenderId = "1" };
		var token = provider.GetRegistrationToken (first);
		Assert.False (string.IsNullOrEmpty (token));
		Assert.Equal (token, provider.GetRegistrationToken (first));
		Assert.NotEqual (token, provider.GetRegistrationToken (new Context ("com.test.second") { SenderId = "2" }));
		// A token is given only when the provider is available, so a missing sender id or missing
		// Play services gives null.
		Assert.Null (provider.GetRegistrationToken (new Context ("com.test.unset")));
		Assert.Null (provider.GetRegistrationToken (new Context ("com.test.noplay2") { SenderId = "1", PlayServices = false }));
	}
}
