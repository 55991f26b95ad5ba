using System;

namespace CyleNo.Client.SignalR
{
    /// <summary>
    /// Answers from the running operating system; false on any other system than Windows.
    /// </summary>
    public static class WindowsVersionChecker
    {
        public static bool IsWindowsVersionOrGreater(int major, int minor, int servicePackMajor)
        {
            return OperatingSystem.IsWindows() && Environment.OSVersion.Version >= new Version(major, minor) &&
                   (Environment.OSVersion.Version > new Version(major, minor) || ServicePack() >= servicePackMajor);
        }

        private static int ServicePack()
        {
            var servicePack = Environment.OSVersion.ServicePack;
            return int.TryParse(servicePack.Replace("Service Pack", "").Trim(), out var number) ? number : 0;
        }
    }
}
