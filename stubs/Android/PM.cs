// Stand-in for Android.Content.PM and Android.Content.Res: the package manager over the app's
// manifest and StandIn.Device.InstalledPackages, and the app's resources and assets.
using System;
using System.IO;
using StandIn;

namespace Android.Content.PM
{
    public enum Permission
    {
        Denied = -1,
        Granted = 0
    }

    [Flags]
    public enum PackageInfoFlags
    {
        Activities = 1
    }

    public class ApplicationInfo : Java.Lang.Object
    {
        public string DataDir { get; internal set; }
    }

    public class PackageInfo : Java.Lang.Object
    {
        public string PackageName { get; internal set; }
        public int VersionCode { get; internal set; }
        public string VersionName { get; internal set; }
    }

    public class PackageManager : Java.Lang.Object
    {
        /// <summary>The app itself, from its manifest, or an installed package.</summary>
        public PackageInfo GetPackageInfo(string packageName, PackageInfoFlags flags)
        {
            if (packageName == Host.Package)
            {
                return new PackageInfo
                {
                    PackageName = packageName,
                    VersionCode = (int)Host.Manifest.Attribute(Host.A + "versionCode"),
                    VersionName = (string)Host.Manifest.Attribute(Host.A + "versionName")
                };
            }
            if (Device.InstalledPackages.Contains(packageName))
            {
                // An installed package other than the app itself comes back with only its name
                // here, version code 0 and version name null; the flags are ignored in every case.
                return new PackageInfo { PackageName = packageName };
            }
            throw new NameNotFoundException(packageName);
        }

        public Intent GetLaunchIntentForPackage(string packageName)
        {
            return Device.InstalledPackages.Contains(packageName) ? new Intent(Intent.ActionMain) { Package = packageName } : null;
        }

        public class NameNotFoundException : Exception
        {
            public NameNotFoundException(string name) : base(name)
            {
            }
        }
    }
}

namespace Android.Content.Res
{
    public class Resources : Java.Lang.Object
    {
        public class NotFoundException : Exception
        {
            public NotFoundException(string name) : base(name)
            {
            }
        }
    }

    public class AssetManager : Java.Lang.Object
    {
        public Stream Open(string fileName)
        {
            return File.OpenRead(Host.AppFile("Assets/" + fileName));
        }
    }
}
