// Stand-in for Xamarin.Android's Java interop (Android.Runtime, Java.Lang, Java.Interop): a handle table takes the JVM's place.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.All, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) { Name = name; Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
	}

	[AttributeUsage (AttributeTargets.Parameter | AttributeTargets.ReturnValue)]
	public sealed class GeneratedEnumAttribute : Attribute { }

	[AttributeUsage (AttributeTargets.Assembly, AllowMultiple = true)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>
	/// Unlike Xamarin.Android's JValue, these fields do not overlap and a float goes into the
	/// double field, so a value reads back correctly only by its signature's type code: 'F' and 'D'
	/// read D.
	/// </summary>
	public struct JValue
	{
		internal long J;
		internal double D;
		internal IntPtr L;
		public JValue (bool value) : this () { J = value ? 1 : 0; }
		public JValue (int value) : this () { J = value; }
		public JValue (long value) : this () { J = value; }
		public JValue (float value) : this () { D = value; }
		public JValue (IntPtr value) : this () { L = value; }
		public JValue (IJavaObject value) : this () { L = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns the delegate unchanged in this stub; Xamarin.Android wraps it so that managed
		/// exceptions are caught before they reach Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) { return dlg; }
	}

	public static class TypeManager
	{
		static readonly Dictionary<string, Converter<string, Type>> packages = new Dictionary<string, Converter<string, Type>> ();

		public static void RegisterPackages (string[] packageNames, Converter<string, Type>[] lookups)
		{
			lock (packages)
				for (int i = 0; i < packageNames.Length; i++)
					packages [packageNames [i]] = lookups [i];
		}

		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			var prefix = javaType + ":";
			var m = mappings.FirstOrDefault (x => x.StartsWith (prefix, StringComparison.Ordinal));
			return m == null ? null : m.Substring (prefix.Length).Replace ('/', '+');
		}
	}

	public static class CharSequence
	{
		public static IntPtr ToLocalJniHandle (Java.Lang.ICharSequence value) { return value == null ? IntPtr.Zero : JNIEnv.NewString (value.ToString ()); }
		public static IntPtr ToLocalJniHandle (string value) { return JNIEnv.NewString (value); }
	}

	public static class Extensions
	{
		public static TResult JavaCast<TResult> (this IJavaObject instance) where TResult : class, IJavaObject
		{
			if (instance == null || instance is TResult)
				return instance as TResult;
			// No type check in this stub: any handle gets a TResult wrapper, whereas
			// Xamarin.Android's JavaCast throws InvalidCastException for a Java object that is not
			// of that type.
			return Java.Lang.Object.GetObject<TResult> (instance.Handle, JniHandleOwnership.DoNotTransfer);
		}
	}

	// Marks a class of this assembly as the replacement of the named Java class (outside code that cannot be had here).
	[AttributeUsage (AttributeTargets.Class)]
	internal sealed class JavaClassAttribute : Attribute
	{
		public JavaClassAttribute (string name, params string[] implements) { Name = name; Implements = implements; }
		public string Name { get; }
		public string[] Implements { get; }
	}

	internal abstract class JavaPeer : IJavaObject
	{
		internal IntPtr Self;

		public IntPtr Handle => Self;
		public void Dispose () { }

		// Calls a method on another Java object, as the Java code would (a managed peer is reached through its [Register] connector).
		protected static object Call (IntPtr target, string name, string signature, params JValue[] args)
		{
			return JNIEnv.Invoke (target, JNIEnv.GetMethodID (JNIEnv.GetObjectClass (target), name, signature), args);
		}
	}

	// The JNI surface the bindings use. Handles index a table of Java-side objects: replacements, strings, arrays,
	// classes, or (for managed Java.Lang.Object instances, i.e. Android callable wrappers) the managed object itself.
	public static class JNIEnv
	{
		sealed class Ref { public object Java; public Java.Lang.Object Peer; public JClass Pending; }
		sealed class JClass { public string Name; public Type Replacement; }
		sealed class JMethod { public IntPtr Class; public string Name; public string Sig; }

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, Ref> refs = new Dictionary<IntPtr, Ref> ();
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<string, IntPtr> classes = new Dictionary<string, IntPtr> ();
		static readonly List<JMethod> methods = new List<JMethod> ();
		static readonly Dictionary<string, IntPtr> methodIds = new Dictionary<string, IntPtr> ();
		static readonly Dictionary<string, Type> replacements = typeof (JNIEnv).Assembly.GetTypes ()
			.Where (t => t.GetCustomAttribute<JavaClassAttribute> () != null)
			.ToDictionary (t => t.GetCustomAttribute<JavaClassAttribute> ().Name);
		static long next = 0x10000;

		/// <summary>
		/// Handles are counted numbers (0x10004, 0x10008, and so on), not JVM references, and no
		/// entry is ever removed, so each handle stays valid for the life of the process.
		/// </summary>
		static IntPtr NewRef (object java, Java.Lang.Object peer = null, JClass pending = null)
		{
			lock (gate) {
				var h = new IntPtr (next += 4);
				refs [h] = new Ref { Java = java, Peer = peer, Pending = pending };
				if (java != null && !(java is string))
					handles [java] = h;
				return h;
			}
		}

		static Ref RefOf (IntPtr handle)
		{
			lock (gate)
				return refs.TryGetValue (handle, out var r) ? r : throw new ArgumentException ("Invalid JNI handle " + handle);
		}

		internal static IntPtr Alloc (Java.Lang.Object peer) { return NewRef (peer, peer); }

		internal static void Attach (IntPtr handle, Java.Lang.Object peer)
		{
			var r = RefOf (handle);
			lock (gate) {
				if (r.Peer == null)
					r.Peer = peer;
				if (r.Java == null && r.Pending == null) {
					r.Java = peer;
					handles [peer] = handle;
				}
			}
		}

		internal static Java.Lang.Object PeerOf (IntPtr handle) { return RefOf (handle).Peer; }

		internal static object JavaOf (IntPtr handle) { return handle == IntPtr.Zero ? null : RefOf (handle).Java; }

		internal static IntPtr HandleOf (object java)
		{
			if (java == null)
				return IntPtr.Zero;
			if (java is IntPtr p)
				return p;
			if (java is string s)
				return NewString (s);
			if (java is IJavaObject o)
				return o.Handle;
			lock (gate)
				if (handles.TryGetValue (java, out var h))
					return h;
			return NewRef (java);
		}

		public static string GetJniName (Type type)
		{
			var reg = type.GetCustomAttribute<RegisterAttribute> (false);
			return reg != null ? reg.Name : type.FullName.Replace ('.', '/').Replace ('+', '$');
		}

		/// <summary>
		/// Never fails: an unknown name still gets a class handle, just with no replacement,
		/// whereas JNI's FindClass raises ClassNotFoundException. One handle is kept per name.
		/// </summary>
		public static IntPtr FindClass (string classname)
		{
			lock (gate) {
				if (!classes.TryGetValue (classname, out var h)) {
					replacements.TryGetValue (classname, out var t);
					classes [classname] = h = NewRef (new JClass { Name = classname, Replacement = t });
				}
				return h;
			}
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}

		static string ClassName (object java)
		{
			switch (java) {
			case null: return "java/lang/Object";
			case string _: return "java/lang/String";
			case JClass _: return "java/lang/Class";
			case Java.Lang.Object o: return GetJniName (o.GetType ());
			default: return java.GetType ().GetCustomAttribute<JavaClassAttribute> ()?.Name ?? "java/lang/Object";
			}
		}

		public static IntPtr GetObjectClass (IntPtr jobject)
		{
			var r = RefOf (jobject);
			return r.Pending != null ? FindClass (r.Pending.Name) : FindClass (ClassName (r.Java));
		}

		public static string GetClassNameFromInstance (IntPtr jobject) { return ClassName (JavaOf (jobject)).Replace ('/', '.'); }

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass)
		{
			var name = ((JClass) JavaOf (jclass)).Name;
			var java = JavaOf (jobject);
			if (name == "java/lang/Object" || ClassName (java) == name)
				return true;
			if (java is Java.Lang.Object)
				for (var t = java.GetType (); t != null; t = t.BaseType)
					if (GetJniName (t) == name || t.GetInterfaces ().Any (i => GetJniName (i) == name))
						return true;
			var attr = java?.GetType ().GetCustomAttribute<JavaClassAttribute> ();
			return attr != null && attr.Implements.Contains (name);
		}

		/// <summary>
		/// Gives back the same handle, and the two deletes do nothing, because table entries are
		/// never freed; JNI gives a new global reference that must be deleted.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr jobject) { return jobject; }
		public static void DeleteGlobalRef (IntPtr jobject) { }
		public static void DeleteLocalRef (IntPtr jobject) { }

		public static IntPtr NewString (string text) { return text == null ? IntPtr.Zero : NewRef (text); }

		public static string GetString (IntPtr value, JniHandleOwnership transfer) { return JavaOf (value)?.ToString (); }

		public static IntPtr ToLocalJniHandle (IJavaObject value) { return value == null ? IntPtr.Zero : value.Handle; }

		public static IntPtr NewArray<T> (T[] array) { return array == null ? IntPtr.Zero : NewRef (array.Clone ()); }

		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var src = (Array) JavaOf (array_ptr);
			if (src == null)
				return null;
			var a = Array.CreateInstance (element_type, src.Length);
			Array.Copy (src, a, src.Length);
			return a;
		}

		public static T[] GetArray<T> (IntPtr array_ptr) { return (JavaOf (array_ptr) as T[])?.Clone () as T[]; }

		public static void CopyArray<T> (T[] src, IntPtr dest) { Array.Copy (src, (T[]) JavaOf (dest), src.Length); }

		public static void CopyArray<T> (IntPtr src, T[] dest) { Array.Copy ((T[]) JavaOf (src), dest, dest.Length); }

		/// <summary>
		/// Method and field IDs share one numbering: 1-based positions in methods, one per class,
		/// name and signature. Nothing checks that the member exists, so a wrong name fails only at
		/// the call (MissingMethodException), not here as it would in JNI.
		/// </summary>
		static IntPtr MemberId (IntPtr jclass, string name, string sig)
		{
			lock (gate) {
				var key = jclass + ":" + name + ":" + sig;
				if (!methodIds.TryGetValue (key, out var id)) {
					methods.Add (new JMethod { Class = jclass, Name = name, Sig = sig });
					methodIds [key] = id = new IntPtr (methods.Count);
				}
				return id;
			}
		}

		static JMethod Member (IntPtr id) { lock (gate) return methods [(int) id - 1]; }

		public static IntPtr GetMethodID (IntPtr kls, string name, string signature) { return MemberId (kls, name, signature); }
		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string signature) { return MemberId (jclass, name, signature); }
		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig) { return MemberId (jclass, name, sig); }

		// JNI signatures: the parameter type codes and the return code.
		static List<string> Params (string sig, out string ret)
		{
			var list = new List<string> ();
			int i = 1;
			while (sig [i] != ')') {
				int start = i;
				while (sig [i] == '[')
					i++;
				if (sig [i] == 'L')
					i = sig.IndexOf (';', i);
				i++;
				list.Add (sig.Substring (start, i - start));
			}
			ret = sig.Substring (i + 1);
			return list;
		}

		static unsafe JValue[] Args (IntPtr methodId, JValue* args)
		{
			var n = Params (Member (methodId).Sig, out _).Count;
			var a = new JValue [n];
			for (int i = 0; i < n; i++)
				a [i] = args [i];
			return a;
		}

		// A JNI argument as the receiving .NET parameter type wants it.
		static object FromJni (JValue v, string code, Type type)
		{
			switch (code [0]) {
			case 'Z': return v.J != 0;
			case 'B': return (sbyte) v.J;
			case 'C': return (char) v.J;
			case 'S': return (short) v.J;
			case 'I': return type != null && type.IsEnum ? Enum.ToObject (type, (int) v.J) : (int) v.J;
			case 'J': return v.J;
			case 'F': return (float) v.D;
			case 'D': return v.D;
			}
			if (type == typeof (IntPtr))
				return v.L;
			if (type == typeof (string))
				return GetString (v.L, JniHandleOwnership.DoNotTransfer);
			return JavaOf (v.L);
		}

		static object[] Convert (JValue[] args, List<string> codes, ParameterInfo[] ps, int skip)
		{
			var r = new object [ps.Length];
			for (int i = 0; i < codes.Count; i++)
				r [i + skip] = FromJni (args [i], codes [i], ps [i + skip].ParameterType);
			return r;
		}

		/// <summary>
		/// Matches by name, ignoring case, and by parameter count alone, taking the first hit;
		/// overloads with equal counts can't be told apart, unlike Java's lookup by exact
		/// signature.
		/// </summary>
		static MethodBase Find (IEnumerable<MethodBase> candidates, string name, int count)
		{
			return candidates.FirstOrDefault (m => string.Equals (m.Name, name, StringComparison.OrdinalIgnoreCase) && m.GetParameters ().Length == count)
				?? throw new MissingMethodException ("No stand-in for Java method " + name + " with " + count + " parameters");
		}

		const BindingFlags All = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.Static;

		// Runs the Java method named by methodId on the object behind self (or statically on jclass when self is zero).
		internal static object Invoke (IntPtr self, IntPtr methodId, JValue[] args, IntPtr jclass = default (IntPtr))
		{
			// A zero self calls a static method of the class's replacement; a managed
			// Java.Lang.Object goes to CallPeer; any other object gets the method by reflection.
			var m = Member (methodId);
			var codes = Params (m.Sig, out var ret);
			object result;
			if (self == IntPtr.Zero) {
				var t = ((JClass) JavaOf (jclass == IntPtr.Zero ? m.Class : jclass)).Replacement
					?? throw new MissingMethodException ("No stand-in for Java class " + ((JClass) JavaOf (m.Class)).Name);
				var sm = Find (t.GetMethods (All).Where (x => x.IsStatic), m.Name, codes.Count);
				result = sm.Invoke (null, Convert (args, codes, sm.GetParameters (), 0));
			} else if (JavaOf (self) is Java.Lang.Object peer) {
				return CallPeer (self, peer, m, codes, args);
			} else {
				var target = JavaOf (self);
				var im = Find (target.GetType ().GetMethods (All).Where (x => !x.IsStatic), m.Name, codes.Count);
				result = im.Invoke (target, Convert (args, codes, im.GetParameters (), 0));
			}
			return ret [0] == 'L' || ret [0] == '[' ? HandleOf (result) : result;
		}

		// An Android callable wrapper: Java calls the managed method whose [Register] name and signature match,
		// through the n_* callback its connector names.
		static object CallPeer (IntPtr self, Java.Lang.Object peer, JMethod m, List<string> codes, JValue[] args)
		{
			RegisterAttribute reg = null;
			MethodInfo declared = null;
			var types = new List<Type> ();
			for (var t = peer.GetType (); t != null; t = t.BaseType)
				types.Add (t);
			types.AddRange (peer.GetType ().GetInterfaces ());
			foreach (var t in types) {
				foreach (var mi in t.GetMethods (All | BindingFlags.DeclaredOnly)) {
					var r = mi.GetCustomAttribute<RegisterAttribute> (false);
					if (r != null && r.Name == m.Name && r.Signature == m.Sig && !string.IsNullOrEmpty (r.Connector)) {
						reg = r;
						declared = mi;
						break;
					}
				}
				if (reg != null)
					break;
			}
			if (reg == null)
				throw new MissingMethodException ("No registered method " + m.Name + m.Sig + " on " + peer.GetType ());
			// The connector reads getter or getter:Type, Assembly, with '/' separating nested
			// types. The getter returns the n_* delegate, whose first two arguments are the JNI
			// environment (zero here) and the object's handle, followed by the Java arguments.
			var parts = reg.Connector.Split (':');
			var owner = parts.Length > 1 ? FindType (parts [1].Split (',') [0].Trim ().Replace ('/', '+')) : declared.DeclaringType;
			var getter = owner.GetMethod (parts [0], All);
			var callback = (Delegate) getter.Invoke (null, null);
			var ps = callback.Method.GetParameters ();
			var a = Convert (args, codes, ps, 2);
			a [0] = IntPtr.Zero;
			a [1] = self;
			return callback.DynamicInvoke (a);
		}

		static Type FindType (string name)
		{
			return AppDomain.CurrentDomain.GetAssemblies ().Select (a => a.GetType (name)).FirstOrDefault (t => t != null)
				?? throw new TypeLoadException (name);
		}

		// Object creation: Start allocates the Java object, Finish runs its constructor (a replacement's, if any).
		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			// Only reserves a handle tagged with its class; until FinishCreateInstance runs, the
			// handle has no Java side and calls on it fail.
			return NewRef (null, null, (JClass) JavaOf (jclass));
		}

		public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			return StartCreateInstance (jclass, constructorId);
		}

		public static IntPtr StartCreateInstance (string jniClassName, string signature, params JValue[] constructorParameters)
		{
			return StartCreateInstance (FindClass (jniClassName), IntPtr.Zero);
		}

		public static IntPtr StartCreateInstance (Type type, string signature, params JValue[] constructorParameters)
		{
			for (var t = type; t != null; t = t.BaseType)
				if (replacements.ContainsKey (GetJniName (t)))
					return StartCreateInstance (FindClass (GetJniName (t)), IntPtr.Zero);
			return StartCreateInstance (FindClass (GetJniName (type)), IntPtr.Zero);
		}

		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			FinishCreateInstance (instance, Member (constructorId).Sig, constructorParameters);
		}

		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters)
		{
			FinishCreateInstance (instance, jclass, constructorId, Args (constructorId, constructorParameters));
		}

		public static void FinishCreateInstance (IntPtr instance, string signature, params JValue[] constructorParameters)
		{
			var r = RefOf (instance);
			var cls = r.Pending;
			if (cls == null)
				return;
			object java = r.Peer;
			// With a replacement, the replacement's constructor that takes as many parameters as
			// the signature has builds the Java side, which learns its handle through Self;
			// otherwise the managed peer attached by SetHandle is the Java side.
			if (cls.Replacement != null) {
				var codes = Params (signature, out _);
				var ctor = (ConstructorInfo) Find (cls.Replacement.GetConstructors (All), ".ctor", codes.Count);
				java = ctor.Invoke (Convert (constructorParameters, codes, ctor.GetParameters (), 0));
				((JavaPeer) java).Self = instance;
			}
			lock (gate) {
				r.Pending = null;
				r.Java = java;
				if (java != null)
					handles [java] = instance;
			}
		}

		// The Call*Method family: virtual, nonvirtual (same dispatch here: the object's own Java side) and static.
		static T ResultAs<T> (object o) { return o == null ? default (T) : (T) System.Convert.ChangeType (o, typeof (T), CultureInfo.InvariantCulture); }

		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { Invoke (jobject, jmethod, parms); }
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { Invoke (jobject, jmethod, Args (jmethod, parms)); }
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return HandleOf (Invoke (jobject, jmethod, parms)); }
		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) { return CallObjectMethod (jobject, jmethod, Args (jmethod, parms)); }
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return ResultAs<bool> (Invoke (jobject, jmethod, parms)); }
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return ResultAs<int> (Invoke (jobject, jmethod, parms)); }
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) { return ResultAs<float> (Invoke (jobject, jmethod, parms)); }

		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Invoke (jobject, jmethod, parms); }
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) { Invoke (jobject, jmethod, Args (jmethod, parms)); }
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return HandleOf (Invoke (jobject, jmethod, parms)); }
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return ResultAs<bool> (Invoke (jobject, jmethod, parms)); }
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return ResultAs<float> (Invoke (jobject, jmethod, parms)); }

		public static void CallStaticVoidMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { Invoke (IntPtr.Zero, jmethod, parms, jclass); }
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return HandleOf (Invoke (IntPtr.Zero, jmethod, parms, jclass)); }
		public static bool CallStaticBooleanMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return ResultAs<bool> (Invoke (IntPtr.Zero, jmethod, parms, jclass)); }
		public static int CallStaticIntMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return ResultAs<int> (Invoke (IntPtr.Zero, jmethod, parms, jclass)); }
		public static long CallStaticLongMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) { return ResultAs<long> (Invoke (IntPtr.Zero, jmethod, parms, jclass)); }

		// Static fields of a replacement class.
		static FieldInfo StaticField (IntPtr jclass, IntPtr jfieldID)
		{
			var m = Member (jfieldID);
			var t = ((JClass) JavaOf (jclass)).Replacement ?? throw new MissingFieldException ("No stand-in for Java field " + m.Name);
			return t.GetField (m.Name, All) ?? throw new MissingFieldException ("No stand-in for Java field " + m.Name);
		}

		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) { return HandleOf (StaticField (jclass, jfieldID).GetValue (null)); }
		public static void SetStaticField (IntPtr jclass, IntPtr jfieldID, IntPtr val) { StaticField (jclass, jfieldID).SetValue (null, JavaOf (val)); }
	}
}

