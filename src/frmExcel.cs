/*
 * Column chooser: when the form opens it reads the whole sheet just to learn its column names, and
 * OK hands the ticked names back through the caller's Label. The caller supplies the workbook's
 * OLE DB connection string and the sheet name.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace QuaveNex
{
    /// <summary>
    /// Lists the columns of one sheet of the workbook, all ticked at first. OK writes the ticked
    /// names into the Label passed in as a SELECT column list, such as "[Name],[Mobile]"; with none
    /// ticked, or closed, it stays empty.
    /// </summary>
    public class frmExcel : System.Windows.Forms.Form
    {
        private System.Windows.Forms.CheckedListBox clbColumns;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The connection string and sheet name are kept from the constructor for use in Load,
        /// which runs later when the form is shown.
        /// </summary>
        private string sConnection;
        private string sSheet;
        private Label lblTarget;

        public frmExcel(string sConStr, string sSheetName, ref Label lblColumns)
        {
            InitializeComponent();
            sConnection = sConStr;
            sSheet = sSheetName;
            lblTarget = lblColumns;
        }

        private void frmExcel_Load(object sender, EventArgs e)
        {
            try
            {
                DataTable dt = new DataTable();
                // The sheet name is wrapped in brackets so that a name holding spaces or symbols
                // still parses. Every row is loaded, though only the column list is used. Fill
                // opens and closes the connection itself.
                new OleDbDataAdapter("SELECT * FROM [" + sSheet + "]", new OleDbConnection(sConnection)).Fill(dt);
                foreach (DataColumn dc in dt.Columns)
                {
                    // Each column is added already ticked, so by default every column is selected.
                    clbColumns.Items.Add(dc.ColumnName, true);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error on File Opening " + ex.Message, PublicSettings.sCompany);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> sColumns = new List<string>();
            foreach (object oColumn in clbColumns.CheckedItems)
            {
                // Each name is bracketed so that it reads as one identifier in a column list. For
                // example, ticking "First Name" and "Mobile" gives "[First Name],[Mobile]".
                sColumns.Add("[" + oColumn + "]");
            }
            lblTarget.Text = string.Join(",", sColumns);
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
            this.clbColumns = new System.Windows.Forms.CheckedListBox();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // clbColumns
            // 
            this.clbColumns.CheckOnClick = true;
            this.clbColumns.Location = new System.Drawing.Point(12, 12);
            this.clbColumns.Name = "clbColumns";
            this.clbColumns.Size = new System.Drawing.Size(260, 214);
            this.clbColumns.TabIndex = 0;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(172, 236);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmExcel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(284, 278);
            this.Controls.Add(this.clbColumns);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmExcel";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Columns to Import";
            this.Load += new System.EventHandler(this.frmExcel_Load);
            this.ResumeLayout(false);
        }
    }
}
