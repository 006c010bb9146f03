// Stand-in for Java.Lang.Object of Xamarin.Android: a managed peer tied to a Java object by its handle.
using System;
using System.Reflection;
using Android.Runtime;
using AndroidHost;
using Java.Interop;

namespace Java.Lang {
	[Register ("java/lang/Object", DoNotGenerateAcw=true)]
	public class Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/lang/Object", typeof (Object));

		/// <summary>Makes the Java object of the peer's Java class.</summary>
		public unsafe Object ()
		{
			SetHandle (JniPeerMembers.InstanceMethods.StartCreateInstance ("()V", GetType (), null).Handle, JniHandleOwnership.TransferLocalRef);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle { get; private set; }

		public virtual JniPeerMembers JniPeerMembers => _members;

		protected virtual IntPtr ThresholdClass => JniPeerMembers.JniPeerType.PeerReference.Handle;

		protected virtual Type ThresholdType => JniPeerMembers.ManagedPeerType;

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			Handle = value;
			((JavaObject) JavaVm.Get (value)).Peer = this;
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
			=> GetObject<T> (handle, transfer);

		/// <summary>The peer of a Java object; one without a peer gets the managed type its Java class maps to.</summary>
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			if (handle == IntPtr.Zero)
				return null;
			var javaObject = (JavaObject) JavaVm.Get (handle);
			if (javaObject.Peer == null) {
				var type = TypeManager.GetJavaToManagedType (javaObject.Class) ?? typeof (Object);
				Activator.CreateInstance (type, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, new object[] { handle, transfer }, null);
			}
			return (T) (object) javaObject.Peer;
		}
	}
}
