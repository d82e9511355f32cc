/*
 * Composes a text message for one or more mobile numbers and queues it through
 * PublicSettings.SendToQue, either straight away or over a range of days chosen in a scheduler
 * dialog. Load applies the edition and gateway settings, and the key and change handlers keep the
 * inputs within what sending expects. Both Send and Schedule end in SendByGsComm, which reads the
 * form's controls and the shared sVia field. The form closes only when SendByGsComm returns true,
 * so any failed entry leaves the form open with its inputs intact.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Management;
using System.Security.Cryptography;
using System.Net.NetworkInformation;

namespace QuaveNex
{
    public class frmIndividual : System.Windows.Forms.Form
    {
        #region Designer generated code
        /// <summary>
        /// Not created in InitializeComponent and never added to Controls; frmScheduler writes its
        /// "start,end,step" result into this label's Text, which btnSchedule_Click then reads.
        /// </summary>
        private System.Windows.Forms.Label lblSchedule;
        /// <summary>
        /// Channel passed to every queued entry: "GSM" by default, or "Gate" when the gateway
        /// option is picked.
        /// </summary>
        private string sVia;
        private System.Windows.Forms.Button btnTemplate;
        private System.Windows.Forms.Button btnContacts;
        private System.Windows.Forms.ComboBox cmbPriority;
        internal System.Windows.Forms.Label label5;
        private System.Windows.Forms.RadioButton rbGateway;
        private System.Windows.Forms.RadioButton rbGSM;
        private System.Windows.Forms.Label lblChars;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox txtMobile;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.Button btnSchedule;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label lblResult;
        private System.Windows.Forms.Button btnSend;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox txtMessage;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.CheckBox chkAlert;
        private System.Windows.Forms.TextBox txTimes;
        private System.Windows.Forms.GroupBox groupBox2;
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        /// <summary>
        /// The number and message arrive pre-filled; Load later uses an empty number to decide
        /// where focus goes.
        /// </summary>
        public frmIndividual(string sNumber, string sMessage)
        {
            //This call is required by the Windows Form Designer.
            InitializeComponent();
            //Add any initialization after the InitializeComponent() call
            lblSchedule = new Label();
            txtMobile.Text = sNumber;
            txtMessage.Text = sMessage;

        }
        private void btnClose_Click(object sender, EventArgs e)
        {
            this.Close();
        }
        private void frmIndividual_Load(object sender, EventArgs e)
        {
            sVia = "GSM";
            cmbPriority.SelectedIndex = 0;
            chkAlert.Checked = false;
            // "Basic" disables flash and scheduling; "Advance" and "Enterprise" enable both; any
            // other value leaves the designer's defaults.
            if (PublicSettings.strVersion.ToString() == "Basic")
            {
                this.chkAlert.Enabled = false;
                this.btnSchedule.Enabled = false;
            }
            else if (PublicSettings.strVersion.ToString() == "Advance" || PublicSettings.strVersion.ToString() == "Enterprise")
            {
                this.chkAlert.Enabled = true;
                this.btnSchedule.Enabled = true;
            }
            // The comparison ignores case, so "True" or "TRUE" also shows the gateway option.
            if (PublicSettings.Gateway.ToString().ToLower() == "true")
                rbGateway.Visible = true;
            else
                rbGateway.Visible = false;
            // With a number already supplied, the mobile box drops out of tab order and typing
            // starts in the message.
            if (txtMobile.Text.Length > 0)
            {
                txtMobile.TabStop = false;
                txtMessage.Focus();
            }
            else
            {
                txtMobile.TabStop = true;
                txtMobile.Focus();
            }

            cmbPriority.SelectedIndex = 0;
        }

        private void txtMobile_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Lets through the digits 0–9, backspace (8), comma (44) for separating numbers, and
            // plus (43) for international prefixes; all other keys are suppressed.
            if ((e.KeyChar > 47 && e.KeyChar < 58) || (e.KeyChar == 08) || (e.KeyChar == 44) || (e.KeyChar == 43))
            {
                e.Handled = false;
            }
            else
            {
                e.Handled = true;
            }
        }

        private void txTimes_KeyPress(object sender, KeyPressEventArgs e)
        {
            int i = 0;
            // Each key is tested on its own, so only a single digit character passes; every other
            // key is marked handled and does not reach the box.
            e.Handled = !(int.TryParse(e.KeyChar.ToString(), out i)) ? true : false;
        }

        private void txtMessage_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyValue 112 is F1, a shortcut that does the same as the Template button.
            if (e.KeyValue == 112)
            {
                chkAlert.Checked = false;
                txtMessage.MaxLength = 1000;
                Templates frm = new Templates(ref this.txtMessage);
                frm.ShowDialog();
            }
        }

        private void txtMessage_TextChanged(object sender, EventArgs e)
        {
            lblChars.Text = txtMessage.Text.Length.ToString();
        }

        private void btnSend_Click(object sender, EventArgs e)
        {
            if (txtMobile.Text == "")
            {
                MessageBox.Show("Please Enter Mobile Number");
                txtMobile.Focus();
            }
            else
            {
                // "now" makes the date range a single day, so each number gets one entry per
                // repeat.
                if (this.SendByGsComm(System.DateTime.Now, "now")) this.Close();
            }
        }
        /// <summary>
        /// Queues one entry per number, per repeat and per scheduled day. strOption is "now" for a
        /// single entry at the current time, or "start,end,step" from the scheduler, where step is
        /// in days. Example: 2 numbers, 3 repeats, and a range of 4 days with step 2 give days 0, 2
        /// and 4, so 2 × 3 × 3 = 18 entries. Returns true only when every entry was queued.
        /// </summary>
        private bool SendByGsComm(DateTime dtSend, string strOption)
        {
            // The wait cursor is set and DoEvents lets the form repaint before the queueing loop
            // starts.
            Cursor.Current = Cursors.WaitCursor;
            Application.DoEvents();

            string sBody, sPriority;
            int iPriority;
            string strNumbers;
            string[] sDestination;
            int iRepeat, iCnt, iSent, i;
            string strError = "";
            int x;
            DateTime dtStart, dtEnd, dt;

            string[] strOptions;
            string sDest;
            int iCount;
            bool bSent = false;

            lblResult.Text = "";
            if (txtMobile.Text == "")
            {
                MessageBox.Show(this, "Please Enter Mobile Number", " Systems", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return false;
            }
            try
            {
                sBody = "";
                sBody = txtMessage.Text.Trim();

                sPriority = "";

                // Flash wins over length; without it, a 200-character body becomes "Smart" and a
                // 120-character body "Normal".
                if (chkAlert.Checked) sPriority = "Flash";
                else if (sBody.Length > 160) sPriority = "Smart";
                else sPriority = "Normal";
                // Maps the list order HIGH, MEDIUM, LOW to 2, 3 and 4.
                iPriority = cmbPriority.SelectedIndex + 2;

                strNumbers = txtMobile.Text.Trim();

                // Numbers are comma-separated, which is why the mobile box accepts commas. Spaces
                // and empty entries are dropped.
                sDestination = strNumbers.Replace(" ", "").Split(new char[] { ',' }, StringSplitOptions.RemoveEmptyEntries);
                // Values below 1 become 1, so "0" gives 1 and "3" gives 3; empty or non-numeric
                // text throws, and the outer catch reports it as a send error.
                iRepeat = int.Parse(txTimes.Text.ToString()) < 1 ? 1 : int.Parse(txTimes.Text.ToString());
                iCount = 1;
                strError = "";
                x = 1;

                if (strOption == "now")
                {
                    dtStart = dtEnd = DateTime.Now;
                    x = 1;
                }
                else
                {
                    // The scheduler string must hold a start date, an end date and a day step, in
                    // that order.
                    strOptions = strOption.Split(',');
                    dtStart = Convert.ToDateTime(strOptions[0]);
                    dtEnd = Convert.ToDateTime(strOptions[1]);
                    x = Convert.ToInt32(strOptions[2]);
                }

                // The progress label shows rounds done over the position of the current number.
                // For example, the third round of the second number reads "3/2".
                foreach (string var in sDestination)
                {
                    sDest = var;

                    iSent = 0; i = 0;
                    while (i < iRepeat)
                    {
                        // A failure inside one round is recorded and the loop moves on, so the
                        // remaining rounds and numbers are still queued.
                        try
                        {
                            dt = dtStart;
                            // Both ends are inclusive. A range of 1st to 5th with step 2 queues on
                            // the 1st, 3rd and 5th.
                            while (dt <= dtEnd)
                            {
                                PublicSettings.SendToQue(sDest, sBody, "Waiting", iPriority, this.sVia, dt, sPriority);
                                dt = dt.AddDays(x);
                            }
                        }
                        catch (Exception errMsg)
                        {
                            // A message starting with "Radical" stops the whole send at once and
                            // returns false, without the error summary.
                            if (errMsg.Message.StartsWith("Radical"))
                            {
                                MessageBox.Show("You can't send more than 30 Messages on Demo version", PublicSettings.sCompany);
                                return false;
                            }
                            strError = strError + Environment.NewLine + "Error on " + sDest + " : " + i.ToString() + "\n" + errMsg.Message;
                        }
                        // The counter rises even when the round failed, since it tracks rounds
                        // attempted.
                        iSent += 1;
                        lblResult.Text = iSent.ToString() + "/" + iCount.ToString();
                        Application.DoEvents();
                        i += 1;
                    }
                    iCount += 1;
                }

                // Any recorded error shows the collected list and leaves bSent false, so the
                // calling button keeps the form open.
                if (strError != "") MessageBox.Show(strError);
                else
                {
                    MessageBox.Show(this, "Message(s) Uploaded Successfully", PublicSettings.sCompany);
                    bSent = true;
                }

            }
            catch (Exception p)
            {
                MessageBox.Show(this, "Send Error:" + p.Message, PublicSettings.sCompany, MessageBoxButtons.OK, MessageBoxIcon.Hand);
            }
            Cursor.Current = Cursors.Default;
            return bSent;
        }

        #region rbsend
        private void rbGSM_CheckedChanged(object sender, EventArgs e)
        {
            // The two radio buttons share a group, so GSM being unchecked means the gateway was
            // chosen; flash is cleared and locked because it is offered only over GSM.
            if (rbGSM.Checked)
            {
                sVia = "GSM";
                chkAlert.Enabled = true;
            }
            else
            {
                sVia = "Gate";
                chkAlert.Checked = false;
                chkAlert.Enabled = false;
            }
        }
        #endregion
        #region Schedule
        private void btnSchedule_Click(object sender, EventArgs e)
        {
            // The label is cleared first so that leftover text from an earlier run is not mistaken
            // for a new schedule.
            lblSchedule.Text = "";
            frmScheduler frm = new frmScheduler(ref lblSchedule);
            frm.ShowDialog();
            // Empty text means the scheduler returned without a schedule, so nothing is queued.
            // A send that failed in part keeps the screen open.
            if (lblSchedule.Text != "")
            {
                if (!this.SendByGsComm(System.DateTime.Now, lblSchedule.Text)) return;
                MessageBox.Show(this, "Message(s) Scheduled Successfully", PublicSettings.sCompany);
                this.Close();
            }
        }
        #endregion
        /// <summary>
        /// The box is emptied before the search dialog, which is given the mobile box to fill with
        /// the chosen contact.
        /// </summary>
        private void btnContacts_Click(object sender, EventArgs e)
        {
            txtMobile.Text = "";
            frmSearchContact frm = new frmSearchContact(ref this.txtMobile);
            frm.ShowDialog();
        }

        private void btnTemplate_Click(object sender, EventArgs e)
        {
            // Clearing flash first lifts the 160-character cap, so a template longer than that
            // fits in the message box.
            chkAlert.Checked = false;
            txtMessage.MaxLength = 1000;
            Templates frm = new Templates(ref this.txtMessage);
            frm.ShowDialog();
        }

        private void chkAlert_CheckedChanged(object sender, EventArgs e)
        {
            // Turning flash on cuts any longer text to its first 160 characters before the cap
            // applies; turning it off restores the 1000-character limit set in the designer.
            if (chkAlert.Checked)
            {
                if (txtMessage.Text.Length > 160)
                {
                    txtMessage.Text = txtMessage.Text.Substring(0, 160);
                }
                txtMessage.MaxLength = 160;
            }
            else
            {
                txtMessage.MaxLength = 1000;
            }
        }

        private void txtMobile_TextChanged(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // components holds designer-created components and stays null when the designer adds
            // none.
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        /// <summary>
        /// Builds and lays out every control and wires each event handler used above. Designer
        /// defaults include "1" repeat with at most 5 digits, a 1000-character message limit and
        /// GSM checked.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmIndividual));
            btnTemplate = new System.Windows.Forms.Button();
            btnContacts = new System.Windows.Forms.Button();
            cmbPriority = new System.Windows.Forms.ComboBox();
            label5 = new System.Windows.Forms.Label();
            rbGateway = new System.Windows.Forms.RadioButton();
            rbGSM = new System.Windows.Forms.RadioButton();
            lblChars = new System.Windows.Forms.Label();
            label6 = new System.Windows.Forms.Label();
            txtMobile = new System.Windows.Forms.TextBox();
            groupBox3 = new System.Windows.Forms.GroupBox();
            btnSchedule = new System.Windows.Forms.Button();
            label4 = new System.Windows.Forms.Label();
            lblResult = new System.Windows.Forms.Label();
            btnSend = new System.Windows.Forms.Button();
            label2 = new System.Windows.Forms.Label();
            label1 = new System.Windows.Forms.Label();
            txtMessage = new System.Windows.Forms.TextBox();
            label3 = new System.Windows.Forms.Label();
            chkAlert = new System.Windows.Forms.CheckBox();
            txTimes = new System.Windows.Forms.TextBox();
            groupBox2 = new System.Windows.Forms.GroupBox();
            groupBox3.SuspendLayout();
            groupBox2.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnTemplate
            // 
            btnTemplate.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnTemplate.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnTemplate.Cursor = System.Windows.Forms.Cursors.Hand;
            btnTemplate.FlatAppearance.BorderSize = 0;
            btnTemplate.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnTemplate.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnTemplate.Location = new System.Drawing.Point(364, 110);
            btnTemplate.Name = "btnTemplate";
            btnTemplate.Size = new System.Drawing.Size(91, 21);
            btnTemplate.TabIndex = 70;
            btnTemplate.Text = "Template";
            btnTemplate.UseVisualStyleBackColor = false;
            btnTemplate.Click += new System.EventHandler(btnTemplate_Click);
            // 
            // btnContacts
            // 
            btnContacts.BackColor = System.Drawing.SystemColors.ButtonFace;
            btnContacts.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnContacts.Cursor = System.Windows.Forms.Cursors.Hand;
            btnContacts.FlatAppearance.BorderSize = 0;
            btnContacts.FlatStyle = System.Windows.Forms.FlatStyle.System;
            btnContacts.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnContacts.Location = new System.Drawing.Point(430, 72);
            btnContacts.Name = "btnContacts";
            btnContacts.Size = new System.Drawing.Size(25, 21);
            btnContacts.TabIndex = 70;
            btnContacts.Text = ":::";
            btnContacts.UseVisualStyleBackColor = false;
            btnContacts.Click += new System.EventHandler(btnContacts_Click);
            // 
            // cmbPriority
            // 
            cmbPriority.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            cmbPriority.FormattingEnabled = true;
            cmbPriority.Items.AddRange(new object[] {
            "HIGH",
            "MEDIUM",
            "LOW"});
            cmbPriority.Location = new System.Drawing.Point(136, 32);
            cmbPriority.Name = "cmbPriority";
            cmbPriority.Size = new System.Drawing.Size(121, 21);
            cmbPriority.TabIndex = 3;
            // 
            // label5
            // 
            label5.AutoSize = true;
            label5.Location = new System.Drawing.Point(41, 32);
            label5.Name = "label5";
            label5.Size = new System.Drawing.Size(80, 13);
            label5.TabIndex = 68;
            label5.Text = "Sending Priority";
            // 
            // rbGateway
            // 
            rbGateway.AutoSize = true;
            rbGateway.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbGateway.ForeColor = System.Drawing.Color.Red;
            rbGateway.Location = new System.Drawing.Point(250, 310);
            rbGateway.Name = "rbGateway";
            rbGateway.Size = new System.Drawing.Size(104, 17);
            rbGateway.TabIndex = 49;
            rbGateway.Text = "SMS Gateway";
            rbGateway.UseVisualStyleBackColor = true;
            // 
            // rbGSM
            // 
            rbGSM.AutoSize = true;
            rbGSM.Checked = true;
            rbGSM.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            rbGSM.ForeColor = System.Drawing.Color.Green;
            rbGSM.Location = new System.Drawing.Point(136, 310);
            rbGSM.Name = "rbGSM";
            rbGSM.Size = new System.Drawing.Size(96, 17);
            rbGSM.TabIndex = 48;
            rbGSM.TabStop = true;
            rbGSM.Text = "GSM Modem";
            rbGSM.UseVisualStyleBackColor = true;
            rbGSM.CheckedChanged += new System.EventHandler(rbGSM_CheckedChanged);
            // 
            // lblChars
            // 
            lblChars.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblChars.ForeColor = System.Drawing.Color.Black;
            lblChars.Location = new System.Drawing.Point(401, 310);
            lblChars.Name = "lblChars";
            lblChars.Size = new System.Drawing.Size(54, 17);
            lblChars.TabIndex = 7;
            lblChars.Text = "__";
            lblChars.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            // 
            // label6
            // 
            label6.AutoSize = true;
            label6.ForeColor = System.Drawing.Color.Gray;
            label6.Location = new System.Drawing.Point(136, 96);
            label6.Name = "label6";
            label6.Size = new System.Drawing.Size(192, 13);
            label6.TabIndex = 5;
            label6.Text = "ex: +639XXXXXXXXX, 09XXXXXXXXX";
            // 
            // txtMobile
            // 
            txtMobile.Location = new System.Drawing.Point(136, 72);
            txtMobile.Name = "txtMobile";
            txtMobile.Size = new System.Drawing.Size(289, 20);
            txtMobile.TabIndex = 1;
            txtMobile.TextChanged += new System.EventHandler(txtMobile_TextChanged);
            txtMobile.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txtMobile_KeyPress);
            // 
            // groupBox3
            // 
            groupBox3.Controls.Add(btnSchedule);
            groupBox3.Controls.Add(label4);
            groupBox3.Controls.Add(lblResult);
            groupBox3.Controls.Add(btnSend);
            groupBox3.Location = new System.Drawing.Point(5, 386);
            groupBox3.Name = "groupBox3";
            groupBox3.Size = new System.Drawing.Size(486, 89);
            groupBox3.TabIndex = 14;
            groupBox3.TabStop = false;
            // 
            // btnSchedule
            // 
            btnSchedule.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(117)))), ((int)(((byte)(216)))));
            btnSchedule.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnSchedule.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSchedule.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            btnSchedule.FlatAppearance.BorderSize = 0;
            btnSchedule.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(117)))), ((int)(((byte)(216)))));
            btnSchedule.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(49)))), ((int)(((byte)(89)))));
            btnSchedule.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSchedule.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSchedule.ForeColor = System.Drawing.Color.White;
            btnSchedule.Location = new System.Drawing.Point(293, 44);
            btnSchedule.Name = "btnSchedule";
            btnSchedule.Size = new System.Drawing.Size(122, 37);
            btnSchedule.TabIndex = 16;
            btnSchedule.Text = "S&chedule";
            btnSchedule.UseVisualStyleBackColor = false;
            btnSchedule.Click += new System.EventHandler(btnSchedule_Click);
            // 
            // label4
            // 
            label4.AutoSize = true;
            label4.BackColor = System.Drawing.Color.Transparent;
            label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            label4.ForeColor = System.Drawing.Color.Black;
            label4.Location = new System.Drawing.Point(133, 16);
            label4.Name = "label4";
            label4.Size = new System.Drawing.Size(125, 17);
            label4.TabIndex = 15;
            label4.Text = "Message Sent : ";
            // 
            // lblResult
            // 
            lblResult.BackColor = System.Drawing.Color.Transparent;
            lblResult.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            lblResult.ForeColor = System.Drawing.Color.Black;
            lblResult.Location = new System.Drawing.Point(264, 16);
            lblResult.Name = "lblResult";
            lblResult.Size = new System.Drawing.Size(151, 17);
            lblResult.TabIndex = 14;
            lblResult.Text = "1/50";
            // 
            // btnSend
            // 
            btnSend.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(117)))), ((int)(((byte)(216)))));
            btnSend.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            btnSend.Cursor = System.Windows.Forms.Cursors.Hand;
            btnSend.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
            btnSend.FlatAppearance.BorderSize = 0;
            btnSend.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(117)))), ((int)(((byte)(216)))));
            btnSend.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(2)))), ((int)(((byte)(49)))), ((int)(((byte)(89)))));
            btnSend.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            btnSend.Font = new System.Drawing.Font("Segoe UI Semibold", 11.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            btnSend.ForeColor = System.Drawing.Color.White;
            btnSend.Location = new System.Drawing.Point(135, 44);
            btnSend.Name = "btnSend";
            btnSend.Size = new System.Drawing.Size(122, 37);
            btnSend.TabIndex = 4;
            btnSend.Text = "&Send";
            btnSend.UseVisualStyleBackColor = false;
            btnSend.Click += new System.EventHandler(btnSend_Click);
            // 
            // label2
            // 
            label2.AutoSize = true;
            label2.Location = new System.Drawing.Point(71, 133);
            label2.Name = "label2";
            label2.Size = new System.Drawing.Size(50, 13);
            label2.TabIndex = 5;
            label2.Text = "Message";
            // 
            // label1
            // 
            label1.AutoSize = true;
            label1.Location = new System.Drawing.Point(66, 76);
            label1.Name = "label1";
            label1.Size = new System.Drawing.Size(55, 13);
            label1.TabIndex = 5;
            label1.Text = "Mobile No";
            // 
            // txtMessage
            // 
            txtMessage.Location = new System.Drawing.Point(136, 133);
            txtMessage.MaxLength = 1000;
            txtMessage.Multiline = true;
            txtMessage.Name = "txtMessage";
            txtMessage.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            txtMessage.Size = new System.Drawing.Size(319, 168);
            txtMessage.TabIndex = 2;
            txtMessage.TextChanged += new System.EventHandler(txtMessage_TextChanged);
            txtMessage.KeyDown += new System.Windows.Forms.KeyEventHandler(txtMessage_KeyDown);
            // 
            // label3
            // 
            label3.AutoSize = true;
            label3.Location = new System.Drawing.Point(48, 348);
            label3.Name = "label3";
            label3.Size = new System.Drawing.Size(73, 13);
            label3.TabIndex = 5;
            label3.Text = "No. of Time(s)";
            // 
            // chkAlert
            // 
            chkAlert.AutoSize = true;
            chkAlert.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            chkAlert.Location = new System.Drawing.Point(191, 350);
            chkAlert.Name = "chkAlert";
            chkAlert.Size = new System.Drawing.Size(145, 17);
            chkAlert.TabIndex = 3;
            chkAlert.Text = "Send as FLASH Message";
            chkAlert.UseVisualStyleBackColor = true;
            chkAlert.CheckedChanged += new System.EventHandler(chkAlert_CheckedChanged);
            // 
            // txTimes
            // 
            txTimes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            txTimes.Location = new System.Drawing.Point(136, 348);
            txTimes.MaxLength = 5;
            txTimes.Name = "txTimes";
            txTimes.Size = new System.Drawing.Size(42, 20);
            txTimes.TabIndex = 3;
            txTimes.Text = "1";
            txTimes.KeyPress += new System.Windows.Forms.KeyPressEventHandler(txTimes_KeyPress);
            // 
            // groupBox2
            // 
            groupBox2.Controls.Add(btnTemplate);
            groupBox2.Controls.Add(btnContacts);
            groupBox2.Controls.Add(cmbPriority);
            groupBox2.Controls.Add(label5);
            groupBox2.Controls.Add(rbGateway);
            groupBox2.Controls.Add(rbGSM);
            groupBox2.Controls.Add(lblChars);
            groupBox2.Controls.Add(label2);
            groupBox2.Controls.Add(label6);
            groupBox2.Controls.Add(label1);
            groupBox2.Controls.Add(txtMessage);
            groupBox2.Controls.Add(txtMobile);
            groupBox2.Controls.Add(label3);
            groupBox2.Controls.Add(chkAlert);
            groupBox2.Controls.Add(txTimes);
            groupBox2.Location = new System.Drawing.Point(5, -1);
            groupBox2.Name = "groupBox2";
            groupBox2.Size = new System.Drawing.Size(486, 387);
            groupBox2.TabIndex = 13;
            groupBox2.TabStop = false;
            // 
            // frmIndividual
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(498, 480);
            this.Controls.Add(groupBox2);
            this.Controls.Add(groupBox3);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmIndividual";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Send To Individual";
            this.Load += new System.EventHandler(this.frmIndividual_Load);
            groupBox3.ResumeLayout(false);
            groupBox3.PerformLayout();
            groupBox2.ResumeLayout(false);
            groupBox2.PerformLayout();
            this.ResumeLayout(false);
        }
        #endregion
    }
}
