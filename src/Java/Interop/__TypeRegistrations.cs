/*
 * Registers one Java package path with the type manager and supplies a lookup that maps Java class
 * names in that package to binding types. The mapping table is built on first lookup and then
 * reused.
 */
using System;using Android.Runtime;

namespace Java.Interop {
	internal class __TypeRegistrations {
		public static void RegisterPackages ()
		{
			TypeManager.RegisterPackages(
				new[] {
					"com/elnonix/push/fcm",
				},
				new Converter<string, Type>[] {
					lookup_com_elnonix_push_fcm_package,
				}
			);
		}
		static string[] package_com_elnonix_push_fcm_mappings;
		static Type lookup_com_elnonix_push_fcm_package (string klass)
		{
			// Built lazily, so the strings are allocated only once a class from this package is
			// looked up.
			if (package_com_elnonix_push_fcm_mappings == null) {
				package_com_elnonix_push_fcm_mappings = new string[]{
					"com/elnonix/push/fcm/AirshipFirebaseIntegration:ElnoNix.Push.Fcm.AirshipFirebaseIntegration",
					"com/elnonix/push/fcm/AirshipFirebaseMessagingService:ElnoNix.Push.Fcm.AirshipFirebaseMessagingService",
					"com/elnonix/push/fcm/BuildConfig:ElnoNix.Push.Fcm.BuildConfig",
					"com/elnonix/push/fcm/FcmPushProvider:ElnoNix.Push.Fcm.FcmPushProvider",
				};
			}
			return Lookup (package_com_elnonix_push_fcm_mappings, klass);
		}
		static Type Lookup (string[] mappings, string javaType)
		{
			string fullName = TypeManager.LookupTypeMapping (mappings, javaType);
			// An unmapped class gives null; the names carry no assembly, so Type.GetType searches
			// only the calling assembly and the core library.
			return fullName == null ? null : Type.GetType (fullName);
		}
	}
}
