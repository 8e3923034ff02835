/*
 * Checks that instances are keyed by their exact registered type. A second registration for a type
 * is refused and keeps the first, and resolving a base type never falls back to a registered
 * derived instance.
 */
using Xunit;

namespace CommonHelper.Tests
{
    public class GlobalInstanceHelperTests
    {
        class Service
        {
        }

        class DerivedService : Service
        {
        }

        [Fact]
        public void FirstRegistrationWinsAndResolveIsByExactType()
        {
            DerivedService derived = new DerivedService();
            Assert.True(GlobalInstanceHelper.RegisterInstance(typeof(DerivedService), derived));
            // DerivedService is registered but Service is not, so resolution gives null.
            Assert.Null(GlobalInstanceHelper.Resolve<Service>());

            Service first = new Service();
            Assert.True(GlobalInstanceHelper.RegisterInstance(typeof(Service), first));
            // Registering again returns false and keeps the first instance.
            Assert.False(GlobalInstanceHelper.RegisterInstance(typeof(Service), new Service()));
            Assert.Same(first, GlobalInstanceHelper.Resolve<Service>());
            Assert.Same(derived, GlobalInstanceHelper.Resolve<DerivedService>());
        }
    }
}
