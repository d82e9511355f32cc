/*
 * Collects a repeat schedule and returns it as a single comma-joined string in the caller's Label.
 * The pickers and the step box hold only local values until OK. Closing any other way writes
 * nothing.
 */
using System;
using System.Globalization;
using System.Windows.Forms;

namespace QuaveNex
{
    /// <summary>
    /// Asks for a start date and time, an end date and a step in days. OK writes
    /// "start,end,step" into the Label passed in, the end being the last moment of the end date;
    /// closing without OK leaves it as it was.
    /// </summary>
    public class frmScheduler : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.DateTimePicker dtpStart;
        private System.Windows.Forms.DateTimePicker dtpEnd;
        private System.Windows.Forms.NumericUpDown nudStep;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the caller's Label itself, so writing its Text is the dialog's only output.
        /// </summary>
        private Label lblTarget;

        public frmScheduler(ref Label lblSchedule)
        {
            InitializeComponent();
            lblTarget = lblSchedule;
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Written in a form that Convert.ToDateTime reads back in any culture and that holds
            // no comma.
            const string sFormat = "yyyy-MM-dd HH:mm:ss";
            // The end becomes the last second of the chosen day: Date drops the picked time,
            // AddDays(1) moves to the next midnight, and AddSeconds(-1) steps back to 23:59:59.
            // With a start of 09:30 and a step of 2, the output reads "yyyy-MM-dd
            // 09:30:00,yyyy-MM-dd 23:59:59,2". The control keeps the step between 1 and 365.
            lblTarget.Text = dtpStart.Value.ToString(sFormat, CultureInfo.InvariantCulture) + ","
                + dtpEnd.Value.Date.AddDays(1).AddSeconds(-1).ToString(sFormat, CultureInfo.InvariantCulture) + ","
                + nudStep.Value.ToString(CultureInfo.InvariantCulture);
            this.Close();
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.dtpStart = new System.Windows.Forms.DateTimePicker();
            this.dtpEnd = new System.Windows.Forms.DateTimePicker();
            this.nudStep = new System.Windows.Forms.NumericUpDown();
            this.btnOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).BeginInit();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 18);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(55, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Start";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(12, 50);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(52, 13);
            this.label2.TabIndex = 2;
            this.label2.Text = "End Date";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(12, 82);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(75, 13);
            this.label3.TabIndex = 4;
            this.label3.Text = "Every (days)";
            // 
            // dtpStart
            // 
            this.dtpStart.CustomFormat = "dd MMM yyyy hh:mm tt";
            this.dtpStart.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dtpStart.Location = new System.Drawing.Point(100, 14);
            this.dtpStart.Name = "dtpStart";
            this.dtpStart.Size = new System.Drawing.Size(200, 20);
            this.dtpStart.TabIndex = 1;
            // 
            // dtpEnd
            // 
            this.dtpEnd.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dtpEnd.Location = new System.Drawing.Point(100, 46);
            this.dtpEnd.Name = "dtpEnd";
            this.dtpEnd.Size = new System.Drawing.Size(200, 20);
            this.dtpEnd.TabIndex = 3;
            // 
            // nudStep
            // 
            this.nudStep.Location = new System.Drawing.Point(100, 78);
            this.nudStep.Maximum = new decimal(new int[] { 365, 0, 0, 0 });
            this.nudStep.Minimum = new decimal(new int[] { 1, 0, 0, 0 });
            this.nudStep.Name = "nudStep";
            this.nudStep.Size = new System.Drawing.Size(60, 20);
            this.nudStep.TabIndex = 5;
            this.nudStep.Value = new decimal(new int[] { 1, 0, 0, 0 });
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(200, 112);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 6;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmScheduler
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(314, 154);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.dtpStart);
            this.Controls.Add(this.dtpEnd);
            this.Controls.Add(this.nudStep);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmScheduler";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Schedule";
            ((System.ComponentModel.ISupportInitialize)(this.nudStep)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
