/*
 * Windows form for writing an exam's header and numbered questions and storing them in the
 * ExamHeader and ExamQuestions tables over OLE DB. Questions live in dgvSent: a hidden column
 * holds the raw text, and a visible column holds a formatted string that links each question to
 * the next. ReArrangeQuestions rebuilds that string after every add, edit, delete or import, and
 * GetExamDetails parses it back out when an exam is loaded. The mode string passed to the
 * constructor decides whether Upload inserts a new active exam or updates the loaded one. A
 * one-letter Status column drives the rest: 'A' shows as ACTIVE, other values as IN-ACTIVE, and
 * rows set to 'D' are left out of every load.
 */
using System;
using System.IO;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;
using System.Data.OleDb;

namespace QuaveNex
{
    /// <summary>
    /// Control Tags carry state between handlers. txtNameOfExam.Tag holds the loaded ExamID, or ""
    /// for a new exam. txtQuestion.Tag holds the 1-based grid row being edited, or "" when adding.
    /// lblQuestionId.Tag holds the number the next new question will get.
    /// </summary>
    public class frmCreateExam : System.Windows.Forms.Form
    {

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox txtSubject;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtInstructions;
        private System.Windows.Forms.TextBox txtNameOfExam;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label lblQuestionId;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtQuestion;
        private System.Windows.Forms.Button btnAdd;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.GroupBox groupBox3;
        /// <summary>
        /// Question grid whose cells are read by index. Column 0 is the display number, 1 the
        /// formatted text saved to the database, 2 the raw text shown in the editor, and 3 the
        /// database QuestionID, which is "0" for rows not yet saved.
        /// </summary>
        private System.Windows.Forms.DataGridView dgvSent;
        private System.Windows.Forms.Button btnSubmit;
        private System.Windows.Forms.Button btnDelete;
        private System.Windows.Forms.Button btnImport;
        private System.Windows.Forms.Button btnSearchArchive;
        private System.Windows.Forms.Label lblTextCount;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox txtEndInstructions;
        /// <summary>
        /// Shows ACTIVE or IN-ACTIVE after an exam is loaded. UpdateExamDetails, ActivateExam and
        /// DeActivateExam compare this exact text to decide what to do, so its wording matters.
        /// </summary>
        private System.Windows.Forms.Label lStatus;
        private System.Windows.Forms.Button btnActivate;
        private System.Windows.Forms.Button btnDeleteExam;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQsmsid;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQuestion;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQuestionHide;
        private System.Windows.Forms.DataGridViewTextBoxColumn cQID;

        /// <summary>
        /// Handed by reference to the search dialog. Its Tag is set to "Exam" before the dialog
        /// opens, and its Text is read back afterwards as the ExamID to load; empty means none was
        /// chosen.
        /// </summary>
        private TextBox tbTemp = new TextBox();
        /// <summary>
        /// Compared against "ADD" and "SEARCH" in the load and submit handlers. Any other value
        /// skips both load branches and makes Upload insert a new exam.
        /// </summary>
        private string sFormType = "";
        /// <summary>
        /// These three fields are set by BrowseExcelFile and read by FetchRecordsFromExcel. They
        /// hold the chosen workbook path, the connection string with that path filled in, and the
        /// first table name the provider reports for the workbook.
        /// </summary>
        private string sFileName = "";
        private string ImportConstr = "";
        private string sSheetName = "";
        private System.ComponentModel.IContainer components = null;
        
        /// <summary>
        /// The mode is only stored here. Nothing is loaded until the Load event, which runs after
        /// InitializeComponent has created the controls.
        /// </summary>
        public frmCreateExam(string sType)
        {
            InitializeComponent();
            sFormType = sType;
        }

        private void frmCreateExam_Load(object sender, EventArgs e)
        {
            // Starts from an empty form, so every Tag holds "" before either mode sets it.
            ClearForm();
            if (sFormType == "ADD")
            {
                lStatus.Visible = false;
                btnSearchArchive.Visible = false;
                btnDeleteExam.Visible = false;
                btnActivate.Visible = false;
            }
            else if (sFormType == "SEARCH")
            {
                // In search mode the form opens on the first exam whose Status is 'A', if there is
                // one.
                string sID;
                sID = GetActiveExamID();
                if (sID == "")
                {
                    MessageBox.Show("No ACTIVE Exam Found..!!", PublicSettings.sCompany);
                }
                else
                {
                    GetExamDetails(sID);
                }
                // The Reset button is reused: btnReset_Click checks this caption and runs
                // DeActivateExam instead of ClearForm.
                btnReset.Text = "De-Activate";
                btnImport.Visible = false;
                // Sets the question editor to the number after the loaded rows, e.g. 5) when four
                // questions were loaded.
                ClearQuestion();
            }
        }

        /// <summary>
        /// Returns the form to a new, empty exam. The empty Tag on txtNameOfExam means no exam is
        /// loaded, and UpdateExamDetails and the activate, deactivate and delete methods check for
        /// it before touching the database.
        /// </summary>
        private void ClearForm()
        {
            txtNameOfExam.Tag = "";
            txtNameOfExam.Clear();
            txtSubject.Clear();
            txtInstructions.Clear();
            txtEndInstructions.Clear();
            txtQuestion.Clear();
            // Numbering restarts at 1 because the grid is emptied just below.
            lblQuestionId.Text = "1)";
            lblQuestionId.Tag = "1";
            if (dgvSent.Rows.Count > 0)
            {
                dgvSent.Rows.Clear();
            }
            txtQuestion.Tag = "";
            btnSubmit.Enabled = true;
            groupBox2.Enabled = true;
            lStatus.Text = "";
            txtNameOfExam.Focus();
        }

        /// <summary>
        /// The caption set in Load decides the action, so in search mode this button never clears
        /// the form.
        /// </summary>
        private void btnReset_Click(object sender, EventArgs e)
        {
            if (btnReset.Text != "De-Activate")
            {
                ClearForm();
            }
            else
            {
                DeActivateExam();
            }
        }

