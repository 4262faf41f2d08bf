/*
 * Tests the filter request shared through a file and the window that shows statistics of the
 * overscan strip. The window tests keep the overscan, so ImageArray holds columns past the active
 * area, and they compare the strip's statistics with the text of the single visible OverscanInfo
 * form.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ASCOM.SOLTEFEN.Tests
{
    public class OverscanAndFilterTests : DriverTest
    {
        [Fact]
        public void AFilterRequestInTheSharedFileReachesTheWheelOnce()
        {
            camera.Connected = true;
            NORRETIA.ColorWheel = 0;
            // The write puts 1 in the first byte, which ReadFilterFlag later expects to see reset
            // to 0, and 3 at offset four, the position the wheel is expected to reach.
            using (FileStream file = new FileStream(Path.Combine(folder, "SOLTEFEN.FilterShareMem"), FileMode.Open, FileAccess.ReadWrite, FileShare.ReadWrite))
                file.Write(new byte[] { 1, 0, 0, 0, 3, 0, 0, 0 }, 0, 8);

            WaitFor(() => NORRETIA.ColorWheel == 3, 5000);
            WaitFor(() => ReadFilterFlag() == 0, 5000);
        }

        private int ReadFilterFlag()
        {
            using (FileStream file = new FileStream(Path.Combine(folder, "SOLTEFEN.FilterShareMem"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
                return file.ReadByte();
        }

        /// <summary>
        /// Takes a binning 1 frame with the overscan kept, so ImageArray holds the raw frame, and
        /// checks the window against the strip's columns 3486..3515 from row 30 on.
        /// </summary>
        private void CheckWindowShowsTheStrip(int numY, int rows)
        {
            CameraParas.removeOverscan = false;
            CameraParas.showOverscanWindow = true;
            camera.Connected = true;
            camera.NumY = numY;
            int[,] image = Expose(0.1, true);

            // Rows run from 30 to 30 + rows - 1; with numY 2574 and 2450 rows that is rows 30
            // through 2479.
            int[] strip = (from y in Enumerable.Range(30, rows) from x in Enumerable.Range(3486, 30) select image[x, y]).ToArray();
            double mean = strip.Average();
            // This is the population deviation, dividing by the count rather than count - 1.
            double std = Math.Sqrt(strip.Sum(v => (v - mean) * (v - mean)) / strip.Length);
            OverscanInfo window = Application.OpenForms.OfType<OverscanInfo>().Single(w => w.Visible);
            Assert.Equal(strip.Min().ToString(), window.minValue.Text);
            Assert.Equal(strip.Max().ToString(), window.maxValue.Text);
            // The format keeps one decimal and a trailing space, matching the window's text
            // exactly.
            Assert.Equal(mean.ToString("#0.0 "), window.avgValue.Text);
            Assert.Equal(std.ToString("#0.0 "), window.stdValue.Text);
            Assert.True(std > 0);
        }

        [Fact]
        public void TheWindowShowsTheStatisticsOfTheOverscanStrip()
        {
            CheckWindowShowsTheStrip(2574, 2450);
        }

        [Fact]
        public void AStripRunningPastTheLastRowReadIsClipped()
        {
            // 30 + 70 = 100 = numY, so the strip compared here ends at row 99, the last row read.
            CheckWindowShowsTheStrip(100, 70);
        }

        [Fact]
        public void TheWindowIsHiddenOnDisconnectAndShownAgainAfterAReconnect()
        {
            CameraParas.showOverscanWindow = true;
            camera.Connected = true;
            camera.Connected = false;
            camera.Connected = true;
            Expose(0, true);
            OverscanInfo window = Application.OpenForms.OfType<OverscanInfo>().Single(w => w.Visible);

            // Closing only hides the form, and the same instance must appear again after a
            // reconnect and an exposure.
            window.Close();
            Assert.False(window.Visible);
            camera.Connected = false;
            camera.Connected = true;
            Expose(0, true);
            Assert.True(window.Visible);
        }
    }
}
