// Stand-in for the Firebase Messaging binding and library: the messaging service, a message, and
// the registration token Firebase issues to each app.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Android.Runtime;
using Java.Interop;

namespace Firebase.Messaging {
	[Register ("com/google/firebase/messaging/FirebaseMessagingService", DoNotGenerateAcw=true)]
	public class FirebaseMessagingService : Android.Content.Context {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/firebase/messaging/FirebaseMessagingService", typeof (FirebaseMessagingService));

		/// <summary>The service runs in the app: it is a Context of the app and its device.</summary>
		protected FirebaseMessagingService (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
			PackageName = Android.App.Application.Context.PackageName;
			PlayServices = Android.App.Application.Context.PlayServices;
			SenderId = Android.App.Application.Context.SenderId;
		}

		[Register ("onMessageReceived", "(Lcom/google/firebase/messaging/RemoteMessage;)V", "")]
		public virtual unsafe void OnMessageReceived (RemoteMessage message)
		{
			const string __id = "onMessageReceived.(Lcom/google/firebase/messaging/RemoteMessage;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (message == null ? IntPtr.Zero : message.Handle);
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
			GC.KeepAlive (message);
		}

		[Register ("onNewToken", "(Ljava/lang/String;)V", "")]
		public virtual unsafe void OnNewToken (string token)
		{
			const string __id = "onNewToken.(Ljava/lang/String;)V";
			JniArgumentValue* __args = stackalloc JniArgumentValue [1];
			__args [0] = new JniArgumentValue (JNIEnv.NewString (token));
			_members.InstanceMethods.InvokeVirtualVoidMethod (__id, this, __args);
		}
	}

	[Register ("com/google/firebase/messaging/RemoteMessage", DoNotGenerateAcw=true)]
	public sealed class RemoteMessage : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("com/google/firebase/messaging/RemoteMessage", typeof (RemoteMessage));

		RemoteMessage (IDictionary<string, string> data) => Data = data;

		public override JniPeerMembers JniPeerMembers => _members;

		public IDictionary<string, string> Data { get; }

		public sealed class Builder {
			readonly Dictionary<string, string> data = new ();

			/// <summary>
			/// The recipient is ignored here. Firebase's Builder keeps it in the message.
			/// </summary>
			public Builder (string to)
			{
			}

			public Builder AddData (string key, string value)
			{
				data [key] = value;
				return this;
			}

			public RemoteMessage Build () => new (new Dictionary<string, string> (data));
		}
	}

	/// <summary>Firebase's side: one registration token per app, made on its first request.</summary>
	static class FirebaseMessaging {
		static readonly ConcurrentDictionary<string, string> tokens = new ();

		/// <summary>
		/// Hands out a random token at once and keeps it per package. Firebase's getToken is
		/// asynchronous and returns a Task.
		/// </summary>
		internal static string Token (string packageName) => tokens.GetOrAdd (packageName, _ => Guid.NewGuid ().ToString ("N"));
	}
}
