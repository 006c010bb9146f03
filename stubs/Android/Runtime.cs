// Stand-in for Android.Runtime (Xamarin.Android's runtime): peer members, JNI strings and calls,
// native callbacks, the Java-to-managed type map and the binding attributes.
using System;
using System.Collections.Concurrent;
using System.Linq;
using AndroidHost;
using Java.Interop;

namespace Android.Runtime {
	public class XAPeerMembers : JniPeerMembers {
		public XAPeerMembers (string jniPeerTypeName, Type managedPeerType) : base (jniPeerTypeName, managedPeerType)
		{
		}
	}

	public enum JniHandleOwnership {
		DoNotTransfer = 0,
		TransferLocalRef = 1,
		TransferGlobalRef = 2,
	}

	/// <summary>A JNI argument of the host's calls: an object reference.</summary>
	public readonly struct JValue {
		public JValue (IntPtr handle) => Handle = handle;
		internal IntPtr Handle { get; }
	}

	public static class JNIEnv {
		/// <summary>
		/// The transfer argument is ignored here. In Xamarin.Android, TransferLocalRef or
		/// TransferGlobalRef makes GetString delete the passed reference after reading it.
		/// </summary>
		public static string GetString (IntPtr value, JniHandleOwnership transfer) => (string) JavaVm.Get (value);

		public static IntPtr NewString (string text) => JavaVm.Ref (text);

		public static IntPtr FindClass (string classname) => JavaVm.Ref (JavaVm.Class (classname));

		/// <summary>
		/// kls is ignored and nothing is looked up, so an unknown name or signature never fails
		/// here. The real call looks the method up in the class and fails when it is absent.
		/// </summary>
		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) => JavaVm.Ref (new JavaMethod ($"{name}.{signature}"));

		/// <summary>Every constructor of the stand-in's Java classes only makes the object.</summary>
		public static IntPtr NewObject (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => JavaVm.Ref (new JavaObject (((JavaClass) JavaVm.Get (jclass)).Name));

		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => JavaVm.Ref (Call (jobject, jmethod, parms));

		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (bool) Call (jobject, jmethod, parms);

		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => (int) Call (jobject, jmethod, parms);

		static object Call (IntPtr jobject, IntPtr jmethod, JValue[] parms)
		{
			var self = (JavaObject) JavaVm.Get (jobject);
			return JavaVm.Call (self, self.Class, ((JavaMethod) JavaVm.Get (jmethod)).Id, parms.Select (p => JavaVm.Get (p.Handle)).ToArray ());
		}
	}

	public static class JNINativeWrapper {
		/// <summary>
		/// Returns the delegate as it is. Xamarin.Android wraps it so that a managed exception
		/// thrown in a callback goes to the runtime's unhandled-exception handling instead of
		/// crossing into Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) => dlg;
	}

	public static class TypeManager {
		static readonly ConcurrentDictionary<string, Converter<string, Type>> packages = new ();

		// As at an app's start: every loaded assembly's __TypeRegistrations, once, before the first lookup.
		static readonly Lazy<bool> registered = new (() => {
			foreach (var assembly in AppDomain.CurrentDomain.GetAssemblies ())
				assembly.GetType ("Java.Interop.__TypeRegistrations")?.GetMethod ("RegisterPackages").Invoke (null, null);
			return true;
		});

		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups)
		{
			for (int i = 0; i < packages.Length; i++)
				TypeManager.packages [packages [i]] = lookups [i];
		}

		/// <summary>The managed name of javaType in mappings ("java/Name:Managed.Name" entries), null where none.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
			=> mappings.Select (m => m.Split (':')).FirstOrDefault (m => m [0] == javaType)? [1];

		internal static Type GetJavaToManagedType (string javaClass)
		{
			_ = registered.Value;
			var package = javaClass.Substring (0, Math.Max (0, javaClass.LastIndexOf ('/')));
			return packages.TryGetValue (package, out var lookup) ? lookup (javaClass) : null;
		}
	}

	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute {
		public RegisterAttribute (string name) => Name = name;

		public RegisterAttribute (string name, string signature, string connector) : this (name)
		{
			Signature = signature;
			Connector = connector;
		}

		public string Name { get; }
		public string Signature { get; }
		public string Connector { get; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.All)]
	public sealed class PreserveAttribute : Attribute {
		public bool AllMembers;
	}
}
