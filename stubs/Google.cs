// Stand-in for Google Play services and Firebase: availability from StandIn.Device, a token made
// once per device, and topic subscriptions written to the screen log.
using Android.Content;
using StandIn;

namespace Android.Gms.Common
{
    public class ConnectionResult
    {
        public const int ServiceMissing = 1;
        public const int Success = 0;
    }

    public class GoogleApiAvailability
    {
        public static GoogleApiAvailability Instance { get; } = new GoogleApiAvailability();

        public int IsGooglePlayServicesAvailable(Context context)
        {
            return Device.PlayServicesAvailable ? ConnectionResult.Success : ConnectionResult.ServiceMissing;
        }
    }
}

namespace Firebase.Iid
{
    public class FirebaseInstanceId
    {
        public static FirebaseInstanceId Instance { get; } = new FirebaseInstanceId();

        public string Token
        {
            get { return Device.Token; }
        }
    }
}

namespace Firebase.Messaging
{
    public class FirebaseMessaging
    {
        public static FirebaseMessaging Instance { get; } = new FirebaseMessaging();

        public void SubscribeToTopic(string topic)
        {
            Device.Write("subscribe: " + topic);
        }
    }
}
