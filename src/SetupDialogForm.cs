/*
 * Lets the user view and edit the camera settings held in the static CameraParas fields. The
 * constructor copies those fields into the controls, and the OK handler copies the controls back,
 * turning radio buttons and checkboxes into small integer codes. The fine-tone boxes work
 * differently: each change is written at once into the CameraParas array slot of the checked
 * binning, and the packed 16-bit fine-tone value is recomputed and shown in hex. Those edits
 * therefore take effect before OK or Cancel is pressed. Trackbar ValueChanged handlers keep the
 * value labels in step with the sliders.
 */
using System;
using System.Windows.Forms;
using System.Reflection;

namespace ASCOM.SOLTEFEN
{
    [System.Runtime.InteropServices.ComVisible(false)]
    public partial class SetupDialogForm : Form
    {
        public SetupDialogForm()
        {
            // Must run first: it creates every control used below and wires their event handlers,
            // so the assignments that follow can already raise ValueChanged and CheckedChanged.
            InitializeComponent();

            // Initialise current values of user settings
            Camera.ASCOMDriverVersion = System.Reflection.Assembly.GetExecutingAssembly().GetName().Version.ToString();
            // Shows the assembly version just stored, followed by the firmware version, in the
            // label at the bottom left.
            label1.Text = "Ver" + Camera.ASCOMDriverVersion + " FW:" + Camera.FirmwareVersion;

            // Disabling the group box also disables every control inside it, so the overscan
            // settings can't be edited in a dialog opened while CameraParas.isConnected is true.
            if (CameraParas.isConnected) { grp_Overscan.Enabled = false; }
            
            // TrackBar.Value throws ArgumentOutOfRangeException outside the designer range: 0 to
            // 100 for gain, 60 to 160 for offset and 0 to 2500 for pedestal. ValueChanged, which
            // rewrites the value label, fires only when the value differs. The designer's label
            // texts (0%, 60, 2500) already match the default slider positions, so the labels are
            // right either way.
            trackBar_gain.Value = CameraParas.camCurGain;
            trackBar_offset.Value = CameraParas.camCurOffset;
            // The pedestal label follows the trackbar, and OK stores the label's value.
            trackBar_pedestal.Value = CameraParas.camPedestal;

            // Bin modes 1 to 4 check the matching radio button; any other value leaves 1x1
            // checked, as the designer sets it.
            if(CameraParas.camBinMode==1){this.raBtn_1x1.Checked = true;}
            else if(CameraParas.camBinMode==2){this.raBtn_2x2.Checked = true;}
            else if(CameraParas.camBinMode==3){this.raBtn_3x3.Checked = true;}
            else if(CameraParas.camBinMode==4){this.raBtn_4x4.Checked = true;}

            // Speed codes: 0 is normal, 1 is high and 2 is low; any other value leaves Normal
            // checked from the designer.
            if(CameraParas.camSpeed==0){this.raBtn_normalSpeed.Checked=true;}
            else if(CameraParas.camSpeed==1){this.raBtn_HighSpeed.Checked=true;}
            else if (CameraParas.camSpeed == 2){ this.raBtn_lowSpeed.Checked=true;}

            // Checking Full Image unchecks the overscan button, whose CheckedChanged handler then
            // disables the pedestal controls. The overscan button is already checked by the
            // designer, so choosing it here raises no event.
            if (CameraParas.removeOverscan == true) { this.radioBtn_overscan.Checked = true; }
            else { this.radioBtn_fullImage.Checked = true; }
            this.chkBox_overscanWindow.Checked=CameraParas.showOverscanWindow;
            this.chkBox_noUSB.Checked = CameraParas.camWaitData2SDRAM;

            // Clamp code 0 or 1 maps to unchecked or checked; any other value leaves the box
            // unchecked as designed.
            switch(CameraParas.camClamp)
            {
                case 0:this.chkBox_clamping.Checked = false;break;
                case 1:this.chkBox_clamping.Checked = true;break;
            }

            // Motor heating codes 0, 1 and 2 map to 0, 50 and 100 percent, which matches the box's
            // step of 50; any other code leaves the box at 0.
            switch(CameraParas.camMotorHeating)
            {
                case 0: this.num_motorHeating.Value = 0; break;
                case 1: this.num_motorHeating.Value = 50; break;
                case 2: this.num_motorHeating.Value = 100; break;
            }
        }

