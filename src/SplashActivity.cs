/*
 * Runs the splash screen: each time it resumes, it asks for a fixed set of Android permissions
 * through PermissionUtils, which reports back through the PermissionResultCallback methods, and
 * the first full grant starts a licence check on a worker thread. That check fills shared static
 * fields on logic (paths, machine id, version, product name and code) and asks
 * BlissRegistrationMobile about the first product, then disposes it and asks about a second
 * product if the first fails. validateRegistration turns each reply string into registered, mode,
 * renewal and trial state. The outcome decides whether MainActivity, registerActivity,
 * activity_renewal or infoService is started. A denied or partial grant shows a dialog that leads
 * to the app's settings page.
 */
using System;
using System.Collections.Generic;

using Android.App;
using Android.Content;
using FentaTor;
using Android;
using Android.Net;
using Android.Support.V4.App;
using Android.OS;
using Android.Content.PM;
using Android.Support.Design.Widget;
using Android.Graphics;
using Android.Runtime;
using BLISSAndroid;
using System.Threading;
using RestSharp;
using Newtonsoft.Json;
using Android.Provider;
using Environment = Android.OS.Environment;
using System.Linq;
using Android.Util;
using static Java.Util.Jar.Attributes;



namespace fentator
{
    /// <summary>
    /// NoHistory drops the splash from the back stack once another activity is started from it.
    /// </summary>
    [Activity(Theme = "@style/Theme.Splash", MainLauncher = true, NoHistory = true)]
    public class SplashActivity : Activity, ActivityCompat.IOnRequestPermissionsResultCallback, PermissionResultCallback
    {
        private const int RequestLocationId = 0;


        PermissionUtils permission;
        List<string> permissions = new List<string>();
        /// <summary>
        /// One registration client serves both product checks; checkRegistration disposes it
        /// between the first and second attempt.
        /// </summary>
        BLISSAndroid.BlissRegistrationMobile bl = new BlissRegistrationMobile();
        private Boolean licenseError = false;
        /// <summary>
        /// Set only by showRenew; once true, checkRegistration will not open MainActivity even when
        /// validateRegistration returns true, because a register or renewal screen was already
        /// started.
        /// </summary>
        private Boolean showError = false;
        /// <summary>
        /// Stays 1 until the first permission grant, which guards the single start of
        /// checkRegistration.
        /// </summary>
        int count = 1;

        protected override void OnCreate(Bundle bundle)
        {

            base.OnCreate(bundle);
            SetContentView(Resource.Layout.activity_splash);
        }

        public void PermissionGranted(int request_code)
        {
            // Only the first grant starts the licence check; it runs on a worker thread and posts
            // UI work through RunOnUiThread. count is raised here, before the thread starts, so a
            // grant reported again, such as from another OnResume, does not launch a second check.
            if (count == 1)
            {
                count++;
                // checkRegistration runs on a new thread, so the UI thread stays free while the
                // registration calls run; all UI work inside it goes through RunOnUiThread.
                ThreadStart doWork = checkRegistration;
                Thread work = new Thread(doWork);
                work.Start();
            }
        }

        public void PartialPermissionGranted(int request_code, List<string> granted_permissions)
        {
            // A partial grant is handled like a denial: the user sees the same dialog.
            showPermissionMsg();
        }

        public void PermissionDenied(int request_code)
        {

            showPermissionMsg();
        }

        public void NeverAskAgain(int request_code)
        {
        }

        private void showPermissionMsg()
        {
            // Ok opens this app's details page in system settings so permissions can be granted by
            // hand; Cancel closes the splash.
            new AlertDialog.Builder(this)
            .SetPositiveButton("Ok", (sender, args) =>
            {
                try
                {
                    Intent intent = new Intent();
                    intent.SetAction(Android.Provider.Settings.ActionApplicationDetailsSettings);
                    // The settings action identifies the app by a URI of the form "package:" plus
                    // the package name.
                    Android.Net.Uri uri = Android.Net.Uri.Parse("package:" + Android.App.Application.Context.PackageName);
                    intent.SetData(uri);

                    StartActivity(intent);
                }
                catch (Exception ex)
                {
                    RunOnUiThread(() => { logic.msg(this, ex.Message); });
                } 
            })
            .SetNegativeButton("Cancel",
            (sender, args) =>
            {
                Finish();
            })
            .SetMessage(logic.prodName + " requires permissions in order to work. Please grant permissions.")
            .SetTitle(logic.prodName)
            .Show();
        }

        protected override void OnResume()
        {
            // PermissionUtils receives the whole list together with the explanation text and
            // request code 1.
            permissions.Add(Manifest.Permission.WriteExternalStorage);
            permissions.Add(Manifest.Permission.ReadExternalStorage);
            permissions.Add(Manifest.Permission.ReadPhoneState);
            permissions.Add(Manifest.Permission.Internet);
            permissions.Add(Manifest.Permission.AccessWifiState);
            permissions.Add(Manifest.Permission.PostNotifications);

            permission = new PermissionUtils(this);
            permission.check_permission(permissions, logic.prodName + " requires permissions in order to work. Please grant permissions.", 1);

            base.OnResume();
        }

