/*
 * Passes package type mappings to TypeManager, here both arrays empty, and resolves a Java type
 * name to a managed Type.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string[]{ 
				},
				new global::System.Converter<string, global::System.Type>[]{ 
				});
		}

		static global::System.Type Lookup (string[] mappings, string javaType)
		{
			var t = TypeManager.LookupTypeMapping (mappings, javaType);
			// No mapping yields null rather than calling Type.GetType.
			if (t == null)
				return null;
			return global::System.Type.GetType (t);
		}
	}
}
