using Android.App;
using Android.OS;
using Android.Widget;

namespace fentator
{
    /// <summary>
    /// Renewal screen; mode "expired" says that the licence of logic.productname has expired.
    /// </summary>
    [Activity(Label = "Renew")]
    public class activity_renewal : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.dialog_renew);

            if (Intent.GetStringExtra("mode") == "expired")
            {
                FindViewById<TextView>(Resource.Id.txtDetails).Text = "The licence of " + logic.productname + " has expired.";
            }
        }
    }
}
