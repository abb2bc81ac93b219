/*
 * Registers a name-based lookup for the com/braintreepayments/api Java package. This lets the
 * runtime find the managed type for a Java class name from that package through a table of
 * "java:managed" pairs.
 */
using System;
using System.Linq;
using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {

		static string[] package_com_braintreepayments_api_mappings;

		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages (
					new [] { "com/braintreepayments/api"},
					new [] {
					(Converter<string, Type>) lookup_com_braintreepayments_api_package,
				}
			);
		}

		[global::System.Diagnostics.CodeAnalysis.UnconditionalSuppressMessage ("Trimming", "IL2057")]
		static Type? Lookup (string[] mappings, string javaType)
		{
			var managedType = TypeManager.LookupTypeMapping (mappings, javaType);
			// Java names missing from the table yield null instead of a type.
			if (managedType == null)
				return null;
			return Type.GetType (managedType);
		}

		static Type? lookup_com_braintreepayments_api_package (string klass)
		{
			// The table is built on the first lookup. Its one entry maps the nested Java Companion
			// class to the managed name after the colon.
			if (package_com_braintreepayments_api_mappings == null)
				package_com_braintreepayments_api_mappings = new string [] {
					"com/braintreepayments/api/BraintreeRequestCodes$Companion:Com.Braintreepayments.Api.IBraintreeRequestCodes/Companion",
				};

			return Lookup (package_com_braintreepayments_api_mappings, klass);
		}
	}
}
