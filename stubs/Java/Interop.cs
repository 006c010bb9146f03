// Stand-in for Java.Interop (Xamarin.Android's runtime): the member tables through which a peer
// reaches its Java class. The calls go to the stand-in Java VM (AndroidHost.JavaVm).
using System;
using AndroidHost;

namespace Java.Interop {
	public class JniPeerMembers {
		public JniPeerMembers (string jniPeerTypeName, Type managedPeerType)
		{
			JniPeerTypeName = jniPeerTypeName;
			ManagedPeerType = managedPeerType;
			InstanceMethods = new JniInstanceMethods (this);
			StaticMethods = new JniStaticMethods (this);
		}

		public string JniPeerTypeName { get; }
		public Type ManagedPeerType { get; }
		public JniType JniPeerType => new JniType (new JniObjectReference (JavaVm.Ref (JavaVm.Class (JniPeerTypeName))));
		public JniInstanceMethods InstanceMethods { get; }
		public JniStaticMethods StaticMethods { get; }
	}

	public sealed class JniType {
		public JniType (JniObjectReference peerReference) => PeerReference = peerReference;
		public JniObjectReference PeerReference { get; }
	}

	public readonly struct JniObjectReference {
		public JniObjectReference (IntPtr handle) => Handle = handle;
		public IntPtr Handle { get; }
	}

	/// <summary>A JNI argument; every parameter the binding passes is an object reference.</summary>
	public readonly struct JniArgumentValue {
		public JniArgumentValue (IntPtr value) => Handle = value;
		internal IntPtr Handle { get; }
	}

	public sealed class JniInstanceMethods {
		readonly JniPeerMembers members;
		internal JniInstanceMethods (JniPeerMembers members) => this.members = members;

		/// <summary>Makes the Java object of the peer's class; for a managed subclass it knows that subclass.</summary>
		public unsafe JniObjectReference StartCreateInstance (string constructorSignature, Type declaringType, JniArgumentValue* parameters)
			=> new JniObjectReference (JavaVm.Ref (new JavaObject (members.JniPeerTypeName) {
				Managed = declaringType == members.ManagedPeerType ? null : declaringType }));

		/// <summary>
		/// Empty here. In Java.Interop, it runs the Java constructor for an object that
		/// StartCreateInstance only allocated for a managed subclass.
		/// </summary>
		public unsafe void FinishCreateInstance (string constructorSignature, Java.Lang.Object self, JniArgumentValue* parameters)
		{
		}

		public unsafe JniObjectReference InvokeVirtualObjectMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters)
			=> new JniObjectReference (JavaVm.Ref (Invoke (encodedMember, self, parameters)));

		public unsafe int InvokeVirtualInt32Method (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters)
			=> (int) Invoke (encodedMember, self, parameters);

		public unsafe bool InvokeVirtualBooleanMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters)
			=> (bool) Invoke (encodedMember, self, parameters);

		public unsafe void InvokeVirtualVoidMethod (string encodedMember, Java.Lang.Object self, JniArgumentValue* parameters)
			=> Invoke (encodedMember, self, parameters);

		// A call from C# runs the Java method, never back into a managed override.
		unsafe object Invoke (string id, Java.Lang.Object self, JniArgumentValue* parameters)
			=> JavaVm.Invoke ((JavaObject) JavaVm.Get (self.Handle), members.JniPeerTypeName, id, Arguments (id, parameters));

		internal static unsafe object[] Arguments (string id, JniArgumentValue* parameters)
		{
			var args = new object [id.Substring (id.IndexOf ('('), id.IndexOf (')') - id.IndexOf ('(')).Split (';').Length - 1];
			for (int i = 0; i < args.Length; i++)
				args [i] = JavaVm.Get (parameters [i].Handle);
			return args;
		}
	}

	public sealed class JniStaticMethods {
		readonly JniPeerMembers members;
		internal JniStaticMethods (JniPeerMembers members) => this.members = members;

		public unsafe JniObjectReference InvokeObjectMethod (string encodedMember, JniArgumentValue* parameters)
			=> new JniObjectReference (JavaVm.Ref (Invoke (encodedMember, parameters)));

		public unsafe void InvokeVoidMethod (string encodedMember, JniArgumentValue* parameters)
			=> Invoke (encodedMember, parameters);

		unsafe object Invoke (string id, JniArgumentValue* parameters)
			=> JavaVm.Invoke (null, members.JniPeerTypeName, id, JniInstanceMethods.Arguments (id, parameters));
	}
}
