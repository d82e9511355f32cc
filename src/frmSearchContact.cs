/*
 * Contact picker with a live filter. LoadContacts runs once when the form opens, with an empty
 * filter that lists every contact. It runs again on each change to the name box and rebuilds the
 * list every time, which drops any ticks made before. OK joins the mobiles of the ticked rows.
 */
using System;
using System.Collections.Generic;
using System.Data.OleDb;
using System.Windows.Forms;

namespace QuaveNex
{
    /// <summary>
    /// Lists the contacts of TBLPROFILE, narrowed by the name typed in. OK puts the primary mobile
    /// numbers ticked into the TextBox passed in, comma-separated, as the sending screen splits
    /// them.
    /// </summary>
    public class frmSearchContact : System.Windows.Forms.Form
    {
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtName;
        private System.Windows.Forms.ListView lvContacts;
        private System.Windows.Forms.ColumnHeader cName;
        private System.Windows.Forms.ColumnHeader cMobile;
        private System.Windows.Forms.Button btnOK;
        private System.ComponentModel.IContainer components = null;
        private TextBox txtTarget;

        public frmSearchContact(ref TextBox txtMobile)
        {
            InitializeComponent();
            txtTarget = txtMobile;
        }

        private void LoadContacts(object sender, EventArgs e)
        {
            OleDbConnection DbCon = new OleDbConnection(PublicSettings.ConnectionStr);
            try
            {
                OleDbCommand MyCommand = new OleDbCommand("SELECT Name,primarymobile FROM TBLPROFILE WHERE Name like ? ORDER BY Name", DbCon);
                // The trimmed text is wrapped in % wildcards and sent as a parameter rather than
                // pasted into the SQL. For example, typing " ra " searches for "%ra%", and an
                // empty box matches every name. OLE DB binds parameters by position, so "@Name" is
                // only a label.
                MyCommand.Parameters.AddWithValue("@Name", "%" + txtName.Text.Trim() + "%");
                DbCon.Open();
                OleDbDataReader MyReader = MyCommand.ExecuteReader();
                // The list is cleared only after the reader opens without error, so a failed query
                // leaves the previous list on screen.
                lvContacts.Items.Clear();
                while (MyReader.Read())
                {
                    lvContacts.Items.Add(MyReader["Name"].ToString()).SubItems.Add(MyReader["primarymobile"].ToString());
                }
                MyReader.Close();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error: " + ex.Message, PublicSettings.sCompany);
            }
            // Placed after the try/catch, so the connection is closed both after success and after
            // a caught error.
            DbCon.Close();
        }

        private void btnOK_Click(object sender, EventArgs e)
        {
            List<string> sNumbers = new List<string>();
            foreach (ListViewItem item in lvContacts.CheckedItems)
            {
                // SubItems[0] is the item's own text (the name), so SubItems[1] is the
                // primarymobile column.
                sNumbers.Add(item.SubItems[1].Text);
            }
            // With nothing ticked, this sets the caller's TextBox to an empty string, replacing
            // whatever it held.
            txtTarget.Text = string.Join(",", sNumbers);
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
            this.txtName = new System.Windows.Forms.TextBox();
            this.lvContacts = new System.Windows.Forms.ListView();
            this.cName = new System.Windows.Forms.ColumnHeader();
            this.cMobile = new System.Windows.Forms.ColumnHeader();
            this.btnOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(12, 15);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(35, 13);
            this.label1.TabIndex = 0;
            this.label1.Text = "Name";
            // 
            // txtName
            // 
            this.txtName.Location = new System.Drawing.Point(60, 12);
            this.txtName.Name = "txtName";
            this.txtName.Size = new System.Drawing.Size(280, 20);
            this.txtName.TabIndex = 1;
            this.txtName.TextChanged += new System.EventHandler(this.LoadContacts);
            // 
            // lvContacts
            // 
            this.lvContacts.CheckBoxes = true;
            this.lvContacts.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] { this.cName, this.cMobile });
            this.lvContacts.FullRowSelect = true;
            this.lvContacts.Location = new System.Drawing.Point(12, 42);
            this.lvContacts.Name = "lvContacts";
            this.lvContacts.Size = new System.Drawing.Size(400, 250);
            this.lvContacts.TabIndex = 2;
            this.lvContacts.View = System.Windows.Forms.View.Details;
            // 
            // cName
            // 
            this.cName.Text = "Name";
            this.cName.Width = 220;
            // 
            // cMobile
            // 
            this.cMobile.Text = "Mobile";
            this.cMobile.Width = 150;
            // 
            // btnOK
            // 
            this.btnOK.Location = new System.Drawing.Point(312, 302);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new System.Drawing.Size(100, 30);
            this.btnOK.TabIndex = 3;
            this.btnOK.Text = "&OK";
            this.btnOK.Click += new System.EventHandler(this.btnOK_Click);
            // 
            // frmSearchContact
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(424, 344);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.txtName);
            this.Controls.Add(this.lvContacts);
            this.Controls.Add(this.btnOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmSearchContact";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Contacts";
            this.Load += new System.EventHandler(this.LoadContacts);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
