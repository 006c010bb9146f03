// Stand-in for Android's Context, Application and IntentFilterAttribute. A Context carries the two
// settings the push library reads: its device has Google Play services, its app has a Firebase sender id.
using System;
using Android.Runtime;
using Java.Interop;

namespace Android.Content {
	[Register ("android/content/Context", DoNotGenerateAcw=true)]
	public class Context : Java.Lang.Object {
		static readonly JniPeerMembers _members = new XAPeerMembers ("android/content/Context", typeof (Context));

		/// <summary>A context of the app with this package name: Play services present, no sender id.</summary>
		public Context (string packageName) => PackageName = packageName;

		protected Context (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;

		public string PackageName { get; protected set; }

		public bool PlayServices { get; set; } = true;

		/// <summary>The app's Firebase sender id; null where the app is not set up for Firebase.</summary>
		public string SenderId { get; set; }
	}
}

namespace Android.App {
	public static class Application {
		/// <summary>The running app's context; the app is set up for Firebase.</summary>
		public static Android.Content.Context Context { get; } = new ("com.example.app") { SenderId = "100000000001" };
	}

	[AttributeUsage (AttributeTargets.Class, AllowMultiple = true)]
	public sealed class IntentFilterAttribute : Attribute {
		public IntentFilterAttribute (string[] actions) => Actions = actions;

		public string[] Actions { get; }
		public int Priority { get; set; }
	}
}