        /// <summary>
        /// Runs before the form closes with DialogResult.OK, which the designer assigns to this
        /// button. It turns the control states back into the CameraParas codes that the constructor
        /// reads, so each mapping here must mirror the one there.
        /// </summary>
        private void cmdOK_Click(object sender, EventArgs e) // OK button event handler
        {
            // Update the state variables with results from the dialogue
            if (this.raBtn_1x1.Checked) { CameraParas.camBinMode = 1; }
            else if (this.raBtn_2x2.Checked) { CameraParas.camBinMode = 2; }
            else if (this.raBtn_3x3.Checked) { CameraParas.camBinMode = 3; }
            else if (this.raBtn_4x4.Checked) { CameraParas.camBinMode = 4; }

            // The trackbars' values go to the checked binning, which is now the one in use.
            CameraParas.camCurGain = CameraParas.camGain[CameraParas.camBinMode - 1] = this.trackBar_gain.Value;
            // Example: with 3x3 checked, camBinMode becomes 3, and gain and offset are stored in
            // slot 2 of camGain and camOffset as well as in the current values.
            CameraParas.camCurOffset = CameraParas.camOffset[CameraParas.camBinMode - 1] = this.trackBar_offset.Value;

            // This is the inverse of the constructor's speed mapping: High gives 1, Low gives 2
            // and Normal gives 0.
            if (this.raBtn_HighSpeed.Checked) { CameraParas.camSpeed = 1; }
            else if (this.raBtn_lowSpeed.Checked) { CameraParas.camSpeed = 2; }
            else if (this.raBtn_normalSpeed.Checked) { CameraParas.camSpeed = 0; }

            // Full Image clears removeOverscan and the correction button sets it, matching how the
            // constructor chooses between them.
            if (this.radioBtn_fullImage.Checked) { CameraParas.removeOverscan = false; }
            else if (this.radioBtn_overscan.Checked) { CameraParas.removeOverscan = true; }
            CameraParas.showOverscanWindow = this.chkBox_overscanWindow.Checked;

            // The pedestal is read back from the label, which follows the trackbar through its
            // ValueChanged handler. The constructor loads the stored pedestal into the trackbar.
            CameraParas.camPedestal =Convert.ToInt32(this.label_pedestalValue.Text);

            // Clamping is stored as 1 when the box is checked and as 0 otherwise.
            if(this.chkBox_clamping.Checked){CameraParas.camClamp=1;}
            else { CameraParas.camClamp=0;}

            // Only 0, 50 and 100 map to codes 0, 1 and 2. A typed value such as 30 matches none of
            // them and leaves camMotorHeating unchanged.
            if(this.num_motorHeating.Value==0){CameraParas.camMotorHeating=0;}
            else if (this.num_motorHeating.Value==50){CameraParas.camMotorHeating=1;}
            else if(this.num_motorHeating.Value==100){CameraParas.camMotorHeating=2;}

            if (this.chkBox_noUSB.Checked) { CameraParas.camWaitData2SDRAM = true; }
            else {CameraParas.camWaitData2SDRAM = false;}
        }

        /// <summary>
        /// The designer gives this button DialogResult.Cancel. This handler writes nothing to
        /// CameraParas, but fine-tone edits made while the dialog was open were already stored and
        /// are not undone.
        /// </summary>
        private void cmdCancel_Click(object sender, EventArgs e) // Cancel button event handler
        {
            Close();
        }

        /// <summary>
        /// Handles both Click and DoubleClick on the logo picture, and opens the ASCOM website
        /// through the shell.
        /// </summary>
        private void BrowseToAscom(object sender, EventArgs e)
        {
            try
            {
                System.Diagnostics.Process.Start("http://ascom-standards.org/");
            }
            catch (System.ComponentModel.Win32Exception noBrowser)
            {
                // Only a Win32Exception with this exact ErrorCode is reported. A Win32Exception
                // with any other code is dropped without a message.
                if (noBrowser.ErrorCode == -2147467259) MessageBox.Show(noBrowser.Message);
            }
            catch (System.Exception other)
            {
                // For any other exception the message is shown to the user instead of letting the
                // exception leave the handler.
                MessageBox.Show(other.Message);
            }
        }

        /// <summary>
        /// Packs eight 2-bit values, each 0 to 3 as the boxes allow, into 16 bits. f1 to f4 form
        /// the high byte and f5 to f8 the low byte, each with its first value most significant.
        /// Example: 3,0,1,2 and 0,0,0,1 give (192+0+4+2)*256 + 1 = 50689, shown as 0Xc601. All
        /// threes give 65535.
        /// </summary>
        private int calculateFineTone(int f1,int f2,int f3,int f4,int f5,int f6,int f7,int f8)
        {
            return ( f1 * 64 + f2 * 16 + f3 * 4 + f4 )*256+( f5 * 64 + f6 * 16 + f7 * 4 + f8 );
        }

