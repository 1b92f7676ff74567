// Stand-in for Xamarin.Android's JavaList: java.util.List on the Java side is a System.Collections.ArrayList
// of Java-side objects.
using System;
using System.Collections;
using System.Collections.Generic;

namespace Android.Runtime
{
	public class JavaList : ArrayList
	{
		public static IntPtr ToLocalJniHandle (IList items)
		{
			if (items == null)
				return IntPtr.Zero;
			var list = new ArrayList ();
			foreach (var item in items)
				list.Add (item is IJavaObject j ? JNIEnv.Deref (j.Handle) : item);
			return JNIEnv.Ref (list);
		}
	}

	public class JavaList<T> : List<T>
	{
		public static IntPtr ToLocalJniHandle (IList<T> items) => JavaList.ToLocalJniHandle (items == null ? null : new List<T> (items));

		/// <summary>
		/// Ignores transfer and copies the items; Xamarin.Android wraps the live Java list and
		/// honours transfer.
		/// </summary>
		public static JavaList<T> FromJniHandle (IntPtr handle, JniHandleOwnership transfer)
		{
			if (handle == IntPtr.Zero)
				return null;
			var res = new JavaList<T> ();
			foreach (var item in (IEnumerable) JNIEnv.Deref (handle))
				res.Add ((T) JNIEnv.FromJava (item, typeof (T)));
			return res;
		}
	}
}
