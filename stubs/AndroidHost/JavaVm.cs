// Stand-in for the Java VM under Xamarin.Android: a table of handles to Java objects, and the
// dispatch of a call to a Java method (JavaLibrary) or to the override of a managed subclass.
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Android.Runtime;

namespace AndroidHost {
	/// <summary>A Java object: its Java class, the managed subclass it was made for, and its managed peer.</summary>
	public class JavaObject {
		public JavaObject (string javaClass, object state = null)
		{
			Class = javaClass;
			State = state;
		}

		public string Class { get; }
		public object State { get; }
		public Type Managed { get; init; }
		public Java.Lang.Object Peer { get; set; }
	}

	public record JavaClass (string Name);

	public record JavaMethod (string Id);

	public static class JavaVm {
		static readonly Dictionary<IntPtr, object> objects = new ();
		static readonly Dictionary<object, IntPtr> handles = new (ReferenceEqualityComparer.Instance);
		static readonly ConcurrentDictionary<string, JavaClass> classes = new ();
		static readonly ConcurrentDictionary<(Type, string), Delegate> connectors = new ();

		/// <summary>The handle of a Java object (a string, a class, a JavaObject); IntPtr.Zero for null.</summary>
		public static IntPtr Ref (object value)
		{
			if (value == null)
				return IntPtr.Zero;
			lock (objects) {
				if (!handles.TryGetValue (value, out var handle)) {
					handle = (IntPtr) (objects.Count + 1);
					objects [handle] = value;
					handles [value] = handle;
				}
				return handle;
			}
		}

		public static object Get (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (objects)
				return objects [handle];
		}

		public static JavaClass Class (string name) => classes.GetOrAdd (name, n => new JavaClass (n));

		/// <summary>Runs the Java method: the one of self's class, else the one of the declaring class.</summary>
		public static object Invoke (JavaObject self, string declaringClass, string id, object[] args)
		{
			if (!JavaLibrary.Methods.TryGetValue ($"{self?.Class} {id}", out var method)
					&& !JavaLibrary.Methods.TryGetValue ($"{declaringClass} {id}", out method))
				throw new MissingMethodException (declaringClass, id);
			return method (self, args);
		}

		/// <summary>A call made on the Java side: a managed subclass's override answers it through the
		/// handler its Register connector gives, else the Java method runs.</summary>
		public static object Call (JavaObject self, string declaringClass, string id, params object[] args)
		{
			var handler = self?.Managed == null ? null : connectors.GetOrAdd ((self.Managed, id), key => Connector (key.Item1, key.Item2));
			if (handler == null)
				return Invoke (self, declaringClass, id, args);
			var result = handler.DynamicInvoke (new object[] { IntPtr.Zero, Ref (self) }.Concat (args.Select (Ref).Cast<object> ()).ToArray ());
			return id.EndsWith (";") ? Get ((IntPtr) result) : result;
		}

		static Delegate Connector (Type type, string id)
		{
			foreach (var method in type.GetMethods (BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic)) {
				var bound = method.GetBaseDefinition ();
				var register = bound.GetCustomAttribute<RegisterAttribute> ();
				if (method.DeclaringType != bound.DeclaringType && register?.Signature != null && $"{register.Name}.{register.Signature}" == id)
					return (Delegate) bound.DeclaringType.GetMethod (register.Connector, BindingFlags.Static | BindingFlags.NonPublic).Invoke (null, null);
			}
			return null;
		}
	}
}
