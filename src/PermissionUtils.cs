using System.Collections.Generic;
using System.Linq;
using Android.App;
using Android.Content.PM;
using Android.Support.V4.App;
using Android.Support.V4.Content;
using fentator;

namespace FentaTor
{
    /// <summary>
    /// Asks for the permissions that are not granted yet and reports the answer to the activity,
    /// which is its PermissionResultCallback.
    /// </summary>
    public class PermissionUtils
    {
        Activity current_activity;
        PermissionResultCallback permissionResultCallback;

        public PermissionUtils(Activity context)
        {
            current_activity = context;
            permissionResultCallback = (PermissionResultCallback)context;
        }

        /// <summary>
        /// With nothing missing, PermissionGranted is called at once; otherwise the missing ones are
        /// asked for and the answer arrives through onRequestPermissionsResult.
        /// </summary>
        public void check_permission(List<string> permissions, string dialog_content, int request_code)
        {
            List<string> listPermissionsNeeded = permissions.Where(p => ContextCompat.CheckSelfPermission(current_activity, p) != Permission.Granted).ToList();
            if (listPermissionsNeeded.Count > 0)
            {
                ActivityCompat.RequestPermissions(current_activity, listPermissionsNeeded.ToArray(), request_code);
            }
            else
            {
                permissionResultCallback.PermissionGranted(request_code);
            }
        }

        public void onRequestPermissionsResult(int requestCode, string[] permissions, Permission[] grantResults)
        {
            List<string> granted = new List<string>();
            for (int i = 0; i < permissions.Length; i++)
            {
                if (grantResults[i] == Permission.Granted)
                {
                    granted.Add(permissions[i]);
                }
            }
            if (granted.Count == permissions.Length)
            {
                permissionResultCallback.PermissionGranted(requestCode);
            }
            else if (granted.Count == 0)
            {
                permissionResultCallback.PermissionDenied(requestCode);
            }
            else
            {
                permissionResultCallback.PartialPermissionGranted(requestCode, granted);
            }
        }
    }
}
