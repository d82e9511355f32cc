/*
 * Home window that opens each task screen as a modal dialog. Every click builds a new form, so no
 * screen state carries over between openings. frmCreateExam serves two buttons, told apart only by
 * the mode string "ADD" or "SEARCH" passed to it.
 */
using System;
using System.Windows.Forms;

namespace QuaveNex
{
    /// <summary>
    /// The home window: one button for each screen, each opened as a dialog.
    /// </summary>
    public class VelraRoHome : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Button btnIndividual;
        private System.Windows.Forms.Button btnCreateExam;
        private System.Windows.Forms.Button btnExams;
        private System.Windows.Forms.Button btnImport;
        private System.ComponentModel.IContainer components = null;

        public VelraRoHome()
        {
            InitializeComponent();
        }

        private void btnIndividual_Click(object sender, EventArgs e)
        {
            frmIndividual frm = new frmIndividual("", "");
            // ShowDialog blocks this window until the opened screen closes.
            frm.ShowDialog();
        }

        private void btnCreateExam_Click(object sender, EventArgs e)
        {
            frmCreateExam frm = new frmCreateExam("ADD");
            frm.ShowDialog();
        }

        private void btnExams_Click(object sender, EventArgs e)
        {
            frmCreateExam frm = new frmCreateExam("SEARCH");
            frm.ShowDialog();
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            frmImport frm = new frmImport();
            frm.ShowDialog();
        }

        /// <summary>
        /// components stays null because InitializeComponent creates no container, so only the base
        /// disposal runs.
        /// </summary>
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
            this.btnIndividual = new System.Windows.Forms.Button();
            this.btnCreateExam = new System.Windows.Forms.Button();
            this.btnExams = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // btnIndividual
            // 
            this.btnIndividual.Location = new System.Drawing.Point(20, 20);
            this.btnIndividual.Name = "btnIndividual";
            this.btnIndividual.Size = new System.Drawing.Size(240, 40);
            this.btnIndividual.TabIndex = 0;
            this.btnIndividual.Text = "Send to &Individual";
            this.btnIndividual.Click += new System.EventHandler(this.btnIndividual_Click);
            // 
            // btnCreateExam
            // 
            this.btnCreateExam.Location = new System.Drawing.Point(20, 70);
            this.btnCreateExam.Name = "btnCreateExam";
            this.btnCreateExam.Size = new System.Drawing.Size(240, 40);
            this.btnCreateExam.TabIndex = 1;
            this.btnCreateExam.Text = "&Create Exam";
            this.btnCreateExam.Click += new System.EventHandler(this.btnCreateExam_Click);
            // 
            // btnExams
            // 
            this.btnExams.Location = new System.Drawing.Point(20, 120);
            this.btnExams.Name = "btnExams";
            this.btnExams.Size = new System.Drawing.Size(240, 40);
            this.btnExams.TabIndex = 2;
            this.btnExams.Text = "&Exams";
            this.btnExams.Click += new System.EventHandler(this.btnExams_Click);
            // 
            // btnImport
            // 
            this.btnImport.Location = new System.Drawing.Point(20, 170);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(240, 40);
            this.btnImport.TabIndex = 3;
            this.btnImport.Text = "Import C&ontacts";
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // VelraRoHome
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(280, 230);
            this.Controls.Add(this.btnIndividual);
            this.Controls.Add(this.btnCreateExam);
            this.Controls.Add(this.btnExams);
            this.Controls.Add(this.btnImport);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "VelraRoHome";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "VELRARO";
            this.ResumeLayout(false);
        }
    }
}
