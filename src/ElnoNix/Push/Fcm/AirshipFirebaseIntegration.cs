/*
 * Forwards three static calls to a Java class over JNI. Two hand a received Firebase message on,
 * either asynchronously with a Java Future as the result or synchronously, and the third reports a
 * new token. Each call packs its Context and message handles into a stack-allocated JNI argument
 * array, sending a null argument as a zero handle that Java reads as null. It then invokes the
 * static Java method named by its name-plus-signature key. Afterwards each managed argument is
 * kept alive, so its Java reference cannot be released while Java still uses the handle.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace ElnoNix.Push.Fcm {
	[global::Android.Runtime.Register ("com/elnonix/push/fcm/AirshipFirebaseIntegration", DoNotGenerateAcw=true)]
	public class AirshipFirebaseIntegration : global::Java.Lang.Object {
		/// <summary>
		/// Ties the Java class name to this type; the class handle, the constructor and every
		/// static call below are looked up through it.
		/// </summary>
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/fcm/AirshipFirebaseIntegration", typeof (AirshipFirebaseIntegration));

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
		/// Wraps an existing Java object; transfer decides whether this wrapper takes over, and
		/// later releases, the given reference.
		/// </summary>
		protected AirshipFirebaseIntegration (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AirshipFirebaseIntegration () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			// A set handle means the Java object already exists, so creating another would leave
			// two Java objects behind one wrapper.
			if (Handle != IntPtr.Zero)
				return;
			// Order matters: start creates the Java object through its no-argument constructor for
			// the runtime type, SetHandle takes ownership of the returned local reference, and
			// finish completes the pairing of wrapper and Java object.
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}

		[global::Android.Runtime.Register ("processMessage", "(Landroid/content/Context;Lcom/google/firebase/messaging/RemoteMessage;)Ljava/util/concurrent/Future;", "")]
		public static unsafe global::Java.Util.Concurrent.IFuture ProcessMessage (global::Android.Content.Context context, global::Firebase.Messaging.RemoteMessage message)
		{
			const string __id = "processMessage.(Landroid/content/Context;Lcom/google/firebase/messaging/RemoteMessage;)Ljava/util/concurrent/Future;";
			IntPtr native_message = message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle;
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_message);
			var __rm = _members.StaticMethods.InvokeObjectMethod (__id, __args);
			// TransferLocalRef hands the returned local reference to the wrapper, so it does not
			// linger in the JNI frame.
			var __ret = global::Java.Lang.Object.GetObject<global::Java.Util.Concurrent.IFuture>(__rm.Handle, JniHandleOwnership.TransferLocalRef);
			// Without these, the collector could finalize the wrappers during the call and release
			// the references whose handles Java is still using.
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (message);
			return __ret;
		}

		[global::Android.Runtime.Register ("processMessageSync", "(Landroid/content/Context;Lcom/google/firebase/messaging/RemoteMessage;)V", "")]
		public static unsafe void ProcessMessageSync (global::Android.Content.Context context, global::Firebase.Messaging.RemoteMessage message)
		{
			const string __id = "processMessageSync.(Landroid/content/Context;Lcom/google/firebase/messaging/RemoteMessage;)V";
			IntPtr native_message = message == null ? IntPtr.Zero : ((global::Java.Lang.Object) message).Handle;
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [2];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			__args [1] = new global::Java.Interop.JniArgumentValue (native_message);
			// Blocks until the Java method returns; nothing is passed back to the caller.
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
			global::System.GC.KeepAlive (context);
			global::System.GC.KeepAlive (message);
		}

		[global::Android.Runtime.Register ("processNewToken", "(Landroid/content/Context;)V", "")]
		public static unsafe void ProcessNewToken (global::Android.Content.Context context)
		{
			const string __id = "processNewToken.(Landroid/content/Context;)V";
			global::Java.Interop.JniArgumentValue* __args = stackalloc global::Java.Interop.JniArgumentValue [1];
			__args [0] = new global::Java.Interop.JniArgumentValue ((context == null) ? IntPtr.Zero : ((global::Java.Lang.Object) context).Handle);
			_members.StaticMethods.InvokeVoidMethod (__id, __args);
			global::System.GC.KeepAlive (context);
		}

	}
}