        /// <summary>
        /// Saves the editor text either as a new grid row or over the row being edited;
        /// txtQuestion.Tag decides which.
        /// </summary>
        private void btnAdd_Click(object sender, EventArgs e)
        {
            if (txtQuestion.Text.Trim() == "")
            {
                MessageBox.Show("Please Enter Question", PublicSettings.sCompany);
                txtQuestion.Focus();
                return;
            }
            string sQuestion;
            // An empty Tag means a new question. The raw text goes in the hidden column, and the
            // QuestionID column gets "0" because the row is not yet in the database.
            if (txtQuestion.Tag.ToString() == "")
            {
                sQuestion = txtQuestion.Text.Trim();
                dgvSent.Rows.Add();
                dgvSent.Rows[dgvSent.Rows.Count - 1].Cells[3].Value = "0";
                dgvSent.Rows[dgvSent.Rows.Count - 1].Cells[2].Value = sQuestion;
            }
            else
            {
                // The Tag holds the 1-based display number from the clicked row, so the row index
                // is Tag minus one; e.g. Tag "3" updates row index 2.
                dgvSent.Rows[Convert.ToInt16(txtQuestion.Tag.ToString()) - 1].Cells[2].Value = txtQuestion.Text.Trim();
            }
            // Rebuilding after every save keeps the numbers and the links to the next question in
            // step with the row order.
            ReArrangeQuestions();
            ClearQuestion();
        }
        /// <summary>
        /// Numbers the rows from 1 and writes each row's saved text as number, ')', raw text, then
        /// "-txt " plus the next number, or "-txt END  " on the last row. With raw texts A, B, C
        /// the results are "1)A-txt 2", "2)B-txt 3" and "3)C-txt END  ". GetExamDetails relies on
        /// the first ')' and the last "-txt" to cut the raw text back out.
        /// </summary>
        private void ReArrangeQuestions()
        {
            try
            {
                string sTemp = "";
                if (dgvSent.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvSent.Rows.Count; i++)
                    {
                        sTemp = (i + 1).ToString();
                        dgvSent.Rows[i].Cells[0].Value = sTemp;
                        if (i != dgvSent.Rows.Count - 1)
                        {
                            dgvSent.Rows[i].Cells[1].Value = sTemp + ")" + dgvSent.Rows[i].Cells[2].Value.ToString() + "-txt " + (i + 2).ToString();
                        }
                        else
                        {
                            dgvSent.Rows[i].Cells[1].Value = sTemp + ")" + dgvSent.Rows[i].Cells[2].Value.ToString() + "-txt END  ";
                        }
                    }
                }
            }
            catch (Exception e)
            {
                MessageBox.Show("RAQ Err: " + e.Message);
            }
        }

        private void btnExit_Click(object sender, EventArgs e)
        {
            this.Close();
        }

        private void btnClear_Click(object sender, EventArgs e)
        {
            ClearQuestion();
        }
        /// <summary>
        /// Puts the editor in add mode. The next number is the row count plus one, e.g. 4) with
        /// three rows, and the empty Tag makes Save Question append rather than overwrite.
        /// </summary>
        private void ClearQuestion()
        {
            lblQuestionId.Tag =  Convert.ToString((dgvSent.Rows.Count) + 1);
            lblQuestionId.Text = lblQuestionId.Tag.ToString()+")";
            txtQuestion.Clear();
            txtQuestion.Tag = "";
            txtQuestion.Focus();
        }

