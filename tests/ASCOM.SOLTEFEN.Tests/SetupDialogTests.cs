/*
 * Drives the setup dialog through its controls and checks what OK saves to the store and what
 * Cancel leaves alone. A Windows Forms timer waits for the dialog to open, finds controls by name
 * and clicks them, and the test then reloads CameraParas with a new Camera to see the stored
 * values.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ASCOM.SOLTEFEN.Tests
{
    public class SetupDialogTests : DriverTest
    {
        /// <summary>Acts on the setup dialog once SetupDialog has opened it.</summary>
        private static void WhenTheDialogOpens(Action<Func<string, Control>> act)
        {
            // The timer is created on the test thread, so its ticks come through that thread's
            // message loop and run while SetupDialog is showing the form.
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (sender, e) =>
            {
                Form form = Application.OpenForms.OfType<SetupDialogForm>().FirstOrDefault();
                if (form == null)
                    return;
                // Disposing the timer before acting stops further ticks, so the action runs only
                // once.
                timer.Dispose();
                // Controls are searched through nested containers, and Single fails the test
                // unless exactly one control has the name.
                act(name => form.Controls.Find(name, true).Single());
            };
            timer.Start();
        }

        [Fact]
        public void OkStoresTheDialogsValuesForTheCheckedBinning()
        {
            CameraParas.camPedestal = 1500;
            int pedestalShown = 0;
            WhenTheDialogOpens(control =>
            {
                pedestalShown = ((TrackBar)control("trackBar_pedestal")).Value;
                Assert.NotNull(((PictureBox)control("picASCOM")).Image);
                Assert.Equal(60, ((TrackBar)control("trackBar_offset")).Value);
                ((RadioButton)control("raBtn_2x2")).PerformClick();
                ((TrackBar)control("trackBar_gain")).Value = 50;
                ((TrackBar)control("trackBar_offset")).Value = 100;
                ((NumericUpDown)control("num_finetone3")).Value = 2;
                ((RadioButton)control("raBtn_HighSpeed")).Checked = true;
                ((RadioButton)control("radioBtn_fullImage")).Checked = true;
                ((CheckBox)control("chkBox_overscanWindow")).Checked = true;
                ((TrackBar)control("trackBar_pedestal")).Value = 1200;
                ((CheckBox)control("chkBox_clamping")).Checked = true;
                ((NumericUpDown)control("num_motorHeating")).Value = 50;
                ((CheckBox)control("chkBox_noUSB")).Checked = true;
                ((Button)control("cmdOK")).PerformClick();
            });
            camera.SetupDialog();
            // The slider showed 1500, so the dialog opens with the current CameraParas value
            // rather than the default.
            Assert.Equal(1500, pedestalShown);
            Assert.Equal(2, camera.BinX);

            new Camera().Dispose();
            Assert.Equal(2, CameraParas.camBinMode);
            // Only index 1, the slot for binning 2, changes, while the other slots keep their
            // defaults.
            Assert.Equal(new[] { 0, 50, 0, 0 }, CameraParas.camGain);
            Assert.Equal(new[] { 60, 100, 60, 60 }, CameraParas.camOffset);
            Assert.Equal(new[] { 0, 2, 0, 0 }, CameraParas.camFineTone3);
            Assert.Equal(1, CameraParas.camSpeed);
            Assert.False(CameraParas.removeOverscan);
            Assert.True(CameraParas.showOverscanWindow);
            Assert.Equal(1200, CameraParas.camPedestal);
            Assert.Equal(1, CameraParas.camClamp);
            Assert.Equal(1, CameraParas.camMotorHeating);
            Assert.True(CameraParas.camWaitData2SDRAM);

            // The next exposure at that binning sends them to the camera.
            CameraParas.camWaitData2SDRAM = false;
            camera.Connected = true;
            camera.NumX = 100;
            camera.NumY = 100;
            Expose(0, true);
            // Integer arithmetic gives 50 * 63 / 100 = 3150 / 100 = 31 for the register.
            Assert.Equal(50 * 63 / 100, NORRETIA.Register.Gain);
            Assert.Equal(100, NORRETIA.Register.Offset);
        }

        [Fact]
        public void CancelLeavesTheStoreAsItWas()
        {
            // Writing first makes sure the store file exists, so its bytes can be compared after
            // Cancel.
            camera.WriteProfile();
            byte[] before = File.ReadAllBytes(StorePath);
            WhenTheDialogOpens(control =>
            {
                ((RadioButton)control("raBtn_4x4")).PerformClick();
                ((TrackBar)control("trackBar_gain")).Value = 80;
                ((Button)control("cmdCancel")).PerformClick();
            });
            camera.SetupDialog();

            Assert.Equal(before, File.ReadAllBytes(StorePath));
            // The 4x4 click is dropped along with the rest of the changes, and the binning stays
            // at its default of 1.
            Assert.Equal(1, camera.BinX);
        }
    }
}
