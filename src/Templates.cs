/*
 * Loads the Templates table into a one-column list in TemplateID order when the form opens, then
 * writes the chosen entry straight into the caller's control before closing. The OK button and a
 * double click on the list both call the same handler, so one selection check covers both routes.
 */
using System;
using System.Data;
using System.Data.OleDb;
using System.Windows.Forms;

namespace QuaveNex
{
    /// <summary>
    /// Lists the message templates kept in BeeSuiteV5. Choosing one (OK or a double click) puts
    /// its text into the TextBox passed in and closes.
    /// </summary>
    public class Templates : System.Windows.Forms.Form
    {
        private System.Windows.Forms.ListView lvTemplates;
        private System.Windows.Forms.ColumnHeader cTemplate;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// Holds the caller's TextBox itself, so setting its Text changes the caller's control
        /// directly and nothing has to be read back after the dialog closes.
        /// </summary>
        private TextBox txtTarget;

        public Templates(ref TextBox txtMessage)
        {
            InitializeComponent();
            txtTarget = txtMessage;
        }

        private void Templates_Load(object sender, EventArgs e)
        {
            OleDbConnection DbCon = new OleDbConnection(PublicSettings.ConnectionStr);
            try
            {
                DataTable dt = new DataTable();
                // Fill opens the closed connection itself and closes it again, so there is no
                // explicit Open here. A failed query falls to the catch and leaves the list empty.
                new OleDbDataAdapter("SELECT Template FROM Templates ORDER BY TemplateID", DbCon).Fill(dt);
                foreach (DataRow dr in dt.Rows)
                {
                    lvTemplates.Items.Add(dr["Template"].ToString());
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error: " + ex.Message, PublicSettings.sCompany);
            }
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            // A double click can also arrive here, so an empty selection is checked before
            // indexing SelectedItems[0].
            if (lvTemplates.SelectedItems.Count == 0)
            {
                MessageBox.Show(this, "Please Select A Template", PublicSettings.sCompany);
                return;
            }
            txtTarget.Text = lvTemplates.SelectedItems[0].Text;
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
            this.lvTemplates = new System.Windows.Forms.ListView();
            this.cTemplate = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lvTemplates
            // 
            this.lvTemplates.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.cTemplate });
            this.lvTemplates.FullRowSelect = true;
            this.lvTemplates.HideSelection = false;
            this.lvTemplates.Location = new System.Drawing.Point(12, 12);
            this.lvTemplates.MultiSelect = false;
            this.lvTemplates.Name = "lvTemplates";
            this.lvTemplates.Size = new System.Drawing.Size(460, 250);
            this.lvTemplates.TabIndex = 0;
            this.lvTemplates.View = System.Windows.Forms.View.Details;
            this.lvTemplates.DoubleClick += new System.EventHandler(this.btnOK_Click);
            // 
            // cTemplate
            // 
            this.cTemplate.Text = "Template";
            this.cTemplate.Width = 440;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(372, 272);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 1;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // Templates
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(484, 314);
            this.Controls.Add(this.lvTemplates);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Templates";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Templates";
            this.Load += new System.EventHandler(this.Templates_Load);
            this.ResumeLayout(false);
        }
    }
}
