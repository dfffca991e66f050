// Does the launcher's part on the Android stand-in: starts the app's main launcher activity,
// waits for the licence check to end and prints what the device showed.
// dotnet run --project example [-- deny]
using System;
using System.Linq;
using System.Reflection;
using System.Threading;
using Android.App;
using StandIn;

Device.AnswerPermissions = !args.Contains("deny");
Type launcher = typeof(fentator.SplashActivity).Assembly.GetTypes()
    .First(t => t.GetCustomAttribute<ActivityAttribute>()?.MainLauncher == true);
Device.Launch(launcher);
DateTime end = DateTime.Now.AddSeconds(60);
while (Device.Foreground?.GetType() == launcher && Device.Dialog == null && DateTime.Now < end)
{
    Thread.Sleep(50);
}
foreach (string line in Device.Screen)
{
    Console.WriteLine(line);
}
