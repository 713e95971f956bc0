using System;
using System.IO;
using Microsoft.Win32;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace BreachPasswordTest.Branding.Tests {
    /// <summary>
    /// Points Mono's registry at a folder of the tests' own and writes values below HKEY_LOCAL_MACHINE.
    /// </summary>
    public static class TestRegistry {
        public const string Wow64KeyPath = @"SOFTWARE\WOW6432Node\QuadaVia\Breached Password Test";
        public static readonly string KeyPath = ProductDetails.RegKeyPath.TrimStart('\\');

        static TestRegistry() {
            Environment.SetEnvironmentVariable("MONO_REGISTRY_PATH",
                Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "registry"));
        }

        /// <summary>
        /// Removes every key that an earlier test wrote.
        /// </summary>
        public static void Clear() {
            Registry.LocalMachine.DeleteSubKeyTree("SOFTWARE", false);
        }

        /// <summary>
        /// Writes a string value, creating the key when it is missing.
        /// </summary>
        public static void Set(string keyPath, string name, string value) {
            using (RegistryKey key = Registry.LocalMachine.CreateSubKey(keyPath)) {
                key.SetValue(name, value);
            }
        }
    }
}
