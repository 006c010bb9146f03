/*
 * Binds a Java push provider class, so managed code can read its version, delivery type, package
 * version and platform, fetch a registration token, and ask whether the provider is available or
 * supported for a Context. Each of the seven bound members works in two directions. Managed calls
 * go through the shared _members table to the Java method with the matching name and signature,
 * and string results are converted to .NET strings. Each member's Register attribute also names a
 * handler getter, which yields a cached delegate to an n_ method. Because that method calls the
 * virtual managed member, an override in a C# subclass answers Java callers too.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace ElnoNix.Push.Fcm {
	[global::Android.Runtime.Register ("com/elnonix/push/fcm/FcmPushProvider", DoNotGenerateAcw=true)]
	[global::Android.Runtime.PreserveAttribute (AllMembers=true)]
	public class FcmPushProvider : global::Java.Lang.Object, global::ElnoNix.IAirshipVersionInfo, global::ElnoNix.Push.IPushProvider {
		/// <summary>
		/// Class binding shared by every instance; it resolves the Java class and looks up each
		/// method by its name.signature key.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/fcm/FcmPushProvider", typeof (FcmPushProvider));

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
		/// Wraps an existing Java provider; transfer decides whether the wrapper owns the
		/// reference.
		/// </summary>
		protected FcmPushProvider (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe FcmPushProvider () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means the Java object exists already; creating another would orphan one
			// of them.
			if (Handle != IntPtr.Zero)
				return;
			// Passing the runtime type rather than FcmPushProvider lets a C# subclass be created
			// through its own Java class.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		public virtual unsafe string AirshipVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='FcmPushProvider']/method[@name='getAirshipVersion' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getAirshipVersion", "()Ljava/lang/String;", "GetGetAirshipVersionHandler")]
			get {
				// The key must match the Java method exactly, getAirshipVersion with no parameters
				// returning String, or the lookup fails at run time.
				const string __id = "getAirshipVersion.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				// GetString copies the Java string into a .NET string and, with TransferLocalRef,
				// frees the returned local reference.
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		/// <summary>
		/// Cached delegate for Java-to-managed calls, created once on first request.
		/// </summary>
		static Delegate cb_getAirshipVersion;
#pragma warning disable 0169
		/// <summary>
		/// Reached only by name through the Register attribute above, not from C# code.
		/// </summary>
		static Delegate GetGetAirshipVersionHandler ()
		{
			// Created lazily and then reused, so every request gets the same delegate.
			if (cb_getAirshipVersion == null)
				cb_getAirshipVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetAirshipVersion);
			return cb_getAirshipVersion;
		}

		/// <summary>
		/// Java entry point; DoNotTransfer because the Java caller still owns native__this.
		/// </summary>
		static IntPtr n_GetAirshipVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Push.Fcm.FcmPushProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			// The property is virtual, so a subclass override supplies the value returned to Java.
			var __rm = __this.AirshipVersion;
			// NewString builds a Java string from the result and returns its reference to the Java
			// caller.
			return JNIEnv.NewString (__rm);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same two-way pattern as AirshipVersion, bound to getDeliveryType.
		/// </summary>
		public virtual unsafe string DeliveryType {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='FcmPushProvider']/method[@name='getDeliveryType' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getDeliveryType", "()Ljava/lang/String;", "GetGetDeliveryTypeHandler")]
			get {
				const string __id = "getDeliveryType.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getDeliveryType;
#pragma warning disable 0169
		static Delegate GetGetDeliveryTypeHandler ()
		{
			if (cb_getDeliveryType == null)
				cb_getDeliveryType = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetDeliveryType);
			return cb_getDeliveryType;
		}

		/// <summary>
		/// Java entry point mirroring n_GetAirshipVersion for the delivery type.
		/// </summary>
		static IntPtr n_GetDeliveryType (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Push.Fcm.FcmPushProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __rm = __this.DeliveryType;
			return JNIEnv.NewString (__rm);
		}
#pragma warning restore 0169

		/// <summary>
		/// Same two-way pattern, bound to getPackageVersion.
		/// </summary>
		public virtual unsafe string PackageVersion {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='FcmPushProvider']/method[@name='getPackageVersion' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPackageVersion", "()Ljava/lang/String;", "GetGetPackageVersionHandler")]
			get {
				const string __id = "getPackageVersion.()Ljava/lang/String;";

				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, null);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			}
		}

		static Delegate cb_getPackageVersion;
#pragma warning disable 0169
		static Delegate GetGetPackageVersionHandler ()
		{
			if (cb_getPackageVersion == null)
				cb_getPackageVersion = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr>) n_GetPackageVersion);
			return cb_getPackageVersion;
		}

		static IntPtr n_GetPackageVersion (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Push.Fcm.FcmPushProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __rm = __this.PackageVersion;
			return JNIEnv.NewString (__rm);
		}
#pragma warning restore 0169

		/// <summary>
		/// Unlike the string members, the int result passes through JNI without conversion, so the
		/// getter returns it as is.
		/// </summary>
		public virtual unsafe int Platform {
			// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='FcmPushProvider']/method[@name='getPlatform' and count(parameter)=0]"
			[global::Android.Runtime.Register ("getPlatform", "()I", "GetGetPlatformHandler")]
			get {
				const string __id = "getPlatform.()I";

				var __rm = _members.InstanceMethods.InvokeVirtualInt32Method (__id, this, null);
				return __rm;
			}
		}

		static Delegate cb_getPlatform;
#pragma warning disable 0169
		static Delegate GetGetPlatformHandler ()
		{
			if (cb_getPlatform == null)
				cb_getPlatform = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, int>) n_GetPlatform);
			return cb_getPlatform;
		}

		/// <summary>
		/// Returns the managed value directly, since a Java int needs no wrapping.
		/// </summary>
		static int n_GetPlatform (IntPtr jnienv, IntPtr native__this)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Push.Fcm.FcmPushProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var __rm = __this.Platform;
			return __rm;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='FcmPushProvider']/method[@name='getRegistrationToken' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("getRegistrationToken", "(Landroid/content/Context;)Ljava/lang/String;", "GetGetRegistrationToken_Landroid_content_Context_Handler")]
		public virtual unsafe string GetRegistrationToken (global::Android.Content.Context context)
		{
			// Key must match getRegistrationToken taking a Context and returning String.
			const string __id = "getRegistrationToken.(Landroid/content/Context;)Ljava/lang/String;";
			// The finally block keeps context alive even when the Java call throws, so its handle
			// stays valid for the whole call.
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				// A null context is sent as a zero handle, which Java receives as null.
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualObjectMethod (__id, this, __args);
				return JNIEnv.GetString (__rm.Handle, JniHandleOwnership.TransferLocalRef);
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_getRegistrationToken_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetGetRegistrationToken_Landroid_content_Context_Handler ()
		{
			if (cb_getRegistrationToken_Landroid_content_Context_ == null)
				cb_getRegistrationToken_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, IntPtr>) n_GetRegistrationToken_Landroid_content_Context_);
			return cb_getRegistrationToken_Landroid_content_Context_;
		}

		/// <summary>
		/// Both references stay owned by the Java caller, hence DoNotTransfer for this and for
		/// context. The token goes back to Java as a newly created Java string.
		/// </summary>
		static IntPtr n_GetRegistrationToken_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Push.Fcm.FcmPushProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var __rm = __this.GetRegistrationToken (context);
			return JNIEnv.NewString (__rm);
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='FcmPushProvider']/method[@name='isAvailable' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isAvailable", "(Landroid/content/Context;)Z", "GetIsAvailable_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsAvailable (global::Android.Content.Context context)
		{
			const string __id = "isAvailable.(Landroid/content/Context;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				// The Java boolean arrives as a .NET bool with no further conversion.
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_isAvailable_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetIsAvailable_Landroid_content_Context_Handler ()
		{
			if (cb_isAvailable_Landroid_content_Context_ == null)
				cb_isAvailable_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsAvailable_Landroid_content_Context_);
			return cb_isAvailable_Landroid_content_Context_;
		}

		/// <summary>
		/// Forwards Java calls to the virtual managed IsAvailable, so an override in a C# subclass
		/// answers them.
		/// </summary>
		static bool n_IsAvailable_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Push.Fcm.FcmPushProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var __rm = __this.IsAvailable (context);
			return __rm;
		}
#pragma warning restore 0169

		// Metadata.xml XPath method reference: path="/api/package[@name='com.elnonix.push.fcm']/class[@name='FcmPushProvider']/method[@name='isSupported' and count(parameter)=1 and parameter[1][@type='android.content.Context']]"
		[global::Android.Runtime.Register ("isSupported", "(Landroid/content/Context;)Z", "GetIsSupported_Landroid_content_Context_Handler")]
		public virtual unsafe bool IsSupported (global::Android.Content.Context context)
		{
			// Same shape as IsAvailable, keyed to isSupported taking a Context and returning
			// boolean.
			const string __id = "isSupported.(Landroid/content/Context;)Z";
			try {
				global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
				__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
				var __rm = _members.InstanceMethods.InvokeVirtualBooleanMethod (__id, this, __args);
				return __rm;
			} finally {
				global::System.GC.KeepAlive (context);
			}
		}

		static Delegate cb_isSupported_Landroid_content_Context_;
#pragma warning disable 0169
		static Delegate GetIsSupported_Landroid_content_Context_Handler ()
		{
			if (cb_isSupported_Landroid_content_Context_ == null)
				cb_isSupported_Landroid_content_Context_ = JNINativeWrapper.CreateDelegate ((Func<IntPtr, IntPtr, IntPtr, bool>) n_IsSupported_Landroid_content_Context_);
			return cb_isSupported_Landroid_content_Context_;
		}

		/// <summary>
		/// Forwards Java calls to the virtual managed IsSupported.
		/// </summary>
		static bool n_IsSupported_Landroid_content_Context_ (IntPtr jnienv, IntPtr native__this, IntPtr native_context)
		{
			var __this = global::Java.Lang.Object.GetObject<ElnoNix.Push.Fcm.FcmPushProvider> (jnienv, native__this, JniHandleOwnership.DoNotTransfer);
			var context = global::Java.Lang.Object.GetObject<global::Android.Content.Context> (native_context, JniHandleOwnership.DoNotTransfer);
			var __rm = __this.IsSupported (context);
			return __rm;
		}
#pragma warning restore 0169
	}
}
