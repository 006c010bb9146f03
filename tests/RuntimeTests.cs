/*
 * Exercises the runtime glue in both directions. A Java object made through JNI reaches C# as the
 * managed type its Java class maps to, and a JNI call on a managed subclass's object is answered
 * by that subclass's C# override.
 */
using Android.App;
using Android.Content;
using Android.Runtime;
using AndroidHost;
using ElnoNix.Push.Fcm;
using Xunit;

public class RuntimeTests {
	const string Provider = "com/elnonix/push/fcm/FcmPushProvider";

	[Fact]
	public void JavaObjectsComeToCSharpAsTheirMappedType ()
	{
		var made = JNIEnv.NewObject (JNIEnv.FindClass (Provider), JNIEnv.GetMethodID (JNIEnv.FindClass (Provider), "<init>", "()V"));
		// The new Java object has no peer yet, so GetObject builds one of the type its class maps
		// to. The next lookup finds that stored peer.
		var provider = Java.Lang.Object.GetObject<FcmPushProvider> (made, JniHandleOwnership.DoNotTransfer);
		Assert.Equal ("fcm", provider.DeliveryType);
		Assert.Same (provider, Java.Lang.Object.GetObject<FcmPushProvider> (made, JniHandleOwnership.DoNotTransfer));

		var unmapped = JNIEnv.FindClass ("com/elnonix/push/fcm/Unmapped");
		// This class has no mapping, so the peer falls back to plain Java.Lang.Object.
		var plain = Java.Lang.Object.GetObject<Java.Lang.Object> (JNIEnv.NewObject (unmapped, JNIEnv.GetMethodID (unmapped, "<init>", "()V")), JniHandleOwnership.DoNotTransfer);
		Assert.Equal (typeof (Java.Lang.Object), plain.GetType ());
	}

	class CustomProvider : FcmPushProvider {
		public Context Seen;

		public override string DeliveryType => "custom-" + base.DeliveryType;

		public override bool IsAvailable (Context context)
		{
			Seen = context;
			// For Application.Context the Java check is true, so this returns false. A false
			// result from Java therefore shows the override answered.
			return !base.IsAvailable (context);
		}
	}

	[Fact]
	public void JavaReachesTheOverridesOfAManagedSubclass ()
	{
		var custom = new CustomProvider ();
		var klass = JNIEnv.FindClass (Provider);
		var context = Application.Context;
		Assert.Equal ("custom-fcm", JNIEnv.GetString (JNIEnv.CallObjectMethod (custom.Handle, JNIEnv.GetMethodID (klass, "getDeliveryType", "()Ljava/lang/String;")), JniHandleOwnership.TransferLocalRef));
		Assert.False (JNIEnv.CallBooleanMethod (custom.Handle, JNIEnv.GetMethodID (klass, "isAvailable", "(Landroid/content/Context;)Z"), new JValue (context.Handle)));
		// The context handle passed over JNI resolves back to its existing peer, so the override
		// sees the same instance.
		Assert.Same (context, custom.Seen);
		// getPlatform has no override, so the Java method itself answers.
		Assert.Equal (Sdk.AndroidPlatform, JNIEnv.CallIntMethod (custom.Handle, JNIEnv.GetMethodID (klass, "getPlatform", "()I")));
		// The Java side's getRegistrationToken asks the override, which says unavailable.
		Assert.Null (custom.GetRegistrationToken (context));
	}
}
