// Stand-in for Xamarin.Android's Android.Runtime support types (attributes, handles, JValue).
using System;

namespace Android.Runtime
{
	[AttributeUsage (AttributeTargets.Class | AttributeTargets.Interface | AttributeTargets.Method | AttributeTargets.Constructor | AttributeTargets.Property | AttributeTargets.Field, AllowMultiple = false)]
	public sealed class RegisterAttribute : Attribute
	{
		public RegisterAttribute (string name) { Name = name; }
		public RegisterAttribute (string name, string signature, string connector) : this (name) { Signature = signature; Connector = connector; }
		public string Name { get; }
		public string Signature { get; set; }
		public string Connector { get; set; }
		public bool DoNotGenerateAcw { get; set; }
		public int ApiSince { get; set; }
	}

	[AttributeUsage (AttributeTargets.Assembly)]
	public sealed class ResourceDesignerAttribute : Attribute
	{
		public ResourceDesignerAttribute (string fullName) { FullName = fullName; }
		public string FullName { get; }
		public bool IsApplication { get; set; }
	}

	public static class ResourceIdManager
	{
		/// <summary>
		/// Does nothing here; Xamarin.Android's version renumbers library resource ids through the
		/// app's resource designer.
		/// </summary>
		public static void UpdateIdValues () { }
	}

	public enum JniHandleOwnership { DoNotTransfer = 0, TransferLocalRef = 1, TransferGlobalRef = 2 }

	public interface IJavaObject : IDisposable
	{
		IntPtr Handle { get; }
	}

	/// <summary>One JNI argument slot; unmanaged so bindings can stackalloc it.</summary>
	public struct JValue
	{
		internal long J;
		internal double D;
		internal IntPtr L;

		public JValue (bool value) : this () { J = value ? 1 : 0; }
		public JValue (sbyte value) : this () { J = value; }
		public JValue (char value) : this () { J = value; }
		public JValue (short value) : this () { J = value; }
		public JValue (int value) : this () { J = value; }
		public JValue (long value) : this () { J = value; }
		public JValue (float value) : this () { D = value; }
		public JValue (double value) : this () { D = value; }
		public JValue (IntPtr value) : this () { L = value; }
		public JValue (IJavaObject value) : this () { L = value == null ? IntPtr.Zero : value.Handle; }
	}

	public static class JNINativeWrapper
	{
		/// <summary>
		/// Returns dlg unchanged; Xamarin.Android wraps it so managed exceptions are caught before
		/// reaching Java.
		/// </summary>
		public static Delegate CreateDelegate (Delegate dlg) { return dlg; }
	}
}
