using Microsoft.Win32;

namespace BreachPasswordTest.Branding {
    /// <summary>
    /// Interface to return the product directory information
    /// </summary>
    public interface IProductDirectories {
        /// <summary>
        /// Returns the data directory for the product
        /// </summary>
        /// <returns>Directory path to the product data directory</returns>
        string GetDataDir();

        /// <summary>
        /// Returns the debug logs directory for the product
        /// </summary>
        /// <returns>Directory path to the product debug logs directory</returns>
        string GetDebugLogsDir();

        /// <summary>
        /// Returns the dictionaries directory for the product
        /// </summary>
        /// <returns>Directory path to the product dictionaries directory</returns>
        string GetDictionariesDir();
    }

    /// <summary>
    /// Class that provides the product directory details.
    /// </summary>
    public class ProductDirectories : IProductDirectories {
        private static ProductDirectories instance;

        private readonly string regKeyPathx86 = @"\SOFTWARE\QuadaVia\Breached Password Test";
        /// <summary>
        /// Read only when the key at the first path is missing or holds no DataDir.
        /// </summary>
        private readonly string regKeyPathx64 = @"\SOFTWARE\WOW6432Node\QuadaVia\Breached Password Test";

        private ProductDirectories() {
        }

        /// <summary>
        /// Singleton access to the class.
        /// </summary>
        public static ProductDirectories Instance {
            // Created on first access and reused afterwards.
            get { return instance ?? (instance = new ProductDirectories()); }
        }

        /// <summary>
        /// Gets the Data Directory from the registry. If not present, return null.
        /// </summary>
        public string GetDataDir() {
            // Null means the key or its DataDir value is absent; then the second path is tried.
            object result = Registry.GetValue(Registry.LocalMachine + regKeyPathx86, "DataDir", null);
            if (result == null) {
                result = Registry.GetValue(Registry.LocalMachine + regKeyPathx64, "DataDir", null);

                if (result == null) {
                    return null;
                }
            }

            return result.ToString();
        }

        /// <summary>
        /// Gets the LogFiles Directory below the Data Directory. If not present, return an empty string.
        /// </summary>
        public string GetDebugLogsDir() {
            string dataDir = GetDataDir();
            // A null or empty data directory gives an empty string. Otherwise "C:\Data" becomes
            // "C:\Data\DebugLogs\", always with a trailing separator.
            return !string.IsNullOrEmpty(dataDir) ? dataDir + @"\DebugLogs\" : string.Empty;
        }

        /// <summary>
        /// Gets the Dictionaries Directory below the Data Directory. If not present, return an empty string.
        /// </summary>
        public string GetDictionariesDir() {
            string dataDir = GetDataDir();
            return !string.IsNullOrEmpty(dataDir) ? dataDir + @"\Dictionaries\" : string.Empty;
        }

        public string GetGeneralDir()
        {
            string dataDir = GetDataDir();
            return !string.IsNullOrEmpty(dataDir) ? dataDir + @"\General\" : string.Empty;
        }
    }
}
