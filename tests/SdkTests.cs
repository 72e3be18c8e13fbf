using System;
using NUnit.Framework;
using ellevo.impact.acquire;

namespace Tests
{
    [TestFixture]
    public class ExceptionFactoryTests
    {
        [Test]
        public void DmrCodeInItsRangeRaisesEDeviceManagerAndAnUnknownCodeImpactAcquireException()
        {
            var dmr = Assert.Throws<EDeviceManager>(() => ExceptionFactory.raiseException(TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE));
            Assert.That(dmr.errorCode, Is.EqualTo((int)TDMR_ERROR.DMR_FEATURE_NOT_AVAILABLE));
            var unknown = Assert.Throws<ImpactAcquireException>(() => ExceptionFactory.raiseException(-5000));
            Assert.That(unknown, Is.Not.InstanceOf<EDeviceManager>());
            Assert.That(unknown.errorCode, Is.EqualTo(-5000));
        }
    }
}