        /// <summary>
        /// Reads the eight stored fine-tone entries for the checked binning, using index bin size
        /// minus 1. It shows the packed value as 0X plus hex digits and stores it in
        /// camFineToneValue. If no binning button is checked, it returns without changing anything.
        /// </summary>
        private void fineToneVlueChanged()
        {
            int finetone = 0;

            if (raBtn_1x1.Checked)
            {
                finetone = calculateFineTone(CameraParas.camFineTone1[0], 
                    CameraParas.camFineTone2[0], CameraParas.camFineTone3[0],
                    CameraParas.camFineTone4[0], CameraParas.camFineTone5[0],
                    CameraParas.camFineTone6[0], CameraParas.camFineTone7[0], CameraParas.camFineTone8[0]);
                // The x4 format gives lowercase digits padded with zeros, so 5 shows as 0X0005.
                FineToneValue.Text = "0X" + String.Format("{0:x4}", finetone);
                CameraParas.camFineToneValue = finetone;
                return;
            }

            if (raBtn_2x2.Checked)
            {
                finetone = calculateFineTone(CameraParas.camFineTone1[1],CameraParas.camFineTone2[1],
                    CameraParas.camFineTone3[1],CameraParas.camFineTone4[1],CameraParas.camFineTone5[1],
                    CameraParas.camFineTone6[1],CameraParas.camFineTone7[1],CameraParas.camFineTone8[1]);
                 FineToneValue.Text= "0X" + String.Format("{0:x4}", finetone);
                CameraParas.camFineToneValue = finetone;
                return;
            }

            if (raBtn_3x3.Checked)
            {
                finetone = calculateFineTone(CameraParas.camFineTone1[2], CameraParas.camFineTone2[2], 
                    CameraParas.camFineTone3[2], CameraParas.camFineTone4[2],CameraParas.camFineTone5[2],
                    CameraParas.camFineTone6[2], CameraParas.camFineTone7[2],CameraParas.camFineTone8[2]);
                 FineToneValue.Text= "0X" + String.Format("{0:x4}", finetone);
                CameraParas.camFineToneValue = finetone;
                return;
            }

            if (raBtn_4x4.Checked)
            {
                finetone = calculateFineTone(CameraParas.camFineTone1[3],CameraParas.camFineTone2[3],
                    CameraParas.camFineTone3[3],CameraParas.camFineTone4[3],CameraParas.camFineTone5[3],
                CameraParas.camFineTone6[3],CameraParas.camFineTone7[3],CameraParas.camFineTone8[3]);
                FineToneValue.Text= "0X" + String.Format("{0:x4}", finetone);
                CameraParas.camFineToneValue = finetone;
                return;
            }
        }

        /// <summary>
        /// Loads slot 0 of each fine-tone array into its box. NumericUpDown.Value throws
        /// ArgumentOutOfRangeException outside 0 to 3, so stored entries must stay in that range.
        /// Each box whose value changes raises ValueChanged, which writes the value back to the
        /// same slot, because the radio button is already checked when Click runs. That event also
        /// refreshes the hex label.
        /// </summary>
        private void raBtn_1x1_Click(object sender, EventArgs e)
        {
            num_finetone1.Value = CameraParas.camFineTone1[0];
            num_finetone2.Value = CameraParas.camFineTone2[0];
            num_finetone3.Value = CameraParas.camFineTone3[0];
            num_finetone4.Value = CameraParas.camFineTone4[0];
            num_finetone5.Value = CameraParas.camFineTone5[0];
            num_finetone6.Value = CameraParas.camFineTone6[0];
            num_finetone7.Value = CameraParas.camFineTone7[0];
            num_finetone8.Value = CameraParas.camFineTone8[0];
        }

        /// <summary>
        /// Same as the 1x1 handler, but it loads slot 1 of each array.
        /// </summary>
        private void raBtn_2x2_Click(object sender, EventArgs e)
        {
           	num_finetone1.Value = CameraParas.camFineTone1[1];
            num_finetone2.Value = CameraParas.camFineTone2[1];
            num_finetone3.Value = CameraParas.camFineTone3[1];
            num_finetone4.Value = CameraParas.camFineTone4[1];
            num_finetone5.Value = CameraParas.camFineTone5[1];
            num_finetone6.Value = CameraParas.camFineTone6[1];
            num_finetone7.Value = CameraParas.camFineTone7[1];
            num_finetone8.Value = CameraParas.camFineTone8[1];
        }

