using Android.App;
using Android.OS;
using Android.Widget;

namespace fentator
{
    /// <summary>
    /// The main screen, opened after a valid licence; its button leads to the other products.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class MainActivity : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.Main);

            var btnOtherProducts = FindViewById<Button>(Resource.Id.btnView);
            btnOtherProducts.Click += (sender, e) => StartActivity(typeof(activity_other_products));
        }
    }
}
