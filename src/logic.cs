/*
 * Static helper hub shared across the app. It holds global state in public static fields: paths,
 * registration details, the current offer and poster URLs. It also offers helpers for web fetches,
 * shared preferences, INI settings, local poster and logo files, notifications and text
 * formatting. Most helpers swallow exceptions and return an empty string, null, false or the text
 * "false", so callers must test results rather than catch errors. The file helpers only
 * concatenate names onto dataPath, path and sharePath, so those must be assigned before use. The
 * poster flow reads the chosen languages from preferences, lists dated images per language folder,
 * deletes undated base files and orders the rest newest first.
 */
using System;
using System.IO;
using System.Net;
using RestSharp;
using Android.App;
using Android.Widget;
using Android.OS;
using Android.Support.V7.App;
using Android.Runtime;
using Android.Content;
using Android.Content.PM;
using Android.Telephony;
using Android.Views.InputMethods;
using Android.Telecom;
using System.Text;
using Android.Database;
using Android.Support.V4.Content;
using static Android.Provider.Telephony;
using ZALROVIAAndroid;
using System.Threading;
using Android.Provider;
using System.Net.Security;
using System.Security.Cryptography.X509Certificates;
using Android.Views;
using System.Linq;
using System.Threading.Tasks;
using System.Collections.Generic;

using Android.Graphics;
using Bitmap = Android.Graphics.Bitmap;
using Path = System.IO.Path;
using Java.Security;
using Android.Util;
using Android.Support.V4.App;
using Android.Preferences;
using Newtonsoft.Json;
using Firebase.Iid;
using Firebase.Messaging;
using Android.Gms.Common;
using Java.Net;
using Javax.Net.Ssl;
using Android.Net;
using Android.Support.Design.Widget;
using System.Globalization;

namespace fentator
{
    public static class logic
    {
		#region global variable
		public static string prodName = "ZALROVIA Combo";
		public static string razorpayKeyTest = "YOUR_RAZORPAY_TEST_KEY";
		public static string razorpayKey = "YOUR_RAZORPAY_LIVE_KEY";
		public static bool razorTest = false;
		public static HttpWebRequest postReq;
		public static double version;
        public static string versionName;
        public static double dbVersion;
        /// <summary>
        /// Default payment-gateway value; setPG overwrites it only when a fetch returns non-empty
        /// text.
        /// </summary>
        public static string pg = "cc";
        public static string upc;
		public static ZalroviaRegistrationMobile zalroviaReg = new ZalroviaRegistrationMobile();
		public static string path;
		public static string pathBMA;
		public static string importpath;
		public static string sharePath;
		public static string dataPath;
		public static CookieContainer logincookie = new CookieContainer();
		public static string productname;
		public static string registration_mode;
		public static string end_date;
		public static string lastrun_date;
		public static string license_key;
		public static string machine_id;
		public static string old_machine_id;
		public static string android_id;
		public static bool renewal = false;
		public static string renewalText = "";
		public static bool isRegistered = false;
		public static string regMode = "0";
		public static bool loadExternal = false;
		public static string hintText = string.Empty;
		public static string licURL = "https://customer.onlinelic.in/";
		public static string serviceURL = "http://posters-host.example/ptnew?token=123&key=";
		public static string request = string.Empty;
		public static string requestname = string.Empty;
		public static string iniFile = "/BLISM.ini";
		public static string dataFolder = "BLISSMA/";
		public static string regSMSNumber1 = "9000000000";
		public static string signature = "";
		public static int noofpages = 1;
		public static int tablecounter = 0;
		public static bool hasBMA;
		public static bool hasSim = true;
		public static string regProduct = "";
		public static string modePortal = "agent";
		public static bool checkReg = false;
		public static bool upgradeCombo = true;
		public static bool fromMenu = false;
		/// <summary>
		/// Starts as an empty COMBO so showPoster can read EVERYTIME before any fetch. If the
		/// fetched JSON lacks COMBO, UpgradeOffer sets this to null. showPoster then throws inside
		/// its try and returns true.
		/// </summary>
		public static COMBO offer = new COMBO();
		public static string payMode;
        public static string name = "";
        public static string mobile = "";
        public static string email = "";
        public static bool isTrail = false;
        public static List<string> plan_number;
        public static List<string> plan_name;
        public static List<string> posterImages = new List<string>(); //posters
        public static bool checkLogo = true;
        public static bool fromGreeting = false;
        public static bool fromNewGreeting = false;
		/// <summary>
		/// Set once at type initialization, with the day as two-digit day, month and four-digit
		/// year joined by hyphens. A process still running after midnight keeps the earlier day's
		/// URL.
		/// </summary>
		public static string posterImage = "https://posters-host.example/insuremax/poster/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + ".jpg";
		/// <summary>
		/// Skips JSON nulls and ignores JSON members with no matching property, so added or missing
		/// offer fields don't break deserialization.
		/// </summary>
		static Newtonsoft.Json.JsonSerializerSettings settings = new Newtonsoft.Json.JsonSerializerSettings { NullValueHandling = NullValueHandling.Ignore, MissingMemberHandling = MissingMemberHandling.Ignore };
        #endregion

