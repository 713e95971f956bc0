using System;
using BreachPasswordTest.Branding;

namespace BreachPasswordTest.Branding.Example {
    /// <summary>
    /// Prints what the branding library reads from the registry, a line each.
    /// </summary>
    public static class Program {
        /// <summary>
        /// Takes no arguments: the registry is the input.
        /// </summary>
        public static void Main() {
            ProductDetails details = ProductDetails.Instance;
            ProductDirectories directories = ProductDirectories.Instance;
            Console.WriteLine("Publisher: " + details.GetPublisher());
            Console.WriteLine("Product: " + details.GetProductName());
            Console.WriteLine("Version: " + details.GetProductVersion());
            Console.WriteLine("DataDir: " + directories.GetDataDir());
            Console.WriteLine("DebugLogs: " + directories.GetDebugLogsDir());
            Console.WriteLine("Dictionaries: " + directories.GetDictionariesDir());
            Console.WriteLine("General: " + directories.GetGeneralDir());
        }
    }
}
