/*
 * Checks that ProductDetails reads the publisher, product name and version from its registry key,
 * as written by TestRegistry, and that missing or empty names fall back to built-in ones. Each
 * test starts from an empty registry.
 */
using Xunit;

namespace BreachPasswordTest.Branding.Tests {
    public class ProductDetailsTests {
        private readonly ProductDetails details = ProductDetails.Instance;

        /// <summary>
        /// xUnit builds a new instance for each test, so clearing here removes keys an earlier test
        /// wrote. Test parallelization is disabled for the assembly, so no other test writes to the
        /// shared registry meanwhile.
        /// </summary>
        public ProductDetailsTests() {
            TestRegistry.Clear();
        }

        [Fact]
        public void ReadsPublisherProductAndVersionFromTheKey() {
            TestRegistry.Set(TestRegistry.KeyPath, "Publisher", "Acme");
            TestRegistry.Set(TestRegistry.KeyPath, "Product", "Checker");
            TestRegistry.Set(TestRegistry.KeyPath, "Version", "2.1.0");

            Assert.Equal("Acme", details.GetPublisher());
            Assert.Equal("Checker", details.GetProductName());
            Assert.Equal("2.1.0", details.GetProductVersion());
            Assert.Equal("Acme", details.Publisher);
            Assert.Equal("Checker", details.ProductName);
        }

        [Fact]
        public void FallsBackToBuiltInNamesWhenMissingOrEmpty() {
            // Nothing has been written yet, so the key is absent and both names come from the
            // built-in values.
            Assert.Equal("QuadaVia", details.GetPublisher());
            Assert.Equal("Breached Password Test", details.GetProductName());

            TestRegistry.Set(TestRegistry.KeyPath, "Publisher", "");
            TestRegistry.Set(TestRegistry.KeyPath, "Product", "");
            TestRegistry.Set(TestRegistry.KeyPath, "Version", "");

            Assert.Equal("QuadaVia", details.GetPublisher());
            Assert.Equal("Breached Password Test", details.GetProductName());
            // An empty version comes back as it is, while the two names replace an empty string
            // with their built-in values.
            Assert.Equal("", details.GetProductVersion());
        }
    }
}