        public override void OnRequestPermissionsResult(int requestCode, string[] permissions,
                [GeneratedEnum] Android.Content.PM.Permission[] grantResults)
        {
            // PermissionUtils matches the results against its request and calls back
            // PermissionGranted, PartialPermissionGranted, PermissionDenied or NeverAskAgain on
            // this activity.
            permission.onRequestPermissionsResult(requestCode, permissions, grantResults);
        }
        /// <summary>
        /// Runs only when either of two files is missing from the first external media folder. It
        /// then copies the available files of the set of three from the data folder into that
        /// folder. File.Copy is called without overwrite, so a target that already exists makes it
        /// throw, and the method returns false.
        /// </summary>
        private bool checkAndroid11()
        {
            try
            {
                string path = GetExternalMediaDirs()[0].AbsolutePath + "/";
                if (!System.IO.File.Exists(path + "COMBONEW.DLL") || !System.IO.File.Exists(path + "SCOMBNEW.DLL"))
                {
                    System.IO.Directory.CreateDirectory(path);

                    string copyPath = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Android/data/");
                    // Above SDK 29 the files are read from the app's private data directory,
                    // otherwise from the shared Android/data folder; checkRegistration applies the
                    // same rule to logic.path.
                    if ((int)Android.OS.Build.VERSION.SdkInt > 29)
                    {
                        copyPath = this.ApplicationInfo.DataDir + "/";
                    }
                    else
                    {
                        copyPath = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Android/data/");
                    }

                    if (System.IO.File.Exists(copyPath + "COMBONEW.DLL"))
                    {
                        System.IO.File.Copy(copyPath + "COMBONEW.DLL", path + "COMBONEW.DLL");
                    }

                    if (System.IO.File.Exists(copyPath + "SCOMBNEW.DLL"))
                    {
                        System.IO.File.Copy(copyPath + "SCOMBNEW.DLL", path + "SCOMBNEW.DLL");
                    }

                    if (System.IO.File.Exists(copyPath + "profilecombo.dll"))
                    {
                        System.IO.File.Copy(copyPath + "profilecombo.dll", path + "profilecombo.dll");
                    }

                }

                return true;

            }
            catch (Exception ex)
            {
                // The exception text is built but not returned; callers only see false.
                string exmsg = ex.Message + ex.StackTrace;
                return false;
            }
        }

