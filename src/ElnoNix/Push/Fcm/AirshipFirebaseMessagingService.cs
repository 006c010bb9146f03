/*
 * Managed peer for a Java Firebase messaging service subclass, declared with a priority -1 intent
 * filter for the Firebase messaging event and with every member kept from linker trimming. It adds
 * no behaviour of its own. One constructor wraps an existing Java instance, and the other creates
 * a new Java object through the shared _members binding unless a handle is already set.
 */
using System;
using Android.Runtime;
using Java.Interop;

#pragma warning disable 1591

namespace ElnoNix.Push.Fcm {
	[global::Android.Runtime.Register ("com/elnonix/push/fcm/AirshipFirebaseMessagingService", DoNotGenerateAcw=true)]
	[global::Android.Runtime.PreserveAttribute (AllMembers=true)]
	[global::Android.App.IntentFilter(new string[] {"com.google.firebase.MESSAGING_EVENT"}, Priority = -1)]
	public class AirshipFirebaseMessagingService : global::Firebase.Messaging.FirebaseMessagingService {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/elnonix/push/fcm/AirshipFirebaseMessagingService", typeof (AirshipFirebaseMessagingService));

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

		// Wraps an existing Java service instance; transfer governs who owns the reference.
		protected AirshipFirebaseMessagingService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		[global::Android.Runtime.Register (".ctor", "()V", "")]
		public unsafe AirshipFirebaseMessagingService () : base (IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
		{
			if (Handle != IntPtr.Zero)
				return;
			var __o = _members.InstanceMethods.StartCreateInstance ("()V", ((object) this).GetType (), null);
			SetHandle (__o.Handle, JniHandleOwnership.TransferLocalRef);
			_members.InstanceMethods.FinishCreateInstance ("()V", this, null);
		}
	}
}
