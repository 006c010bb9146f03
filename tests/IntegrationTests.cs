using System.Linq;
using Android.App;
using Android.Content;
using AndroidHost;
using ElnoNix.Push.Fcm;
using Firebase.Messaging;
using Xunit;

public class IntegrationTests {
	static RemoteMessage Message (string id) => new RemoteMessage.Builder ("app").AddData ("id", id).Build ();

	[Fact]
	public void MessagesReachTheSdkInOrder ()
	{
		var context = new Context ("com.test.messages") { SenderId = "1" };
		var future = AirshipFirebaseIntegration.ProcessMessage (context, Message ("1"));
		// Get waits for the background processing, so the push is stored before it is read and
		// IsDone is already true.
		future.Get ();
		Assert.True (future.IsDone);
		Assert.Equal ("1", Assert.Single (Sdk.Pushes ("com.test.messages")) ["id"]);
		AirshipFirebaseIntegration.ProcessMessageSync (context, Message ("2"));
		Assert.Equal (new[] { "1", "2" }, Sdk.Pushes ("com.test.messages").Select (p => p ["id"]));
	}

	[Fact]
	public void NewTokenRegistersTheAppsToken ()
	{
		var context = new Context ("com.test.token") { SenderId = "1" };
		AirshipFirebaseIntegration.ProcessNewToken (context);
		Assert.Equal (new FcmPushProvider ().GetRegistrationToken (context), Sdk.Token ("com.test.token"));
		Assert.NotNull (Sdk.Token ("com.test.token"));
	}

	[Fact]
	public void MessagingServiceForwardsToTheSdkOfItsApp ()
	{
		var app = Application.Context.PackageName;
		// This push goes straight through Application.Context. The service, built on the same
		// package, must append after it.
		AirshipFirebaseIntegration.ProcessMessageSync (Application.Context, Message ("earlier"));
		var service = new AirshipFirebaseMessagingService ();
		service.OnMessageReceived (Message ("delivered"));
		Assert.Equal (new[] { "earlier", "delivered" }, Sdk.Pushes (app).Select (p => p ["id"]));
		// What gets registered is the provider's token for the app, fetched again by the
		// integration, not the string passed here.
		service.OnNewToken ("from-firebase");
		Assert.Equal (new FcmPushProvider ().GetRegistrationToken (Application.Context), Sdk.Token (app));
	}
}
