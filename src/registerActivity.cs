using Android.App;
using Android.OS;
using Android.Widget;

namespace fentator
{
    /// <summary>
    /// The registration screen, for the product in logic.productname.
    /// </summary>
    [Activity(Label = "Register")]
    public class registerActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.registerServices);

            FindViewById<TextView>(Resource.Id.txtTitle).Text = logic.productname;
        }
    }
}
