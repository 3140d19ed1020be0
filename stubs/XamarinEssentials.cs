// Stand-in for Xamarin.Essentials (Platform, Permissions, PermissionStatus, DeviceInfo). The
// permission state is kept per permission; RequestAsync gives the user's answer, which a run sets
// in Permissions.UserAnswer (Android's dialog is not there to ask).
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace Xamarin.Essentials
{
    public enum PermissionStatus { Denied = 1, Granted = 3 }

    public static class Platform
    {
        /// <summary>
        /// Does nothing in this stub; Xamarin.Essentials' Init records the current activity for
        /// later calls.
        /// </summary>
        public static void Init(Android.App.Activity activity, Android.OS.Bundle bundle) { }
        public static void OnRequestPermissionsResult(int requestCode, string[] permissions, Android.Content.PM.Permission[] grantResults) { }
    }

    public static class Permissions
    {
        static readonly Dictionary<Type, PermissionStatus> status = new Dictionary<Type, PermissionStatus>();
        public static PermissionStatus UserAnswer { get; set; } = PermissionStatus.Granted;

        public abstract class BasePermission { }
        public class StorageWrite : BasePermission { }

        // Not yet asked reads as Denied, as on Android.
        public static Task<PermissionStatus> CheckStatusAsync<T>() where T : BasePermission, new() =>
            Task.FromResult(status.TryGetValue(typeof(T), out var s) ? s : PermissionStatus.Denied);

        /// <summary>
        /// Stores and returns UserAnswer at once; Xamarin.Essentials shows the system permission
        /// dialog instead.
        /// </summary>
        public static Task<PermissionStatus> RequestAsync<T>() where T : BasePermission, new() =>
            Task.FromResult(status[typeof(T)] = UserAnswer);
    }

    public readonly struct DevicePlatform : IEquatable<DevicePlatform>
    {
        readonly string name;
        DevicePlatform(string name) { this.name = name; }
        public static DevicePlatform Android { get; } = new DevicePlatform("Android");
        public static DevicePlatform iOS { get; } = new DevicePlatform("iOS");
        public bool Equals(DevicePlatform other) => name == other.name;
        public override bool Equals(object obj) => obj is DevicePlatform p && Equals(p);
        public override int GetHashCode() => name?.GetHashCode() ?? 0;
        public static bool operator ==(DevicePlatform a, DevicePlatform b) => a.Equals(b);
        public static bool operator !=(DevicePlatform a, DevicePlatform b) => !a.Equals(b);
        public override string ToString() => name;
    }

    public static class DeviceInfo
    {
        /// <summary>
        /// Always Android here, whereas Xamarin.Essentials reports the platform the app runs on.
        /// </summary>
        public static DevicePlatform Platform => DevicePlatform.Android;
    }
}
