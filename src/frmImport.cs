namespace QuaveNex
{
    using System;
    using System.Collections;
    using System.ComponentModel;
    using System.Data;
    using System.Data.OleDb;
    using System.Drawing;
    using System.IO;
    using System.Windows.Forms;

    public class frmImport : Form
    {
        private string ImportConstr;
        private Label lblColumns;
        private string sDBPath;
        private Button btnConvert;
        private ComboBox cbGender;
        private ComboBox cbDOB;
        private ComboBox cbEmail;
        private ComboBox cbSchool;
        private ComboBox cbParentname;
        private ComboBox cbParentmobile;
        private ComboBox cbStudentID;
        internal Label label11;
        private GroupBox groupBox2;
        private ComboBox cbLevel;
        internal Label label12;
        internal Label label8;
        internal Label label7;
        internal Label label6;
        internal Label label5;
        internal Label Religion;
        private ComboBox cbName;
        internal Label label2;
        private ComboBox cbMobile;
        internal Label label1;
        private ComboBox cmbSheets;
        private DataGridView dgvContacts;
        internal Label lSource;
        internal Button btnImport;
        internal TextBox txtFileName;
        private ProgressBar progressBar1;
        internal Label lblSent;
        internal Label label3;
        private Button btnClear;
        private Button btnSend;
        private ComboBox cbSection;
        internal Label label14;
        private ComboBox cbLastname;
        internal Label label13;
        internal Label label4;
        private Button btnConvertParent;
        private ComboBox cbGroup;
        internal Label label9;
        private Label label10;
        private Label label19;
        private IContainer components = null;

        public frmImport()
        {
            this.InitializeComponent();
            // This label is never added to the form. It only carries the chosen column list
            // between btnImport_Click and the frmExcel dialog.
            this.lblColumns = new Label();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            this.cbLevel.Items.Clear();
            this.cbName.Items.Clear();
            this.cbMobile.Items.Clear();
            this.cbLastname.Items.Clear();
            this.cbStudentID.Items.Clear();
            this.cbParentmobile.Items.Clear();
            this.cbSchool.Items.Clear();
            this.cbEmail.Items.Clear();
            this.cbParentname.Items.Clear();
            this.cmbSheets.Items.Clear();
            this.cbGender.Items.Clear();
            this.cbDOB.Items.Clear();
            this.cbGroup.SelectedIndex = 0;
            this.txtFileName.Text = "";
            this.dgvContacts.DataSource = null;
        }

        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        /// <summary>
        /// Rewrites the mapped mobile column in the grid, using the same rules as the import, so
        /// the user can check the result before saving.
        /// </summary>
        private void btnConvert_Click(object sender, EventArgs e)
        {
            if (this.cbMobile.SelectedItem == null)
            {
                MessageBox.Show("Please Select a COLUMN for mobile number", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                int index = Convert.ToInt32(this.cbMobile.SelectedIndex.ToString());
                int num2 = this.dgvContacts.Rows.Count - 1;
                int num3 = 0;
                // Rows with fewer than 10 characters after trimming are left unchanged.
                while (num3 <= num2)
                {
                    string str = this.dgvContacts.Rows[num3].Cells[index].Value.ToString();
                    if (str.Trim().Length >= 10)
                    {
                        this.dgvContacts.Rows[num3].Cells[index].Value = this.ConvertToNumbers(str);
                    }
                    num3++;
                }
                MessageBox.Show("Mobile Number(s) Converted Successfully", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
            }
        }

        private void btnConvertParent_Click(object sender, EventArgs e)
        {
            if (this.cbParentmobile.SelectedItem == null)
            {
                MessageBox.Show("Please Select a COLUMN for Parent Number", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
            }
            else
            {
                // The list starts with "NULL", so column k sits at index k+1.
                int index = Convert.ToInt32(this.cbParentmobile.SelectedIndex.ToString()) - 1;
                int num2 = this.dgvContacts.Rows.Count - 1;
                int num3 = 0;
                while (num3 <= num2)
                {
                    string str = this.dgvContacts.Rows[num3].Cells[index].Value.ToString();
                    if (str.Trim().Length >= 10)
                    {
                        this.dgvContacts.Rows[num3].Cells[index].Value = this.ConvertToNumbers(str);
                    }
                    num3++;
                }
                MessageBox.Show("Parent's Mobile Number(s) Converted Successfully", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.None, MessageBoxDefaultButton.Button1, 0);
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            if (this.txtFileName.Text == "")
            {
                MessageBox.Show(this, "No File Selected for Import", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            else
            {
                try
                {
                    this.dgvContacts.Rows.Clear();
                    this.lblColumns.Text = "";
                    // The label is passed by ref and its Text is read back after the dialog
                    // closes. Empty text means no columns were chosen, and the import stops there.
                    new frmExcel(this.ImportConstr, this.cmbSheets.SelectedItem.ToString(), ref this.lblColumns).ShowDialog();
                    if (this.lblColumns.Text != "")
                    {
                        this.ImportFromExcel(this.lblColumns.Text);
                    }
                    else
                    {
                        MessageBox.Show("No Columns Selected");
                    }
                }
                catch (Exception exception)
                {
                    MessageBox.Show(this, "Error on Import " + exception.Message, PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
            }
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            // pImportContacts catches its own errors, so the cursor is reset once it returns.
            this.Cursor = Cursors.WaitCursor;
            this.pImportContacts();
            this.Cursor = Cursors.Default;
        }

        public void bindGroup()
        {
            string connectionStr = PublicSettings.ConnectionStr;
            OleDbConnection connection = new OleDbConnection();
            try
            {
                connection.ConnectionString = connectionStr;
                DataTable table = new DataTable();
                string selectCommandText = "SELECT * FROM Groups ORDER BY GroupName";
                // Fill opens and closes the connection itself, which is why there is no explicit
                // Open here.
                new OleDbDataAdapter(selectCommandText, connection).Fill(table);
                // ValueMember and DisplayMember are set before DataSource, so the list is bound
                // once with the right fields.
                this.cbGroup.ValueMember = "GroupId";
                this.cbGroup.DisplayMember = "GroupName";
                this.cbGroup.DataSource = table;
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, "Error: " + exception.Message, "RIS");
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
        }

        /// <summary>
        /// Keeps only the characters that parse as a single digit, keeps the last 10 of them, and
        /// puts PublicSettings.Prefixx in front. For example, "+1 (234) 567-8901" gives the digits
        /// "12345678901", which are cut to "2345678901" and then prefixed. Input with fewer than 10
        /// digits is prefixed without padding.
        /// </summary>
        private string ConvertToNumbers(string sValue)
        {
            double num;
            string str = "";
            int num2 = sValue.Length - 1;
            int startIndex = 0;
            while (startIndex <= num2)
            {
                string str2 = sValue.Substring(startIndex, 1);
                if (double.TryParse(str2, out num))
                {
                    str = str + str2;
                }
                startIndex++;
            }
            // Keeping the right-hand 10 digits drops any leading country or trunk digits.
            if (str.Length > 10)
            {
                str = str.Substring(str.Length - 10, 10);
            }
            return (PublicSettings.Prefixx + str);
        }

        protected override void Dispose(bool disposing)
        {
            if (!(!disposing || (this.components == null)))
            {
                this.components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void frmImport_Load(object sender, EventArgs e)
        {
            this.bindGroup();
            // SetContacts uses this copy, while IsDuplicate reads PublicSettings.ConnectionStr
            // directly.
            this.sDBPath = PublicSettings.ConnectionStr;
        }

        /// <summary>
        /// sColumns and the sheet name are put straight into the SELECT. The sheet name is
        /// bracketed because schema table names, such as "Sheet1$", contain characters that need
        /// quoting.
        /// </summary>
        private void ImportFromExcel(string sColumns)
        {
            string sPath = this.txtFileName.Text.Trim();
            string sSheet = this.cmbSheets.SelectedItem.ToString();
            Convert.ToChar(char.ConvertFromUtf32(0x22));
            OleDbConnection connection = new OleDbConnection();
            try
            {
                connection.ConnectionString = this.ImportConstr;
                string selectCommandText = "SELECT " + sColumns + " FROM [" + sSheet + "]";
                DataTable table = new DataTable();
                new OleDbDataAdapter(selectCommandText, connection).Fill(table);
                int num2 = 0;
                // Binding the table replaces the grid's columns. The mapping lists below are
                // rebuilt from these columns so that their indexes stay aligned with them.
                this.dgvContacts.DataSource = table;
                num2 = table.Rows.Count;
                this.cbName.Items.Clear();
                this.cbLastname.Items.Clear();
                this.cbMobile.Items.Clear();
                this.cbSection.Items.Clear();
                this.cbLevel.Items.Clear();
                this.cbStudentID.Items.Clear();
                this.cbParentmobile.Items.Clear();
                this.cbParentname.Items.Clear();
                this.cbSchool.Items.Clear();
                this.cbEmail.Items.Clear();
                this.cbGender.Items.Clear();
                this.cbDOB.Items.Clear();
                this.cbName.Items.Add("NULL");
                this.cbLastname.Items.Add("NULL");
                this.cbSection.Items.Add("NULL");
                this.cbLevel.Items.Add("NULL");
                this.cbStudentID.Items.Add("NULL");
                this.cbParentmobile.Items.Add("NULL");
                this.cbParentname.Items.Add("NULL");
                this.cbSchool.Items.Add("NULL");
                this.cbEmail.Items.Add("NULL");
                this.cbGender.Items.Add("NULL");
                this.cbDOB.Items.Add("NULL");
                int num3 = 0;
                while (num3 < this.dgvContacts.Columns.Count)
                {
                    this.cbName.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbLastname.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbMobile.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbSection.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbLevel.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbStudentID.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbParentmobile.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbParentname.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbSchool.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbEmail.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbGender.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    this.cbDOB.Items.Add(this.dgvContacts.Columns[num3].Name.ToString());
                    num3++;
                }
                // Only cbMobile can be empty, because the others always hold "NULL" at index 0.
                if (this.dgvContacts.Columns.Count > 0)
                {
                    this.cbMobile.SelectedIndex = 0;
                    this.cbName.SelectedIndex = 0;
                }
                this.cbSection.SelectedIndex = 0;
                this.cbLevel.SelectedIndex = 0;
                this.cbLastname.SelectedIndex = 0;
                this.cbStudentID.SelectedIndex = 0;
                this.cbParentmobile.SelectedIndex = 0;
                this.cbParentname.SelectedIndex = 0;
                this.cbSchool.SelectedIndex = 0;
                this.cbEmail.SelectedIndex = 0;
                this.cbGender.SelectedIndex = 0;
                this.cbDOB.SelectedIndex = 0;
                MessageBox.Show("Total Number(s) Retrieved: " + num2);
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, "Error on Import " + exception.Message, PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
        }

        private static bool IsDuplicate(string sNumber)
        {
            string connectionStr = PublicSettings.ConnectionStr;
            OleDbConnection connection = new OleDbConnection();
            try
            {
                OleDbCommand command;
                string str2;
                int num;
                connection.ConnectionString = connectionStr;
                connection.Open();
                command = new OleDbCommand {
                    Connection = connection
                };
                num = 0;
                str2 = "SELECT count(*) FROM TBLPROFILE where primarymobile like ?";
                command.CommandText = str2;
                // The pattern has a leading wildcard only, so any stored number that ends with
                // sNumber counts as a duplicate. OLE DB binds "?" by position, and the parameter
                // name is not used.
                command.Parameters.AddWithValue("@primarymobile", "%" + sNumber);
                num = int.Parse(command.ExecuteScalar().ToString());
                command.Dispose();
                connection.Close();
                if (num == 0)
                {
                    return false;
                }
                return true;
            }
            catch (Exception exception)
            {
                throw exception;
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
                connection.Dispose();
            }
        }

        /// <summary>
        /// Inserts one profile row and one GroupDetails row linking it to the selected group.
        /// Returns "Success", or "name : message" when either step throws.
        /// </summary>
        private string SetContacts(string sMobile1, string sName1, string sNickName1, string sParentName1, string sParentNo1, string sStudentid1, string sSection1, string sLevel1, string sSchool1, string sEmail, string sGender, DateTime dtBirth1, string sAge)
        {
            string str = "Success";
            OleDbConnection connection = new OleDbConnection();
            try
            {
                connection.ConnectionString = this.sDBPath;
                connection.Open();
                OleDbCommand command = new OleDbCommand {
                    Connection = connection
                };
                // The new ID is MAX(ID)+1, and an empty table starts at 1. The same value is
                // reused as ProfileId in GroupDetails below.
                int num = 1;
                command.CommandText = "SELECT MAX(ID) FROM TBLPROFILE";
                string str2 = Convert.ToString(command.ExecuteScalar());
                if (string.IsNullOrEmpty(str2))
                {
                    num = 1;
                }
                else
                {
                    num = int.Parse(str2) + 1;
                }
                // The birth date goes in as "dd-MMM-yyyy" text, not as a DateTime parameter.
                string str3 = dtBirth1.ToString("dd-MMM-yyyy");
                // Parameters bind by position. Their Add order has to follow TBLPROFILE's column
                // order around the fixed '' , 'N' and now() values, not the order of the method's
                // arguments.
                command.CommandText = "Insert Into TBLPROFILE values(?,?,?,?,?,?,?,?,'','',?,?,?,'N',?,?,?,now(),now())";
                command.Parameters.AddWithValue("@ID", num);
                command.Parameters.AddWithValue("@Name", sName1);
                command.Parameters.AddWithValue("@NickName", sNickName1.ToString());
                command.Parameters.AddWithValue("@Section", sSection1);
                command.Parameters.AddWithValue("@Mobile", sMobile1);
                command.Parameters.AddWithValue("@StudentID", sStudentid1);
                command.Parameters.AddWithValue("@ParentNo", sParentNo1);
                command.Parameters.AddWithValue("@ParentName", sParentName1);
                command.Parameters.AddWithValue("@School", sSchool1);
                command.Parameters.AddWithValue("@Email", sEmail);
                command.Parameters.AddWithValue("@Level", sLevel1);
                command.Parameters.AddWithValue("@Birth", str3);
                command.Parameters.AddWithValue("@Age", sAge);
                command.Parameters.AddWithValue("@Gender", sGender);
                command.ExecuteNonQuery();
                // The command is reused, so the profile parameters have to be cleared before the
                // GroupDetails ones are bound.
                command.Parameters.Clear();
                command.Connection = connection;
                command.CommandText = "SELECT MAX(Id) FROM GroupDetails";
                string str4 = Convert.ToString(command.ExecuteScalar());
                int num2;
                if (string.IsNullOrEmpty(str4))
                {
                    num2 = 1;
                }
                else
                {
                    num2 = int.Parse(str4) + 1;
                }
                command.CommandText = "Insert into GroupDetails Values(?,?,?,?,?,now())";
                command.Parameters.AddWithValue("@Id", num2);
                // SelectedValue is the GroupId, because bindGroup sets ValueMember.
                command.Parameters.AddWithValue("@GroupId", this.cbGroup.SelectedValue.ToString());
                command.Parameters.AddWithValue("@ProfileId", num);
                command.Parameters.AddWithValue("@Name", sName1);
                command.Parameters.AddWithValue("@Mobile", sMobile1);
                command.ExecuteNonQuery();
                command.Dispose();
                connection.Close();
            }
            catch (Exception exception)
            {
                str = sName1 + " : " + exception.Message.ToString();
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                }
            }
            return str;
        }

        private void pBrowse()
        {
            OleDbConnection connection = new OleDbConnection();
            try
            {
                OpenFileDialog dialog = new OpenFileDialog {
                    Filter = "Excel 2007-20 (*.xlsx)|*.xlsx|All files (*.*)|*.*"
                };
                dialog.ShowDialog();
                // A cancelled dialog leaves FileName empty, so Import stays disabled until a file
                // is picked.
                if (dialog.FileName == "")
                {
                    this.btnImport.Enabled = false;
                    MessageBox.Show(this, "No File Selected", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                }
                else
                {
                    this.ImportConstr = "";
                    // The comparison is case-sensitive, so only a lowercase ".xlsx" extension is
                    // accepted.
                    if (Path.GetExtension(dialog.FileName) == ".xlsx")
                    {
                        // {0} is filled with the file path below. HDR=YES makes the first sheet
                        // row supply the column names, which become the mapping choices.
                        this.ImportConstr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=YES;\"";
                    }
                    else
                    {
                        this.btnImport.Enabled = false;
                        MessageBox.Show(this, "Please Choose Excel file", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
                        return;
                    }
                    this.txtFileName.Text = dialog.FileName;
                    this.ImportConstr = string.Format(this.ImportConstr, this.txtFileName.Text.ToString());
                    char ch = Convert.ToChar(char.ConvertFromUtf32(0x22));
                    connection = new OleDbConnection(this.ImportConstr);
                    connection.Open();
                    DataTable oleDbSchemaTable = new DataTable();
                    // Each TABLE_NAME here is one name usable in the FROM clause of
                    // ImportFromExcel.
                    oleDbSchemaTable = connection.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                    this.cmbSheets.Items.Clear();
                    IEnumerator enumerator = oleDbSchemaTable.Rows.GetEnumerator();
                    while (enumerator.MoveNext())
                    {
                        DataRow current = (DataRow)enumerator.Current;
                        this.cmbSheets.Items.Add(current["TABLE_NAME"]);
                    }
                    if (this.cmbSheets.Items.Count > 0)
                    {
                        this.cmbSheets.SelectedIndex = 0;
                    }
                    this.btnImport.Enabled = true;
                }
            }
            catch (Exception exception)
            {
                MessageBox.Show(this, "Error on File Opening " + exception.Message, PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            finally
            {
                if (connection.State == ConnectionState.Open)
                {
                    connection.Close();
                    connection.Dispose();
                }
            }
        }

        private void pImportContacts()
        {
            try
            {
                int num = 0;
                int num2 = this.dgvContacts.Rows.Count;
                // An empty grid stops here before any group or column index is read.
                if (num2 < 1)
                {
                    MessageBox.Show("There Is No Contacts to Import", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                }
                else if (this.cbGroup.SelectedIndex < 0)
                {
                    MessageBox.Show("Please select a Group to Assign!", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                }
                else
                {
                    this.progressBar1.Visible = true;
                    this.progressBar1.Maximum = num2;
                    this.progressBar1.Minimum = 0;
                    this.progressBar1.Value = 0;
                    string str = "";
                    int num3 = 0;
                    int num7 = 0;
                    this.lblSent.Text = num3.ToString() + "/" + num2.ToString();
                    // cbMobile has no "NULL" entry, so its index is the grid column itself. Every
                    // other mapping list starts with "NULL", so index 0 means "not mapped" and
                    // column k sits at index k+1, hence the "- 1" below.
                    int index = Convert.ToInt32(this.cbMobile.SelectedIndex.ToString());
                    int num9 = Convert.ToInt32(this.cbName.SelectedIndex.ToString());
                    int num10 = Convert.ToInt32(this.cbLastname.SelectedIndex.ToString());
                    int num11 = Convert.ToInt32(this.cbSection.SelectedIndex.ToString());
                    int num12 = Convert.ToInt32(this.cbLevel.SelectedIndex.ToString());
                    int num13 = Convert.ToInt32(this.cbStudentID.SelectedIndex.ToString());
                    int num14 = Convert.ToInt32(this.cbParentmobile.SelectedIndex.ToString());
                    int num15 = Convert.ToInt32(this.cbParentname.SelectedIndex.ToString());
                    int num18 = Convert.ToInt32(this.cbSchool.SelectedIndex.ToString());
                    int num19 = Convert.ToInt32(this.cbEmail.SelectedIndex.ToString());
                    int num21 = Convert.ToInt32(this.cbGender.SelectedIndex.ToString());
                    int num22 = Convert.ToInt32(this.cbDOB.SelectedIndex.ToString());
                    int num23 = 0;
                    // Only rows that pass the length check are inserted. Each row ends up in one
                    // of four places: imported (num3), duplicate (num7), invalid (num23), or the
                    // error text. An exception thrown before the inner try reaches the outer
                    // handler and ends the whole loop.
                    for (int num4 = 0; num4 <= this.dgvContacts.Rows.Count - 1; num4++)
                    {
                        string str2 = this.dgvContacts.Rows[num4].Cells[index].Value.ToString();
                        // The length test counts every character, including spaces and
                        // punctuation, so a cell with fewer than 10 digits can still pass.
                        if (str2.Trim().Length >= 10)
                        {
                            string str3 = this.ConvertToNumbers(str2);
                            string str4;
                            if (num14 > 0)
                            {
                                str4 = this.dgvContacts.Rows[num4].Cells[num14 - 1].Value.ToString();
                                // An empty parent cell stays empty rather than a bare prefix.
                                if (str4.Trim() != "") str4 = this.ConvertToNumbers(str4);
                            }
                            else
                            {
                                str4 = "";
                            }
                            // Like the optional fields, an unmapped first name is left empty.
                            string str5 = (num9 > 0) ? this.dgvContacts.Rows[num4].Cells[num9 - 1].Value.ToString() : "";
                            DateTime time;
                            num = 0;
                            // 1900-01-01 with age 0 stands for "no date". The "01/01" text reads
                            // the same whether the culture puts day or month first.
                            if (num22 == 0)
                            {
                                time = Convert.ToDateTime("01/01/1900");
                            }
                            else if (string.IsNullOrEmpty(this.dgvContacts.Rows[num4].Cells[num22 - 1].Value.ToString()))
                            {
                                time = Convert.ToDateTime("01/01/1900");
                            }
                            else
                            {
                                DateTime time2;
                                if (DateTime.TryParse(this.dgvContacts.Rows[num4].Cells[num22 - 1].Value.ToString(), out time2))
                                {
                                    time = Convert.ToDateTime(this.dgvContacts.Rows[num4].Cells[num22 - 1].Value.ToString());
                                    // Age is a plain year difference and ignores whether the
                                    // birthday has passed. For example, born in December 2010 and
                                    // imported in January 2024 gives 14.
                                    num = DateTime.Today.Year - time.Year;
                                }
                                else
                                {
                                    time = Convert.ToDateTime("01/01/1900");
                                }
                            }
                            // Errors from one row, including those rethrown by IsDuplicate, are
                            // added to str and the loop moves on to the next row.
                            try
                            {
                                // Duplicates are checked against the converted number, prefix
                                // included, so the stored form and the checked form match.
                                if (!IsDuplicate(str3))
                                {
                                    string str6 = (num10 > 0) ? this.dgvContacts.Rows[num4].Cells[num10 - 1].Value.ToString() : "";
                                    string str7 = (num11 > 0) ? this.dgvContacts.Rows[num4].Cells[num11 - 1].Value.ToString() : "";
                                    string str9 = (num13 > 0) ? this.dgvContacts.Rows[num4].Cells[num13 - 1].Value.ToString() : "";
                                    string str11 = (num15 > 0) ? this.dgvContacts.Rows[num4].Cells[num15 - 1].Value.ToString() : "";
                                    string str12 = (num18 > 0) ? this.dgvContacts.Rows[num4].Cells[num18 - 1].Value.ToString() : "";
                                    string str13 = (num19 > 0) ? this.dgvContacts.Rows[num4].Cells[num19 - 1].Value.ToString() : "";
                                    string str14 = (num12 > 0) ? this.dgvContacts.Rows[num4].Cells[num12 - 1].Value.ToString() : "";
                                    string str15 = (num21 > 0) ? this.dgvContacts.Rows[num4].Cells[num21 - 1].Value.ToString() : "";
                                    string str16 = this.SetContacts(str3, str5, str6, str11, str4, str9, str7, str14, str12, str13, str15, time, num.ToString());
                                    // SetContacts reports failure by returning text rather than
                                    // throwing. Anything other than the exact "Success" literal
                                    // counts as an error line.
                                    if (str16 != "Success")
                                    {
                                        str = str + Environment.NewLine + str16;
                                    }
                                    else
                                    {
                                        num3++;
                                    }
                                }
                                else
                                {
                                    num7++;
                                }
                                this.lblSent.Text = num3.ToString() + "/" + num2.ToString();
                                // Only imported rows move the bar. Maximum is the total row count,
                                // so Value can never go over it.
                                this.progressBar1.Value = num3;
                                // The loop runs on the UI thread, so this lets the label and bar
                                // repaint between rows.
                                Application.DoEvents();
                            }
                            catch (Exception exception)
                            {
                                str = str + Environment.NewLine + str5 + " : " + exception.Message;
                            }
                        }
                        else
                        {
                            num23++;
                        }
                    }
                    // When any row failed, only the error list is shown and the counts are not.
                    if (str != "")
                    {
                        MessageBox.Show(this, str, PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                    }
                    else
                    {
                        MessageBox.Show(this, (num3.ToString() + " Contact(s) IMPORTED Successfully\n" + num7 + " Duplicates Found\n" + num23 + " INVALID"), PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Asterisk, MessageBoxDefaultButton.Button1, 0);
                    }
                }
            }
            catch (Exception exception2)
            {
                MessageBox.Show(this, "Error on IMPORT: " + exception2.Message, PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }
            // Reached on every path, because both catch blocks swallow their exceptions.
            this.progressBar1.Visible = false;
        }

        private void InitializeComponent()
        {
            DataGridViewCellStyle style = new DataGridViewCellStyle();
            DataGridViewCellStyle style2 = new DataGridViewCellStyle();
            ComponentResourceManager manager = new ComponentResourceManager(typeof(frmImport));
            this.groupBox2 = new GroupBox();
            this.cbSection = new ComboBox();
            this.label14 = new Label();
            this.cbLastname = new ComboBox();
            this.label13 = new Label();
            this.btnConvertParent = new Button();
            this.btnConvert = new Button();
            this.cbGroup = new ComboBox();
            this.cbGender = new ComboBox();
            this.cbDOB = new ComboBox();
            this.cbEmail = new ComboBox();
            this.cbSchool = new ComboBox();
            this.cbParentname = new ComboBox();
            this.cbParentmobile = new ComboBox();
            this.cbStudentID = new ComboBox();
            this.cbLevel = new ComboBox();
            this.label12 = new Label();
            this.label11 = new Label();
            this.label8 = new Label();
            this.label7 = new Label();
            this.label9 = new Label();
            this.label6 = new Label();
            this.label4 = new Label();
            this.label5 = new Label();
            this.Religion = new Label();
            this.cbName = new ComboBox();
            this.label2 = new Label();
            this.cbMobile = new ComboBox();
            this.label1 = new Label();
            this.cmbSheets = new ComboBox();
            this.dgvContacts = new DataGridView();
            this.lSource = new Label();
            this.btnImport = new Button();
            this.txtFileName = new TextBox();
            this.progressBar1 = new ProgressBar();
            this.lblSent = new Label();
            this.label3 = new Label();
            this.btnClear = new Button();
            this.btnSend = new Button();
            this.label10 = new Label();
            this.label19 = new Label();
            this.groupBox2.SuspendLayout();
            ((ISupportInitialize)this.dgvContacts).BeginInit();
            base.SuspendLayout();
            this.btnConvert.BackColor = SystemColors.ButtonFace;
            this.btnConvert.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnConvert.Cursor = Cursors.Hand;
            this.btnConvert.FlatAppearance.BorderSize = 0;
            this.btnConvert.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnConvert.ForeColor = Color.Red;
            this.btnConvert.Location = new Point(0x296, 20);
            this.btnConvert.Name = "btnConvert";
            this.btnConvert.Size = new Size(0x43, 0x17);
            this.btnConvert.TabIndex = 6;
            this.btnConvert.Text = "Convert";
            this.btnConvert.UseVisualStyleBackColor = false;
            this.btnConvert.Click += new EventHandler(this.btnConvert_Click);
            this.cbGender.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbGender.FormattingEnabled = true;
            this.cbGender.Location = new Point(0x20a, 0x17f);
            this.cbGender.Name = "cbGender";
            this.cbGender.Size = new Size(130, 0x15);
            this.cbGender.TabIndex = 0x11;
            this.cbDOB.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbDOB.FormattingEnabled = true;
            this.cbDOB.Location = new Point(0x20a, 350);
            this.cbDOB.Name = "cbDOB";
            this.cbDOB.Size = new Size(130, 0x15);
            this.cbDOB.TabIndex = 0x10;
            this.cbEmail.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbEmail.FormattingEnabled = true;
            this.cbEmail.Location = new Point(0x20a, 0x13d);
            this.cbEmail.Name = "cbEmail";
            this.cbEmail.Size = new Size(130, 0x15);
            this.cbEmail.TabIndex = 15;
            this.cbSchool.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSchool.FormattingEnabled = true;
            this.cbSchool.Location = new Point(0x20a, 0x11c);
            this.cbSchool.Name = "cbSchool";
            this.cbSchool.Size = new Size(130, 0x15);
            this.cbSchool.TabIndex = 14;
            this.cbParentname.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbParentname.FormattingEnabled = true;
            this.cbParentname.Location = new Point(0x20a, 0xfb);
            this.cbParentname.Name = "cbParentname";
            this.cbParentname.Size = new Size(130, 0x15);
            this.cbParentname.TabIndex = 13;
            this.cbParentmobile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbParentmobile.FormattingEnabled = true;
            this.cbParentmobile.Location = new Point(0x20a, 0xda);
            this.cbParentmobile.Name = "cbParentmobile";
            this.cbParentmobile.Size = new Size(130, 0x15);
            this.cbParentmobile.TabIndex = 12;
            this.cbStudentID.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbStudentID.FormattingEnabled = true;
            this.cbStudentID.Location = new Point(0x20a, 0xb9);
            this.cbStudentID.Name = "cbStudentID";
            this.cbStudentID.Size = new Size(130, 0x15);
            this.cbStudentID.TabIndex = 11;
            this.groupBox2.Controls.Add(this.cbSection);
            this.groupBox2.Controls.Add(this.label14);
            this.groupBox2.Controls.Add(this.cbLastname);
            this.groupBox2.Controls.Add(this.label13);
            this.groupBox2.Controls.Add(this.btnConvertParent);
            this.groupBox2.Controls.Add(this.btnConvert);
            this.groupBox2.Controls.Add(this.cbGroup);
            this.groupBox2.Controls.Add(this.cbGender);
            this.groupBox2.Controls.Add(this.cbDOB);
            this.groupBox2.Controls.Add(this.cbEmail);
            this.groupBox2.Controls.Add(this.cbSchool);
            this.groupBox2.Controls.Add(this.cbParentname);
            this.groupBox2.Controls.Add(this.cbParentmobile);
            this.groupBox2.Controls.Add(this.cbStudentID);
            this.groupBox2.Controls.Add(this.cbLevel);
            this.groupBox2.Controls.Add(this.label12);
            this.groupBox2.Controls.Add(this.label11);
            this.groupBox2.Controls.Add(this.label8);
            this.groupBox2.Controls.Add(this.label7);
            this.groupBox2.Controls.Add(this.label9);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.label4);
            this.groupBox2.Controls.Add(this.label5);
            this.groupBox2.Controls.Add(this.Religion);
            this.groupBox2.Controls.Add(this.cbName);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.cbMobile);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.cmbSheets);
            this.groupBox2.Controls.Add(this.dgvContacts);
            this.groupBox2.Controls.Add(this.lSource);
            this.groupBox2.Controls.Add(this.btnImport);
            this.groupBox2.Controls.Add(this.txtFileName);
            this.groupBox2.Controls.Add(this.progressBar1);
            this.groupBox2.Controls.Add(this.lblSent);
            this.groupBox2.Controls.Add(this.label3);
            this.groupBox2.Controls.Add(this.btnClear);
            this.groupBox2.Controls.Add(this.btnSend);
            this.groupBox2.Controls.Add(this.label10);
            this.groupBox2.Controls.Add(this.label19);
            this.groupBox2.Location = new Point(5, 3);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(735, 545);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.cbSection.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbSection.FormattingEnabled = true;
            this.cbSection.Location = new Point(522, 119);
            this.cbSection.Name = "cbSection";
            this.cbSection.Size = new Size(130, 21);
            this.cbSection.TabIndex = 9;
            this.label14.AutoSize = true;
            this.label14.Location = new Point(465, 119);
            this.label14.Name = "label14";
            this.label14.Size = new Size(46, 13);
            this.label14.TabIndex = 81;
            this.label14.Text = "Section:";
            this.cbLastname.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLastname.FormattingEnabled = true;
            this.cbLastname.Location = new Point(522, 86);
            this.cbLastname.Name = "cbLastname";
            this.cbLastname.Size = new Size(130, 21);
            this.cbLastname.TabIndex = 8;
            this.label13.AutoSize = true;
            this.label13.Location = new Point(447, 86);
            this.label13.Name = "label13";
            this.label13.Size = new Size(64, 13);
            this.label13.TabIndex = 79;
            this.label13.Text = "Last Name :";
            this.btnConvertParent.BackColor = SystemColors.ButtonFace;
            this.btnConvertParent.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnConvertParent.Cursor = Cursors.Hand;
            this.btnConvertParent.FlatAppearance.BorderSize = 0;
            this.btnConvertParent.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnConvertParent.ForeColor = Color.Red;
            this.btnConvertParent.Location = new Point(662, 218);
            this.btnConvertParent.Name = "btnConvertParent";
            this.btnConvertParent.Size = new Size(67, 23);
            this.btnConvertParent.TabIndex = 77;
            this.btnConvertParent.Text = "Convert";
            this.btnConvertParent.UseVisualStyleBackColor = false;
            this.btnConvertParent.Click += new EventHandler(this.btnConvertParent_Click);
            this.cbGroup.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbGroup.FormattingEnabled = true;
            this.cbGroup.Location = new Point(522, 413);
            this.cbGroup.Name = "cbGroup";
            this.cbGroup.Size = new Size(130, 21);
            this.cbGroup.TabIndex = 18;
            this.cbLevel.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbLevel.FormattingEnabled = true;
            this.cbLevel.Location = new Point(0x20a, 0x98);
            this.cbLevel.Name = "cbLevel";
            this.cbLevel.Size = new Size(130, 0x15);
            this.cbLevel.TabIndex = 10;
            this.label12.AutoSize = true;
            this.label12.Location = new Point(0x1dc, 0x13d);
            this.label12.Name = "label12";
            this.label12.Size = new Size(0x23, 13);
            this.label12.TabIndex = 0x42;
            this.label12.Text = "Email:";
            this.label11.AutoSize = true;
            this.label11.Location = new Point(0x1d4, 0x11c);
            this.label11.Name = "label11";
            this.label11.Size = new Size(0x2b, 13);
            this.label11.TabIndex = 0x42;
            this.label11.Text = "School:";
            this.label8.AutoSize = true;
            this.label8.Location = new Point(0x1b7, 0xfb);
            this.label8.Name = "label8";
            this.label8.Size = new Size(0x48, 13);
            this.label8.TabIndex = 0x42;
            this.label8.Text = "Parent Name:";
            this.label7.AutoSize = true;
            this.label7.Location = new Point(0x1b4, 0xda);
            this.label7.Name = "label7";
            this.label7.Size = new Size(0x4b, 13);
            this.label7.TabIndex = 0x42;
            this.label7.Text = "Parent Mobile:";
            this.label9.AutoSize = true;
            this.label9.Location = new Point(0x1d8, 0x19d);
            this.label9.Name = "label9";
            this.label9.Size = new Size(0x27, 13);
            this.label9.TabIndex = 0x42;
            this.label9.Text = "Group:";
            this.label6.AutoSize = true;
            this.label6.Location = new Point(0x1c2, 0xb9);
            this.label6.Name = "label6";
            this.label6.Size = new Size(0x3d, 13);
            this.label6.TabIndex = 0x42;
            this.label6.Text = "Student ID:";
            this.label4.AutoSize = true;
            this.label4.Location = new Point(0x1d2, 0x17f);
            this.label4.Name = "label4";
            this.label4.Size = new Size(0x2d, 13);
            this.label4.TabIndex = 0x42;
            this.label4.Text = "Gender:";
            this.label5.AutoSize = true;
            this.label5.Location = new Point(0x1db, 350);
            this.label5.Name = "label5";
            this.label5.Size = new Size(0x24, 13);
            this.label5.TabIndex = 0x42;
            this.label5.Text = "DOB :";
            this.Religion.AutoSize = true;
            this.Religion.Location = new Point(0x1d5, 0x98);
            this.Religion.Name = "Religion";
            this.Religion.Size = new Size(0x24, 13);
            this.Religion.TabIndex = 0x42;
            this.Religion.Text = "Level:";
            this.cbName.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbName.FormattingEnabled = true;
            this.cbName.Location = new Point(0x20a, 0x35);
            this.cbName.Name = "cbName";
            this.cbName.Size = new Size(130, 0x15);
            this.cbName.TabIndex = 7;
            this.label2.AutoSize = true;
            this.label2.Location = new Point(0x1c0, 0x35);
            this.label2.Name = "label2";
            this.label2.Size = new Size(0x3f, 13);
            this.label2.TabIndex = 0x42;
            this.label2.Text = "First Name :";
            this.cbMobile.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cbMobile.FormattingEnabled = true;
            this.cbMobile.Location = new Point(0x20a, 20);
            this.cbMobile.Name = "cbMobile";
            this.cbMobile.Size = new Size(130, 0x15);
            this.cbMobile.TabIndex = 5;
            this.label1.AutoSize = true;
            this.label1.Location = new Point(0x1ab, 20);
            this.label1.Name = "label1";
            this.label1.Size = new Size(0x54, 13);
            this.label1.TabIndex = 0x42;
            this.label1.Text = "Mobile Number :";
            this.cmbSheets.DropDownStyle = ComboBoxStyle.DropDownList;
            this.cmbSheets.FormattingEnabled = true;
            this.cmbSheets.Location = new Point(0xe1, 13);
            this.cmbSheets.Name = "cmbSheets";
            this.cmbSheets.Size = new Size(100, 0x15);
            this.cmbSheets.TabIndex = 3;
            this.dgvContacts.AllowUserToAddRows = false;
            this.dgvContacts.AllowUserToDeleteRows = false;
            this.dgvContacts.AllowUserToResizeRows = false;
            this.dgvContacts.BackgroundColor = Color.WhiteSmoke;
            style.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style.BackColor = Color.Gray;
            style.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style.ForeColor = SystemColors.WindowText;
            style.SelectionBackColor = SystemColors.Highlight;
            style.SelectionForeColor = SystemColors.HighlightText;
            style.WrapMode = DataGridViewTriState.True;
            this.dgvContacts.ColumnHeadersDefaultCellStyle = style;
            this.dgvContacts.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvContacts.Location = new Point(8, 0x26);
            this.dgvContacts.MultiSelect = false;
            this.dgvContacts.Name = "dgvContacts";
            this.dgvContacts.ReadOnly = true;
            style2.Alignment = DataGridViewContentAlignment.MiddleLeft;
            style2.BackColor = Color.Black;
            style2.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Regular, GraphicsUnit.Point, 0);
            style2.ForeColor = SystemColors.WindowText;
            style2.SelectionBackColor = SystemColors.Highlight;
            style2.SelectionForeColor = SystemColors.HighlightText;
            style2.WrapMode = DataGridViewTriState.True;
            this.dgvContacts.RowHeadersDefaultCellStyle = style2;
            this.dgvContacts.RowHeadersVisible = false;
            this.dgvContacts.SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            this.dgvContacts.Size = new Size(0x191, 0x1f2);
            this.dgvContacts.TabIndex = 0x3f;
            this.dgvContacts.TabStop = false;
            this.lSource.AutoSize = true;
            this.lSource.Location = new Point(5, 0x11);
            this.lSource.Name = "lSource";
            this.lSource.Size = new Size(0x29, 13);
            this.lSource.TabIndex = 0x3e;
            this.lSource.Text = "Source";
            this.btnImport.BackColor = SystemColors.ButtonFace;
            this.btnImport.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnImport.Cursor = Cursors.Hand;
            this.btnImport.Enabled = false;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatStyle = FlatStyle.System;
            this.btnImport.Font = new Font("Segoe UI Semibold", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnImport.Location = new Point(0x149, 10);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new Size(80, 0x1a);
            this.btnImport.TabIndex = 4;
            this.btnImport.Text = "&Import";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new EventHandler(this.btnImport_Click);
            this.txtFileName.BackColor = Color.DarkGray;
            this.txtFileName.BorderStyle = BorderStyle.FixedSingle;
            this.txtFileName.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.txtFileName.Location = new Point(0x2f, 13);
            this.txtFileName.Name = "txtFileName";
            this.txtFileName.Size = new Size(0xaf, 20);
            this.txtFileName.TabIndex = 2;
            this.txtFileName.TextChanged += new EventHandler(this.txtFileName_TextChanged);
            this.txtFileName.KeyPress += new KeyPressEventHandler(this.txtFileName_KeyPress);
            this.txtFileName.MouseDown += new MouseEventHandler(this.txtFileName_MouseDown);
            this.progressBar1.BackColor = Color.FromArgb(0xc0, 0xff, 0xc0);
            this.progressBar1.ForeColor = Color.FromArgb(0, 0xc0, 0);
            this.progressBar1.Location = new Point(0x19e, 0x1d5);
            this.progressBar1.Name = "progressBar1";
            this.progressBar1.Size = new Size(0x139, 15);
            this.progressBar1.Style = ProgressBarStyle.Continuous;
            this.progressBar1.TabIndex = 0x36;
            this.progressBar1.Visible = false;
            this.lblSent.AutoSize = true;
            this.lblSent.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.lblSent.ForeColor = Color.Black;
            this.lblSent.Location = new Point(540, 0x1c0);
            this.lblSent.Name = "lblSent";
            this.lblSent.Size = new Size(0x1c, 13);
            this.lblSent.TabIndex = 0x34;
            this.lblSent.Text = "___";
            this.label3.AutoSize = true;
            this.label3.Font = new Font("Microsoft Sans Serif", 8.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label3.Location = new Point(0x19f, 0x1c0);
            this.label3.Name = "label3";
            this.label3.Size = new Size(0x73, 13);
            this.label3.TabIndex = 0x35;
            this.label3.Text = "Importing Contact :";
            this.btnClear.BackColor = SystemColors.ButtonFace;
            this.btnClear.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnClear.Cursor = Cursors.Hand;
            this.btnClear.FlatAppearance.BorderSize = 0;
            this.btnClear.FlatStyle = FlatStyle.System;
            this.btnClear.Font = new Font("Segoe UI Semibold", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnClear.Location = new Point(0x235, 0x1f3);
            this.btnClear.Name = "btnClear";
            this.btnClear.Size = new Size(0x67, 0x25);
            this.btnClear.TabIndex = 20;
            this.btnClear.Text = "&Clear";
            this.btnClear.UseVisualStyleBackColor = false;
            this.btnClear.Click += new EventHandler(this.btnClear_Click);
            this.btnSend.BackColor = SystemColors.ButtonFace;
            this.btnSend.BackgroundImageLayout = ImageLayout.Stretch;
            this.btnSend.Cursor = Cursors.Hand;
            this.btnSend.FlatAppearance.BorderSize = 0;
            this.btnSend.FlatStyle = FlatStyle.System;
            this.btnSend.Font = new Font("Segoe UI Semibold", 11.25f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.btnSend.Location = new Point(0x1a9, 0x1f3);
            this.btnSend.Name = "btnSend";
            this.btnSend.Size = new Size(0x67, 0x25);
            this.btnSend.TabIndex = 0x13;
            this.btnSend.Text = "&Import";
            this.btnSend.UseVisualStyleBackColor = false;
            this.btnSend.Click += new EventHandler(this.btnSend_Click);
            this.label10.AutoSize = true;
            this.label10.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label10.ForeColor = Color.Red;
            this.label10.Location = new Point(0x1fe, 0x38);
            this.label10.Name = "label10";
            this.label10.Size = new Size(14, 0x11);
            this.label10.TabIndex = 0x52;
            this.label10.Text = "*";
            this.label19.AutoSize = true;
            this.label19.Font = new Font("Microsoft Sans Serif", 10f, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.label19.ForeColor = Color.Red;
            this.label19.Location = new Point(0x1fe, 0x15);
            this.label19.Name = "label19";
            this.label19.Size = new Size(14, 0x11);
            this.label19.TabIndex = 0x52;
            this.label19.Text = "*";
            base.AutoScaleDimensions = new SizeF(6f, 13f);
            base.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.ClientSize = new Size(0x2e8, 0x22c);
            base.Controls.Add(this.groupBox2);
            base.FormBorderStyle = FormBorderStyle.FixedSingle;
            base.Icon = (Icon) manager.GetObject("$this.Icon");
            base.MaximizeBox = false;
            base.MinimizeBox = false;
            base.Name = "frmImport";
            base.ShowInTaskbar = false;
            base.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Import Excel into System Contacts";
            base.Load += new EventHandler(this.frmImport_Load);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((ISupportInitialize)this.dgvContacts).EndInit();
            base.ResumeLayout(false);
        }

        private void txtFileName_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Typed keys are discarded, so the path only comes from the file dialog opened by
            // clicking the box.
            e.KeyChar = '\0';
        }

        private void txtFileName_MouseDown(object sender, MouseEventArgs e)
        {
            this.pBrowse();
        }

        private void txtFileName_TextChanged(object sender, EventArgs e)
        {
        }
    }
}