        private void checkRegistration()
        {

            // Every path below, and the path given to the registration client, derives from this
            // base folder.
            logic.path = System.IO.Path.Combine(Android.OS.Environment.ExternalStorageDirectory.AbsolutePath, "Android/data/");
            if ((int)Android.OS.Build.VERSION.SdkInt > 29)
            {
                logic.path = this.ApplicationInfo.DataDir + "/";
            }

            logic.productname = logic.prodName;
            logic.upc = "COMBO";
            logic.dataPath = logic.path + "BLIM/data/";
            logic.sharePath = logic.path + "shared/";

            // Must run before the checkRegistration calls, which pass logic.machine_id.
            setMachineID();




            logic.version = PackageManager.GetPackageInfo(PackageName, 0).VersionCode;
            logic.versionName = PackageManager.GetPackageInfo(PackageName, 0).VersionName;

            try
            {
                // Writes a default only when the preference is empty; any failure reading or
                // writing it is ignored.
                if (string.IsNullOrEmpty(logic.readPrefString(this, "POSTER_LANG")))
                {
                    logic.writePrefString(this, "POSTER_LANG", "English,Hindi");
                }
            }
            catch
            {

            }

            // authRequest is called before any checkRegistration call on bl.
            bl.authRequest("YOUR_REGISTRATION_LIBRARY_PASSWORD");
            logic.prodName = "BLISS COMBO";
            logic.productname = logic.prodName;
            string retval = "";



            retval = bl.checkRegistration(logic.prodName, logic.upc, logic.path, logic.machine_id, logic.old_machine_id);


            // validateRegistration also returns true for an expiry reply, after showRenew has set
            // showError; that flag keeps MainActivity from starting on top of the renewal screen.
            if (validateRegistration(retval))
            {
                if (!showError)
                {
                    logic.regProduct = bl.getComboProduct();
                    logic.isRegistered = true;
                    StartActivity(typeof(MainActivity));
                }
            }
            else
            {

                retval = "";
                // The client is disposed before the same instance is asked about the second
                // product.
                this.bl.dispose();

                logic.upc = "SCOMB";
                logic.prodName = "BLISS SMART COMBO";
                logic.productname = logic.prodName;
                retval = bl.checkRegistration(logic.prodName, logic.upc, logic.path, logic.machine_id, logic.old_machine_id);


                if (validateRegistration(retval))
                {
                    if (!showError)
                    {

                        logic.regProduct = bl.getComboProduct();

                        logic.isRegistered = true;
                        StartActivity(typeof(MainActivity));

                    }
                }
                else
                {

                    // Resets to the first product so the message and register screen name it, not
                    // the second product that was tried last.
                    logic.upc = "COMBO";
                    logic.prodName = "BLISS COMBO";
                    logic.productname = logic.prodName;
                    // This method runs on the worker thread, so the message is posted to the UI
                    // thread.
                    RunOnUiThread(() => { logic.msg(this, "Please register your " + logic.productname + " copy!"); });
                    logic.isRegistered = false;
                    Intent inInfo = new Intent(this, typeof(registerActivity));
                    inInfo.SetFlags(ActivityFlags.NoHistory);
                    StartActivity(inInfo);

                }

            }
        }
        /// <summary>
        /// Maps a reply string to a result. An empty reply gives false. "true" gives registered. A
        /// reply containing "errfalse" opens infoService with "licerr" and gives false; it is
        /// tested before "false" because it contains that text. Any other text counts as registered
        /// and is shown to the user.
        /// </summary>
        private Boolean validateRegistration(string retval)
        {

            if (!String.IsNullOrEmpty(retval))
            {
                if (retval == "true")
                {
                    logic.isRegistered = true;
                    logic.regMode = bl.getMode();
                    return true;
                }
                else if (retval.IndexOf("errfalse") != -1)
                {
                    logic.isRegistered = false;

                    Intent inInfo = new Intent(this, typeof(infoService));
                    inInfo.PutExtra("info", "licerr");
                    StartActivity(inInfo);
                    return false;
                }
                else if (retval.IndexOf("false") != -1)
                {
                    try
                    {
                        // For example "false|Licence expired" splits into parts[1] "Licence
                        // expired", which is shown and passed to showRenew. With "false|false", or
                        // with no '|' at all (parts[1] then throws and the catch handles it), the
                        // result is false.
                        string[] parts = retval.Split('|');
                        if (!string.IsNullOrEmpty(parts[1].Trim()) && parts[1].Trim() != "false")
                        {
                            logic.regMode = bl.getMode();


                            logic.isRegistered = false;
                            RunOnUiThread(() => { logic.msg(this, parts[1]); });

                            showRenew(parts[1]);
                            // Returning true stops the caller from trying the second product, even
                            // though isRegistered is false here.
                            return true;
                        }
                        else
                        {
                            logic.isRegistered = false;
                            return false;
                        }
                        
                    }
                    catch
                    {
                        logic.isRegistered = false;
                        return false;
                    }
                }
                else
                {
                    logic.isRegistered = true;
                    logic.regMode = bl.getMode();
                    RunOnUiThread(() => { logic.msg(this, retval); });
                    // Contains is a plain substring test, so any reply with "is" anywhere in it is
                    // stored as renewal text.
                    if (retval.Contains("is"))
                    {
                        logic.renewalText = retval;
                        logic.renewal = true;
                    }
                    else
                    {
                        logic.renewalText = "";
                        logic.renewal = false;
                    }

                    // Trial is set only when the mode reads "1" and the reply mentions "will
                    // expire".
                    if (logic.regMode == "1" && retval.Contains("will expire"))
                    {
                        logic.isTrail = true;
                    }
                    else
                    {
                        logic.isTrail = false;
                    }

                    return true;

                }
            }
            else
            {
                logic.isRegistered = false;
                return false;
            }
        }

        /// <summary>
        /// Sets showError even when msg is empty, in which case no screen is opened. A message
        /// containing "Invalid registration" opens registration; any other opens the renewal screen
        /// in "expired" mode.
        /// </summary>
        private void showRenew(string msg)
        {
            showError = true;
            if (!String.IsNullOrEmpty(msg))
            {
                if (msg.IndexOf("Invalid registration") != -1)   
                {
                    Intent inride = new Intent(this, typeof(registerActivity));
                    inride.SetFlags(ActivityFlags.NoHistory);
                    StartActivity(inride);
                }
                else
                {
                    Intent inAct = new Intent(this, typeof(activity_renewal));
                    inAct.SetFlags(ActivityFlags.NoHistory);
                    inAct.PutExtra("mode", "expired");
                    StartActivity(inAct);
                }
            }

        }


        /// <summary>
        /// Reads AndroidId from the System settings first and falls back to Secure when that is
        /// empty. On an exception neither machine_id nor android_id is written.
        /// </summary>
        private void setMachineID()
        {
            try
            {
                string android_id = Android.Provider.Settings.System.GetString(this.ContentResolver, Android.Provider.Settings.System.AndroidId);
                if (string.IsNullOrEmpty(android_id))
                {
                    android_id = Android.Provider.Settings.Secure.GetString(this.ContentResolver, Android.Provider.Settings.Secure.AndroidId); ;
                }
                logic.machine_id = android_id;
                logic.android_id = android_id;
            }
            catch
            {

            }
        }
    }

    /// <summary>
    /// The callbacks PermissionUtils uses to report the outcome of a permission request, each
    /// carrying the request code it was made with.
    /// </summary>
    public interface PermissionResultCallback
    {
        void PermissionGranted(int request_code);
        void PartialPermissionGranted(int request_code, List<string> granted_permissions);
        void PermissionDenied(int request_code);
        void NeverAskAgain(int request_code);
    }
}
