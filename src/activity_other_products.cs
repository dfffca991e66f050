/*
 * Shows a grid of related apps and web links, plus call, SMS, mail, about and share buttons, and
 * routes each tap to an external intent. Grid taps are dispatched on the tapped cell's title text,
 * so the names in getGridValueInformation must match the switch cases in OnGridView_ItemClicked.
 * One entry either launches an installed app or downloads its APK into a Downloads folder with a
 * WebClient while a dialog shows progress. downloadApp, downloadFile, the dialog's cancel button
 * and setStatus share txtStatus, webClient and cancelDownload, and downloadApp must bind txtStatus
 * before any status is written.
 */
using System.Collections.Generic;
using Android.Content;
using Android.Content.PM;
using Android.Net;
using Android.OS;
using Android.Support.V7.App;
using Android.Support.V7.Widget;
using Android.Views;
using Android.Widget;
using Java.IO;
using Java.Util;
using System;
using System.Net;
using System.IO;
using Android.App;
using Environment = Android.OS.Environment;
using IOException = System.IO.IOException;
using Stream = System.IO.Stream;
using Application = Android.App.Application;

namespace fentator
{
    [ Activity(Label = "Othre Zenith Products", MainLauncher = false, Theme = "@style/Theme.DesignPT")]
    public class activity_other_products : AppCompatActivity
    {

        /// <summary>
        /// Status label inside the download dialog. It is bound by downloadApp and written only
        /// through setStatus.
        /// </summary>
        TextView txtStatus;
        public static string SHARED_PROVIDER_AUTHORITY = "com.google.firebase.fileProvider";
        /// <summary>
        /// Set by the dialog's cancel button and cleared at the start of each downloadFile. The
        /// completion handler checks it to tell a user cancel apart from an error.
        /// </summary>
        bool cancelDownload = false;
        /// <summary>
        /// Holds the client of the current download so the cancel button can reach it.
        /// </summary>
        WebClient webClient;

        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);

            SetContentView(Resource.Layout.layout_other_products);