namespace Java.Lang
{
	using Android.Runtime;

	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public class Object : IJavaObject
	{
		IntPtr handle;

		public Object () { handle = JNIEnv.Alloc (this); }

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		/// <summary>
		/// The transfer argument is ignored in this stub; Xamarin.Android uses it to take over or
		/// release the incoming reference.
		/// </summary>
		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			if (value != IntPtr.Zero)
				JNIEnv.Attach (value, this);
		}

		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object");
		protected virtual Type ThresholdType => typeof (Object);

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			return GetObject<T> (handle, transfer);
		}

		// The managed peer of a handle; a Java object without one gets a wrapper (the interface's invoker, or the class).
		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class, IJavaObject
		{
			if (handle == IntPtr.Zero)
				return null;
			if (JNIEnv.PeerOf (handle) is T peer)
				return peer;
			if (JNIEnv.JavaOf (handle) is T java)
				return java;
			// The wrapper's type comes from T alone, not from the Java object's class; an
			// interface's invoker is named by its [Register] connector, or else by its full name
			// plus Invoker.
			var type = typeof (T);
			if (type.IsInterface || type.IsAbstract) {
				var name = type.IsInterface ? type.GetCustomAttribute<RegisterAttribute> ()?.Connector : null;
				name = string.IsNullOrEmpty (name) ? type.FullName + "Invoker" : name.Replace ('/', '+');
				type = type.Assembly.GetType (name) ?? throw new InvalidCastException ("No invoker for " + typeof (T));
			}
			return (T) Activator.CreateInstance (type, BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance, null,
				new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing) { }
	}

	public interface ICharSequence : IJavaObject
	{
		int Length ();
	}

	[Register ("java/lang/String", DoNotGenerateAcw = true)]
	public sealed class String : Object, ICharSequence
	{
		readonly string value;
		public String (string value) { this.value = value; }
		public int Length () { return value.Length; }
		public override string ToString () { return value; }
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Interop
{
	using Android.Runtime;

	public static class EventHelper
	{
		public static void AddEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor> creator,
			Action<TInterface> setListener, Action<TImplementor> add)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null) {
				impl = creator ();
				implementor = new WeakReference (impl, true);
				setListener (impl);
			}
			add (impl);
		}

		public static void RemoveEventHandler<TInterface, TImplementor> (ref WeakReference implementor, Func<TImplementor, bool> empty,
			Action<TInterface> unsetListener, Action<TImplementor> remove)
			where TImplementor : Java.Lang.Object, TInterface
		{
			var impl = implementor?.Target as TImplementor;
			if (impl == null)
				return;
			remove (impl);
			if (empty (impl)) {
				unsetListener (default (TInterface));
				implementor = null;
			}
		}
	}
}

namespace Java.IO
{
	[Android.Runtime.Register ("java/io/File", DoNotGenerateAcw = true)]
	public class File : Java.Lang.Object { }
}

namespace Java.Net
{
	[Android.Runtime.Register ("java/net/URI", DoNotGenerateAcw = true)]
	public class URI : Java.Lang.Object { }
}
