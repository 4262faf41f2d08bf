/*
 * Checks the XML Profile store written under the test folder: registration adds one Driver element
 * and unregistration removes it, settings written by one Camera come back in a new one, and an
 * empty store yields defaults.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ASCOM.SOLTEFEN.Tests
{
    public class ProfileTests : DriverTest
    {
        [Fact]
        public void RegistrationAddsTheDriverAndUnregistrationRemovesItWithItsValues()
        {
            Camera.RegisterASCOM(typeof(Camera));
            XElement driver = XDocument.Load(StorePath).Root.Elements("Driver").Single();
            Assert.Equal("ASCOM.SOLTEFEN.Camera", (string)driver.Attribute("name"));
            Assert.Equal("SOLTEFEN CCD Camera.", (string)driver.Attribute("description"));

            // Values are written before unregistering so the removal is shown to take the driver's
            // stored values with it.
            camera.WriteProfile();
            Camera.UnregisterASCOM(typeof(Camera));
            Assert.Empty(XDocument.Load(StorePath).Root.Elements("Driver"));
        }

        [Fact]
        public void SettingsWrittenAreReadBackByANewCamera()
        {
            CameraParas.camBinMode = 3;
            CameraParas.camSpeed = 2;
            CameraParas.camGain = new[] { 10, 20, 30, 40 };
            CameraParas.camOffset = new[] { 61, 62, 63, 64 };
            CameraParas.camFineTone8[3] = 3;
            CameraParas.removeOverscan = false;
            CameraParas.showOverscanWindow = true;
            CameraParas.camPedestal = 1200;
            CameraParas.camClamp = 1;
            CameraParas.camMotorHeating = 2;
            CameraParas.camWaitData2SDRAM = true;
            camera.WriteProfile();

            // Clearing these fields means the asserts below can only pass if the new Camera reads
            // them back from the store.
            CameraParas.camGain = new int[4];
            CameraParas.camOffset = new int[4];
            CameraParas.camFineTone8[3] = 0;
            new Camera().Dispose();

            Assert.Equal(3, CameraParas.camBinMode);
            Assert.Equal(2, CameraParas.camSpeed);
            Assert.Equal(new[] { 10, 20, 30, 40 }, CameraParas.camGain);
            Assert.Equal(new[] { 61, 62, 63, 64 }, CameraParas.camOffset);
            Assert.Equal(3, CameraParas.camFineTone8[3]);
            Assert.False(CameraParas.removeOverscan);
            Assert.True(CameraParas.showOverscanWindow);
            Assert.Equal(1200, CameraParas.camPedestal);
            Assert.Equal(1, CameraParas.camClamp);
            Assert.Equal(2, CameraParas.camMotorHeating);
            Assert.True(CameraParas.camWaitData2SDRAM);
            // The current gain and offset follow the stored binning.
            Assert.Equal(30, CameraParas.camCurGain);
            Assert.Equal(63, CameraParas.camCurOffset);
        }

        [Fact]
        public void DefaultsAreUsedWhenNothingIsStored()
        {
            // Other tests change the static CameraParas, so these defaults show that building the
            // Camera resets every value from the empty store.
            Assert.Equal(1, CameraParas.camBinMode);
            Assert.Equal(new[] { 0, 0, 0, 0 }, CameraParas.camGain);
            Assert.Equal(new[] { 60, 60, 60, 60 }, CameraParas.camOffset);
            Assert.Equal(60, CameraParas.camCurOffset);
            Assert.True(CameraParas.removeOverscan);
            Assert.False(CameraParas.showOverscanWindow);
            Assert.Equal(2500, CameraParas.camPedestal);
            Assert.Equal(3336, camera.CameraXSize);
            Assert.Equal(2496, camera.CameraYSize);
        }
    }
}
