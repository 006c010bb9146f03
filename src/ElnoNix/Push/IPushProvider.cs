/*
 * Declares the C# binding of the Java push-provider interface. Each member's Register attribute
 * gives the JNI name and signature by which it is matched to its Java method, and the three
 * methods each take the app's Context. DoNotGenerateAcw marks the Java type as already existing,
 * so no Java wrapper is generated for it.
 */
using Android.Runtime;

namespace ElnoNix.Push {
	[global::Android.Runtime.Register ("com/elnonix/push/PushProvider", DoNotGenerateAcw=true)]
	public interface IPushProvider {
		string DeliveryType {
			[global::Android.Runtime.Register ("getDeliveryType", "()Ljava/lang/String;", "")] get;
		}

		int Platform {
			[global::Android.Runtime.Register ("getPlatform", "()I", "")] get;
		}

		[global::Android.Runtime.Register ("getRegistrationToken", "(Landroid/content/Context;)Ljava/lang/String;", "")]
		string GetRegistrationToken (global::Android.Content.Context context);

		[global::Android.Runtime.Register ("isAvailable", "(Landroid/content/Context;)Z", "")]
		bool IsAvailable (global::Android.Content.Context context);

		[global::Android.Runtime.Register ("isSupported", "(Landroid/content/Context;)Z", "")]
		bool IsSupported (global::Android.Content.Context context);
	}
}
