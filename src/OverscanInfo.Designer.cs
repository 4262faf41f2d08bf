namespace ASCOM.SOLTEFEN
{
    partial class OverscanInfo
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.label_min = new System.Windows.Forms.Label();
            this.label_max = new System.Windows.Forms.Label();
            this.label_avg = new System.Windows.Forms.Label();
            this.label_std = new System.Windows.Forms.Label();
            this.minValue = new System.Windows.Forms.Label();
            this.maxValue = new System.Windows.Forms.Label();
            this.avgValue = new System.Windows.Forms.Label();
            this.stdValue = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // label_min
            // 
            this.label_min.AutoSize = true;
            this.label_min.Location = new System.Drawing.Point(12, 12);
            this.label_min.Name = "label_min";
            this.label_min.Size = new System.Drawing.Size(53, 12);
            this.label_min.TabIndex = 0;
            this.label_min.Text = "Minimum";
            // 
            // label_max
            // 
            this.label_max.AutoSize = true;
            this.label_max.Location = new System.Drawing.Point(12, 34);
            this.label_max.Name = "label_max";
            this.label_max.Size = new System.Drawing.Size(53, 12);
            this.label_max.TabIndex = 1;
            this.label_max.Text = "Maximum";
            // 
            // label_avg
            // 
            this.label_avg.AutoSize = true;
            this.label_avg.Location = new System.Drawing.Point(12, 56);
            this.label_avg.Name = "label_avg";
            this.label_avg.Size = new System.Drawing.Size(53, 12);
            this.label_avg.TabIndex = 2;
            this.label_avg.Text = "Mean";
            // 
            // label_std
            // 
            this.label_std.AutoSize = true;
            this.label_std.Location = new System.Drawing.Point(12, 78);
            this.label_std.Name = "label_std";
            this.label_std.Size = new System.Drawing.Size(53, 12);
            this.label_std.TabIndex = 3;
            this.label_std.Text = "Std Dev";
            // 
            // minValue
            // 
            this.minValue.AutoSize = true;
            this.minValue.Location = new System.Drawing.Point(90, 12);
            this.minValue.Name = "minValue";
            this.minValue.Size = new System.Drawing.Size(11, 12);
            this.minValue.TabIndex = 4;
            this.minValue.Text = "0";
            // 
            // maxValue
            // 
            this.maxValue.AutoSize = true;
            this.maxValue.Location = new System.Drawing.Point(90, 34);
            this.maxValue.Name = "maxValue";
            this.maxValue.Size = new System.Drawing.Size(11, 12);
            this.maxValue.TabIndex = 5;
            this.maxValue.Text = "0";
            // 
            // avgValue
            // 
            this.avgValue.AutoSize = true;
            this.avgValue.Location = new System.Drawing.Point(90, 56);
            this.avgValue.Name = "avgValue";
            this.avgValue.Size = new System.Drawing.Size(11, 12);
            this.avgValue.TabIndex = 6;
            this.avgValue.Text = "0";
            // 
            // stdValue
            // 
            this.stdValue.AutoSize = true;
            this.stdValue.Location = new System.Drawing.Point(90, 78);
            this.stdValue.Name = "stdValue";
            this.stdValue.Size = new System.Drawing.Size(11, 12);
            this.stdValue.TabIndex = 7;
            this.stdValue.Text = "0";
            // 
            // OverscanInfo
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.SystemColors.ControlText;
            this.ForeColor = System.Drawing.SystemColors.Info;
            this.ClientSize = new System.Drawing.Size(180, 102);
            this.Controls.Add(this.label_min);
            this.Controls.Add(this.label_max);
            this.Controls.Add(this.label_avg);
            this.Controls.Add(this.label_std);
            this.Controls.Add(this.minValue);
            this.Controls.Add(this.maxValue);
            this.Controls.Add(this.avgValue);
            this.Controls.Add(this.stdValue);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "OverscanInfo";
            this.ShowInTaskbar = false;
            this.Text = "Overscan Statistics";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.OverscanInfo_FormClosing);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label label_min;
        private System.Windows.Forms.Label label_max;
        private System.Windows.Forms.Label label_avg;
        private System.Windows.Forms.Label label_std;
        public System.Windows.Forms.Label minValue;
        public System.Windows.Forms.Label maxValue;
        public System.Windows.Forms.Label avgValue;
        public System.Windows.Forms.Label stdValue;
    }
}
