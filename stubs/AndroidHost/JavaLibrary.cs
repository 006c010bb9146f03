// Stand-in for the Java side: the Java library com.elnonix.push.fcm that the binding wraps, the
// java.util.concurrent Future it returns, and the SDK that it hands messages and tokens to.
// Each Java method is keyed by its class and JNI id, as the binding calls it.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.Content;
using Firebase.Messaging;

namespace AndroidHost {
	public static class JavaLibrary {
		/// <summary>The Java library's BuildConfig.AIRSHIP_VERSION and SDK_VERSION.</summary>
		public const string AirshipVersion = "13.3.2";
		public const string SdkVersion = "!SDK-VERSION-STRING!:com.elnonix.android:elnonix-fcm:13.3.2";

		const string Provider = "com/elnonix/push/fcm/FcmPushProvider";
		const string Integration = "com/elnonix/push/fcm/AirshipFirebaseIntegration";
		const string Service = "com/elnonix/push/fcm/AirshipFirebaseMessagingService";
		const string IsSupported = "isSupported.(Landroid/content/Context;)Z";
		const string IsAvailable = "isAvailable.(Landroid/content/Context;)Z";
		const string GetRegistrationToken = "getRegistrationToken.(Landroid/content/Context;)Ljava/lang/String;";
		const string ProcessMessageSync = "processMessageSync.(Landroid/content/Context;Lcom/google/firebase/messaging/RemoteMessage;)V";
		const string ProcessNewToken = "processNewToken.(Landroid/content/Context;)V";

		internal static readonly Dictionary<string, Func<JavaObject, object[], object>> Methods = new () {
			[$"{Provider} getDeliveryType.()Ljava/lang/String;"] = (self, args) => "fcm",
			[$"{Provider} getPlatform.()I"] = (self, args) => Sdk.AndroidPlatform,
			[$"{Provider} getAirshipVersion.()Ljava/lang/String;"] = (self, args) => AirshipVersion,
			[$"{Provider} getPackageVersion.()Ljava/lang/String;"] = (self, args) => SdkVersion,
			[$"{Provider} {IsSupported}"] = (self, args) => AsContext (args [0]).PlayServices,
			[$"{Provider} {IsAvailable}"] = (self, args) => (bool) JavaVm.Call (self, Provider, IsSupported, args [0]) && AsContext (args [0]).SenderId != null,
			[$"{Provider} {GetRegistrationToken}"] = (self, args) => (bool) JavaVm.Call (self, Provider, IsAvailable, args [0]) ? FirebaseMessaging.Token (AsContext (args [0]).PackageName) : null,
			[$"{Integration} processMessage.(Landroid/content/Context;Lcom/google/firebase/messaging/RemoteMessage;)Ljava/util/concurrent/Future;"] = (self, args)
				=> new JavaObject ("java/util/concurrent/FutureTask", Task.Run (() => Sdk.Receive (AsContext (args [0]).PackageName, AsMessage (args [1])))),
			[$"{Integration} {ProcessMessageSync}"] = (self, args) => {
				Sdk.Receive (AsContext (args [0]).PackageName, AsMessage (args [1]));
				return null;
			},
			[$"{Integration} {ProcessNewToken}"] = (self, args) => {
				Sdk.Register (AsContext (args [0]).PackageName, (string) JavaVm.Call (new JavaObject (Provider), Provider, GetRegistrationToken, args [0]));
				return null;
			},
			[$"{Service} onMessageReceived.(Lcom/google/firebase/messaging/RemoteMessage;)V"] = (self, args) => JavaVm.Call (null, Integration, ProcessMessageSync, self, args [0]),
			[$"{Service} onNewToken.(Ljava/lang/String;)V"] = (self, args) => JavaVm.Call (null, Integration, ProcessNewToken, self),
			["java/util/concurrent/FutureTask get.()Ljava/lang/Object;"] = (self, args) => {
				((Task) self.State).Wait ();
				// Always null here. FutureTask.get in Java returns the task's result, and a failed
				// task comes out of Task.Wait as an AggregateException rather than Java's
				// ExecutionException.
				return null;
			},
			["java/util/concurrent/FutureTask isDone.()Z"] = (self, args) => ((Task) self.State).IsCompleted,
		};

		static Context AsContext (object javaObject) => (Context) ((JavaObject) javaObject).Peer;

		static IDictionary<string, string> AsMessage (object javaObject) => ((RemoteMessage) ((JavaObject) javaObject).Peer).Data;
	}

	/// <summary>Stand-in for the SDK: per app (package name), the pushes it was handed in order and the token it registered.</summary>
	public static class Sdk {
		/// <summary>The SDK's number for the Android platform.</summary>
		public const int AndroidPlatform = 1;

		static readonly ConcurrentDictionary<string, List<IDictionary<string, string>>> pushes = new ();
		static readonly ConcurrentDictionary<string, string> tokens = new ();

		public static IReadOnlyList<IDictionary<string, string>> Pushes (string packageName)
		{
			var list = pushes.GetOrAdd (packageName, _ => new ());
			lock (list)
				return list.ToArray ();
		}

		public static string Token (string packageName) => tokens.GetValueOrDefault (packageName);

		internal static void Receive (string packageName, IDictionary<string, string> data)
		{
			var list = pushes.GetOrAdd (packageName, _ => new ());
			lock (list)
				list.Add (new Dictionary<string, string> (data));
		}

		internal static void Register (string packageName, string token) => tokens [packageName] = token;
	}
}
