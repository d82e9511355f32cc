/*
 * Support for the UI tests: Harness recreates the program's SQLite databases from the schema
 * scripts, runs each test body on an STA thread, and finds, types into and clicks controls by
 * name. Modals drives the test thread's windows from a timer, recording and answering each message
 * box and handing windows, by name, to steps queued with On. A test calls Settings, then Open,
 * during whose button click the queued steps work the screen; the checks then read the database
 * directly through Query or Main.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.IO.Compression;
using System.Linq;
using System.Reflection;
using System.Security;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Mono.Data.Sqlite;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace QuaveNex.Tests
{
    /// <summary>
    /// Runs a test on a thread of its own that owns every form it opens, and makes the program's
    /// databases beside the exe from the shipped schemas.
    /// </summary>
    static class Harness
    {
        /// <summary>
        /// The OleDb stub opens this Jet file as SQLite, so Query can read it directly.
        /// </summary>
        public static string MainDb { get { return Path.Combine(Application.StartupPath, "Data", "BeeSuiteV5.mdb"); } }
        /// <summary>
        /// A file without extension; Unregistered deletes it.
        /// </summary>
        public static string SettingsDb { get { return Path.Combine(Application.StartupPath, "GSMCommsrver"); } }

        public static void Run(Action body)
        {
            Exception failure = null;
            Thread thread = new Thread(() =>
            {
                try { body(); }
                catch (Exception e) { failure = e; }
                // Disposing every open form, even after a failure, leaves none in
                // Application.OpenForms for the next test's Modals to find.
                foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Dispose();
            });
            // WinForms needs a single-threaded apartment thread; this thread owns every window the
            // test opens.
            thread.SetApartmentState(ApartmentState.STA);
            thread.Start();
            thread.Join();
            // Rethrown on the xUnit thread with the original as inner exception, so the test fails
            // with its message.
            if (failure != null) throw new Exception(failure.Message, failure);
        }

        /// <summary>An empty main database, and no registration database.</summary>
        public static void Unregistered()
        {
            if (File.Exists(SettingsDb)) File.Delete(SettingsDb);
            // Recreated each time, so every test starts from the schema's empty tables.
            Create(MainDb, "BeeSuiteV5.sql");
        }

        /// <summary>
        /// The databases of a copy whose settings load: one Settings row of the test's own,
        /// loaded into PublicSettings by the program's getSettings.
        /// </summary>
        public static void Settings(string version)
        {
            Unregistered();
            Create(SettingsDb, "GSMCommsrver.sql");
            // The version is bound to the single ? mark; ExamTests passes "Advance".
            Exec(SettingsDb, "INSERT INTO Settings (Company,Status,Port,BaudeRate,TimeOut,MobileNumber,Delimeter,Prefixx,Version,"
                + "ARRemote,Acknowledge,Signature,AutoForward,TimeDelay,Subscription) VALUES ('Test School','School SMS','3',9600,30,'09170000000',',','+63',?,0,0,0,0,5,0)", version);
            Exec(MainDb, "INSERT INTO Autoreply VALUES ('AUTOREPLY','Thank you for your message')");
            // PublicSettings is static and lasts across tests in the process, so ProductStatus is
            // cleared before getSettings runs again.
            PublicSettings.ProductStatus = null;
            new License().getSettings();
        }

        /// <summary>Opens a screen from the home window and runs the steps on it once it shows.</summary>
        public static Modals Open(string button, string formName, Action<Form, Modals> steps)
        {
            // Created before the click, so its timer is already running when the click opens
            // windows.
            Modals modals = new Modals();
            VelraRoHome home = new VelraRoHome();
            home.Show();
            // The steps get the same Modals, to queue answers for windows they open themselves.
            modals.On(formName, f => steps(f, modals));
            // Steps run from timer ticks, which need a message loop running inside this click;
            // once it returns, Dispose stops the timer, so a window not handled by then never gets
            // its steps.
            Click(home, button);
            modals.Dispose();
            return modals;
        }

        static void Create(string path, string schema)
        {
            // The old file is deleted first; otherwise the schema would run against the existing
            // database.
            if (File.Exists(path)) File.Delete(path);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            // Schema scripts come from the Data folder beside the test assembly.
            Exec(path, File.ReadAllText(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data", schema)));
        }

        public static void Exec(string path, string sql, params object[] values)
        {
            // Runs through Query and drops the result; the schema scripts and setup strings pass
            // several statements in one call.
            Query(path, sql, values);
        }

        public static DataTable Query(string path, string sql, params object[] values)
        {
            // Each call opens its own connection and closes it on return, keeping none open
            // between calls.
            using (SqliteConnection con = new SqliteConnection("Data Source=" + path))
            using (SqliteCommand command = new SqliteCommand(sql, con))
            {
                con.Open();
                // Values bind by position to the ? marks, in the order given.
                foreach (object value in values) command.Parameters.Add(new SqliteParameter { Value = value });
                DataTable table = new DataTable();
                // A statement without a result set gives an empty table.
                using (SqliteDataReader reader = command.ExecuteReader()) table.Load(reader);
                return table;
            }
        }

        public static DataTable Main(string sql, params object[] values)
        {
            return Query(MainDb, sql, values);
        }

        public static T Find<T>(Form form, string name) where T : Control
        {
            // Searches nested controls too; Single throws if the name matches none or several, and
            // the cast throws for a control of another type.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static void Type(Form form, string name, string text)
        {
            // Sets Text directly, which raises TextChanged but no key events.
            Find<Control>(form, name).Text = text;
        }

        public static void Click(Form form, string name)
        {
            Find<Button>(form, name).PerformClick();
        }

        /// <summary>A workbook of one sheet, "Sheet1", its cells as inline strings.</summary>
        public static string Workbook(string fileName, params string[][] rows)
        {
            // Goes to the temp folder, replacing any earlier file of that name.
            string path = Path.Combine(Path.GetTempPath(), fileName);
            if (File.Exists(path)) File.Delete(path);
            StringBuilder sheet = new StringBuilder("<worksheet xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\"><sheetData>");
            for (int r = 0; r < rows.Length; r++)
            {
                sheet.Append("<row r=\"" + (r + 1) + "\">");
                for (int c = 0; c < rows[r].Length; c++)
                {
                    // 'A' + c gives one letter per column, so rows[1][1] becomes cell B2; Escape
                    // keeps characters such as < and & from breaking the XML.
                    sheet.Append("<c r=\"" + (char)('A' + c) + (r + 1) + "\" t=\"inlineStr\"><is><t>" + SecurityElement.Escape(rows[r][c]) + "</t></is></c>");
                }
                sheet.Append("</row>");
            }
            sheet.Append("</sheetData></worksheet>");
            const string rel = "http://schemas.openxmlformats.org/officeDocument/2006/relationships";
            // The package holds the content types, the root relationship to xl/workbook.xml, the
            // workbook listing Sheet1 as rId1, that relationship's target, and the sheet; the
            // OleDb stub loads Sheet1 as table [Sheet1$], its first row giving the column names.
            using (ZipArchive zip = ZipFile.Open(path, ZipArchiveMode.Create))
            {
                Entry(zip, "[Content_Types].xml", "<Types xmlns=\"http://schemas.openxmlformats.org/package/2006/content-types\">"
                    + "<Default Extension=\"rels\" ContentType=\"application/vnd.openxmlformats-package.relationships+xml\"/><Default Extension=\"xml\" ContentType=\"application/xml\"/>"
                    + "<Override PartName=\"/xl/workbook.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.sheet.main+xml\"/>"
                    + "<Override PartName=\"/xl/worksheets/sheet1.xml\" ContentType=\"application/vnd.openxmlformats-officedocument.spreadsheetml.worksheet+xml\"/></Types>");
                Entry(zip, "_rels/.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"" + rel + "/officeDocument\" Target=\"xl/workbook.xml\"/></Relationships>");
                Entry(zip, "xl/workbook.xml", "<workbook xmlns=\"http://schemas.openxmlformats.org/spreadsheetml/2006/main\" xmlns:r=\"" + rel + "\">"
                    + "<sheets><sheet name=\"Sheet1\" sheetId=\"1\" r:id=\"rId1\"/></sheets></workbook>");
                Entry(zip, "xl/_rels/workbook.xml.rels", "<Relationships xmlns=\"http://schemas.openxmlformats.org/package/2006/relationships\">"
                    + "<Relationship Id=\"rId1\" Type=\"" + rel + "/worksheet\" Target=\"worksheets/sheet1.xml\"/></Relationships>");
                Entry(zip, "xl/worksheets/sheet1.xml", sheet.ToString());
            }
            return path;
        }

        static void Entry(ZipArchive zip, string name, string xml)
        {
            // The StreamWriter writes UTF-8 by default.
            using (StreamWriter writer = new StreamWriter(zip.CreateEntry(name).Open())) writer.Write(xml);
        }
    }

    /// <summary>
    /// Answers the modal windows that open while it lives: each message box is read into Messages
    /// and answered (Yes or OK), and each dialog named in On gets the steps given for it.
    /// </summary>
    sealed class Modals : IDisposable
    {
        /// <summary>
        /// Box texts in the order the boxes were first seen.
        /// </summary>
        public readonly List<string> Messages = new List<string>();
        /// <summary>
        /// A list, not a dictionary, so one name can hold several steps, each used for one window
        /// in the order queued.
        /// </summary>
        readonly List<KeyValuePair<string, Action<Form>>> steps = new List<KeyValuePair<string, Action<Form>>>();
        /// <summary>
        /// Windows already answered or given steps, so no later tick handles one twice while it
        /// stays open.
        /// </summary>
        readonly HashSet<Form> seen = new HashSet<Form>();
        /// <summary>
        /// A WinForms timer ticks on the thread that created it, here the test thread, so Tick can
        /// touch the forms directly.
        /// </summary>
        readonly System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 20 };

        public Modals()
        {
            timer.Tick += Tick;
            timer.Start();
        }

        /// <summary>The next window named so (its Name, or its class for the file dialog) gets these steps.</summary>
        public void On(string formName, Action<Form> act)
        {
            steps.Add(new KeyValuePair<string, Action<Form>>(formName, act));
        }

        /// <summary>The file dialog that opens next picks this file.</summary>
        public void PickFile(string path)
        {
            On("DialogForm", form =>
            {
                // The dialog form's private owner field holds the file dialog, whose private file
                // name box and open button are set and clicked by name; Field throws
                // MissingFieldException where these fields do not exist.
                object dialog = Field(form, "owner");
                Field<ComboBox>(dialog, "fileNameComboBox").Text = path;
                Field<Button>(dialog, "openSaveButton").PerformClick();
            });
        }

        public bool Saw(string message)
        {
            // Matches by substring, so part of a message is enough.
            return Messages.Any(m => m.Contains(message));
        }

        void Tick(object sender, EventArgs e)
        {
            List<Form> open = Application.OpenForms.Cast<Form>().Where(f => f.Visible).ToList();
            // A message box is answered first: the window under it may still be loading.
            List<Form> boxes = open.Where(f => f.GetType().Name == "MessageBoxForm").ToList();
            // seen.Add as filter picks only boxes not seen before, so each box is recorded once.
            foreach (Form box in boxes.Where(seen.Add))
            {
                // The text is read from the box form's private msgbox_text field.
                Messages.Add((string)Field(box, "msgbox_text"));
                // BeginInvoke posts the answer, so it runs after this tick; setting DialogResult
                // on the modal box closes it with Yes.
                box.BeginInvoke((MethodInvoker)(() => box.DialogResult = DialogResult.Yes));
            }
            // A box still open, answered or not, holds back every window step until it closes.
            if (boxes.Count > 0) return;
            foreach (Form form in open)
            {
                if (seen.Contains(form)) continue;
                // A window matches by Name or, for the file dialog, by class name; the first
                // queued match wins.
                int next = steps.FindIndex(s => s.Key == form.Name || s.Key == form.GetType().Name);
                if (next < 0) continue;
                Action<Form> act = steps[next].Value;
                // Removed and marked seen before posting, so the next tick neither reuses these
                // steps nor gives the window others.
                steps.RemoveAt(next);
                seen.Add(form);
                // Posted rather than run here, so this tick ends before the steps, which may open
                // modal windows of their own, begin.
                form.BeginInvoke((MethodInvoker)(() => act(form)));
            }
        }

        static object Field(object owner, string name)
        {
            // Walks up the base types, since GetField on a type does not return private fields
            // declared on its bases.
            for (Type type = owner.GetType(); type != null; type = type.BaseType)
            {
                FieldInfo field = type.GetField(name, BindingFlags.Instance | BindingFlags.NonPublic);
                if (field != null) return field.GetValue(owner);
            }
            throw new MissingFieldException(owner.GetType().Name, name);
        }

        static T Field<T>(object owner, string name)
        {
            return (T)Field(owner, name);
        }

        public void Dispose()
        {
            // Stops the answering; windows still open are left for Run to dispose.
            timer.Dispose();
        }
    }
}
