/*
 * Drives a connected Camera through the ASCOM calls a client makes (connect, binning and subframe,
 * exposures with their abort and stop, cooling) and checks the errors it throws when a call is
 * rejected. Settings live in the static CameraParas, so building a new Camera reloads them from
 * the test's Profile store, which shows what an earlier call saved.
 */
using System;
using System.Linq;
using ASCOM.DeviceInterface;
using Xunit;

namespace ASCOM.SOLTEFEN.Tests
{
    public class ExposureTests : DriverTest
    {
        [Fact]
        public void ConnectReadsTheFirmwareAndDisconnectSavesTheBinning()
        {
            camera.Connected = true;
            Assert.True(camera.Connected);
            Assert.Equal("2-1-3", Camera.FirmwareVersion);
            Assert.Equal(3336, camera.NumX);

            camera.BinX = 2;
            camera.Connected = false;
            Assert.False(camera.Connected);
            // The new Camera reloads CameraParas from the store, so the binning of 2 can only come
            // back here if the disconnect wrote it.
            new Camera().Dispose();
            Assert.Equal(2, CameraParas.camBinMode);
        }

        [Fact]
        public void ConnectFailsWhenTheCameraIsUnplugged()
        {
            // The variable is process-wide, so the finally block clears it and later tests can
            // connect.
            Environment.SetEnvironmentVariable("NORRETIA_UNPLUGGED", "1");
            try
            {
                Assert.ThrowsAny<Exception>(() => camera.Connected = true);
                Assert.False(camera.Connected);
            }
            finally
            {
                Environment.SetEnvironmentVariable("NORRETIA_UNPLUGGED", null);
            }
        }

        [Theory]
        [InlineData(1)]
        [InlineData(2)]
        [InlineData(3)]
        [InlineData(4)]
        public void LightAndDarkExposuresGiveImagesOfTheSubframe(short binning)
        {
            camera.Connected = true;
            camera.BinX = binning;
            // The subframe is the full sensor at this binning, for example 3336 / 4 = 834 columns
            // at binning 4.
            camera.NumX = camera.CameraXSize / binning;
            camera.NumY = camera.CameraYSize / binning;

            // The dark frame's mean is the baseline, and the light frame must be more than 10
            // counts brighter.
            double dark = Expose(0.1, false).Cast<int>().Average();
            int[,] light = Expose(0.1, true);

            Assert.Equal(camera.NumX, light.GetLength(0));
            Assert.Equal(camera.NumY, light.GetLength(1));
            Assert.True(light.Cast<int>().Average() > dark + 10);
            Assert.Equal(0.1, camera.LastExposureDuration);
            // The start time is compared with UtcNow, so the property is expected to be in UTC.
            DateTime start = DateTime.ParseExact(camera.LastExposureStartTime, "yyyy-MM-ddTHH:mm:ss.fff", null);
            Assert.InRange(DateTime.UtcNow - start, TimeSpan.Zero, TimeSpan.FromSeconds(30));
            Assert.Equal(CameraStates.cameraIdle, camera.CameraState);
            Assert.Equal(light.Length, ((object[,])camera.ImageArrayVariant).Length);
        }

        [Fact]
        public void AbortExposureReturnsToIdleWithNoImage()
        {
            camera.Connected = true;
            camera.StartExposure(5, true);
            WaitFor(() => camera.CameraState == CameraStates.cameraExposing, 5000);

            // The state must be idle straight after the call; the 300 ms sleep then gives any late
            // readout time to show up before checking that no image exists.
            camera.AbortExposure();
            Assert.Equal(CameraStates.cameraIdle, camera.CameraState);
            System.Threading.Thread.Sleep(300);
            Assert.False(camera.ImageReady);
            Assert.Throws<ASCOM.InvalidOperationException>(() => camera.ImageArray);
        }

        [Fact]
        public void StopExposureEndsTheExposureEarlyWithAnImage()
        {
            camera.Connected = true;
            camera.NumX = 100;
            camera.NumY = 100;
            DateTime start = DateTime.Now;
            camera.StartExposure(20, true);
            WaitFor(() => camera.CameraState == CameraStates.cameraExposing, 5000);

            camera.StopExposure();
            WaitFor(() => camera.ImageReady, 5000);
            // Ending well inside 10 seconds shows that the 20 second exposure was cut short.
            Assert.True(DateTime.Now - start < TimeSpan.FromSeconds(10));
            // The variant form, read before the plain one, holds this image too.
            Assert.Equal(100, ((object[,])camera.ImageArrayVariant).GetLength(0));
            Assert.Equal(100, ((int[,])camera.ImageArray).GetLength(0));
        }

        [Fact]
        public void CoolingMovesTowardTheSetpointAndWarmsWhenOff()
        {
            camera.Connected = true;
            camera.CoolerOn = true;
            camera.SetCCDTemperature = -10;
            double first = camera.CCDTemperature;
            double last = first;
            // These loops have no delay, so the ten reads alone must carry the drop of more than
            // 10 degrees.
            for (int i = 0; i < 10; i++)
                last = camera.CCDTemperature;
            Assert.True(last < first - 10);
            Assert.True(camera.CoolerPower > 0);

            camera.CoolerOn = false;
            double warm = 0;
            for (int i = 0; i < 10; i++)
                warm = camera.CCDTemperature;
            Assert.True(warm > last + 10);
            Assert.Equal(0, camera.CoolerPower);
        }

        [Fact]
        public void RejectedCallsThrowTheirAscomErrors()
        {
            // Nothing is connected yet, so these checks show which errors are raised before a
            // connection exists.
            Assert.Throws<ASCOM.InvalidValueException>(() => camera.StartExposure(-1, true));
            Assert.Throws<ASCOM.InvalidValueException>(() => camera.BinX = 5);
            Assert.Throws<ASCOM.InvalidOperationException>(() => camera.ImageArray);
            Assert.Throws<ASCOM.NotConnectedException>(() => camera.ReadoutMode);
            Assert.Throws<ASCOM.PropertyNotImplementedException>(() => camera.Gain);

            camera.Connected = true;
            camera.NumX = 4000;
            // A width of 4000 is larger than the 3336 column sensor; setting NumX is accepted and
            // the rejection only comes when the exposure starts.
            Assert.Throws<ASCOM.InvalidValueException>(() => camera.StartExposure(1, true));
            Assert.Throws<ASCOM.InvalidValueException>(() => camera.ReadoutMode = 2);
            camera.ReadoutMode = 1;
            Assert.Equal(1, camera.ReadoutMode);
        }
    }
}