            var toolbar = FindViewById<Android.Support.V7.Widget.Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);
            SupportActionBar.SetDisplayHomeAsUpEnabled(true);

            // Cell data comes from the fixed list in getGridValueInformation, and taps are routed
            // by the title text each cell shows.
            List<GridValues> obj = getGridValueInformation();
            ExpandableHeightGridView gridView = FindViewById<ExpandableHeightGridView>(Resource.Id.gridview_info);
            gridView.Expanded = true;
            gridView.Adapter = new myGVItemAdapter(this, obj);

            gridView.ItemClick += OnGridView_ItemClicked;

            //******************************************************************************************
            var btnCall = FindViewById<ImageButton>(Resource.Id.btnCall);
            btnCall.Click += btnCall_Click;

            var btnSMS = FindViewById<ImageButton>(Resource.Id.btnSMS);
            btnSMS.Click += btnSms_Click;

            var btnContact = FindViewById<ImageButton>(Resource.Id.CONTACT_US);
            btnContact.Click += btnMail_Click;

            var btnAbout = FindViewById<ImageButton>(Resource.Id.ABOUT_US);
            btnAbout.Click += btnAbout_Click;

            var btnShare = FindViewById<ImageButton>(Resource.Id.SHARE_APP);
            btnShare.Click += BtnShare_Click;

        }

        private void BtnShare_Click(object sender, EventArgs e)
        {
            // Opens the system chooser, so the user picks which app shares the plain-text message
            // and store link.
            Intent sintent = new Intent(Intent.ActionSend);
            sintent.SetType("text/plain");
            sintent.PutExtra(Intent.ExtraSubject, "Hey, I find ZENITH COMBO APP very useful for LIC advisors");
            sintent.PutExtra(Intent.ExtraText, "Hey, I find ZENITH COMBO APP very useful for LIC advisors. Download from PlayStore " + "https://play.google.com/store/apps/details?id=com.bliss.combo");
            StartActivity(Intent.CreateChooser(sintent, "Share via"));
        }

        private void btnAbout_Click(object sender, System.EventArgs e)
        {
            // Opens infoService with info=about, and the slide animations replace the default
            // transition.
            var intent = new Intent(this, typeof(infoService));
            intent.PutExtra("info", "about");
            intent.SetFlags(ActivityFlags.NewTask);
            StartActivity(intent);
            this.OverridePendingTransition(Resource.Animation.slide_new_page_right_to_left, Resource.Animation.slide_new_page_ht_out);
        }

        private void btnMail_Click(object sender, System.EventArgs e)
        {
            // ACTION_SEND with the message/rfc822 type narrows the offered handlers to email apps.
            // Only the recipient is prefilled.
            var intent = new Intent(Intent.ActionSend);
            intent.PutExtra(Intent.ExtraEmail, new[] { "info@zenith-software.example" });
            intent.SetType("message/rfc822");
            StartActivity(intent);
        }

        private void btnSms_Click(object sender, System.EventArgs e)
        {
            // SENDTO with an smsto: Uri opens a messaging app addressed to the number without
            // sending anything.
            Android.Net.Uri uri = Android.Net.Uri.Parse("smsto:+910000000000");
            Intent smsIntent = new Intent(Intent.ActionSendto, uri);
            StartActivity(smsIntent);
        }

        private void btnCall_Click(object sender, System.EventArgs e)
        {
            // ACTION_DIAL only fills the number into the dialer, so no call permission is needed.
            Android.Net.Uri uri = Android.Net.Uri.Parse("tel:+910000000000");
            var intent = new Intent(Intent.ActionDial);
            intent.SetData(uri);
            StartActivity(intent);
        }

        private void OnGridView_ItemClicked(object sender, AdapterView.ItemClickEventArgs e)
        {
            Android.Net.Uri uri = null;
            Intent intent;
            // Dispatch compares the tapped cell's titleTv text exactly against the cases below. A
            // title with no matching case does nothing.
            string title = e.View.FindViewById<TextView>(Resource.Id.titleTv).Text;

            switch (title)
            {
                case "Zenith Smart SMS":
                    // If the package is installed it is launched. Otherwise its APK is downloaded
                    // and the install dialog flow starts.
                    if (isAppInstalled("com.bliss.smarsms"))
                    {
                        openApp("com.bliss.smarsms");
                        break;
                    }
                    downloadApp("https://downloads.zenith-software.example/profile/com.bliss.smartsms.apk");
                    break;
                case "Zenith FinExpress":
                    // There is no install check here, because openApp falls back to the store page
                    // when the package has no launch intent.
                    openApp("com.bliss.finexpress");
                    break;
                case "Buy LIC Merchandise":
                    uri = Android.Net.Uri.Parse("http://shop.zenith-software.example");
                    intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                    break;
                case "Zenith Software":
                    uri = Android.Net.Uri.Parse("http://www.zenith-software.example");
                    intent = new Intent(Intent.ActionView, uri);
                    StartActivity(intent);
                    break;
            }

        }

        /// <summary>
        /// Launches packageName, or its store page when it has no launch intent, passing the
        /// machine id and mode=combo as extras. When check is true, packageName holds two
        /// alternatives separated by '~', and the first installed one is used, for example "a~b"
        /// with only b installed opens b; the first one is kept when neither is installed.
        /// </summary>
        private void openApp(string packageName, bool check = false)
        {
            if (check)
            {
                string[] package = packageName.Split('~');
                if (isAppInstalled(package[0]))
                    packageName = package[0];
                else if (isAppInstalled(package[1]))
                    packageName = package[1];
                else
                    packageName = package[0];
            }

            try
            {
                // Stores the machine id under CID in shared preferences before launching. Any
                // failure here is swallowed, so the launch still goes ahead.
                var editor = Application.Context.GetSharedPreferences("BLISS_PREFS", Android.Content.FileCreationMode.WorldReadable).Edit();
                editor.PutString("CID", logic.machine_id);
                editor.Apply();
            }
            catch
            {

            }

            Intent intent = PackageManager.GetLaunchIntentForPackage(packageName);
            if (intent == null)
            {
                intent = new Intent(Intent.ActionView, Android.Net.Uri.Parse("market://details?id=" + packageName));
            }
            intent.PutExtra("id", logic.machine_id);
            intent.PutExtra("mode", "combo");
            StartActivity(intent);
        }

        private Boolean isAppInstalled(string packageName)
        {
            var pm = PackageManager;
            bool installed = false;
            try
            {
                // GetPackageInfo throws NameNotFoundException for an unknown package, so reaching
                // the next line means the package is installed. Other exceptions propagate to the
                // caller.
                pm.GetPackageInfo(packageName, PackageInfoFlags.Activities);
                installed = true;
            }
            catch (PackageManager.NameNotFoundException)
            {
                installed = false;
            }
            return installed;
        }

        private List<GridValues> getGridValueInformation()
        {
            // Each Name must equal a case in OnGridView_ItemClicked, which matches on the cell's
            // title text.
            List<GridValues> InformationList = new List<GridValues>();
            InformationList.Add(new GridValues
            {
                Name = "Zenith FinExpress",
                ImageID = 2131231135,
                color = "#298fcc"
            });
            InformationList.Add(new GridValues
            {
                Name = "Zenith Smart SMS",
                ImageID = 2131231124,
                color = "#298fcc"
            });
            InformationList.Add(new GridValues
            {
                Name = "Buy LIC Merchandise",
                ImageID = 2131230825,
                color = "#fcd116"
            });
            InformationList.Add(new GridValues
            {
                Name = "Zenith Software",
                ImageID = 2131231132,
                color = "#ff8a00"
            });

            return InformationList;
        }

        void downloadApp(string url)
        {
            // The dialog view is inflated and txtStatus bound before downloadFile starts, because
            // the download callbacks write to txtStatus.
            View view = LayoutInflater.Inflate(Resource.Layout.download_dialog, null);
            txtStatus = view.FindViewById<TextView>(Resource.Id.dialog_text);
            // downloadFile returns once the transfer is queued, so the dialog is built and shown
            // while the download runs.
            downloadFile(url);

            // The dialog's only button cancels the download. It stops and disposes the client,
            // then sets cancelDownload so the completion handler takes the cancel branch and
            // leaves the file alone.
            new Android.Support.V7.App.AlertDialog.Builder(this).SetPositiveButton("Cancel Download", (sender, args) =>
            {
                if (webClient != null)
                {
                    webClient.CancelAsync();
                    webClient.Dispose();
                }
                cancelDownload = true;
                logic.msg(this, "Download canceled");
            }).SetTitle("Download Zenith Smart SMS").SetView(view).Show();
        }

        /// <summary>
        /// The parameter is the download URL. The file is saved under the fixed apkname in the
        /// Downloads folder of external storage. DownloadFileAsync returns at once, so results
        /// arrive only through the two event handlers.
        /// </summary>
        void downloadFile(string fileName)
        {
            string sdCardPath = Environment.ExternalStorageDirectory.AbsolutePath;
            // The trailing slash matters, because later paths are built by concatenating path +
            // apkname.
            var path = Path.Combine(sdCardPath, "Downloads/");

            // Reset here so a cancel from an earlier download does not mark this one as cancelled.
            cancelDownload = false;
            string apkname = "com.bliss.smarsms.apk";

            try
            {
                if (!System.IO.Directory.Exists(path))
                {
                    System.IO.Directory.CreateDirectory(path);
                }

                using (webClient = new WebClient())
                {

                    // setStatus posts each progress update to the UI thread, for example
                    // "Downloading : 42%".
                    webClient.DownloadProgressChanged += (sender, e) =>
                      setStatus("Downloading : " + e.ProgressPercentage.ToString() + "%");

                    webClient.DownloadFileCompleted += (sender, e) =>
                    {
                        // There are three outcomes. A user cancel only shows a message, a success
                        // starts the installer, and any error or other cancellation deletes the
                        // partial file and reports it.
                        if (!cancelDownload)
                        {
                            if (e.Error == null && !e.Cancelled)
                            {
                                setStatus("Download completed");
                                Java.IO.File apkFile = new Java.IO.File(path + apkname);
                                if ((int)Android.OS.Build.VERSION.SdkInt >= 24)
                                {
                                    Android.Net.Uri apkUri = fileProvider.GetPhotoUri(this, apkFile);
                                    Intent installIntent = new Intent(Intent.ActionInstallPackage);
                                    installIntent.SetData(apkUri);
                                    installIntent.SetFlags(ActivityFlags.GrantReadUriPermission);
                                    StartActivity(installIntent);
                                }
                                else
                                {
                                    Android.Net.Uri apkUri = Android.Net.Uri.FromFile(apkFile);
                                    Intent installIntent = new Intent(Intent.ActionView);
                                    installIntent.SetDataAndType(apkUri, "application/vnd.android.package-archive");
                                    installIntent.SetFlags(ActivityFlags.NewTask);
                                    StartActivity(installIntent);
                                }
                            }
                            else
                            {
                                if (System.IO.File.Exists(Path.Combine(path + apkname)))
                                    System.IO.File.Delete(Path.Combine(path + apkname));

                                setStatus("Error: File not found");
                                return;
                            }
                        }
                        else
                        {
                            setStatus("Download canceled");
                            return;
                        }
                    };

                    // fileName is parsed as an absolute URI. A malformed one throws
                    // UriFormatException, which the general catch below handles.
                    webClient.DownloadFileAsync(new System.Uri(fileName), Path.Combine(path + apkname));
                    
                }
            }
            catch (WebException)
            {
                // Errors during the transfer itself arrive through e.Error in the completion
                // handler, not here.
                setStatus("Error: Invalid import file.");
            }
            catch
            {
                setStatus("Download failed, please contact support.");
            }
        }

        /// <summary>
        /// All status writes go through here so that WebClient events can update the label from any
        /// thread. txtStatus must already be bound by downloadApp.
        /// </summary>
        void setStatus(string status)
        {
            RunOnUiThread(() => txtStatus.Text = status);
        }
    }
}
