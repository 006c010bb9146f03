/*
 * Mirrors the Java library's build constants and provides a peer class for it. The values are C#
 * const fields, so the compiler copies them into every assembly that reads them; changing one here
 * has no effect on callers until they are rebuilt. Debug is false and BuildType is "release". The
 * class is sealed, which is why its wrapping constructor is internal rather than protected.
 * Creating an instance goes through the shared _members binding like the other peers.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace ElnoNix.Push.Fcm {
	[global::Android.Runtime.Register ("com/elnonix/push/fcm/BuildConfig", DoNotGenerateAcw=true)]
	public sealed class BuildConfig : global::Java.Lang.Object {
		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='BuildConfig']/field[@name='AIRSHIP_VERSION']"
		[global::Android.Runtime.Register ("AIRSHIP_VERSION")]
		public const string AirshipVersion = (string) "13.3.2";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='BuildConfig']/field[@name='BUILD_TYPE']"
		[global::Android.Runtime.Register ("BUILD_TYPE")]
		public const string BuildType = (string) "release";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='BuildConfig']/field[@name='DEBUG']"
		[global::Android.Runtime.Register ("DEBUG")]
		public const bool Debug =  false;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='BuildConfig']/field[@name='LIBRARY_PACKAGE_NAME']"
		[global::Android.Runtime.Register ("LIBRARY_PACKAGE_NAME")]
		public const string LibraryPackageName = (string) "com.elnonix.push.fcm";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='BuildConfig']/field[@name='SDK_VERSION']"
		[global::Android.Runtime.Register ("SDK_VERSION")]
		public const string SdkVersion = (string) "!SDK-VERSION-STRING!:com.elnonix.android:elnonix-fcm:13.3.2";

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='BuildConfig']/field[@name='VERSION_CODE']"
		[global::Android.Runtime.Register ("VERSION_CODE")]
		public const int VersionCode =  1;

		// Metadata.xml XPath field reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='BuildConfig']/field[@name='VERSION_NAME']"
		[global::Android.Runtime.Register ("VERSION_NAME")]
		public const string VersionName = (string) "1.0";

		/// <summary>
		/// Serves only the class handle and constructor; reading the constants never goes through
		/// JNI.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/fcm/BuildConfig", typeof (BuildConfig));

		internal static new IntPtr class_ref {
			get {
				return _members.JniPeerType.PeerReference.Handle;
			}
		}

		public override global::Java.Interop.JniPeerMembers JniPeerMembers {
			get { return _members; }
		}

		protected override IntPtr ThresholdClass {
			get { return _members.JniPeerType.PeerReference.Handle; }
		}

		protected override global::System.Type ThresholdType {
			get { return _members.ManagedPeerType; }
		}

		/// <summary>
		/// Wraps an existing Java BuildConfig object; transfer decides whether the wrapper owns the
		/// reference.
		/// </summary>
		internal BuildConfig (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe BuildConfig () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// If a handle already exists, the Java object is already there and a second one must
			// not be created.
			if (Handle != IntPtr.Zero)
				return;
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
