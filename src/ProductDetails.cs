using System;
using Microsoft.Win32;

namespace BreachPasswordTest.Branding {

    /// <summary>
    /// Interface to return the product detail information
    /// </summary>
    public interface IProductDetails {
        /// <summary>
        /// Returns the product publisher name string
        /// </summary>
        /// <returns>Product publisher name</returns>
        string GetPublisher();

        /// <summary>
        /// Returns the product name string
        /// </summary>
        /// <returns>Product name</returns>
        string GetProductName();

        /// <summary>
        /// Returns the product version
        /// </summary>
        /// <returns>Product version</returns>
        string GetProductVersion();
    }

    /// <summary>
    /// Singleton that provides the Product Details information
    /// </summary>
    public class ProductDetails : IProductDetails {

        /// <summary>
        /// Appended to Registry.LocalMachine, whose string form is the hive name, so the leading
        /// backslash forms the full key HKEY_LOCAL_MACHINE\SOFTWARE\...
        /// </summary>
        public const string RegKeyPath = @"\SOFTWARE\QuadaVia\Breached Password Test";

        private static ProductDetails instance;

        private ProductDetails() {
        }

        /// <summary>
        /// Singleton access to the class.
        /// </summary>
        public static ProductDetails Instance {
            get { return instance ?? (instance = new ProductDetails()); }
        }

        /// <summary>
        /// Gets the ProductName from the registry.
        /// If not present, return static value.
        /// </summary>
        public string ProductName {
            // Reads the registry on every access; nothing is cached.
            get { return GetProductName(); }
        }

        /// <summary>
        /// Gets the Publisher from the registry.
        /// If not present, return static value.
        /// </summary>
        public string Publisher {
            get { return GetPublisher(); }
        }

        /// <summary>
        /// Gets the Publisher from the registry.
        /// If not present, return static value.
        /// </summary>
        public string GetPublisher() {
            // Registry.GetValue gives null when the key is missing and the empty default when only
            // the value is missing; both fall back to the built-in name.
            var result = Registry.GetValue(Registry.LocalMachine + RegKeyPath, "Publisher", string.Empty)?.ToString();
            return !string.IsNullOrEmpty(result) ? result : "QuadaVia";
        }

        /// <summary>
        /// Gets the ProductName from the registry. If not present, return static value.
        /// </summary>
        public string GetProductName() {
            string outValue = Registry.GetValue(Registry.LocalMachine + RegKeyPath, "Product", string.Empty)?.ToString();
            return !string.IsNullOrEmpty(outValue) ? outValue : "Breached Password Test";
        }

        /// <summary>
        /// Gets the Version from the registry.
        /// </summary>
        public string GetProductVersion() {
            // No fallback here: null if the key is missing, empty if only the value is missing.
            return Registry.GetValue(Registry.LocalMachine + RegKeyPath, "Version", string.Empty)?.ToString();
        }
    }
}