        #region job functions

        /// <summary>
        /// A failed fetch yields an empty string from getURL, so being offline or getting an error
        /// keeps the previous pg value.
        /// </summary>
        public static void setPG()
        {
            try
            {
                if (isConnected())
                {
                    string str = getURL("https://pg-config.example/pg.txt","");
                    if (!string.IsNullOrEmpty(str))
                        pg = str;
                }
            }
            catch(Exception ex)
            {
				string msg = ex.Message + ex.StackTrace;
            }
        }
		/// <summary>
		/// Copies the bundled asset to Profile/headerlogo.jpg only when that file is absent, so a
		/// replaced header logo survives. Any error is ignored.
		/// </summary>
		public static void copyHeaderLogo(Context c)
		{
			try
			{
				// Combine with a single argument adds nothing; the separator comes from the
				// concatenation. getLogoFile instead appends "Profile/" with no leading slash.
				string profileFile = Path.Combine(dataPath + "/Profile");
				string imageFile = Path.Combine(profileFile + "/headerlogo.jpg");
				if (!File.Exists(imageFile))
				{
					if (!Directory.Exists(profileFile))
					{
						Directory.CreateDirectory(profileFile);
					}
					using (var inputStream = c.Assets.Open("liclogonew.jpg"))
					{
						using (var fs = File.Create(profileFile + "/headerlogo.jpg"))
						{
							inputStream.CopyTo(fs);
						}
					}
				}
			}
			catch
			{

			}
		}
		/// <summary>
		/// Returns the full path of the first file GetFiles reports named logo with any extension.
		/// If the folder is missing, GetFiles throws and the result is empty.
		/// </summary>
		public static string getLogoFile()
        {
			string imagepath = string.Empty;
			try
			{
				string profileFile = Path.Combine(dataPath + "Profile/");

				var dir = new DirectoryInfo(profileFile);
				FileInfo[] fi = dir.GetFiles("logo.*");
				foreach (FileInfo finfo in fi)
				{
					imagepath = profileFile + finfo.Name;
					break;
				}
			}
			catch
            {
				imagepath = string.Empty;
            }
			return imagepath;
		}
		/// <summary>
		/// Same lookup as getLogoFile, for files named digilogo.
		/// </summary>
		public static string getDigiLogoFile()
		{
			string imagepath = string.Empty;
			try
			{
				string profileFile = Path.Combine(dataPath + "Profile/");

				var dir = new DirectoryInfo(profileFile);
				FileInfo[] fi = dir.GetFiles("digilogo.*");
				foreach (FileInfo finfo in fi)
				{
					imagepath = profileFile + finfo.Name;
					break;
				}
			}
			catch
			{
				imagepath = string.Empty;
			}
			return imagepath;
		}
		/// <summary>
		/// Same lookup as getLogoFile, for files named headerlogo.
		/// </summary>
		public static string getLogoHeaderFile()
		{
			string imagepath = string.Empty;
			try
			{
				string profileFile = Path.Combine(dataPath + "Profile/");

				var dir = new DirectoryInfo(profileFile);
				FileInfo[] fi = dir.GetFiles("headerlogo.*");
				foreach (FileInfo finfo in fi)
				{
					imagepath = profileFile + finfo.Name;
					break;
				}
			}
			catch
			{
				imagepath = string.Empty;
			}
			return imagepath;
		}
		/// <summary>
		/// Rebuilds the list with today's base name plus the _1 to _4 variants, five URLs in all.
		/// The {lang} part stays as literal text here.
		/// </summary>
		public static void setPosterImages()
        {
			//images from web
			posterImages = new List<string>();

			posterImages.Add("https://posters-host.example/insuremax/poster/{lang}/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + ".jpg");
			posterImages.Add("https://posters-host.example/insuremax/poster/{lang}/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_1.jpg");
			posterImages.Add("https://posters-host.example/insuremax/poster/{lang}/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_2.jpg");
			posterImages.Add("https://posters-host.example/insuremax/poster/{lang}/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_3.jpg");
			posterImages.Add("https://posters-host.example/insuremax/poster/{lang}/" + DateTime.Today.ToString("dd'-'MM'-'yyyy") + "_4.jpg");
		}
        /// <summary>
        /// Joins the results of getImagesPosters for each non-empty entry of the comma-separated
        /// POSTER_LANG preference, keeping the preference order. An unset preference reads as "".
        /// Splitting it gives one empty entry, which is skipped, so the list comes back empty. days
        /// is passed through unchanged.
        /// </summary>
        public static List<ImageList> getPosters(Context context,int days = 0)
        {
			List<ImageList> imagelist = new List<ImageList>();
			try
			{
				List<string> langList = new List<string>();
				langList = Enumerable.ToList(readPrefString(context, "POSTER_LANG").Split(','));
				if (langList.Count > 0)
                {
					foreach (string lang in langList)
					{
						if(!string.IsNullOrEmpty(lang))
                        {
							imagelist = Enumerable.ToList(Enumerable.Concat(imagelist, getImagesPosters(days, lang)));
						}
					}
                }
			}
            catch
            {

            }
			return imagelist;
        }
		/// <summary>
		/// Lists poster files in Daily Posters, or in its language subfolder. Files may be limited
		/// to the last days days, newest first. A missing folder makes GetFiles throw, and the
		/// outer catch returns an empty list.
		/// </summary>
		public static List<ImageList> getImagesPosters(int days = 0, string lang = "")
		{
			List<ImageList> imagelist = new List<ImageList>();
			try
			{
				string profileFile = Path.Combine(dataPath + "Daily Posters/");
				if (!string.IsNullOrEmpty(lang))
				{
					profileFile = Path.Combine(dataPath + "Daily Posters/" + lang);
				}
				var dir = new DirectoryInfo(profileFile);

				foreach (FileInfo file in dir.GetFiles())
				{
					DateTime result;

					// Only names without an underscore are checked. A base name that doesn't parse
					// as dd-MM-yyyy, such as notes.txt, is deleted. Any name containing an
					// underscore is kept whatever its form.
					if (!file.Name.Contains("_"))
					{
						if (!DateTime.TryParseExact(
												Path.GetFileNameWithoutExtension(file.Name),
												"dd'-'MM'-'yyyy",
												CultureInfo.InvariantCulture,
												DateTimeStyles.AssumeLocal,
												out result))

						{
							try
							{
								System.IO.File.Delete(profileFile + "/" + file.Name);
							}
							catch
							{

							}
						}
					}
				}

				// Listed again so files deleted above are left out.
				FileInfo[] fileList = Enumerable.ToArray(dir.GetFiles());
				try
				{
					// The sort key strips _1 to _4 and the extension, so a base image and its
					// numbered variants share one date. If any name fails to parse, ParseExact
					// throws before assignment and the list stays unsorted.
					fileList = Enumerable.ToArray(Enumerable.OrderByDescending(fileList,
													   p => DateTime.ParseExact(
																			Path.GetFileNameWithoutExtension(
																				p.Name.
																				Replace("_1", "").
																				Replace("_2", "").
																				Replace("_3", "").
																				Replace("_4", "")
																				),
																			"dd'-'MM'-'yyyy",
																			CultureInfo.InvariantCulture)));
				}
				catch
				{

				}
				imagelist = new List<ImageList>();
				// Runs at most twice: when the days filter meets an unparsable name, it falls back
				// to days = 0 and lists everything.
				while (true)
				{
					if (days == 0)
					{
						foreach (FileInfo finfo in fileList)
						{
							imagelist.Add(new ImageList { ImageID = profileFile + "/" + finfo.Name, ImageName = 0 });
						}
						break;
					}
					else
					{
						try
						{
							foreach (FileInfo finfo in fileList)
							{

								// Only lowercase-compared .jpg suffixes are stripped. A .png name
								// keeps its extension, fails to parse and triggers the fallback.
								// The cutoff is now minus days, time of day included. With days =
								// 2 at noon, today's and yesterday's files pass. A file from two
								// days back fails, because its midnight is earlier than noon two
								// days back.
								if (DateTime.ParseExact(
										finfo.Name.ToLower().
										Replace("_1.jpg", "").
										Replace("_2.jpg", "").
										Replace("_3.jpg", "").
										Replace("_4.jpg", "").
										Replace(".jpg", "")
										, "dd'-'MM'-'yyyy", CultureInfo.InvariantCulture) >= DateTime.Now.AddDays(-days))
								{
									imagelist.Add(new ImageList { ImageID = profileFile + "/" + finfo.Name, ImageName = 0 });
								}
							}
							break;
						}
						catch
                        {
							// Clearing the list drops matches added before the failing name, so
							// the second pass starts empty.
							days = 0;
							imagelist = new List<ImageList>();
						}
					}
				}
			}
			catch (Exception ex)
			{

			}
			return imagelist;
		}
		/// <summary>
		/// Inserts the decoded bitmap into the media store, then inserts a separate row pointing at
		/// the original path; that second insert may fail silently. An unreadable file makes
		/// DecodeFile return null. The later Dispose call then throws, so the result is false.
		/// </summary>
		public static bool SaveToTheGallery(string filePath, Context context)
		{
			try
			{
				var options = new BitmapFactory.Options();
				options.InMutable = true;
				var bitmop = BitmapFactory.DecodeFile(filePath, options);
				MediaStore.Images.Media.InsertImage(context.ContentResolver, bitmop, "ZALROVIA InsureMax", "ZALROVIA InsureMax");
				bitmop.Dispose();

				ContentValues values = new ContentValues();
				values.Put(MediaStore.Images.ImageColumns.DateTaken, Java.Lang.JavaSystem.CurrentTimeMillis());
				values.Put("mime_type", "image/jpeg");
				values.Put(Android.Provider.MediaStore.Images.Media.InterfaceConsts.Data, filePath);
				try
				{
					context.ContentResolver.Insert(MediaStore.Images.Media.ExternalContentUri, values);
				}
				catch
				{

				}


				return true;
			}
			catch (System.Exception ex)
			{
				string msg = ex.Message + ex.StackTrace;
				return false;
			}
		}
		public static bool isAppInstalled(Context context, string packageName)
		{
			// Uses the application context, not the context parameter. Only NameNotFoundException
			// maps to false; other exceptions propagate.
			PackageManager pm = Application.Context.PackageManager;
			try
			{
				pm.GetPackageInfo(packageName, PackageInfoFlags.Activities);
				return true;
			}
			catch (PackageManager.NameNotFoundException e)
			{
				return false;
			}
		}

		/// <summary>
		/// Replaces offer with the COMBO object of the fetched JSON. When offline, on an empty
		/// response or on invalid JSON, the previous offer stays.
		/// </summary>
		public static void UpgradeOffer(Context c)
        {
            try
            {
                if (isConnected())
                {
					string str = getURL("https://offers-host.example/offer.txt","");
					if (!string.IsNullOrEmpty(str))
                    {
                        offer = JsonConvert.DeserializeObject<UpgradeOffer>(str, settings).COMBO;

                    }
                }
            }
            catch (Exception ex)
            {
                string msg = ex.Message + ex.StackTrace;
            }
        }
		/// <summary>
		/// Availability means the whole image downloaded and decoded. Any failure gives null from
		/// GetImageBitmapFromUrl and therefore false.
		/// </summary>
		public static bool checkPosterAvailable()
        {
            try
            {
                if (GetImageBitmapFromUrl(posterImage) != null)
                {
                    return true;
                }
                else
                {
                    return false;
                }
            }
            catch
            {
                return false;
            }
        }
        /// <summary>
        /// Returns true when the offer is flagged to show every time and upgradeCombo is set, or
        /// when fromMenu is set. Otherwise the poster shows at most once per day: the result is
        /// false only when POSTER_DATE equals today. A malformed stored date or a null offer throws
        /// and returns true.
        /// </summary>
        public static bool showPoster(Context c)
		{
			try
			{
                if (offer.EVERYTIME == "Y" && upgradeCombo == true)
                {
                    return true;
				}
				else
				{
					if (fromMenu)
					{
						return true;
					}
					else
					{
						string showDate = readPrefString(c, "POSTER_DATE");
						if (!string.IsNullOrEmpty(showDate))
						{
							DateTime d1 = DateTime.Today.Date;
							DateTime d2 = DateTime.ParseExact(showDate, "dd'-'MM'-'yyyy", CultureInfo.InvariantCulture).Date;
							if (d1 == d2)
							{
								return false;
							}
							else
							{
								return true;
							}
						}
						else
						{
							return true;
						}
					}
				}
			}
			catch
            {
				return true;
			}
		}
		/// <summary>
		/// Posts a notification under id, replacing any earlier one with the same id, or cancels
		/// that id when cancel is true.
		/// </summary>
		public static void updateNotification(string text, Context c, int id = 100, bool cancel = false, PendingIntent pendingIntent = null)
		{
			var channelId = "primary";
			if (cancel == false)
			{
				if (pendingIntent == null)
				{
					// The default tap action opens MainActivity.
					var intent = new Intent(c, typeof(MainActivity));
					pendingIntent = PendingIntent.GetActivity(c, 0, intent, PendingIntentFlags.Immutable);
				}

				// Notification channels exist from API 26. Creating an existing channel again
				// keeps the user's settings for it, so running this on each call is harmless.
				if (Build.VERSION.SdkInt >= BuildVersionCodes.O)
				{

					var channel = new NotificationChannel(channelId, c.GetString(Resource.String.default_notification_channel_name), NotificationImportance.High);
					channel.LockscreenVisibility = NotificationVisibility.Public;

					var notificationManager = (NotificationManager)c.GetSystemService(Context.NotificationService);
					notificationManager.CreateNotificationChannel(channel);
					var builder = new NotificationCompat.Builder(c, channelId);
					Bitmap icon = BitmapFactory.DecodeResource(c.Resources, Resource.Drawable.Icon);
					var notification = builder.SetOngoing(false)
									.SetSmallIcon(Resource.Drawable.Icon)
									.SetLargeIcon(icon)
									.SetContentTitle(prodName)
									.SetContentText(text)
									.SetPriority((int)NotificationImportance.High)
									.SetContentIntent(pendingIntent)
									.SetAutoCancel(true)
									.SetOnlyAlertOnce(true)
									.SetStyle(new NotificationCompat.BigTextStyle())
									.SetColor(ContextCompat.GetColor(c, Resource.Color.accent))
									.Build();
					notificationManager.Notify(id, notification);
				}
				else
				{
					Bitmap icon = BitmapFactory.DecodeResource(c.Resources, Resource.Drawable.Icon);
					// Before API 26 the platform ignores the channel argument, so passing the
					// channel name string here has no effect.
					var notification = new NotificationCompat.Builder(c, c.GetString(Resource.String.default_notification_channel_name))
									.SetContentTitle(prodName)
									.SetContentText(text)
									.SetSmallIcon(Resource.Drawable.Icon)
									.SetLargeIcon(icon)
									.SetContentIntent(pendingIntent)
									.SetPriority((int)NotificationImportance.High)
									.SetOnlyAlertOnce(true)
									.SetStyle(new NotificationCompat.BigTextStyle().BigText(text))
									.Build();
					var notificationManager = (NotificationManager)c.GetSystemService(Context.NotificationService);
					notificationManager.Notify(id, notification);
				}
			}
			else
			{
				var notificationManager = (NotificationManager)c.GetSystemService(Context.NotificationService);
				notificationManager.Cancel(id);
			}
		}
		/// <summary>
		/// When Play services are present, re-sends the messaging token and subscribes to three
		/// broadcast topics. All errors are swallowed.
		/// </summary>
		public static void CreateNotificationChannel(Context c)
		{
			try
			{

				if (IsPlayServicesAvailable(c))
				{
					// Runs only when a token was stored earlier; with no stored token this block
					// is skipped. The current token is saved and sent with upc and machine_id.
					if (!string.IsNullOrEmpty(readPrefString(c, "FCM_TOKEN")))
					{
						var fcm = FirebaseInstanceId.Instance.Token;
						if (!string.IsNullOrEmpty(fcm))
						{
							writePrefString(c, "FCM_TOKEN", fcm);
							string url = "https://vendor-api.example/index.php?route=sale/api/fcmRegister&upc=" + upc + "&id=" + machine_id + "&fcm=" + fcm;
							getURL(url, "");
						}
					}
					FirebaseMessaging.Instance.SubscribeToTopic("zalrovia_boradcast_all_apps");
					FirebaseMessaging.Instance.SubscribeToTopic("zalrovia_boradcast_combo");
					FirebaseMessaging.Instance.SubscribeToTopic("zalrovia_boradcast_scombo");
				}
			}
			catch
			{

			}
		}
		private static bool IsPlayServicesAvailable(Context c)
		{
			try
			{
				if (GoogleApiAvailability.Instance.IsGooglePlayServicesAvailable(c) != ConnectionResult.Success)
				{
					return false;
				}
				else
				{
					return true;
				}
			}
			catch
			{
				return false;
			}
		}
		/// <summary>
		/// Returns null for an empty URL, a failed download, empty bytes or data that
		/// DecodeByteArray cannot decode.
		/// </summary>
		public static Bitmap GetImageBitmapFromUrl(string url)
		{
			Bitmap imageBitmap = null;
			try
			{
				if (!string.IsNullOrEmpty(url))
				{
					using (var webClient = new WebClient())
					{
						var imageBytes = webClient.DownloadData(url);
						if (imageBytes != null && imageBytes.Length > 0)
						{
							imageBitmap = BitmapFactory.DecodeByteArray(imageBytes, 0, imageBytes.Length);
						}
					}
				}
			}
			catch
			{

			}
			return imageBitmap;
		}
		public static void writePrefString(Context c, string key, string value)
		{
			var editor = PreferenceManager.GetDefaultSharedPreferences(c).Edit();
			editor.PutString(key, value);
			// Apply writes to disk in the background, but the in-memory preferences change at
			// once, so readPrefString sees the value immediately.
			editor.Apply();
			editor.Dispose();
		}

		public static string readPrefString(Context c, string key)
		{
			// Missing keys read as an empty string.
			return PreferenceManager.GetDefaultSharedPreferences(c).GetString(key, string.Empty);
		}
		public static void smsg(View v, string str, bool shortduration = false)
		{
			if (shortduration)
			{
				Snackbar.Make(v, str, Snackbar.LengthShort).Show();
			}
			else
			{
				Snackbar.Make(v, str, Snackbar.LengthLong).Show();
			}
		}
		/// <summary>
		/// Splits the tilde-separated ID into end date (index 1), mode (2) and key (3). For
		/// example, "x~E~M~K" gives end_date E, registration_mode M and license_key K. The name,
		/// email and mobile come from the second pipe-separated part of the details, in the order
		/// name~email~mobile. Each block fails alone: a short string throws, and fields assigned
		/// before the failing index keep their new values.
		/// </summary>
		public static void setRegValues()
		{
			ZalroviaRegistrationMobile blr = new ZalroviaRegistrationMobile();
			//registration mode
			try
			{
				var s = blr.getID().Split('~');
				registration_mode = s[2];
				license_key = s[3];
				end_date = s[1];
			}
			catch
			{

			}
			try
			{
				var str = blr.getDetails().Split('|');
				string[] arr = str[1].Split('~');
				name = arr[0].Trim();
				mobile = arr[2].Trim();
				email = arr[1].Trim();

			}
			catch
			{

			}
		}
		/// <summary>
		/// Downloads synchronously with the given Referer and decodes the body as UTF-8. Any
		/// failure, including HTTP error codes, returns an empty string, which callers cannot tell
		/// apart from an empty body.
		/// </summary>
		public static string getURL(string url, string rf)
		{
			try
			{
				using (var client = new CookieWebClient())
				{
					client.setCookie = false;
					client.Headers.Set("Referer", rf);
					var responsebytes = client.DownloadData(url);
					var responsebodyBMA = Encoding.UTF8.GetString(responsebytes);
					return responsebodyBMA;
				}
			}
			catch
			{
				return String.Empty;
			}
		}
		/// <summary>
		/// Async form of getURL with the same empty-string result on failure.
		/// </summary>
		public static async Task<string> getURLAsync(string url, string rf)
		{
			try
			{
				using (var client = new CookieWebClient())
				{
					client.setCookie = false;
					client.Headers.Set("Referer", rf);
					var responsebytes = await client.DownloadDataTaskAsync(url);
					var responsebodyBMA = Encoding.UTF8.GetString(responsebytes);
					return responsebodyBMA;
				}
			}
			catch
			{
				return String.Empty;
			}
		}
		/// <summary>
		/// Input longer than 10 characters keeps its last 10 and gets +91: "911234567890" becomes
		/// "+911234567890". Shorter input is returned trimmed, with no prefix.
		/// </summary>
		public static string cleanMobile(string mobile)
		{
			mobile = mobile.Trim();
			if (mobile.Length > 10)
			{
				mobile = mobile.Substring(mobile.Length - 10, 10);
				return "+91" + mobile;
			}
			else
			{
				return mobile;
			}
		}
		/// <summary>
		/// Always prefixes 91 without a plus sign. Input of 10 characters or fewer is prefixed as
		/// is, so "12345" becomes "9112345".
		/// </summary>
		public static string cleanMobileW(string mobile)
		{
			mobile = mobile.Trim();
			if (mobile.Length > 10)
			{
				mobile = mobile.Substring(mobile.Length - 10, 10);
				return "91" + mobile;
			}
			else
			{
				return "91" + mobile;
			}
		}
		/// <summary>
		/// Runs method on a thread-pool thread and swallows its exceptions. The callback then runs
		/// on that same pool thread, so a callback that touches views must switch to the main
		/// thread itself.
		/// </summary>
		public static void RunAsynchronously(Action method, Action callback)
		{
			ThreadPool.QueueUserWorkItem((state) =>
			{
				try
				{
					method();
				}
				catch (ThreadAbortException)
				{
				}
				catch (Exception ex)
				{
				}
				if (callback != null)
					callback();
			});
		}
		/// <summary>
		/// Converts yyyy-MM-dd to day, month and year. The slash in the output pattern is the
		/// current culture's date separator. Unparsable text comes back unchanged, and null or
		/// empty gives N/A.
		/// </summary>
		public static string formatDate(string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				try
				{
					DateTime datetime = new DateTime();
					datetime = DateTime.ParseExact(value, "yyyy-MM-dd", null);
					return datetime.ToString("dd/MM/yyyy");
				}
				catch
				{
					return value;
				}
			}
			else
			{
				return "N/A";
			}
		}
		/// <summary>
		/// Same rules as formatDate. The month abbreviation from MMM follows the current culture.
		/// </summary>
		public static string toDate(string value)
		{
			if (!string.IsNullOrEmpty(value))
			{
				try
				{
					DateTime datetime = new DateTime();
					datetime = DateTime.ParseExact(value, "yyyy-MM-dd", null);
					return datetime.ToString("dd-MMM-yy");
				}
				catch
				{
					return value;
				}
			}
			else
			{
				return "N/A";
			}
		}
		public static string toCurrency(double value, bool sms = false)
		{
			if (!sms)
			{

				try
				{
					// The hi-IN currency format gives the rupee sign with Indian digit grouping.
					// If that culture can't be created, the catch builds a plain symbol prefix
					// instead.
					return string.Format(new System.Globalization.CultureInfo("hi-IN"), "{0:c}", value);
				}
				catch
				{
					return "₹ " + value.ToString();
				}
			}
			else
			{
				// The SMS form uses the current culture's number format, with its default decimal
				// digits.
				return "Rs. " + string.Format("{0:n}", value);
			}
		}
		public static string toCurrencyRs(double value, bool sms = false)
		{
			return "Rs. " + string.Format("{0:n}", value);
		}
		public static int androidVersion()
		{
			try
			{
				// Sdk is the API level as text; a parse failure gives 0.
				return int.Parse(Build.VERSION.Sdk);
			}
			catch
			{
				return 0;
			}
		}
		public static void msg(Context context, string str)
		{
			Toast.MakeText(context, str, ToastLength.Long).Show();
		}
		/// <summary>
		/// Returns empty when the file is missing, without creating it. An existing but empty file
		/// gives null from iniClass.get. Every call rereads the whole file.
		/// </summary>
		public static string readINI(string key)
		{
			if (File.Exists(path + iniFile))
			{
				iniClass myIni = new iniClass(path + iniFile);
				return myIni.get(key);
			}
			return "";
		}
		/// <summary>
		/// Creates the file if it is missing, then rewrites it in full with the changed key.
		/// </summary>
		public static void writeINI(string key, string value)
		{
			iniClass myIni = new iniClass(path + iniFile);
			myIni.set(key, value);
			myIni.save();
		}
		/// <summary>
		/// Draws the Picture onto an ARGB bitmap and writes browser_share.png into sharePath,
		/// overwriting any earlier file. The PNG encoder ignores the quality argument. On error it
		/// returns the text "false", so callers must compare strings.
		/// </summary>
		public static string saveImage(Android.Graphics.Picture picture)
		{
			try
			{
				if (!Directory.Exists(sharePath))
				{
					Directory.CreateDirectory(sharePath);
				}
				Bitmap bitmap = Bitmap.CreateBitmap(picture.Width, picture.Height, Bitmap.Config.Argb8888);
				Canvas canvas = new Canvas(bitmap);
				picture.Draw(canvas);

				string imagePath = sharePath + "browser_share.png";
				var stream = new FileStream(imagePath, FileMode.Create, FileAccess.Write);
				bitmap.Compress(Bitmap.CompressFormat.Png, 80, stream);

				stream.Close();
				return imagePath;
			}
			catch
			{
				return "false";
			}
		}
		/// <summary>
		/// Writes fileBytes as text to path plus name, replacing any existing file. Returns that
		/// path, or the text "false" on error.
		/// </summary>
		public static string writeSignature(string fileBytes, string name = "profilecombo.dll")
		{
			try
			{
				if (!Directory.Exists(path))
				{
					Directory.CreateDirectory(path);
				}
				string file = path + name;
				if (File.Exists(file))
				{
					File.Delete(file);
				}
				File.WriteAllText(file, fileBytes);
				return file;
			}
			catch
			{
				return "false";
			}
		}
		/// <summary>
		/// Returns the stored text, an empty string when the file is absent, or the literal text
		/// "false" when reading fails.
		/// </summary>
		public static string readSignature()
		{
			try
			{
				string file = path + "profilecombo.dll";
				if (File.Exists(file))
				{
					return File.ReadAllText(file);
				}
				return string.Empty;
			}
			catch
			{
				return "false";
			}
		}
		/// <summary>
		/// A successful DNS lookup of a fixed host counts as connected. The call blocks the caller
		/// until the lookup completes or fails.
		/// </summary>
		public static bool isConnected()
		{
            try
            {
				System.Net.Dns.GetHostEntry("www.google.com");
				return true;
			}
			catch
			{
				return false;
			}
		}
		#endregion
	}
}
