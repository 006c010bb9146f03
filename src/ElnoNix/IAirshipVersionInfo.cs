/*
 * Declares the C# side of a Java interface with two version strings, each getter tied by Register
 * to its Java name and signature.
 */
using Android.Runtime;

namespace ElnoNix {
	[global::Android.Runtime.Register ("com/elnonix/AirshipVersionInfo", DoNotGenerateAcw=true)]
	public interface IAirshipVersionInfo {
		string AirshipVersion {
			[global::Android.Runtime.Register ("getAirshipVersion", "()Ljava/lang/String;", "")] get;
		}

		string PackageVersion {
			[global::Android.Runtime.Register ("getPackageVersion", "()Ljava/lang/String;", "")] get;
		}
	}
}
