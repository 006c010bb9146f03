// Plays the app's part on the stand-in Android host (stubs/).
using System;
using System.Linq;
using Android.Runtime;
using AndroidHost;
using ElnoNix;
using ElnoNix.Push;
using ElnoNix.Push.Fcm;
using Firebase.Messaging;

var context = Android.App.Application.Context;
var provider = new FcmPushProvider ();
IPushProvider push = provider;
IAirshipVersionInfo version = provider;
Console.WriteLine ($"DeliveryType: {push.DeliveryType}");
Console.WriteLine ($"Platform: {push.Platform}");
Console.WriteLine ($"AirshipVersion: {version.AirshipVersion}");
Console.WriteLine ($"PackageVersion: {version.PackageVersion}");
// Application.Context has Play services and a sender id set, which are the two settings the Java
// checks read. So this context counts as supported and available, and a token rather than null is
// printed.
Console.WriteLine ($"IsSupported: {push.IsSupported (context)}");
Console.WriteLine ($"IsAvailable: {push.IsAvailable (context)}");
Console.WriteLine ($"GetRegistrationToken: {push.GetRegistrationToken (context)}");

// Get blocks until the background task has handed the message to the SDK. So "first" is stored
// before "second", and the list prints in that order.
AirshipFirebaseIntegration.ProcessMessage (context, new RemoteMessage.Builder ("app").AddData ("alert", "first").Build ()).Get ();
AirshipFirebaseIntegration.ProcessMessageSync (context, new RemoteMessage.Builder ("app").AddData ("alert", "second").Build ());
PrintPushes ();
AirshipFirebaseIntegration.ProcessNewToken (context);
Console.WriteLine ($"SDK token: {Sdk.Token (context.PackageName)}");

// As the system starts the service for com.google.firebase.MESSAGING_EVENT.
var service = new AirshipFirebaseMessagingService ();
service.OnMessageReceived (new RemoteMessage.Builder ("app").AddData ("alert", "third").Build ());
// The Java side drops this string and has the integration ask the provider for the app's token
// again. So the SDK token printed below equals the earlier one, not "new-token".
service.OnNewToken ("new-token");
PrintPushes ();
Console.WriteLine ($"SDK token: {Sdk.Token (context.PackageName)}");

// Java calls a managed subclass's override.
var custom = new QuietProvider ();
var isAvailable = JNIEnv.GetMethodID (JNIEnv.FindClass ("com/elnonix/push/fcm/FcmPushProvider"), "isAvailable", "(Landroid/content/Context;)Z");
// The call goes through the Java side, which finds QuietProvider's override. It prints False even
// though this context is available.
Console.WriteLine ($"Java isAvailable on QuietProvider: {JNIEnv.CallBooleanMethod (custom.Handle, isAvailable, new JValue (context.Handle))}");

void PrintPushes () => Console.WriteLine ("SDK pushes: " + string.Join (", ", Sdk.Pushes (context.PackageName).Select (p => p ["alert"])));

class QuietProvider : FcmPushProvider {
	public override bool IsAvailable (Android.Content.Context context) => false;
}
