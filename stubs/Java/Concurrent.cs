// Stand-in for java.util.concurrent's Future as Xamarin.Android binds it, and the type map of the
// stand-in's own Java classes (registered at start like a binding's).
using System;
using Android.Runtime;
using Java.Interop;

namespace Java.Util.Concurrent {
	/// <summary>
	/// Only IsDone and an untimed Get are given here. Java's Future also has cancel, isCancelled
	/// and a timed get.
	/// </summary>
	public interface IFuture {
		bool IsDone { get; }

		Java.Lang.Object Get ();
	}

	[Register ("java/util/concurrent/FutureTask", DoNotGenerateAcw=true)]
	public class FutureTask : Java.Lang.Object, IFuture {
		static readonly JniPeerMembers _members = new XAPeerMembers ("java/util/concurrent/FutureTask", typeof (FutureTask));

		protected FutureTask (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer)
		{
		}

		public override JniPeerMembers JniPeerMembers => _members;

		public unsafe bool IsDone => _members.InstanceMethods.InvokeVirtualBooleanMethod ("isDone.()Z", this, null);

		public unsafe Java.Lang.Object Get ()
			=> GetObject<Java.Lang.Object> (_members.InstanceMethods.InvokeVirtualObjectMethod ("get.()Ljava/lang/Object;", this, null).Handle, JniHandleOwnership.TransferLocalRef);
	}
}

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
			=> TypeManager.RegisterPackages (new[] { "java/util/concurrent" }, new Converter<string, Type>[] {
				klass => klass == "java/util/concurrent/FutureTask" ? typeof (Java.Util.Concurrent.FutureTask) : null });
	}
}
