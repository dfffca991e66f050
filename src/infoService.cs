/*
 * Info screen that fills a title and a details text from the "info" extra of its intent, naming
 * logic.productname and, for "about", logic.versionName.
 */
using Android.App;
using Android.OS;
using Android.Widget;

namespace fentator
{
    /// <summary>
    /// Shows what the "info" extra asks for: "licerr" a licence error, "about" the product and
    /// its version.
    /// </summary>
    [Activity(Label = "Info")]
    public class infoService : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            SetContentView(Resource.Layout.infoService);

            var txtTitle = FindViewById<TextView>(Resource.Id.txtTitle);
            var txtDetails = FindViewById<TextView>(Resource.Id.txtDetails);
            // Any other value, or no extra at all, matches no case, so neither text is set here.
            switch (Intent.GetStringExtra("info"))
            {
                case "licerr":
                    txtTitle.Text = "Licence error";
                    txtDetails.Text = "The licence of " + logic.productname + " could not be verified.";
                    break;
                case "about":
                    txtTitle.Text = logic.productname;
                    txtDetails.Text = "Version " + logic.versionName;
                    break;
            }
        }
    }
}
