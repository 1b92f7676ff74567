// Stand-in for Xamarin.Android's JNI bridge: the "Java side" is an in-process table of objects (the
// C# stand-ins of Java library classes under stubs/, and the framework stand-ins, which are their own
// Java side); handles are its keys, and classes, methods and fields are found by Java name and JNI
// signature and called by reflection.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace Android.Runtime
{
	public static partial class JNIEnv
	{
		sealed class JClass { public Type Type; public override string ToString () => "class " + JavaName (Type); }

		sealed class JMember
		{
			public Type Class;
			public string Name, Sig;
			public string[] Params;
			public string Return;
			public MemberInfo Member;
		}

		static readonly object gate = new object ();
		static readonly Dictionary<IntPtr, object> objects = new Dictionary<IntPtr, object> ();
		static readonly Dictionary<object, IntPtr> handles = new Dictionary<object, IntPtr> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<object, Java.Lang.Object> peers = new Dictionary<object, Java.Lang.Object> (ReferenceEqualityComparer.Instance);
		static readonly Dictionary<Type, JClass> classes = new Dictionary<Type, JClass> ();
		static readonly Dictionary<string, Type> javaTypes = new Dictionary<string, Type> ();
		static Dictionary<string, List<Type>> bindings;
		static long next = 0x10000;

		// ---- the object table ----

		/// <summary>The handle of a Java-side object (one per object), IntPtr.Zero for null.</summary>
		public static IntPtr Ref (object javaObject)
		{
			if (javaObject == null)
				return IntPtr.Zero;
			lock (gate) {
				if (!handles.TryGetValue (javaObject, out var h)) {
					// Each object keeps one handle for the life of the process and stays in the
					// table, whereas JNI hands out a fresh local reference on each call and frees
					// it when it is released.
					h = new IntPtr (next += 8);
					handles [javaObject] = h;
					objects [h] = javaObject;
				}
				return h;
			}
		}

		/// <summary>The Java-side object behind a handle.</summary>
		public static object Deref (IntPtr handle)
		{
			if (handle == IntPtr.Zero)
				return null;
			lock (gate) {
				if (objects.TryGetValue (handle, out var o))
					return o;
			}
			throw new ArgumentException ("JNI: invalid handle 0x" + handle.ToString ("x"));
		}

		/// <summary>The managed peer of a Java-side object, if one was made.</summary>
		public static Java.Lang.Object PeerOf (object javaObject)
		{
			if (javaObject is Java.Lang.Object self)
				return self;
			lock (gate)
				return javaObject != null && peers.TryGetValue (javaObject, out var p) ? p : null;
		}

		internal static void RegisterPeer (IntPtr handle, Java.Lang.Object peer)
		{
			var o = Deref (handle);
			if (!ReferenceEquals (o, peer))
				lock (gate) peers [o] = peer;
		}

		internal static void UnregisterPeer (IntPtr handle, Java.Lang.Object peer)
		{
			lock (gate) {
				if (objects.TryGetValue (handle, out var o) && peers.TryGetValue (o, out var p) && ReferenceEquals (p, peer))
					peers.Remove (o);
			}
		}

		/// <summary>
		/// Global and local references are the table's own handles: NewGlobalRef returns its
		/// argument, the delete calls do nothing, and ToLocalJniHandle returns the object's own
		/// handle instead of a new local reference.
		/// </summary>
		public static IntPtr NewGlobalRef (IntPtr handle) => handle;
		public static void DeleteGlobalRef (IntPtr handle) { }
		public static void DeleteLocalRef (IntPtr handle) { }
		public static IntPtr ToLocalJniHandle (IJavaObject value) => value == null ? IntPtr.Zero : value.Handle;
		public static IntPtr NewString (string text) => Ref (text);
		/// <summary>
		/// The transfer argument is ignored, so no reference is released, whereas Xamarin.Android
		/// releases a transferred handle.
		/// </summary>
		public static string GetString (IntPtr handle, JniHandleOwnership transfer) => (string) Deref (handle)?.ToString ();

		// ---- classes ----

		/// <summary>The Java name ("a/b/C$D") of a Java-side type.</summary>
		public static string JavaName (Type type)
		{
			var reg = type.GetCustomAttribute<RegisterAttribute> (false);
			if (reg != null && type.Assembly == typeof (JNIEnv).Assembly)
				return reg.Name;
			if (type == typeof (string)) return "java/lang/String";
			if (type == typeof (object)) return "java/lang/Object";
			if (typeof (IList).IsAssignableFrom (type)) return "java/util/ArrayList";
			return type.FullName.Replace ('.', '/').Replace ('+', '$');
		}

		/// <summary>Resolves a Java class name to its C# stand-in: the framework's own types first,
		/// then the Java side of the libraries (lower-case namespaces in *.Java assemblies).</summary>
		public static Type FindType (string name)
		{
			name = name.Replace ('.', '/');
			lock (gate) {
				if (javaTypes.TryGetValue (name, out var known))
					return known;
			}
			Type t = name switch {
				"java/lang/String" or "java/lang/CharSequence" => typeof (string),
				"java/lang/Object" => typeof (object),
				"java/util/List" or "java/util/Collection" => typeof (IList),
				"java/util/ArrayList" => typeof (ArrayList),
				_ => null,
			};
			t ??= typeof (JNIEnv).Assembly.GetTypes ().FirstOrDefault (x => x.GetCustomAttribute<RegisterAttribute> (false)?.Name == name);
			if (t == null) {
				var cs = name.Replace ('/', '.').Replace ('$', '+');
				t = ClassPath ().Select (a => a.GetType (cs, false)).FirstOrDefault (x => x != null);
			}
			if (t != null)
				lock (gate) javaTypes [name] = t;
			return t;
		}

		static bool loadedClassPath;
		static IEnumerable<Assembly> ClassPath ()
		{
			if (!loadedClassPath) {
				loadedClassPath = true;
				foreach (var f in Directory.GetFiles (AppContext.BaseDirectory, "*.Java.dll"))
					try { Assembly.LoadFrom (f); } catch (Exception) { }
			}
			return AppDomain.CurrentDomain.GetAssemblies ();
		}

		static IntPtr ClassRef (Type t)
		{
			JClass c;
			lock (gate) {
				if (!classes.TryGetValue (t, out c))
					classes [t] = c = new JClass { Type = t };
			}
			return Ref (c);
		}

		static Type ClassOf (IntPtr jclass) => ((JClass) Deref (jclass)).Type;

		public static IntPtr FindClass (string classname)
		{
			var t = FindType (classname);
			if (t == null)
				throw new TypeLoadException ("java.lang.NoClassDefFoundError: " + classname);
			return ClassRef (t);
		}

		public static IntPtr FindClass (string classname, ref IntPtr cachedJniClassHandle)
		{
			if (cachedJniClassHandle == IntPtr.Zero)
				cachedJniClassHandle = FindClass (classname);
			return cachedJniClassHandle;
		}


		public static IntPtr GetObjectClass (IntPtr jobject) => ClassRef (Deref (jobject).GetType ());

		public static bool IsInstanceOf (IntPtr jobject, IntPtr jclass) => ClassOf (jclass).IsInstanceOfType (Deref (jobject));

		public static string GetClassNameFromInstance (IntPtr jobject) => JavaName (Deref (jobject).GetType ()).Replace ('/', '.');

		// ---- signatures ----

		static string[] SplitSignature (string sig, out string ret)
		{
			var list = new List<string> ();
			int i = sig.IndexOf ('(') + 1, close = sig.IndexOf (')');
			while (i < close) {
				int s = i;
				while (sig [i] == '[') i++;
				i = sig [i] == 'L' ? sig.IndexOf (';', i) + 1 : i + 1;
				list.Add (sig.Substring (s, i - s));
			}
			ret = close < 0 ? sig : sig.Substring (close + 1);
			return list.ToArray ();
		}

		static Type TypeOf (string desc)
		{
			switch (desc [0]) {
			case 'Z': return typeof (bool);
			case 'B': return typeof (sbyte);
			case 'C': return typeof (char);
			case 'S': return typeof (short);
			case 'I': return typeof (int);
			case 'J': return typeof (long);
			case 'F': return typeof (float);
			case 'D': return typeof (double);
			case 'V': return typeof (void);
			case '[': return TypeOf (desc.Substring (1))?.MakeArrayType ();
			default: return FindType (desc.Substring (1, desc.Length - 2));
			}
		}

		static bool Fits (ParameterInfo[] ps, string[] descs, bool exact)
		{
			if (ps.Length != descs.Length)
				return false;
			for (int i = 0; i < ps.Length; i++) {
				var t = TypeOf (descs [i]);
				var p = ps [i].ParameterType;
				if (exact ? p != t : (t != null && !p.IsAssignableFrom (t) && !t.IsAssignableFrom (p) && (p.IsPrimitive || t.IsPrimitive)))
					return false;
			}
			return true;
		}

		static IntPtr Member (IntPtr jclass, string name, string sig, bool isStatic)
		{
			var t = ClassOf (jclass);
			var ps = SplitSignature (sig, out var ret);
			var flags = BindingFlags.Public | BindingFlags.NonPublic | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
			IEnumerable<MethodBase> cands = name == "<init>"
				? t.GetConstructors (flags)
				: t.GetMethods (flags).Concat (t.IsInterface ? t.GetInterfaces ().SelectMany (i => i.GetMethods ()) : Enumerable.Empty<MethodInfo> ()).Where (m => m.Name == name);
			var list = cands.ToList ();
			var m = list.FirstOrDefault (x => Fits (x.GetParameters (), ps, true)) ?? list.FirstOrDefault (x => Fits (x.GetParameters (), ps, false));
			if (m == null)
				throw new MissingMethodException ("java.lang.NoSuchMethodError: " + JavaName (t) + "." + name + sig);
			return Ref (new JMember { Class = t, Name = name, Sig = sig, Params = ps, Return = ret, Member = m });
		}

		static IntPtr Field (IntPtr jclass, string name, string sig, bool isStatic)
		{
			var t = ClassOf (jclass);
			var flags = BindingFlags.Public | BindingFlags.NonPublic | (isStatic ? BindingFlags.Static | BindingFlags.FlattenHierarchy : BindingFlags.Instance);
			for (var x = t; x != null; x = x.BaseType) {
				var f = x.GetField (name, flags | BindingFlags.DeclaredOnly);
				if (f != null)
					return Ref (new JMember { Class = t, Name = name, Sig = sig, Return = sig, Member = f });
			}
			throw new MissingFieldException ("java.lang.NoSuchFieldError: " + JavaName (t) + "." + name);
		}

		public static IntPtr GetMethodID (IntPtr jclass, string name, string sig) => Member (jclass, name, sig, false);
		public static IntPtr GetStaticMethodID (IntPtr jclass, string name, string sig) => Member (jclass, name, sig, true);
		public static IntPtr GetFieldID (IntPtr jclass, string name, string sig) => Field (jclass, name, sig, false);
		public static IntPtr GetStaticFieldID (IntPtr jclass, string name, string sig) => Field (jclass, name, sig, true);

		// ---- values ----

		static object FromJValue (JValue v, string desc)
		{
			switch (desc [0]) {
			case 'Z': return v.J != 0;
			case 'B': return (sbyte) v.J;
			case 'C': return (char) v.J;
			case 'S': return (short) v.J;
			case 'I': return (int) v.J;
			case 'J': return v.J;
			case 'F': return (float) v.D;
			case 'D': return v.D;
			default: return Deref (v.L);
			}
		}

		static unsafe JValue[] Copy (JValue* args, IntPtr jmethod) => Copy (args, args == null ? 0 : ((JMember) Deref (jmethod)).Params.Length);

		static unsafe JValue[] Copy (JValue* args, int n)
		{
			var a = new JValue [n];
			for (int i = 0; i < n; i++)
				a [i] = args [i];
			return a;
		}

		/// <summary>Converts a Java-side value to what a JNI call hands back (handles for objects).</summary>
		static object ToJni (object value, string desc)
		{
			if (desc [0] == 'L' || desc [0] == '[')
				return Ref (value);
			return value;
		}

		static object[] Args (JMember m, JValue[] args)
		{
			var ps = ((MethodBase) m.Member).GetParameters ();
			var res = new object [m.Params.Length];
			for (int i = 0; i < res.Length; i++) {
				var v = FromJValue (args != null && i < args.Length ? args [i] : default, m.Params [i]);
				res [i] = v == null || ps [i].ParameterType.IsInstanceOfType (v) ? v : Convert.ChangeType (v, ps [i].ParameterType);
			}
			return res;
		}

		static object Invoke (IntPtr jobject, IntPtr jmethod, JValue[] args, bool virtualCall)
		{
			var m = (JMember) Deref (jmethod);
			var self = ((MethodBase) m.Member).IsStatic ? null : Deref (jobject);
			var argv = Args (m, args);
			if (virtualCall && self != null && TryManagedOverride (self, m.Name, m.Sig, argv, out var result))
				return result;
			try {
				return ((MethodBase) m.Member).Invoke (self, argv);
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		// ---- calls (Nonvirtual: the named class's own method, never a managed override) ----

		static T Call<T> (IntPtr jobject, IntPtr jmethod, JValue[] args, bool virtualCall)
		{
			var r = Invoke (jobject, jmethod, args, virtualCall);
			return typeof (T) == typeof (IntPtr) ? (T) (object) Ref (r) : r == null ? default (T) : (T) Convert.ChangeType (r, typeof (T));
		}

		public static unsafe IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<IntPtr> (jobject, jmethod, Copy (parms, jmethod), true);
		public static IntPtr CallObjectMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call<IntPtr> (jobject, jmethod, parms, true);
		public static unsafe bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<bool> (jobject, jmethod, Copy (parms, jmethod), true);
		public static bool CallBooleanMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call<bool> (jobject, jmethod, parms, true);
		public static unsafe int CallIntMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<int> (jobject, jmethod, Copy (parms, jmethod), true);
		public static int CallIntMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call<int> (jobject, jmethod, parms, true);
		public static unsafe float CallFloatMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<float> (jobject, jmethod, Copy (parms, jmethod), true);
		public static float CallFloatMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call<float> (jobject, jmethod, parms, true);
		public static unsafe double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Call<double> (jobject, jmethod, Copy (parms, jmethod), true);
		public static double CallDoubleMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Call<double> (jobject, jmethod, parms, true);
		public static unsafe void CallVoidMethod (IntPtr jobject, IntPtr jmethod, JValue* parms) => Invoke (jobject, jmethod, Copy (parms, jmethod), true);
		public static void CallVoidMethod (IntPtr jobject, IntPtr jmethod, params JValue[] parms) => Invoke (jobject, jmethod, parms, true);

		public static unsafe IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call<IntPtr> (jobject, jmethod, Copy (parms, jmethod), false);
		public static IntPtr CallNonvirtualObjectMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call<IntPtr> (jobject, jmethod, parms, false);
		public static unsafe bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call<bool> (jobject, jmethod, Copy (parms, jmethod), false);
		public static bool CallNonvirtualBooleanMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call<bool> (jobject, jmethod, parms, false);
		public static unsafe int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call<int> (jobject, jmethod, Copy (parms, jmethod), false);
		public static int CallNonvirtualIntMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call<int> (jobject, jmethod, parms, false);
		public static unsafe float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call<float> (jobject, jmethod, Copy (parms, jmethod), false);
		public static float CallNonvirtualFloatMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call<float> (jobject, jmethod, parms, false);
		public static unsafe double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Call<double> (jobject, jmethod, Copy (parms, jmethod), false);
		public static double CallNonvirtualDoubleMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call<double> (jobject, jmethod, parms, false);
		public static unsafe void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, JValue* parms) => Invoke (jobject, jmethod, Copy (parms, jmethod), false);
		public static void CallNonvirtualVoidMethod (IntPtr jobject, IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Invoke (jobject, jmethod, parms, false);

		public static unsafe IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, JValue* parms) => Call<IntPtr> (IntPtr.Zero, jmethod, Copy (parms, jmethod), false);
		public static IntPtr CallStaticObjectMethod (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => Call<IntPtr> (IntPtr.Zero, jmethod, parms, false);

		// ---- managed overrides (what an Android callable wrapper does on a device) ----

		static readonly Dictionary<(Type, string, string), MethodBase> connectors = new Dictionary<(Type, string, string), MethodBase> ();

		/// <summary>The [Register(name, sig, connector)] member of a binding that a managed subclass
		/// overrides, or null.</summary>
		static MethodBase FindOverride (Type managed, string name, string sig)
		{
			var key = (managed, name, sig);
			lock (gate) {
				if (connectors.TryGetValue (key, out var known))
					return known;
			}
			MethodBase found = null;
			var flags = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance | BindingFlags.DeclaredOnly;
			for (var t = managed.BaseType; t != null && found == null; t = t.BaseType) {
				var methods = t.GetMethods (flags).Concat (t.GetProperties (flags).SelectMany (p => new [] { p.GetMethod, p.SetMethod }.Where (x => x != null)));
				foreach (var m in methods) {
					var r = m.GetCustomAttribute<RegisterAttribute> (false);
					if (r == null || r.Name != name || r.Signature != sig || string.IsNullOrEmpty (r.Connector) || !m.IsVirtual)
						continue;
					var impl = managed.GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
						.FirstOrDefault (x => x.GetBaseDefinition () == m.GetBaseDefinition () && x.DeclaringType != m.DeclaringType && IsManagedSubclass (x.DeclaringType, m.DeclaringType));
					if (impl != null)
						found = Connector (m.DeclaringType, r.Connector);
					break;
				}
			}
			lock (gate) connectors [key] = found;
			return found;
		}

		static bool IsManagedSubclass (Type declaring, Type binding)
		{
			var r = declaring.GetCustomAttribute<RegisterAttribute> (false);
			return binding.IsAssignableFrom (declaring) && (r == null || !r.DoNotGenerateAcw);
		}

		static MethodBase Connector (Type declaring, string connector)
		{
			var parts = connector.Split (new [] { ':' }, 2);
			var t = parts.Length > 1 ? Type.GetType (parts [1], false) ?? declaring : declaring;
			return t.GetMethod (parts [0], BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic);
		}

		static bool TryManagedOverride (object javaObject, string name, string sig, object[] argv, out object result)
		{
			result = null;
			var peer = PeerOf (javaObject);
			if (peer == null || ReferenceEquals (peer, javaObject))
				return false;
			var connector = FindOverride (peer.GetType (), name, sig);
			if (connector == null)
				return false;
			var dlg = (Delegate) connector.Invoke (null, null);
			var ps = SplitSignature (sig, out var ret);
			var jni = new object [argv.Length + 2];
			// The connector's delegate receives IntPtr.Zero as its JNIEnv pointer, whereas on a
			// device it receives the thread's real JNIEnv.
			jni [0] = IntPtr.Zero;
			jni [1] = Ref (javaObject);
			for (int i = 0; i < argv.Length; i++)
				jni [i + 2] = ToJni (argv [i], ps [i]);
			result = dlg.DynamicInvoke (jni);
			if (ret [0] == 'L' || ret [0] == '[')
				result = Deref ((IntPtr) result);
			return true;
		}

		/// <summary>For the Java side of a library: a virtual call on itself that reaches a managed
		/// subclass's override through its connector, as an Android callable wrapper would.</summary>
		public static T CallVirtual<T> (object javaThis, string name, string sig, params object[] args)
		{
			if (TryManagedOverride (javaThis, name, sig, args, out var r))
				return (T) r;
			var m = javaThis.GetType ().GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.First (x => x.Name == name && x.GetParameters ().Length == args.Length);
			return (T) m.Invoke (javaThis, args);
		}

		/// <summary>For framework stand-ins: runs the Java side's own method of that name on a peer that
		/// has a separate Java side (a bound library class), as a Java super call would.</summary>
		public static bool CallJavaSide (Java.Lang.Object peer, string name, params object[] args)
		{
			if (peer.Handle == IntPtr.Zero)
				return false;
			var o = Deref (peer.Handle);
			if (ReferenceEquals (o, peer))
				return false;
			var m = o.GetType ().GetMethods (BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance)
				.FirstOrDefault (x => x.Name == name && x.GetParameters ().Length == args.Length);
			m?.Invoke (o, args);
			return m != null;
		}

		// ---- creating instances ----

		public static unsafe IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) =>
			StartCreateInstance (jclass, constructorId, Copy (constructorParameters, constructorId));

		public static IntPtr StartCreateInstance (IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters)
		{
			var m = (JMember) Deref (constructorId);
			try {
				return Ref (((ConstructorInfo) m.Member).Invoke (Args (m, constructorParameters)));
			} catch (TargetInvocationException e) {
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		/// <summary>A managed subclass: the Java class is that of its nearest bound [Register] base.</summary>
		public static unsafe IntPtr StartCreateInstance (Type type, string jniCtorSignature, JValue* constructorParameters)
		{
			return StartCreateInstance (type, jniCtorSignature, Copy (constructorParameters, SplitSignature (jniCtorSignature, out _).Length));
		}

		public static IntPtr StartCreateInstance (Type type, string jniCtorSignature, params JValue[] constructorParameters)
		{
			var t = type;
			// On a device the instance's Java class is the generated callable wrapper of the
			// managed type; here it is the nearest base registered with DoNotGenerateAcw, and
			// overrides are reached later through TryManagedOverride.
			while (t != null && t.GetCustomAttribute<RegisterAttribute> (false) is not { DoNotGenerateAcw: true })
				t = t.BaseType;
			var cls = FindClass (t.GetCustomAttribute<RegisterAttribute> (false).Name);
			return StartCreateInstance (cls, GetMethodID (cls, "<init>", jniCtorSignature), constructorParameters);
		}

		/// <summary>
		/// The constructor already ran in StartCreateInstance, so these do nothing; in
		/// Xamarin.Android, StartCreateInstance only allocates the object and FinishCreateInstance
		/// invokes the constructor.
		/// </summary>
		public static unsafe void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, JValue* constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, IntPtr jclass, IntPtr constructorId, params JValue[] constructorParameters) { }
		public static unsafe void FinishCreateInstance (IntPtr instance, string jniCtorSignature, JValue* constructorParameters) { }
		public static void FinishCreateInstance (IntPtr instance, string jniCtorSignature, params JValue[] constructorParameters) { }

		public static IntPtr NewObject (IntPtr jclass, IntPtr jmethod, params JValue[] parms) => StartCreateInstance (jclass, jmethod, parms);

		// ---- fields ----

		static object FieldValue (IntPtr jobject, IntPtr jfieldID) =>
			((FieldInfo) ((JMember) Deref (jfieldID)).Member).GetValue (jobject == IntPtr.Zero ? null : Deref (jobject));

		public static IntPtr GetObjectField (IntPtr jobject, IntPtr jfieldID) => Ref (FieldValue (jobject, jfieldID));
		public static IntPtr GetStaticObjectField (IntPtr jclass, IntPtr jfieldID) => Ref (FieldValue (IntPtr.Zero, jfieldID));
		public static int GetIntField (IntPtr jobject, IntPtr jfieldID) => Convert.ToInt32 (FieldValue (jobject, jfieldID));
		public static float GetFloatField (IntPtr jobject, IntPtr jfieldID) => Convert.ToSingle (FieldValue (jobject, jfieldID));
		public static double GetDoubleField (IntPtr jobject, IntPtr jfieldID) => Convert.ToDouble (FieldValue (jobject, jfieldID));

		static void Set (IntPtr jobject, IntPtr jfieldID, object value)
		{
			var f = (FieldInfo) ((JMember) Deref (jfieldID)).Member;
			f.SetValue (f.IsStatic ? null : Deref (jobject), value == null || f.FieldType.IsInstanceOfType (value) ? value : Convert.ChangeType (value, f.FieldType));
		}

		public static void SetField (IntPtr jobject, IntPtr jfieldID, IntPtr value) => Set (jobject, jfieldID, Deref (value));
		public static void SetField (IntPtr jobject, IntPtr jfieldID, int value) => Set (jobject, jfieldID, value);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, float value) => Set (jobject, jfieldID, value);
		public static void SetField (IntPtr jobject, IntPtr jfieldID, double value) => Set (jobject, jfieldID, value);

		// ---- arrays ----

		public static IntPtr NewArray<T> (T[] array)
		{
			if (array == null)
				return IntPtr.Zero;
			var copy = new object [array.Length];
			for (int i = 0; i < array.Length; i++)
				copy [i] = array [i] is IJavaObject j ? Deref (j.Handle) : array [i];
			return Ref (typeof (T).IsPrimitive || typeof (T) == typeof (string) ? array.Clone () : copy);
		}

		public static void CopyArray<T> (IntPtr src, T[] dest)
		{
			if (src == IntPtr.Zero || dest == null)
				return;
			var a = (Array) Deref (src);
			for (int i = 0; i < dest.Length && i < a.Length; i++)
				dest [i] = (T) FromJava (a.GetValue (i), typeof (T));
		}

		/// <summary>
		/// The transfer argument is ignored here as well.
		/// </summary>
		public static Array GetArray (IntPtr array_ptr, JniHandleOwnership transfer, Type element_type)
		{
			var a = (Array) Deref (array_ptr);
			if (a == null)
				return null;
			var res = Array.CreateInstance (element_type, a.Length);
			for (int i = 0; i < a.Length; i++)
				res.SetValue (FromJava (a.GetValue (i), element_type), i);
			return res;
		}


		/// <summary>A Java-side value as the managed type asks for it (wrapping Java objects).</summary>
		public static object FromJava (object value, Type type)
		{
			if (value == null || value is IJavaObject && type.IsInstanceOfType (value))
				return value;
			if (typeof (IJavaObject).IsAssignableFrom (type))
				return Java.Lang.Object.GetObject (Ref (value), type);
			if (type.IsInstanceOfType (value))
				return value;
			return Convert.ChangeType (value, type);
		}

		// ---- wrapping: the managed binding type for a Java object ----

		static Dictionary<string, List<Type>> Bindings ()
		{
			lock (gate) {
				if (bindings != null)
					return bindings;
			}
			var map = new Dictionary<string, List<Type>> ();
			foreach (var a in AppDomain.CurrentDomain.GetAssemblies ()) {
				Type[] types;
				try { types = a.GetTypes (); } catch (ReflectionTypeLoadException e) { types = e.Types.Where (x => x != null).ToArray (); }
				foreach (var t in types) {
					var r = t.GetCustomAttribute<RegisterAttribute> (false);
					if (r == null || !r.Name.Contains ('/'))
						continue;
					if (!map.TryGetValue (r.Name, out var l))
						map [r.Name] = l = new List<Type> ();
					l.Add (t);
				}
			}
			lock (gate) bindings = map;
			return map;
		}

		internal static void ForgetBindings () { lock (gate) bindings = null; }

		/// <summary>The most specific concrete managed type bound to the Java object's class (or one of
		/// its bases and interfaces) that is assignable to the requested type.</summary>
		internal static Type WrapperType (object javaObject, Type requested)
		{
			var map = Bindings ();
			var chain = new List<Type> ();
			for (var t = javaObject.GetType (); t != null; t = t.BaseType)
				chain.Add (t);
			chain.AddRange (javaObject.GetType ().GetInterfaces ());
			foreach (var t in chain) {
				if (!map.TryGetValue (JavaName (t), out var cands)) {
					ForgetBindings ();
					map = Bindings ();
					if (!map.TryGetValue (JavaName (t), out cands))
						continue;
				}
				var w = cands.Where (requested.IsAssignableFrom).Select (Concrete).FirstOrDefault (x => x != null);
				if (w != null)
					return w;
			}
			return Concrete (requested);
		}

		static Type Concrete (Type t)
		{
			if (!t.IsInterface && !t.IsAbstract)
				return t;
			var name = t.IsInterface ? t.GetCustomAttribute<RegisterAttribute> (false)?.Connector : null;
			return (name != null ? t.Assembly.GetType (name, false) : null) ?? t.Assembly.GetType (t.FullName + "Invoker", false);
		}
	}
}
