/*
 * Drives the Import Contacts screen end to end. Import seeds the settings, two groups and one
 * existing contact, then opens the form from the home window's button and runs the test's steps on
 * it. Browse, Map and Cells reach the form's controls by name. The dialogs each step opens are
 * answered by the Modals helper, which also records every message box. Each test then checks those
 * messages, the grid contents and the rows written to the main database.
 */
using System;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuaveNex.Tests
{
    public class ImportTests
    {
        /// <summary>
        /// A header row and four contacts chosen to land in each outcome. Ana and Dee are new, and
        /// Cy's five-digit number is invalid. Ben becomes a duplicate because his converted mobile
        /// equals the seeded contact's number. Together they give the expected "2 IMPORTED, 1
        /// Duplicates, 1 INVALID".
        /// </summary>
        static readonly string[][] Contacts =
        {
            new[] { "Name", "Mobile", "ParentMobile", "DOB" },
            new[] { "Ana Cruz", "09171234567", "09991112222", "2010-03-05" },
            new[] { "Ben Twice", "09181234567", "", "" },
            new[] { "Cy Short", "12345", "", "" },
            new[] { "Dee New", "09175550000", "", "" },
        };

        /// <summary>Opens Import Contacts from the home window, with two groups and one contact.</summary>
        static Modals Import(Action<Form, Modals> steps)
        {
            Harness.Settings("Advance");
            // The seeded contact's number +639181234567 is the converted form of Ben's
            // 09181234567, which is what makes Ben a duplicate. It also holds ID 1, so imported
            // profiles start at ID 2.
            Harness.Exec(Harness.MainDb, "INSERT INTO Groups VALUES (1,'Grade 7'),(2,'Grade 8');"
                + "INSERT INTO TBLPROFILE (ID,Name,primarymobile) VALUES (1,'Old Contact','+639181234567')");
            return Harness.Open("btnImport", "frmImport", steps);
        }

        /// <summary>A click into the file box, which opens the file dialog.</summary>
        static void Browse(Form f, Modals m, string path)
        {
            // The file choice is queued before the press because the dialog opens from inside the
            // mouse-down handler.
            m.PickFile(path);
            // OnMouseDown is protected, so it is reached by reflection. The arguments are a single
            // left-button press at point (5,5) of the file box.
            typeof(Control).GetMethod("OnMouseDown", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(Harness.Find<TextBox>(f, "txtFileName"), new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
        }

        static void Map(Form f, string list, string column)
        {
            Harness.Find<ComboBox>(f, list).SelectedItem = column;
        }

        /// <summary>
        /// Reads one grid column as text from every row. It expects each cell to hold a value, and
        /// empty fields show up as "" rather than null.
        /// </summary>
        static string[] Cells(Form f, int column)
        {
            return Harness.Find<DataGridView>(f, "dgvContacts").Rows.Cast<DataGridViewRow>().Select(r => r.Cells[column].Value.ToString()).ToArray();
        }

        [Fact]
        public void ImportMapsConvertsAndWritesTheNewContactsIntoTheGroup()
        {
            Harness.Run(() =>
            {
                string workbook = Harness.Workbook("contacts.xlsx", Contacts);
                string[] sheets = null, mobiles = null, parents = null, births = null;
                Modals modals = Import((f, m) =>
                {
                    Browse(f, m, workbook);
                    sheets = Harness.Find<ComboBox>(f, "cmbSheets").Items.Cast<object>().Select(i => i.ToString()).ToArray();
                    // The frmExcel handler must be registered before btnImport is clicked, because
                    // that click shows the dialog.
                    m.On("frmExcel", x => Harness.Click(x, "btnOK"));
                    Harness.Click(f, "btnImport");
                    Map(f, "cbName", "Name");
                    Map(f, "cbMobile", "Mobile");
                    Map(f, "cbParentmobile", "ParentMobile");
                    Map(f, "cbDOB", "DOB");
                    // Selecting by value 2 picks "Grade 8", so the GroupDetails rows checked below
                    // carry GroupId 2.
                    Harness.Find<ComboBox>(f, "cbGroup").SelectedValue = 2L;
                    // Conversion replaces a leading 0 with the +63 prefix, for example 09171234567
                    // becoming +639171234567. Cy's 12345 is left unchanged.
                    Harness.Click(f, "btnConvert");
                    Harness.Click(f, "btnConvertParent");
                    mobiles = Cells(f, 1);
                    parents = Cells(f, 2);
                    births = Cells(f, 3);
                    Harness.Click(f, "btnSend");
                    f.Close();
                });
                Assert.Equal(new[] { "Sheet1$" }, sheets);
                Assert.Equal(new[] { "+639171234567", "+639181234567", "12345", "+639175550000" }, mobiles);
                Assert.Equal(new[] { "+639991112222", "", "", "" }, parents);
                Assert.Equal(new[] { "2010-03-05", "", "", "" }, births);
                Assert.Equal(new[] { "Total Number(s) Retrieved: 4", "Mobile Number(s) Converted Successfully",
                    "Parent's Mobile Number(s) Converted Successfully", "2 Contact(s) IMPORTED Successfully\n1 Duplicates Found\n1 INVALID" }, modals.Messages);
                DataTable added = Harness.Main("SELECT ID,Name,primarymobile,ParentMobile,BirthDate,Age,Status FROM TBLPROFILE WHERE ID > 1 ORDER BY ID");
                // BirthDate is stored as dd-MMM-yyyy text, and Age is the current year minus 2010,
                // stored as text.
                Assert.Equal(new object[] { 2L, "Ana Cruz", "+639171234567", "+639991112222", new DateTime(2010, 3, 5).ToString("dd-MMM-yyyy"), (DateTime.Today.Year - 2010).ToString(), "N" }, added.Rows[0].ItemArray);
                // With no DOB given, Dee gets 01-Jan-1900 and age "0". Only two profiles are
                // added, so the IDs are 2 and 3.
                Assert.Equal(new object[] { 3L, "Dee New", "+639175550000", "", new DateTime(1900, 1, 1).ToString("dd-MMM-yyyy"), "0", "N" }, added.Rows[1].ItemArray);
                // Each line joins Id, GroupId, ProfileId, Name and Mobile of one group membership
                // written by btnSend.
                Assert.Equal(new[] { "1 2 2 Ana Cruz +639171234567", "2 2 3 Dee New +639175550000" }, Harness.Main("SELECT Id||' '||GroupId||' '||ProfileId||' '||Name||' '||Mobile FROM GroupDetails ORDER BY Id")
                    .Rows.Cast<DataRow>().Select(r => r[0].ToString()));
            });
        }

        [Fact]
        public void ImportNeedsAnExcelFileLeavesUnmappedNamesEmptyAndClearEmptiesTheScreen()
        {
            Harness.Run(() =>
            {
                string text = Path.Combine(Path.GetTempPath(), "contacts.txt");
                File.WriteAllText(text, "Name,Mobile");
                string workbook = Harness.Workbook("contacts.xlsx", Contacts);
                int sheets = -1, names = -1, rows = -1;
                string file = null;
                Modals modals = Import((f, m) =>
                {
                    // A .txt file is refused with "Please Choose Excel file" before the workbook
                    // is chosen.
                    Browse(f, m, text);
                    Browse(f, m, workbook);
                    m.On("frmExcel", x => Harness.Click(x, "btnOK"));
                    Harness.Click(f, "btnImport");
                    // Only Mobile is mapped, so the imported profiles get empty names, as checked
                    // below.
                    Map(f, "cbMobile", "Mobile");
                    Harness.Click(f, "btnSend");
                    // Clear empties the sheet list, the mapping lists, the grid and the file box,
                    // so the later btnImport click reports "No File Selected for Import".
                    Harness.Click(f, "btnClear");
                    sheets = Harness.Find<ComboBox>(f, "cmbSheets").Items.Count;
                    names = Harness.Find<ComboBox>(f, "cbName").Items.Count;
                    rows = Harness.Find<DataGridView>(f, "dgvContacts").Rows.Count;
                    file = Harness.Find<TextBox>(f, "txtFileName").Text;
                    Harness.Click(f, "btnImport");
                    f.Close();
                });
                Assert.Equal(new[] { "Please Choose Excel file", "Total Number(s) Retrieved: 4",
                    "2 Contact(s) IMPORTED Successfully\n1 Duplicates Found\n1 INVALID", "No File Selected for Import" }, modals.Messages);
                Assert.Equal(new[] { "" }, Harness.Main("SELECT DISTINCT Name FROM TBLPROFILE WHERE ID > 1").Rows.Cast<DataRow>().Select(r => r[0]));
                Assert.Equal(0, sheets);
                Assert.Equal(0, names);
                Assert.Equal(0, rows);
                Assert.Equal("", file);
            });
        }
    }
}
