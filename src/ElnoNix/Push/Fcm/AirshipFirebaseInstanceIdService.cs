/*
 * Empty class whose only role is to carry a priority -1 intent filter for the Firebase instance-id
 * event.
 */
#pragma warning disable 1591

namespace ElnoNix.Push.Fcm {
	[global::Android.Runtime.PreserveAttribute (AllMembers=true)]
	[global::Android.App.IntentFilter(new string[] {"com.google.firebase.INSTANCE_ID_EVENT"}, Priority = -1)]
	public class AirshipFirebaseInstanceIdService {
	}
}
