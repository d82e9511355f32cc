/*
 * Exercises the Send to Individual screen. Each test first sets a version level through
 * Individual, which opens frmIndividual from the home window. The steps then type into and click
 * controls by name. Nested dialogs (scheduler, templates, contact search) are answered by Modals
 * handlers, registered by form name before the click that shows them. Results are read back from
 * the Outbox table and from the message boxes Modals recorded.
 */
using System;
using System.Data;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace QuaveNex.Tests
{
    public class IndividualTests
    {
        /// <summary>Opens Send to Individual from the home window and runs the steps on it.</summary>
        static Modals Individual(string version, Action<Form, Modals> steps)
        {
            Harness.Settings(version);
            return Harness.Open("btnIndividual", "frmIndividual", steps);
        }

        /// <summary>
        /// Ordering by ID gives the rows in the order the screen queued them.
        /// </summary>
        static DataTable Outbox()
        {
            return Harness.Main("SELECT Mobile,Message,Status,Priority,Via,SendOn,MessageType FROM Outbox ORDER BY ID");
        }

        [Fact]
        public void SendQueuesEachNumberTheTimesAsked()
        {
            Harness.Run(() =>
            {
                Modals modals = Individual("Advance", (f, m) =>
                {
                    // Numbers are comma-separated, matching the ',' delimiter the settings load.
                    Harness.Type(f, "txtMobile", "09171234567,09181234567");
                    Harness.Type(f, "txtMessage", "Classes resume on Monday");
                    // A count of 2 queues each number twice, grouped by number: both rows for
                    // 09171234567 come before both rows for 09181234567.
                    Harness.Type(f, "txTimes", "2");
                    Harness.Click(f, "btnSend");
                });
                Assert.Equal(new[] { "Message(s) Uploaded Successfully" }, modals.Messages);
                DataTable rows = Outbox();
                Assert.Equal(new[] { "09171234567", "09171234567", "09181234567", "09181234567" }, rows.Rows.Cast<DataRow>().Select(r => r["Mobile"].ToString()));
                foreach (DataRow row in rows.Rows)
                {
                    Assert.Equal("Classes resume on Monday", row["Message"]);
                    Assert.Equal("Waiting", row["Status"]);
                    // With no priority chosen, every row gets priority 2, is sent via GSM and has
                    // type Normal.
                    Assert.Equal(2L, row["Priority"]);
                    Assert.Equal("GSM", row["Via"]);
                    Assert.Equal("Normal", row["MessageType"]);
                }
            });
        }

        [Fact]
        public void LongMessagesQueueAsSmartAndFlashIsCutTo160()
        {
            Harness.Run(() =>
            {
                // 161 characters is one past the 160 that a Flash message keeps.
                string text = new string('a', 161);
                Individual("Advance", (f, m) =>
                {
                    Harness.Type(f, "txtMobile", "09171234567");
                    Harness.Type(f, "txtMessage", text);
                    // Priority list index 2 is stored as priority 4, as the check on the Smart row
                    // shows.
                    Find<ComboBox>(f, "cmbPriority").SelectedIndex = 2;
                    Harness.Click(f, "btnSend");
                });
                DataRow smart = Outbox().Rows[0];
                Assert.Equal("Smart", smart["MessageType"]);
                Assert.Equal(text, smart["Message"]);
                Assert.Equal(4L, smart["Priority"]);

                Individual("Advance", (f, m) =>
                {
                    Harness.Type(f, "txtMobile", "09171234567");
                    Harness.Type(f, "txtMessage", text);
                    // With chkAlert set, the same 161 characters are queued as Flash and cut to
                    // the first 160. Without it, the full text is kept as Smart.
                    Find<CheckBox>(f, "chkAlert").Checked = true;
                    Harness.Click(f, "btnSend");
                });
                DataRow flash = Outbox().Rows[0];
                Assert.Equal("Flash", flash["MessageType"]);
                Assert.Equal(text.Substring(0, 160), flash["Message"]);
            });
        }

        [Fact]
        public void SendWithoutANumberOrACountQueuesNothingAndKeepsTheMessage()
        {
            Harness.Run(() =>
            {
                bool open = false;
                string message = null;
                Modals modals = Individual("Advance", (f, m) =>
                {
                    // The first send has no number and shows "Please Enter Mobile Number". The
                    // second has a number but an empty count and fails with "Send Error:...".
                    // Neither send queues anything, and the form stays open with its text.
                    Harness.Type(f, "txtMessage", "Hello");
                    Harness.Click(f, "btnSend");
                    Harness.Type(f, "txtMobile", "09171234567");
                    Harness.Type(f, "txTimes", "");
                    Harness.Click(f, "btnSend");
                    open = f.Visible;
                    message = Find<TextBox>(f, "txtMessage").Text;
                    f.Close();
                });
                Assert.Equal("Please Enter Mobile Number", modals.Messages[0]);
                Assert.StartsWith("Send Error:", modals.Messages[1]);
                Assert.Equal(2, modals.Messages.Count);
                Assert.True(open);
                Assert.Equal("Hello", message);
                Assert.Equal(0, Outbox().Rows.Count);
            });
        }

        [Fact]
        public void ScheduleQueuesOneMessageADayForEachNumber()
        {
            Harness.Run(() =>
            {
                // The start is tomorrow at 10:00 and the end is two days later at midnight. Three
                // days are still queued (start, +1 and +2 days at 10:00), so the end bound is
                // taken by date and not by time. Two numbers times three days gives six rows,
                // number by number.
                DateTime start = DateTime.Today.AddDays(1).AddHours(10);
                Modals modals = Individual("Enterprise", (f, m) =>
                {
                    Harness.Type(f, "txtMobile", "09171234567,09181234567");
                    Harness.Type(f, "txtMessage", "Exam week");
                    m.On("frmScheduler", s =>
                    {
                        Find<DateTimePicker>(s, "dtpStart").Value = start;
                        Find<DateTimePicker>(s, "dtpEnd").Value = start.Date.AddDays(2);
                        Harness.Click(s, "btnOK");
                    });
                    Harness.Click(f, "btnSchedule");
                });
                // The schedule shows both messages in this order.
                Assert.Equal(new[] { "Message(s) Uploaded Successfully", "Message(s) Scheduled Successfully" }, modals.Messages);
                DataTable rows = Outbox();
                Assert.Equal(6, rows.Rows.Count);
                Assert.Equal(new[] { start, start.AddDays(1), start.AddDays(2), start, start.AddDays(1), start.AddDays(2) },
                    rows.Rows.Cast<DataRow>().Select(r => Convert.ToDateTime(r["SendOn"])));
            });
        }

        [Fact]
        public void ClosingTheSchedulerQueuesNothingAndBasicHasNoFlashOrSchedule()
        {
            Harness.Run(() =>
            {
                Modals modals = Individual("Advance", (f, m) =>
                {
                    Harness.Type(f, "txtMobile", "09171234567");
                    // Closing the scheduler without OK shows no message and queues nothing.
                    m.On("frmScheduler", s => s.Close());
                    Harness.Click(f, "btnSchedule");
                    f.Close();
                });
                Assert.Empty(modals.Messages);
                Assert.Equal(0, Outbox().Rows.Count);

                bool flash = true, schedule = true;
                Individual("Basic", (f, m) =>
                {
                    // The Basic version leaves chkAlert and btnSchedule disabled.
                    flash = Find<CheckBox>(f, "chkAlert").Enabled;
                    schedule = Find<Button>(f, "btnSchedule").Enabled;
                    f.Close();
                });
                Assert.False(flash);
                Assert.False(schedule);
            });
        }

        [Fact]
        public void TemplateAndContactPickersFillTheMessageAndTheNumbers()
        {
            Harness.Run(() =>
            {
                string message = null, numbers = null;
                Individual("Advance", (f, m) =>
                {
                    // The rows are inserted after the form opens, which works because the pickers
                    // read the database when their buttons are clicked.
                    Harness.Exec(Harness.MainDb, "INSERT INTO Templates VALUES (1,'No classes today'),(2,'Enrolment starts Monday')");
                    Harness.Exec(Harness.MainDb, "INSERT INTO TBLPROFILE (ID,Name,primarymobile) VALUES (1,'Ana Cruz','+639171111111'),(2,'Ben Reyes','+639172222222'),(3,'Ana Lopez','+639173333333')");
                    m.On("Templates", t =>
                    {
                        // Choosing the second template replaces the message with its text.
                        Find<ListView>(t, "lvTemplates").Items[1].Selected = true;
                        Harness.Click(t, "btnOK");
                    });
                    m.On("frmSearchContact", c =>
                    {
                        // The "Ana" filter leaves the two Ana contacts. Checking both fills the
                        // numbers joined by commas, in the order shown.
                        Harness.Type(c, "txtName", "Ana");
                        foreach (ListViewItem item in Find<ListView>(c, "lvContacts").Items) item.Checked = true;
                        Harness.Click(c, "btnOK");
                    });
                    Harness.Click(f, "btnTemplate");
                    Harness.Click(f, "btnContacts");
                    message = Find<TextBox>(f, "txtMessage").Text;
                    numbers = Find<TextBox>(f, "txtMobile").Text;
                    f.Close();
                });
                Assert.Equal("Enrolment starts Monday", message);
                Assert.Equal("+639171111111,+639173333333", numbers);
            });
        }

        [Fact]
        public void LockedCopyStopsAtThirtyQueuedMessages()
        {
            Harness.Run(() =>
            {
                bool open = false;
                Modals modals = Individual("Advance", (f, m) =>
                {
                    // In LOCK state with 29 rows already queued, only the first of the two numbers
                    // fits and brings the total to 30. The second number is refused, the schedule
                    // is refused as well, and the form stays open.
                    PublicSettings.ProductStatus = "LOCK";
                    for (int i = 0; i < 29; i++) Harness.Exec(Harness.MainDb, "INSERT INTO Outbox (Mobile,Status) VALUES ('0917','Sent')");
                    Harness.Type(f, "txtMobile", "09171234567,09181234567");
                    Harness.Type(f, "txtMessage", "Hello");
                    Harness.Click(f, "btnSend");
                    m.On("frmScheduler", s => Harness.Click(s, "btnOK"));
                    Harness.Click(f, "btnSchedule");
                    open = f.Visible;
                    f.Close();
                });
                Assert.Equal(new[] { "You can't send more than 30 Messages on Demo version", "You can't send more than 30 Messages on Demo version" }, modals.Messages);
                Assert.True(open);
                Assert.Equal(30, Outbox().Rows.Count);
                Assert.Equal("09171234567", Outbox().Rows[29]["Mobile"]);
            });
        }

        /// <summary>
        /// Shorthand for Harness.Find within these tests.
        /// </summary>
        static T Find<T>(Form form, string name) where T : Control
        {
            return Harness.Find<T>(form, name);
        }
    }
}
