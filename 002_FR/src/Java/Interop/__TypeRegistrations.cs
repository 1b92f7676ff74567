/*
 * Registers Java package type mappings with the runtime; both lists passed are empty.
 */
using System;
using System.Runtime.CompilerServices;
using Android.Runtime;
using Java.Interop;


namespace Java.Interop {
	class __TypeRegistrations {

		/// <summary>
		/// Returns null when javaType has no mapping, otherwise the result of Type.GetType on the
		/// mapped name.
		/// </summary>
		static Type Lookup (string[] mappings, string javaType)
		{
			string result = TypeManager.LookupTypeMapping (mappings, javaType);

			return result == null ? null : Type.GetType (result);
		}

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new string[] {
					} ,
					new Converter<string, Type>[] {
					}
			);

		}

	}
}