        /// <summary>
        /// Deletes the row last loaded into the editor by a grid click. With no such row (empty
        /// Tag) nothing is removed.
        /// </summary>
        private void btnDelete_Click(object sender, EventArgs e)
        {
            if (txtQuestion.Tag.ToString() == "")
            {
                MessageBox.Show("Please Select A Question to Delete", PublicSettings.sCompany);
                return;
            }
            if (System.Windows.Forms.MessageBox.Show("Are You Sure....?", PublicSettings.sCompany, System.Windows.Forms.MessageBoxButtons.YesNo).ToString() == "Yes")
            {
                // The Tag is the 1-based display number, so the row index is one less.
                dgvSent.Rows.RemoveAt(Convert.ToInt16(txtQuestion.Tag.ToString()) - 1);
                for (int i = 0; i < dgvSent.Rows.Count; i++)
                {
                    dgvSent.Rows[i].Cells[0].Value = Convert.ToString(i + 1);
                }
                // ClearQuestion must run after the removal so the next number reflects the shorter
                // grid. ReArrangeQuestions then rewrites the links; e.g. deleting row 2 of 3 turns
                // the old third row into "2)...-txt END  ".
                ClearQuestion();
                ReArrangeQuestions();
            }
        }
        /// <summary>
        /// Handles deleting a row with the keyboard. The row is removed here, so the grid's own
        /// delete is cancelled, and the links are rebuilt as Delete Question does.
        /// </summary>
        private void dgvSent_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            if (System.Windows.Forms.MessageBox.Show("Are You Sure....?", PublicSettings.sCompany, System.Windows.Forms.MessageBoxButtons.YesNo).ToString() == "Yes")
            {
                // The row is taken from the event, so it is the row the user chose for deletion,
                // not necessarily the one in the editor.
                dgvSent.Rows.RemoveAt(e.Row.Index);
                e.Cancel = true;
                for (int i = 0; i < dgvSent.Rows.Count; i++)
                {
                    dgvSent.Rows[i].Cells[0].Value = Convert.ToString(i + 1); ;
                }
                ClearQuestion();
                ReArrangeQuestions();
            }
            else
            {
                e.Cancel = true;
            }
        }
        /// <summary>
        /// Loads the current row into the editor and stores its display number in txtQuestion.Tag.
        /// That switches Save Question to overwrite mode and enables Delete Question. Any exception
        /// ends the handler at the failing step without a message.
        /// </summary>
        private void dgvSent_CellClick(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                string sTemp = dgvSent.CurrentRow.Cells[0].Value.ToString();
                txtQuestion.Tag = sTemp;
                txtQuestion.Text = dgvSent.CurrentRow.Cells[2].Value.ToString();
                lblQuestionId.Text = sTemp + ")";
            }
            catch { }
        }
        private void dgvSent_MouseUp(object sender, MouseEventArgs e)
        {
            // For checkbox cells the edit is ended on mouse release, so the toggled value is
            // committed at once.
            if (dgvSent.CurrentCell is DataGridViewCheckBoxCell) dgvSent.EndEdit();
        }

        /// <summary>
        /// Validation runs first. Search mode then updates the loaded exam; any other mode inserts
        /// a new exam that becomes the only active one.
        /// </summary>
        private void btnSubmit_Click(object sender, EventArgs e)
        {
            bool bFlag;
            bFlag = fValidateForm();
            if (!bFlag) return;
            if (sFormType == "SEARCH")
            {
                UpdateExamDetails();
            }
            else
            {
                SetExamArchive();
            }
        }

        /// <summary>
        /// Checks the fields in screen order, stops at the first empty one and focuses it. Values
        /// are trimmed, so a field of only spaces fails. Questions need only exist; their text is
        /// not checked again here.
        /// </summary>
        private bool fValidateForm()
        {
            try
            {
                if (txtNameOfExam.Text.Trim() == "")
                {
                    MessageBox.Show(this, "Please Enter Name of Exam", PublicSettings.sCompany);
                    txtNameOfExam.Focus(); return false;
                }

                if (txtSubject.Text.Trim() == "")
                {
                    MessageBox.Show(this, "Please Enter Subject Name", PublicSettings.sCompany);
                    txtSubject.Focus(); return false;
                }
                if (txtInstructions.Text.Trim() == "")
                {
                    MessageBox.Show(this, "Please Enter Exam START Instructions", PublicSettings.sCompany);
                    txtInstructions.Focus(); return false;
                }
                if (txtEndInstructions.Text.Trim() == "")
                {
                    MessageBox.Show(this, "Please Enter Exam END Instructions", PublicSettings.sCompany);
                    txtEndInstructions.Focus(); return false;
                }
                if (dgvSent.Rows.Count <= 0)
                {
                    MessageBox.Show(this, "No Question(s) Added To Submit", PublicSettings.sCompany);
                    return false;
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error: " + ex.Message, "RIS");
                return false;
            }
            return true;

        }

        private void SetExam()
        {
            string sConn = PublicSettings.ConnectionStr;
            OleDbConnection DbCon = new OleDbConnection();

            try
            {
                DbCon.ConnectionString = sConn;
                DbCon.Open();
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = DbCon;
                int iExamID = 1;
                string sQuery;
                sQuery = "Delete From ExamHeader";
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();

                iExamID = 1;
                sQuery = "Insert Into ExamHeader values(" + iExamID.ToString() + ",?,?,?," + dgvSent.Rows.Count.ToString() + ",'N',now(),now())";
                myCommand.CommandText = sQuery;
                myCommand.Parameters.AddWithValue("@NameOfExam", txtNameOfExam.Text.Trim());
                myCommand.Parameters.AddWithValue("@NameOfSubject", txtSubject.Text.Trim());
                myCommand.Parameters.AddWithValue("@Instructions", txtInstructions.Text.Trim());
                myCommand.ExecuteNonQuery();
                myCommand.Parameters.Clear();

                sQuery = "Delete From  ExamQuestions";
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();

                int QID = 1;
                string sQuestion = "";
                if (dgvSent.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvSent.Rows.Count; i++)
                    {
                        sQuestion = dgvSent.Rows[i].Cells[1].Value.ToString();
                        sQuestion = sQuestion.Replace("'", "");
                        sQuery = "Insert into ExamQuestions Values(" + QID.ToString() + "," + QID.ToString() + ",?,'N',now(),now()," + iExamID.ToString() + ")";
                        myCommand.CommandText = sQuery;
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@Question", sQuestion);
                        myCommand.ExecuteNonQuery();
                        QID++;
                    }
                }
                myCommand.Dispose();
                DbCon.Close();

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error on Lesson Master: " + ex.Message, "RIS");
            }
            if (DbCon.State == ConnectionState.Open) DbCon.Close();
        }
        /// <summary>
        /// Inserts a new exam as the active one. It takes the next ExamID and QuestionIDs after the
        /// current maxima, then sets every other exam and question row not marked 'D' to 'N'. The
        /// result is that exactly the new exam is 'A', and deleted exams stay deleted.
        /// </summary>
        private void SetExamArchive()
        {
            string sConn = PublicSettings.ConnectionStr;
            OleDbConnection DbCon = new OleDbConnection();

            try
            {
                DbCon.ConnectionString = sConn;
                DbCon.Open();
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = DbCon;
                int iExamID = 1;
                string sQuery,sTemp;
                #region Exam
                sQuery = "SELECT MAX(ExamID) FROM ExamHeader";
                myCommand.CommandText = sQuery;
                // Convert.ToString turns the DBNull that MAX returns on an empty table into "",
                // which gives ID 1. Otherwise the ID is one past the maximum, e.g. 7 becomes 8.
                sTemp = Convert.ToString(myCommand.ExecuteScalar());
                if (sTemp == null || sTemp == "")
                    iExamID = 1;
                else    
                    iExamID = int.Parse(sTemp) + 1;

                // OLE DB binds ? markers by position, so the parameters must be added in the order
                // of this VALUES list. That order is name, subject and start instructions, then
                // end instructions after the two timestamps.
                sQuery = "Insert Into ExamHeader values(" + iExamID.ToString() + ",?,?,?," + dgvSent.Rows.Count.ToString() + ",'A',now(),now(),?)";
                myCommand.CommandText = sQuery;
                myCommand.Parameters.AddWithValue("@NameOfExam", txtNameOfExam.Text.Trim());
                myCommand.Parameters.AddWithValue("@NameOfSubject", txtSubject.Text.Trim());
                myCommand.Parameters.AddWithValue("@Instructions", txtInstructions.Text.Trim());
                myCommand.Parameters.AddWithValue("@EndInstruction", txtEndInstructions.Text);
                myCommand.ExecuteNonQuery();
                myCommand.Parameters.Clear();
                sQuery = "Update Examheader set status='N' where Not ExamID=" + iExamID + " AND NOT Status='D'";
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();

                int QID;
                string sQuestion = "";

                #endregion
                
                #region Questions

                // Question IDs continue from the table-wide maximum, not a per-exam one; e.g. a
                // maximum of 40 and three grid rows give 41, 42 and 43.
                sQuery = "SELECT MAX(QuestionID) FROM ExamQuestions";
                myCommand.CommandText = sQuery;
                sTemp = Convert.ToString(myCommand.ExecuteScalar());
                if (sTemp == null || sTemp == "")
                    QID= 1;
                else
                    QID = int.Parse(sTemp) + 1;

                if (dgvSent.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvSent.Rows.Count; i++)
                    {
                        // The formatted text in column 1 is what gets stored, with apostrophes
                        // removed; column 0 supplies the per-exam display number.
                        sQuestion = dgvSent.Rows[i].Cells[1].Value.ToString();
                        sQuestion = sQuestion.Replace("'", "");
                        sQuery = "Insert into ExamQuestions Values(" + QID.ToString() + "," + dgvSent.Rows[i].Cells[0].Value.ToString() + ",?,'A',now(),now()," + iExamID.ToString() + ")";
                        myCommand.CommandText = sQuery;
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@Question", sQuestion);
                        myCommand.ExecuteNonQuery();
                        QID++;
                    }
                }
                // The last question's parameter is dropped before the status update, which has no
                // ? markers.
                myCommand.Parameters.Clear();
                sQuery = "Update ExamQuestions set status='N' where Not ExamID=" + iExamID + " AND NOT Status='D'";
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();
                myCommand.Dispose();
                DbCon.Close();
                #endregion

                MessageBox.Show(this, "Exam Questions Added Successfully", PublicSettings.sCompany);
                // Clearing only after success leaves the form ready for another new exam; on
                // failure the entered data stays.
                ClearForm();
                
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error on Exams: " + ex.Message, "RIS");
            }
            if (DbCon.State == ConnectionState.Open) DbCon.Close();
        }


        /// <summary>
        /// Saves edits to the exam held in txtNameOfExam.Tag. The header status follows the label
        /// shown (ACTIVE gives 'A', anything else 'N'). The exam's question rows are deleted and
        /// reinserted with that status, so they receive fresh QuestionIDs after the current maximum.
        /// </summary>
        private void UpdateExamDetails()
        {
            string sConn = PublicSettings.ConnectionStr;
            OleDbConnection DbCon = new OleDbConnection();

            try
            {
                DbCon.ConnectionString = sConn;
                DbCon.Open();
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = DbCon;
                int iExamID = 1;
                string sQuery, sStatus = "N";

                // An exam must have been loaded, since loading sets this Tag to its ExamID. The
                // connection is closed before returning.
                if (txtNameOfExam.Tag.ToString() == "") 
                {
                    MessageBox.Show("Please Select A Exam", PublicSettings.sCompany);
                    DbCon.Close();
                    return;
                }
                // Any label text other than ACTIVE, including empty, saves the exam as 'N'.
                if (lStatus.Text == "ACTIVE") sStatus = "A";
                iExamID = int.Parse(txtNameOfExam.Tag.ToString());
                // Apostrophes and ampersands are removed from both instruction texts. The subject
                // loses only apostrophes, and the name is saved trimmed.
                string sInstructions = txtInstructions.Text.Replace("'", "");
                sInstructions = sInstructions.Replace("&", "");
                string sEndInstructions = txtEndInstructions.Text.Replace("'", "");
                sEndInstructions = sEndInstructions.Replace("&", "");
                // TotalQuestions becomes the current grid row count. Status and ExamID are written
                // into the SQL text, while the four text values are bound in order to the ?
                // markers.
                sQuery = "Update ExamHeader set NameOfExam=?"
                    + ",NameOfSubject=?"
                    + ",Instructions=?"
                    + ",TotalQuestions=" + dgvSent.Rows.Count.ToString()
                    +",Status='"+sStatus+"',ModifiedOn=now(),EndInstruction=?"
                    +" Where ExamID=" + iExamID.ToString();
                myCommand.CommandText = sQuery;
                myCommand.Parameters.AddWithValue("@NameOfExam", txtNameOfExam.Text.Trim());
                myCommand.Parameters.AddWithValue("@NameOfSubject", txtSubject.Text.Replace("'", ""));
                myCommand.Parameters.AddWithValue("@Instructions", sInstructions);
                myCommand.Parameters.AddWithValue("@EndInstruction", sEndInstructions);
                myCommand.ExecuteNonQuery();
                myCommand.Parameters.Clear();


                // All of this exam's question rows are removed, whatever their status, before the
                // grid is written back.
                sQuery = "Delete * From ExamQuestions where ExamID =" + iExamID.ToString();
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();

                // MAX is read after the delete, so IDs can be reused. If this exam held 41 to 43
                // and no other row is above 40, the new rows start again at 41.
                sQuery = "SELECT MAX(QuestionID) FROM ExamQuestions";
                myCommand.CommandText = sQuery;
                string sTemp = Convert.ToString(myCommand.ExecuteScalar());
                int QID;
                if (sTemp == null || sTemp == "") 
                    QID = 1;
                else
                    QID = int.Parse(sTemp) + 1;
                string sQuestion = "";
                if (dgvSent.Rows.Count > 0)
                {
                    for (int i = 0; i < dgvSent.Rows.Count; i++)
                    {
                        sQuestion = dgvSent.Rows[i].Cells[1].Value.ToString();
                        sQuestion = sQuestion.Replace("'", "");
                        sQuestion = sQuestion.Replace("&", "");
                        // The question and then the status are bound, in that order, to the two ?
                        // markers.
                        sQuery = "Insert into ExamQuestions Values(" + QID.ToString() + "," + dgvSent.Rows[i].Cells[0].Value.ToString() + ",?,?,now(),now()," + iExamID + ")";
                        myCommand.CommandText = sQuery;
                        myCommand.Parameters.Clear();
                        myCommand.Parameters.AddWithValue("@Question", sQuestion);
                        myCommand.Parameters.AddWithValue("@Status", sStatus);
                        myCommand.ExecuteNonQuery();
                        QID++;
                    }
                }
                myCommand.Dispose();
                DbCon.Close();
                MessageBox.Show(this, "Exam Questions Updated Successfully", PublicSettings.sCompany);
                ClearForm();

            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error on Exams: " + ex.Message, "RIS");
            }
            if (DbCon.State == ConnectionState.Open) DbCon.Close();
        }

        /// <summary>
        /// Opens the search dialog with tbTemp. A non-empty Text afterwards is treated as an ExamID
        /// and loaded; otherwise the form is cleared.
        /// </summary>
        private void btnSearchArchive_Click(object sender, EventArgs e)
        {
            tbTemp.Text = "";
            tbTemp.Tag = "Exam";
            frmLessonSearch oForm = new frmLessonSearch(ref tbTemp);
            oForm.ShowDialog();
            if (tbTemp.Text.Trim() != "")
            {
                GetExamDetails(tbTemp.Text.Trim());
            }
            else
            {
                ClearForm();
            }

        }

        /// <summary>
        /// Fills the header fields and the grid for one exam, skipping rows marked 'D'. The ID is
        /// placed straight into the SQL, so it must be numeric text. If the header is missing or
        /// deleted, the header fields and Tag keep their old values, but the grid is still replaced
        /// with any matching questions.
        /// </summary>
        private void GetExamDetails(string sExamID)
        {
            OleDbConnection DbCon = new OleDbConnection();
            DataTable dt = new DataTable("ExamHeader");
            DataTable dtQuestions = new DataTable("Questions");
            string sQuestion = "";
            try
            {
                DbCon.ConnectionString = PublicSettings.ConnectionStr;

                string sSQLCmd = "Select ExamID,NameOfExam,NameOfSubject,Instructions,TotalQuestions,EndInstruction,status from ExamHeader Where NOT Status='D' AND ExamID=" + sExamID + ";";

                OleDbDataAdapter adapter = new OleDbDataAdapter(sSQLCmd, DbCon);
                // Fill opens a closed connection and closes it again itself, so no explicit Open
                // is needed.
                adapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    txtNameOfExam.Tag = dt.Rows[0]["ExamID"].ToString();
                    txtNameOfExam.Text = dt.Rows[0]["NameOfExam"].ToString();
                    txtSubject.Text = dt.Rows[0]["NameOfSubject"].ToString();
                    txtInstructions.Text = dt.Rows[0]["Instructions"].ToString();
                    txtEndInstructions.Text = dt.Rows[0]["EndInstruction"].ToString();
                    if (dt.Rows[0]["status"].ToString() == "A")
                    {
                        lStatus.Text = "ACTIVE";
                        lStatus.ForeColor = Color.Green;
                    }
                    else 
                    {
                        lStatus.Text = "IN-ACTIVE";
                        lStatus.ForeColor = Color.Red;
                    }
                }
                
                string sSQL = "Select QuestionID,QuestionsmsID,Question from ExamQuestions Where NOT Status='D' AND ExamID=" + sExamID + ";";
                OleDbDataAdapter adapter1 = new OleDbDataAdapter(sSQL, DbCon);
                adapter1.Fill(dtQuestions);

                dgvSent.Rows.Clear();
                for (int i = 0; i < dtQuestions.Rows.Count; i++)
                {
                    sQuestion = dtQuestions.Rows[i]["Question"].ToString();
                    if (sQuestion.Trim().ToString() !="" )
                    {
                        // Cuts the raw text out of the stored string between the first ')' and the
                        // last "-txt". For "2)What is X?-txt 3", ')' is at 1 and "-txt" at 12, so
                        // Substring(2, 10) gives "What is X?".
                        sQuestion = sQuestion.Substring(sQuestion.IndexOf(")") + 1, sQuestion.LastIndexOf("-txt") - sQuestion.IndexOf(")") - 1);
                    }
                    dgvSent.Rows.Add();
                    // Column 0 takes the stored display number and column 3 the database
                    // QuestionID, so saving again keeps the loaded numbering.
                    dgvSent.Rows[dgvSent.Rows.Count - 1].Cells[0].Value = dtQuestions.Rows[i]["QuestionsmsID"].ToString();
                    dgvSent.Rows[dgvSent.Rows.Count - 1].Cells[1].Value = dtQuestions.Rows[i]["Question"].ToString();
                    dgvSent.Rows[dgvSent.Rows.Count - 1].Cells[2].Value = sQuestion;
                    dgvSent.Rows[dgvSent.Rows.Count - 1].Cells[3].Value = dtQuestions.Rows[i]["QuestionID"].ToString(); 
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error On GetData: " + ex.Message, PublicSettings.sCompany);
            }
            finally
            {
                DbCon.Dispose();
            }
        }
        /// <summary>
        /// Returns the ExamID of the first row with Status 'A', or "" when none exists or the query
        /// fails. Load treats "" as no active exam.
        /// </summary>
        private string GetActiveExamID()
        {
            OleDbConnection DbCon = new OleDbConnection();
            DataTable dt = new DataTable("ExamHeader");
            string sId = "";
            try
            {
                DbCon.ConnectionString = PublicSettings.ConnectionStr;

                string sSQLCmd = "Select ExamID from ExamHeader Where Status='A';";

                OleDbDataAdapter adapter = new OleDbDataAdapter(sSQLCmd, DbCon);
                adapter.Fill(dt);
                if (dt.Rows.Count > 0)
                {
                    sId = dt.Rows[0]["ExamID"].ToString();
                } 
                else 
                {
                    sId = "";
                }
                adapter.Dispose();
            }
            catch (Exception ex)
            {
                MessageBox.Show("Error On GetData: " + ex.Message, PublicSettings.sCompany);
            }
            finally
            {
                DbCon.Dispose();
            }
            return sId;
        }
        private void txtQuestion_TextChanged(object sender, EventArgs e)
        {
            // Shows the trimmed length of the question, e.g. "  abc " shows 3.
            lblTextCount.Text = txtQuestion.Text.Trim().Length.ToString();
        }

        /// <summary>
        /// Makes the loaded exam the only active one. It refuses when no exam is loaded or the
        /// label already reads ACTIVE. Otherwise it sets the exam and its questions to 'A' and
        /// every other row not marked 'D' to 'N'.
        /// </summary>
        private void ActivateExam()
        {
            // Set to "True" only after the last update succeeds, so a failure keeps the form's
            // contents on screen.
            string bFlag = "False";
            if (txtNameOfExam.Tag.ToString() == "")
            {
                MessageBox.Show("No EXAM Selected for ACTIVATE", PublicSettings.sCompany);
                return;
            }
            if (lStatus.Text == "ACTIVE")
            {
                MessageBox.Show("This EXAM is Already ACTIVE");
                return;
            }
            string sConStr = PublicSettings.ConnectionStr;
            OleDbConnection DbCon = new OleDbConnection();
            try
            {
                DbCon.ConnectionString = sConStr;
                DbCon.Open();
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = DbCon;

                string sQuery = "Update ExamHeader set Status='A' where ExamID= " + txtNameOfExam.Tag.ToString();
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();
                // Excluding 'D' keeps deleted exams deleted while demoting every other exam.
                sQuery = "Update ExamHeader set Status='N' where NOT ExamID = " + txtNameOfExam.Tag.ToString() + " AND NOT Status='D';";
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();
                sQuery = "Update ExamQuestions set Status='A' where ExamID =" + txtNameOfExam.Tag.ToString();
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();

                sQuery = "Update ExamQuestions set Status='N' where NOT ExamID =" + txtNameOfExam.Tag.ToString() + " AND NOT Status='D';";
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();

                myCommand.Dispose();
                DbCon.Close();
                MessageBox.Show(this, "EXAM " + txtNameOfExam.Text + " ACTIVATED Successfully", PublicSettings.sCompany);
                bFlag = "True";
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error on Exam Activate: " + ex.Message, "RIS");
            }
            if (DbCon.State == ConnectionState.Open) DbCon.Close();
            if (bFlag == "True") ClearForm();
        }
        /// <summary>
        /// Sets the loaded exam and all its questions to 'N'. It is refused when nothing is loaded
        /// or the label reads IN-ACTIVE, and it does not activate any other exam. The form is
        /// cleared only after both updates succeed.
        /// </summary>
        private void DeActivateExam()
        {
            string bFlag = "False";
            if (txtNameOfExam.Tag.ToString() == "")
            {
                MessageBox.Show("No EXAM SELECTED...!!!", PublicSettings.sCompany);
                return;
            }
            if (lStatus.Text == "IN-ACTIVE")
            {
                MessageBox.Show("Please Select A ACTIVE EXAM");
                return;
            }
            string sConStr = PublicSettings.ConnectionStr;
            OleDbConnection DbCon = new OleDbConnection();
            try
            {
                DbCon.ConnectionString = sConStr;
                DbCon.Open();
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = DbCon;

                string sQuery = "Update ExamHeader set Status='N' where ExamID= " + txtNameOfExam.Tag.ToString();
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();
                sQuery = "Update ExamQuestions set Status='N' where ExamID =" + txtNameOfExam.Tag.ToString();
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();
                myCommand.Dispose();
                DbCon.Close();
                MessageBox.Show(this, "EXAM " + txtNameOfExam.Text + " DE-ACTIVATED Successfully", PublicSettings.sCompany);
                bFlag = "True";
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error on Exam DeActivate: " + ex.Message, PublicSettings.sCompany);
            }
            if (DbCon.State == ConnectionState.Open) DbCon.Close();
            if (bFlag == "True") ClearForm();
        }

        /// <summary>
        /// Sets Status to 'D' on the loaded exam and its questions instead of removing rows. The
        /// load queries exclude 'D' rows, and the demoting updates in SetExamArchive and
        /// ActivateExam skip them.
        /// </summary>
        private void MarkExamDeleted()
        {
            string bFlag = "False";
            if (txtNameOfExam.Tag.ToString() == "")
            {
                MessageBox.Show("No EXAM Selected for DELETE", PublicSettings.sCompany);
                return;
            }
            
            string sConStr = PublicSettings.ConnectionStr;
            OleDbConnection DbCon = new OleDbConnection();
            try
            {
                DbCon.ConnectionString = sConStr;
                DbCon.Open();
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = DbCon;

                string sQuery = "Update ExamHeader set Status='D' where ExamID = " + txtNameOfExam.Tag.ToString();
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();
                sQuery = "Update ExamQuestions set Status='D' where ExamID =" + txtNameOfExam.Tag.ToString();
                myCommand.CommandText = sQuery;
                myCommand.ExecuteNonQuery();
                myCommand.Dispose();
                DbCon.Close();
                MessageBox.Show(this, "EXAM " + txtNameOfExam.Text + "DELETED Successfully!!!", PublicSettings.sCompany);
                bFlag = "True";
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Delete Exam: " + ex.Message, "RIS");
            }
            if (DbCon.State == ConnectionState.Open) DbCon.Close();
            if (bFlag == "True") ClearForm();
        }

        private void btnActivate_Click(object sender, EventArgs e)
        {
            ActivateExam();
        }

        private void btnDeleteExam_Click(object sender, EventArgs e)
        {
            // The exam is marked deleted only after a Yes answer.
            if (System.Windows.Forms.MessageBox.Show("Are You Sure....?", PublicSettings.sCompany, System.Windows.Forms.MessageBoxButtons.YesNo).ToString() == "Yes")
            {
                MarkExamDeleted();
            }
        }

        private void btnImport_Click(object sender, EventArgs e)
        {
            // Both fields are reset, so a cancelled or rejected pick leaves sFileName empty and no
            // import runs. Imported questions are appended after any rows already in the grid.
            sFileName = "";
            sSheetName = "";
            BrowseExcelFile();
            if (sFileName == "") 
            {
                MessageBox.Show(this, "No File Selected for IMPORT", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            else 
            {
                try 
	            {
                    FetchRecordsFromExcel();
                }
                catch (Exception ex)
                {
                    MessageBox.Show(this, "Error on Import " + ex.Message, PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                }
            }
        }
        
        /// <summary>
        /// Asks for a workbook. For an .xlsx file it builds the connection string and opens the
        /// workbook once, only to find a sheet name.
        /// </summary>
        private void BrowseExcelFile()
        {
            char cQuote;
            OleDbConnection DbCon = new OleDbConnection();
            try
            {
                OpenFileDialog oDialog = new OpenFileDialog();
                oDialog.Filter = "Excel 2007-20 (*.xlsx)|*.xlsx|All files (*.*)|*.*";
                oDialog.ShowDialog();
                // A cancelled dialog leaves FileName empty, which clears both fields so
                // btnImport_Click reports that no file was chosen.
                if (oDialog.FileName == "")
                {
                    sFileName = "";
                    sSheetName = "";
                    return;
                }
                ImportConstr = "";

                // The extension is compared case-sensitively, so only a lowercase .xlsx passes;
                // any other file leaves sFileName empty and nothing is imported.
                if (System.IO.Path.GetExtension(oDialog.FileName) == ".xlsx")
                {
                    //Excel 2007 Keys
                    ImportConstr = "Provider=Microsoft.ACE.OLEDB.12.0;Data Source={0};Extended Properties=\"Excel 8.0;HDR=YES;\"";
                }
                else 
                {
                    MessageBox.Show(this, "Please Choose Excel file", PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }

                sFileName = oDialog.FileName;
                // The {0} placeholder receives the chosen path. HDR=YES makes the provider treat
                // the first sheet row as column headers, so that row is not imported as a
                // question.
                ImportConstr = string.Format(ImportConstr, sFileName);
                cQuote = Convert.ToChar(char.ConvertFromUtf32(34));
                DbCon.ConnectionString = ImportConstr;
                DbCon.Open();
                DataTable dt = new DataTable();
                dt = DbCon.GetOleDbSchemaTable(OleDbSchemaGuid.Tables, null);
                // The first entry in the provider's table list is taken as the sheet to read; any
                // other sheets are not read.
                sSheetName = dt.Rows[0]["TABLE_NAME"].ToString();

            }
            catch (Exception er)
            {
                MessageBox.Show(this, "Error on File Opening " + er.Message, PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // The connection is closed only if it was opened.
                if (DbCon.State == ConnectionState.Open)
                {
                    DbCon.Close();
                    DbCon.Dispose();
                }
            }
        }
        /// <summary>
        /// Reads every row of the chosen sheet and appends the second column's text as a new
        /// unsaved question with QuestionID "0". A failing row adds a line with the running count
        /// to the error text, and the loop goes on. ReArrangeQuestions then numbers the appended
        /// rows after the existing ones.
        /// </summary>
        private void FetchRecordsFromExcel()
        {
            string sErr = "";
            OleDbConnection DbCon = new OleDbConnection();
            try
            {
                DbCon.ConnectionString = ImportConstr;
                DbCon.Open();
                string strSQLCmd = "SELECT * FROM [" + sSheetName + "]";
                OleDbCommand oCmd = new OleDbCommand(strSQLCmd, DbCon);
                OleDbCommand myCommand = new OleDbCommand();
                myCommand.Connection = DbCon;
                OleDbDataReader exlReader = oCmd.ExecuteReader();

                // Counts only the rows added; e.g. 20 rows with one failure give 19 in the total
                // message.
                int index = 0;
                while (exlReader.Read() == true)
                {
                    try
                    {
                        string sNo = "", sQuestion = "";
                        sNo = exlReader[0].ToString();
                        sQuestion = exlReader[1].ToString();
                        dgvSent.Rows.Add();
                        dgvSent.Rows[dgvSent.Rows.Count - 1].Cells[3].Value = "0";
                        dgvSent.Rows[dgvSent.Rows.Count - 1].Cells[2].Value = sQuestion;
                        index++;
                    }
                    catch (Exception er)
                    {
                        sErr = sErr + Environment.NewLine + index.ToString() + "Error on : " + er.Message;
                    }
                }
                exlReader.Close();
                ReArrangeQuestions();
                MessageBox.Show("Total Question(s) Retrieved: "+ index ,PublicSettings.sCompany);
                if (sErr != "") 
                {
                    MessageBox.Show(sErr + index ,PublicSettings.sCompany);
                }
            }
            catch (Exception ex)
            {
                MessageBox.Show(this, "Error on Import " + ex.Message, PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
            finally
            {
                // Close and Dispose run even if opening the workbook failed.
                DbCon.Close();
                DbCon.Dispose();
            }
        }

        /// <summary>
        /// Disposes the designer container's components when called from Dispose(), then lets the
        /// base form release its controls.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the load, click and grid event handlers.
        /// AllowUserToAddRows is off, so dgvSent.Rows.Count equals the number of questions, which
        /// ClearQuestion and the save code rely on. EditMode is programmatic, so cells change only
        /// through this code. MaxLength caps the name at 200, subject at 100, instructions at 1000
        /// and question at 500 characters.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmCreateExam));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.txtSubject = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.txtEndInstructions = new System.Windows.Forms.TextBox();
            this.txtInstructions = new System.Windows.Forms.TextBox();
            this.txtNameOfExam = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.lblTextCount = new System.Windows.Forms.Label();
            this.btnDelete = new System.Windows.Forms.Button();
            this.btnImport = new System.Windows.Forms.Button();
            this.btnAdd = new System.Windows.Forms.Button();
            this.label2 = new System.Windows.Forms.Label();
            this.lblQuestionId = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.txtQuestion = new System.Windows.Forms.TextBox();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.dgvSent = new System.Windows.Forms.DataGridView();
            this.cQsmsid = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cQuestion = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cQuestionHide = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.cQID = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.btnSubmit = new System.Windows.Forms.Button();
            this.btnSearchArchive = new System.Windows.Forms.Button();
            this.lStatus = new System.Windows.Forms.Label();
            this.btnActivate = new System.Windows.Forms.Button();
            this.btnDeleteExam = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSent)).BeginInit();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox1.Controls.Add(this.label5);
            this.groupBox1.Controls.Add(this.label3);
            this.groupBox1.Controls.Add(this.label4);
            this.groupBox1.Controls.Add(this.txtSubject);
            this.groupBox1.Controls.Add(this.label1);
            this.groupBox1.Controls.Add(this.txtEndInstructions);
            this.groupBox1.Controls.Add(this.txtInstructions);
            this.groupBox1.Controls.Add(this.txtNameOfExam);
            this.groupBox1.Location = new System.Drawing.Point(10, -2);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(829, 148);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label5.Location = new System.Drawing.Point(451, 49);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(106, 16);
            this.label5.TabIndex = 38;
            this.label5.Tag = "";
            this.label5.Text = "END Instructions";
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(26, 49);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(123, 16);
            this.label3.TabIndex = 38;
            this.label3.Tag = "";
            this.label3.Text = "START Instructions";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label4.Location = new System.Drawing.Point(451, 17);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(93, 16);
            this.label4.TabIndex = 32;
            this.label4.Tag = "";
            this.label4.Text = "Subject Name";
            // 
            // txtSubject
            // 
            this.txtSubject.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtSubject.Location = new System.Drawing.Point(569, 17);
            this.txtSubject.MaxLength = 100;
            this.txtSubject.Name = "txtSubject";
            this.txtSubject.Size = new System.Drawing.Size(248, 22);
            this.txtSubject.TabIndex = 3;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(26, 17);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(99, 16);
            this.label1.TabIndex = 30;
            this.label1.Tag = "";
            this.label1.Text = "Name of EXAM";
            // 
            // txtEndInstructions
            // 
            this.txtEndInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtEndInstructions.Location = new System.Drawing.Point(451, 71);
            this.txtEndInstructions.MaxLength = 1000;
            this.txtEndInstructions.Multiline = true;
            this.txtEndInstructions.Name = "txtEndInstructions";
            this.txtEndInstructions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtEndInstructions.Size = new System.Drawing.Size(366, 69);
            this.txtEndInstructions.TabIndex = 5;
            // 
            // txtInstructions
            // 
            this.txtInstructions.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtInstructions.Location = new System.Drawing.Point(26, 71);
            this.txtInstructions.MaxLength = 1000;
            this.txtInstructions.Multiline = true;
            this.txtInstructions.Name = "txtInstructions";
            this.txtInstructions.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtInstructions.Size = new System.Drawing.Size(405, 69);
            this.txtInstructions.TabIndex = 4;
            // 
            // txtNameOfExam
            // 
            this.txtNameOfExam.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtNameOfExam.Location = new System.Drawing.Point(146, 17);
            this.txtNameOfExam.MaxLength = 200;
            this.txtNameOfExam.Name = "txtNameOfExam";
            this.txtNameOfExam.Size = new System.Drawing.Size(285, 22);
            this.txtNameOfExam.TabIndex = 2;
            // 
            // groupBox2
            // 
            this.groupBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox2.Controls.Add(this.lblTextCount);
            this.groupBox2.Controls.Add(this.btnDelete);
            this.groupBox2.Controls.Add(this.btnImport);
            this.groupBox2.Controls.Add(this.btnAdd);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.lblQuestionId);
            this.groupBox2.Controls.Add(this.label6);
            this.groupBox2.Controls.Add(this.txtQuestion);
            this.groupBox2.Location = new System.Drawing.Point(12, 145);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(829, 165);
            this.groupBox2.TabIndex = 6;
            this.groupBox2.TabStop = false;
            // 
            // lblTextCount
            // 
            this.lblTextCount.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblTextCount.ForeColor = System.Drawing.Color.Red;
            this.lblTextCount.Location = new System.Drawing.Point(728, 16);
            this.lblTextCount.Name = "lblTextCount";
            this.lblTextCount.Size = new System.Drawing.Size(87, 16);
            this.lblTextCount.TabIndex = 39;
            this.lblTextCount.Tag = "flag like \'{0}%\'";
            this.lblTextCount.Text = "0";
            this.lblTextCount.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // btnDelete
            // 
            this.btnDelete.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDelete.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDelete.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDelete.FlatAppearance.BorderSize = 0;
            this.btnDelete.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDelete.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDelete.Location = new System.Drawing.Point(306, 115);
            this.btnDelete.Name = "btnDelete";
            this.btnDelete.Size = new System.Drawing.Size(138, 39);
            this.btnDelete.TabIndex = 9;
            this.btnDelete.Text = "&Delete Question";
            this.btnDelete.UseVisualStyleBackColor = false;
            this.btnDelete.Click += new System.EventHandler(this.btnDelete_Click);
            // 
            // btnImport
            // 
            this.btnImport.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnImport.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnImport.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnImport.FlatAppearance.BorderSize = 0;
            this.btnImport.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnImport.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnImport.Location = new System.Drawing.Point(677, 115);
            this.btnImport.Name = "btnImport";
            this.btnImport.Size = new System.Drawing.Size(138, 39);
            this.btnImport.TabIndex = 10;
            this.btnImport.Text = "&Import from Excel";
            this.btnImport.UseVisualStyleBackColor = false;
            this.btnImport.Click += new System.EventHandler(this.btnImport_Click);
            // 
            // btnAdd
            // 
            this.btnAdd.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnAdd.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnAdd.FlatAppearance.BorderSize = 0;
            this.btnAdd.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnAdd.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnAdd.Location = new System.Drawing.Point(146, 115);
            this.btnAdd.Name = "btnAdd";
            this.btnAdd.Size = new System.Drawing.Size(138, 39);
            this.btnAdd.TabIndex = 8;
            this.btnAdd.Text = "&Save Question";
            this.btnAdd.UseVisualStyleBackColor = false;
            this.btnAdd.Click += new System.EventHandler(this.btnAdd_Click);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(35, 45);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(90, 16);
            this.label2.TabIndex = 38;
            this.label2.Tag = "";
            this.label2.Text = "Question Text";
            // 
            // lblQuestionId
            // 
            this.lblQuestionId.AutoSize = true;
            this.lblQuestionId.Font = new System.Drawing.Font("Microsoft Sans Serif", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lblQuestionId.ForeColor = System.Drawing.Color.Green;
            this.lblQuestionId.Location = new System.Drawing.Point(143, 17);
            this.lblQuestionId.Name = "lblQuestionId";
            this.lblQuestionId.Size = new System.Drawing.Size(23, 18);
            this.lblQuestionId.TabIndex = 32;
            this.lblQuestionId.Tag = "flag like \'{0}%\'";
            this.lblQuestionId.Text = "0)";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.Location = new System.Drawing.Point(48, 17);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(77, 16);
            this.label6.TabIndex = 30;
            this.label6.Tag = "flag like \'{0}%\'";
            this.label6.Text = "Question ID";
            // 
            // txtQuestion
            // 
            this.txtQuestion.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.txtQuestion.Location = new System.Drawing.Point(146, 45);
            this.txtQuestion.MaxLength = 500;
            this.txtQuestion.Multiline = true;
            this.txtQuestion.Name = "txtQuestion";
            this.txtQuestion.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.txtQuestion.Size = new System.Drawing.Size(669, 61);
            this.txtQuestion.TabIndex = 7;
            this.txtQuestion.TextChanged += new System.EventHandler(this.txtQuestion_TextChanged);
            // 
            // btnReset
            // 
            this.btnReset.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnReset.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnReset.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnReset.FlatAppearance.BorderSize = 0;
            this.btnReset.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnReset.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnReset.Location = new System.Drawing.Point(570, 553);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(118, 37);
            this.btnReset.TabIndex = 15;
            this.btnReset.Text = "&Reset";
            this.btnReset.UseVisualStyleBackColor = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.groupBox3.Controls.Add(this.dgvSent);
            this.groupBox3.Location = new System.Drawing.Point(10, 311);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(829, 236);
            this.groupBox3.TabIndex = 11;
            this.groupBox3.TabStop = false;
            // 
            // dgvSent
            // 
            this.dgvSent.AllowUserToAddRows = false;
            this.dgvSent.AllowUserToResizeRows = false;
            this.dgvSent.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right)));
            this.dgvSent.BackgroundColor = System.Drawing.Color.White;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.Gray;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSent.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSent.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSent.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.cQsmsid,
            this.cQuestion,
            this.cQuestionHide,
            this.cQID});
            this.dgvSent.EditMode = System.Windows.Forms.DataGridViewEditMode.EditProgrammatically;
            this.dgvSent.Location = new System.Drawing.Point(8, 16);
            this.dgvSent.MultiSelect = false;
            this.dgvSent.Name = "dgvSent";
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.Color.Black;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.WindowText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvSent.RowHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.dgvSent.RowHeadersVisible = false;
            this.dgvSent.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.dgvSent.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvSent.Size = new System.Drawing.Size(809, 214);
            this.dgvSent.TabIndex = 12;
            this.dgvSent.TabStop = false;
            this.dgvSent.CellClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSent_CellClick);
            this.dgvSent.UserDeletingRow += new System.Windows.Forms.DataGridViewRowCancelEventHandler(this.dgvSent_UserDeletingRow);
            this.dgvSent.MouseUp += new System.Windows.Forms.MouseEventHandler(this.dgvSent_MouseUp);
            // 
            // cQsmsid
            // 
            this.cQsmsid.DataPropertyName = "QuestionSMSID";
            this.cQsmsid.HeaderText = "Question ID";
            this.cQsmsid.Name = "cQsmsid";
            this.cQsmsid.ReadOnly = true;
            this.cQsmsid.Width = 125;
            // 
            // cQuestion
            // 
            this.cQuestion.DataPropertyName = "Question";
            this.cQuestion.HeaderText = "Question";
            this.cQuestion.Name = "cQuestion";
            this.cQuestion.Width = 650;
            // 
            // cQuestionHide
            // 
            this.cQuestionHide.DataPropertyName = "Question";
            this.cQuestionHide.HeaderText = "Hide";
            this.cQuestionHide.Name = "cQuestionHide";
            this.cQuestionHide.Visible = false;
            // 
            // cQID
            // 
            this.cQID.HeaderText = "QID";
            this.cQID.Name = "cQID";
            this.cQID.Visible = false;
            // 
            // btnSubmit
            // 
            this.btnSubmit.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSubmit.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSubmit.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSubmit.FlatAppearance.BorderSize = 0;
            this.btnSubmit.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnSubmit.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSubmit.Location = new System.Drawing.Point(709, 553);
            this.btnSubmit.Name = "btnSubmit";
            this.btnSubmit.Size = new System.Drawing.Size(118, 37);
            this.btnSubmit.TabIndex = 16;
            this.btnSubmit.Text = "&Upload";
            this.btnSubmit.UseVisualStyleBackColor = false;
            this.btnSubmit.Click += new System.EventHandler(this.btnSubmit_Click);
            // 
            // btnSearchArchive
            // 
            this.btnSearchArchive.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnSearchArchive.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnSearchArchive.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnSearchArchive.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSearchArchive.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSearchArchive.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnSearchArchive.ForeColor = System.Drawing.Color.Red;
            this.btnSearchArchive.Location = new System.Drawing.Point(17, 551);
            this.btnSearchArchive.Name = "btnSearchArchive";
            this.btnSearchArchive.Size = new System.Drawing.Size(120, 37);
            this.btnSearchArchive.TabIndex = 17;
            this.btnSearchArchive.Text = "Search &Exam";
            this.btnSearchArchive.UseVisualStyleBackColor = false;
            this.btnSearchArchive.Click += new System.EventHandler(this.btnSearchArchive_Click);
            // 
            // lStatus
            // 
            this.lStatus.AutoSize = true;
            this.lStatus.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.lStatus.ForeColor = System.Drawing.Color.Green;
            this.lStatus.Location = new System.Drawing.Point(190, 559);
            this.lStatus.Name = "lStatus";
            this.lStatus.Size = new System.Drawing.Size(21, 20);
            this.lStatus.TabIndex = 33;
            this.lStatus.Tag = "flag like \'{0}%\'";
            this.lStatus.Text = "X";
            // 
            // btnActivate
            // 
            this.btnActivate.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnActivate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnActivate.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnActivate.FlatAppearance.BorderSize = 0;
            this.btnActivate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnActivate.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnActivate.Location = new System.Drawing.Point(431, 553);
            this.btnActivate.Name = "btnActivate";
            this.btnActivate.Size = new System.Drawing.Size(118, 37);
            this.btnActivate.TabIndex = 14;
            this.btnActivate.Text = "&Activate";
            this.btnActivate.UseVisualStyleBackColor = false;
            this.btnActivate.Click += new System.EventHandler(this.btnActivate_Click);
            // 
            // btnDeleteExam
            // 
            this.btnDeleteExam.BackColor = System.Drawing.SystemColors.ButtonFace;
            this.btnDeleteExam.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.btnDeleteExam.Cursor = System.Windows.Forms.Cursors.Hand;
            this.btnDeleteExam.FlatAppearance.BorderSize = 0;
            this.btnDeleteExam.FlatStyle = System.Windows.Forms.FlatStyle.System;
            this.btnDeleteExam.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.btnDeleteExam.Location = new System.Drawing.Point(292, 553);
            this.btnDeleteExam.Name = "btnDeleteExam";
            this.btnDeleteExam.Size = new System.Drawing.Size(118, 37);
            this.btnDeleteExam.TabIndex = 13;
            this.btnDeleteExam.Text = "&Delete";
            this.btnDeleteExam.UseVisualStyleBackColor = false;
            this.btnDeleteExam.Click += new System.EventHandler(this.btnDeleteExam_Click);
            // 
            // frmCreateExam
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(848, 595);
            this.Controls.Add(this.lStatus);
            this.Controls.Add(this.btnSearchArchive);
            this.Controls.Add(this.btnDeleteExam);
            this.Controls.Add(this.btnActivate);
            this.Controls.Add(this.btnSubmit);
            this.Controls.Add(this.btnReset);
            this.Controls.Add(this.groupBox3);
            this.Controls.Add(this.groupBox2);
            this.Controls.Add(this.groupBox1);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "frmCreateExam";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "BeeSuite - Create Exam";
            this.Load += new System.EventHandler(this.frmCreateExam_Load);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSent)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

    }
}
