/*
 * Registers no Java package mappings and offers a lookup that turns a mapped name into a Type.
 */
using System;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
				new string [0],
				new Converter<string, Type> [0]);
		}

		static Type Lookup (string[] mappings, string javaType)
		{
			string type = TypeManager.LookupTypeMapping (mappings, javaType);
			// Yields null when there is no mapping or the type cannot load.
			return type != null ? Type.GetType (type) : null;
		}
	}
}
