// Stand-in for Xamarin.Android's Java.Lang.Object / Java.Lang.Enum: a managed peer over a handle of the
// JNI bridge's object table (framework stand-ins made with the default constructor are their own Java side).
using System;
using Android.Runtime;

namespace Java.Lang
{
	[Register ("java/lang/Object", DoNotGenerateAcw = true)]
	public partial class Object : IJavaObject, IDisposable
	{
		IntPtr handle;

		public Object ()
		{
			handle = JNIEnv.Ref (this);
		}

		public Object (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle != IntPtr.Zero)
				SetHandle (handle, transfer);
		}

		public IntPtr Handle => handle;

		protected virtual IntPtr ThresholdClass => JNIEnv.FindClass ("java/lang/Object");

		protected virtual Type ThresholdType => typeof (Object);

		protected void SetHandle (IntPtr value, JniHandleOwnership transfer)
		{
			handle = value;
			JNIEnv.RegisterPeer (value, this);
		}

		public static T GetObject<T> (IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return (T) GetObject (handle, typeof (T));
		}

		public static T GetObject<T> (IntPtr jnienv, IntPtr handle, JniHandleOwnership transfer) where T : class
		{
			return GetObject<T> (handle, transfer);
		}

		/// <summary>The existing peer of the Java object, or a new wrapper of its bound type.</summary>
		public static object GetObject (IntPtr handle, Type type)
		{
			if (handle == IntPtr.Zero)
				return null;
			var java = JNIEnv.Deref (handle);
			var peer = JNIEnv.PeerOf (java);
			if (peer != null && type.IsInstanceOfType (peer))
				return peer;
			if (!(java is IJavaObject) && type.IsInstanceOfType (java))
				return java;
			var wrapper = JNIEnv.WrapperType (java, type);
			try {
				return Activator.CreateInstance (wrapper, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic,
					null, new object[] { handle, JniHandleOwnership.DoNotTransfer }, null);
			} catch (System.Reflection.TargetInvocationException e) {
				// an invoker's Validate throws InvalidCastException: the caller sees that, not the reflection wrapper
				System.Runtime.ExceptionServices.ExceptionDispatchInfo.Capture (e.InnerException).Throw ();
				throw;
			}
		}

		public void Dispose ()
		{
			Dispose (true);
			GC.SuppressFinalize (this);
		}

		protected virtual void Dispose (bool disposing)
		{
			if (handle != IntPtr.Zero)
				JNIEnv.UnregisterPeer (handle, this);
			handle = IntPtr.Zero;
		}

		/// <summary>A peer of a library object prints the Java side's toString().</summary>
		public override string ToString ()
		{
			var java = handle == IntPtr.Zero ? null : JNIEnv.Deref (handle);
			return java == null || ReferenceEquals (java, this) ? base.ToString () : java.ToString ();
		}
	}

	[Register ("java/lang/Enum", DoNotGenerateAcw = true)]
	public abstract class Enum : Object
	{
		protected Enum (IntPtr javaReference, JniHandleOwnership transfer) : base (javaReference, transfer) { }
	}
}

namespace Java.Interop
{
	public static class TypeManager
	{
		public static void RegisterPackages (string[] packages, Converter<string, Type>[] lookups) { }

		/// <summary>Mappings are "java/name:Managed.Type, Assembly" entries.</summary>
		public static string LookupTypeMapping (string[] mappings, string javaType)
		{
			foreach (var m in mappings)
				if (m.StartsWith (javaType + ":", StringComparison.Ordinal))
					return m.Substring (javaType.Length + 1);
			return null;
		}
	}
}