        /// <summary>
        /// Same as the 1x1 handler, but it loads slot 2 of each array.
        /// </summary>
        private void raBtn_3x3_Click(object sender, EventArgs e)
        {
            num_finetone1.Value = CameraParas.camFineTone1[2];
            num_finetone2.Value = CameraParas.camFineTone2[2];
            num_finetone3.Value = CameraParas.camFineTone3[2];
            num_finetone4.Value = CameraParas.camFineTone4[2];
            num_finetone5.Value = CameraParas.camFineTone5[2];
            num_finetone6.Value = CameraParas.camFineTone6[2];
            num_finetone7.Value = CameraParas.camFineTone7[2];
            num_finetone8.Value = CameraParas.camFineTone8[2];
        }

        /// <summary>
        /// Same as the 1x1 handler, but it loads slot 3 of each array.
        /// </summary>
        private void raBtn_4x4_Click(object sender, EventArgs e)
        {
            num_finetone1.Value = CameraParas.camFineTone1[3];
            num_finetone2.Value = CameraParas.camFineTone2[3];
            num_finetone3.Value = CameraParas.camFineTone3[3];
            num_finetone4.Value = CameraParas.camFineTone4[3];
            num_finetone5.Value = CameraParas.camFineTone5[3];
            num_finetone6.Value = CameraParas.camFineTone6[3];
            num_finetone7.Value = CameraParas.camFineTone7[3];
            num_finetone8.Value = CameraParas.camFineTone8[3];
        }

        /// <summary>
        /// Stores the box value in the camFineTone1 slot of the checked binning, then repacks all
        /// eight entries for display. Box 1 supplies the two highest bits of the packed value, as
        /// its value is multiplied by 64*256.
        /// </summary>
        private void num_finetone1_ValueChanged(object sender, EventArgs e)
        {            
             if (raBtn_1x1.Checked)
            {
                CameraParas.camFineTone1[0] = decimal.ToInt32(num_finetone1.Value);
            }
            else if (raBtn_2x2.Checked)
            {
                CameraParas.camFineTone1[1] = decimal.ToInt32(num_finetone1.Value);
            }
            else if (raBtn_3x3.Checked)
            {
                CameraParas.camFineTone1[2] = decimal.ToInt32(num_finetone1.Value);
            }
            else if (raBtn_4x4.Checked)
            {
                CameraParas.camFineTone1[3] = decimal.ToInt32(num_finetone1.Value);
            }

            fineToneVlueChanged();
        }

        /// <summary>
        /// Same pattern for box 2, which supplies bits 13 and 12 (weight 16*256).
        /// </summary>
        private void num_finetone2_ValueChanged(object sender, EventArgs e)
        {
             if (raBtn_1x1.Checked)
            {
                CameraParas.camFineTone2[0] = decimal.ToInt32(num_finetone2.Value);
            }
            else if (raBtn_2x2.Checked)
            {
                CameraParas.camFineTone2[1] = decimal.ToInt32(num_finetone2.Value);
            }
            else if (raBtn_3x3.Checked)
            {
                CameraParas.camFineTone2[2] = decimal.ToInt32(num_finetone2.Value);
            }
            else if (raBtn_4x4.Checked)
            {
                CameraParas.camFineTone2[3] = decimal.ToInt32(num_finetone2.Value);
            }

             fineToneVlueChanged();
        }

        private void num_finetone3_ValueChanged(object sender, EventArgs e)
        {
             if (raBtn_1x1.Checked)
            {
                CameraParas.camFineTone3[0] = decimal.ToInt32(num_finetone3.Value);
            }
            else if (raBtn_2x2.Checked)
            {
                CameraParas.camFineTone3[1] = decimal.ToInt32(num_finetone3.Value);
            }
            else if (raBtn_3x3.Checked)
            {
                CameraParas.camFineTone3[2] = decimal.ToInt32(num_finetone3.Value);
            }
            else if (raBtn_4x4.Checked)
            {
                CameraParas.camFineTone3[3] = decimal.ToInt32(num_finetone3.Value);
            }

             fineToneVlueChanged();
        }

        private void num_finetone4_ValueChanged(object sender, EventArgs e)
        {
             if (raBtn_1x1.Checked)
            {
                CameraParas.camFineTone4[0] = decimal.ToInt32(num_finetone4.Value);
            }
            else if (raBtn_2x2.Checked)
            {
                CameraParas.camFineTone4[1] = decimal.ToInt32(num_finetone4.Value);
            }
            else if (raBtn_3x3.Checked)
            {
                CameraParas.camFineTone4[2] = decimal.ToInt32(num_finetone4.Value);
            }
            else if (raBtn_4x4.Checked)
            {
                CameraParas.camFineTone4[3] = decimal.ToInt32(num_finetone4.Value);
            }

             fineToneVlueChanged();
        }

