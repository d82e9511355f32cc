/*
 * Exam picker: when the form opens it lists ExamID, exam name, subject and a readable status from
 * ExamHeader, and the chosen row's ID goes back through the caller's TextBox. The OK button and a
 * double click on the list share one handler, so one selection check covers both.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace QuaveNex
{
    /// <summary>
    /// Lists the exams not marked deleted ('D'). Choosing one (OK or a double click) writes its
    /// ExamID into the TextBox passed in and closes; closing without a choice leaves it as it was.
    /// </summary>
    public class frmLessonSearch : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListView lvExams;
        private System.Windows.Forms.ColumnHeader cID;
        private System.Windows.Forms.ColumnHeader cName;
        private System.Windows.Forms.ColumnHeader cSubject;
        private System.Windows.Forms.ColumnHeader cStatus;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;
        private TextBox txtTarget;

        public frmLessonSearch(ref TextBox tbResult)
        {
            InitializeComponent();
            txtTarget = tbResult;
        }

        private void frmLessonSearch_Load(object sender, EventArgs e)
        {
            // The connection is never opened here, because the adapter's Fill opens and closes it.
            OleDbConnection DbCon = new OleDbConnection(PublicSettings.ConnectionStr);
            try
            {
                DataTable dt = new DataTable();
                // In SQL, NOT Status='D' is unknown rather than true when Status is NULL, so exams
                // with no status are left out as well as deleted ones.
                new OleDbDataAdapter("Select ExamID,NameOfExam,NameOfSubject,Status from ExamHeader Where NOT Status='D' Order By ExamID", DbCon).Fill(dt);
                foreach (DataRow dr in dt.Rows)
                {
                    ListViewItem item = lvExams.Items.Add(dr["ExamID"].ToString());
                    item.SubItems.Add(dr["NameOfExam"].ToString());
                    item.SubItems.Add(dr["NameOfSubject"].ToString());
                    // Only 'A' shows as ACTIVE. Every other value, an empty one included, shows
                    // IN-ACTIVE.
                    item.SubItems.Add(dr["Status"].ToString() == "A" ? "ACTIVE" : "IN-ACTIVE");
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error: " + ex.Message, PublicSettings.sCompany);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // Guards the double-click route too, which reaches this handler with no check of its
            // own.
            if (lvExams.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "Please Select A Exam", PublicSettings.sCompany);
                return;
            }
            // The item's own Text is the first column, the ExamID, so the caller receives the ID
            // as text, not the exam name.
            txtTarget.Text = lvExams.SelectedItems[0].Text;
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
            this.lvExams = new System.Windows.Forms.ListView();
            this.cID = new System.Windows.Forms.ColumnHeader();
            this.cName = new System.Windows.Forms.ColumnHeader();
            this.cSubject = new System.Windows.Forms.ColumnHeader();
            this.cStatus = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvExams
            // 
            this.lvExams.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.cID, this.cName, this.cSubject, this.cStatus });
            this.lvExams.FullRowSelect = true;
            this.lvExams.HideSelection = false;
            this.lvExams.Location = new System.Drawing.Point(12, 12);
            this.lvExams.MultiSelect = false;
            this.lvExams.Name = "lvExams";
            this.lvExams.Size = new System.Drawing.Size(520, 260);
            this.lvExams.TabIndex = 0;
            this.lvExams.View = System.Windows.Forms.View.Details;
            this.lvExams.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // cID
            // 
            this.cID.Text = "ID";
            this.cID.Width = 50;
            // 
            // cName
            // 
            this.cName.Text = "Name of Exam";
            this.cName.Width = 200;
            // 
            // cSubject
            // 
            this.cSubject.Text = "Subject";
            this.cSubject.Width = 150;
            // 
            // cStatus
            // 
            this.cStatus.Text = "Status";
            this.cStatus.Width = 90;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(432, 282);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmLessonSearch
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(544, 324);
            this.Controls.Add(this.lvExams);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmLessonSearch";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Search Exam";
            this.Load += new System.EventHandler(this.frmLessonSearch_Load);
            this.ResumeLayout(false);
        }
    }
}
