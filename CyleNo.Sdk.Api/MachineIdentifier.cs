/*
 * Produces one machine identifier per process. It tries the Windows registry MachineGuid first,
 * then the Linux machine-id files, and generates a random Guid as the last resort. The lookup runs
 * once, on the first read of Value, and the result is then cached.
 */
using System;
using System.IO;
using Microsoft.Win32;

namespace CyleNo.Sdk.Api
{
    /// <summary>
    /// Provides a stable, machine-specific identifier (UUID).
    /// </summary>
    public static class MachineIdentifier
    {
        /// <summary>
        /// Lazy runs Get only once, on the first read of Value. Its default thread-safe mode keeps
        /// concurrent first reads from running it twice.
        /// </summary>
        private static readonly Lazy<Guid> Result = new Lazy<Guid>(Get);
        /// <summary>
        /// Locally stored Guide which indentifies a machine
        /// </summary>
        public static Guid Value => Result.Value;

        static Guid Get()
        {
            // The random fallback is not stored anywhere, so on a machine with neither source the
            // identifier changes with every process.
            return TryGetFromRegistry() ?? TryGetFromLinuxId() ?? Guid.NewGuid();
        }

        static Guid? TryGetFromRegistry()
        {
            try
            {
                // https://msdn.microsoft.com/en-us/library/windows/desktop/aa384253(v=vs.85).aspx
                RegistryKey localMachineX64View = RegistryKey.OpenBaseKey(RegistryHive.LocalMachine, Environment.Is64BitOperatingSystem ? RegistryView.Registry64 : RegistryView.Registry32);
                RegistryKey cryptographyRegistryKey = localMachineX64View.OpenSubKey(@"SOFTWARE\Microsoft\Cryptography");
                // A missing key or value gives an empty string, which fails to parse; the catch
                // turns that failure into null.
                string machineGuidFromRegistry = (string)cryptographyRegistryKey?.GetValue("MachineGuid") ?? "";
                return Guid.Parse(machineGuidFromRegistry);
            }
            catch
            {
                return null;
            }
        }

        private static readonly string[] LinuxPaths =
        {
            "/etc/machine-id",
            "/var/lib/dbus/machine-id",
        };

        static Guid? TryGetFromLinuxId()
        {
            foreach (var path in LinuxPaths)
            {
                string raw;
                try
                {
                    raw = File.ReadAllText(path);
                }
                catch
                {
                    continue;
                }

                try
                {
                    return Guid.Parse(raw);
                }
                catch
                {
                    // fallthrough
                }
            }
            return null;
        }
    }
}