        /// <summary>
        /// Same pattern for box 5, which supplies the top two bits of the low byte (weight 64).
        /// </summary>
        private void num_finetone5_ValueChanged(object sender, EventArgs e)
        {
            if (raBtn_1x1.Checked)
            {
                CameraParas.camFineTone5[0] = decimal.ToInt32(num_finetone5.Value);
            }
            else if (raBtn_2x2.Checked)
            {
                CameraParas.camFineTone5[1] = decimal.ToInt32(num_finetone5.Value);
            }
            else if (raBtn_3x3.Checked)
            {
                CameraParas.camFineTone5[2] = decimal.ToInt32(num_finetone5.Value);
            }
            else if (raBtn_4x4.Checked)
            {
                CameraParas.camFineTone5[3] = decimal.ToInt32(num_finetone5.Value);
            }

            fineToneVlueChanged();
        }

        private void num_finetone6_ValueChanged(object sender, EventArgs e)
        {
            if (raBtn_1x1.Checked)
            {
                CameraParas.camFineTone6[0] = decimal.ToInt32(num_finetone6.Value);
            }
            else if (raBtn_2x2.Checked)
            {
                CameraParas.camFineTone6[1] = decimal.ToInt32(num_finetone6.Value);
            }
            else if (raBtn_3x3.Checked)
            {
                CameraParas.camFineTone6[2] = decimal.ToInt32(num_finetone6.Value);
            }
            else if (raBtn_4x4.Checked)
            {
                CameraParas.camFineTone6[3] = decimal.ToInt32(num_finetone6.Value);
            }

            fineToneVlueChanged();
        }

        private void num_finetone7_ValueChanged(object sender, EventArgs e)
        {
            if (raBtn_1x1.Checked)
            {
                CameraParas.camFineTone7[0] = decimal.ToInt32(num_finetone7.Value);
            }
            else if (raBtn_2x2.Checked)
            {
                CameraParas.camFineTone7[1] = decimal.ToInt32(num_finetone7.Value);
            }
            else if (raBtn_3x3.Checked)
            {
                CameraParas.camFineTone7[2] = decimal.ToInt32(num_finetone7.Value);
            }
            else if (raBtn_4x4.Checked)
            {
                CameraParas.camFineTone7[3] = decimal.ToInt32(num_finetone7.Value);
            }

            fineToneVlueChanged();
        }

        /// <summary>
        /// Same pattern for box 8, which supplies the two lowest bits of the packed value (weight
        /// 1).
        /// </summary>
        private void num_finetone8_ValueChanged(object sender, EventArgs e)
        {
             if (raBtn_1x1.Checked)
            {
                CameraParas.camFineTone8[0] = decimal.ToInt32(num_finetone8.Value);
            }
            else if (raBtn_2x2.Checked)
            {
                CameraParas.camFineTone8[1] = decimal.ToInt32(num_finetone8.Value);
            }
            else if (raBtn_3x3.Checked)
            {
                CameraParas.camFineTone8[2] = decimal.ToInt32(num_finetone8.Value);
            }
            else if (raBtn_4x4.Checked)
            {
                CameraParas.camFineTone8[3] = decimal.ToInt32(num_finetone8.Value);
            }

             fineToneVlueChanged();
        }

        /// <summary>
        /// Any change to the slider, whether from the user or from the constructor, rewrites the
        /// label.
        /// </summary>
        private void trackBar_pedestal_ValueChanged(object sender, EventArgs e)
        {
            this.label_pedestalValue.Text = this.trackBar_pedestal.Value.ToString();
        }

        /// <summary>
        /// The gain label shows the slider value with a percent sign; for example, 45 shows as 45%.
        /// </summary>
        private void trackBar_gain_ValueChanged(object sender, EventArgs e)
        {
            this.gainValue.Text = this.trackBar_gain.Value+"%";
        }

        private void trackBar_offset_ValueChanged(object sender, EventArgs e)
        {
            this.offsetValue.Text = this.trackBar_offset.Value.ToString();
        }

        /// <summary>
        /// Raised both when this button is checked and when choosing Full Image unchecks it. The
        /// pedestal slider and its labels are therefore enabled exactly while overscan correction
        /// is selected.
        /// </summary>
        private void radioBtn_overscan_CheckedChanged(object sender, EventArgs e)
        {
            this.trackBar_pedestal.Enabled= this.radioBtn_overscan.Checked;
            this.label_pedestal.Enabled = this.radioBtn_overscan.Checked;
            this.label_pedestalValue.Enabled = this.radioBtn_overscan.Checked;
        }
     }
}
