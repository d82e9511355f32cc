/*
 * Drives the exam screen, frmCreateExam, end to end from the home window's Create Exam and Exams
 * buttons, then checks the question grid, the recorded message boxes and the rows left in
 * ExamHeader and ExamQuestions. Each test runs inside Harness.Run and goes through Exam, which
 * recreates the databases, applies optional setup SQL and hands the opened screen to a steps
 * callback that ends by closing it. Grid rows carry the chain text "n)question-txt next", the last
 * ending in "END" and two spaces, and the assertions check that the chain is renumbered after
 * every add, edit, delete and import.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace QuaveNex.Tests
{
    public class ExamTests
    {
        /// <summary>Opens Create Exam ("btnCreateExam") or Exams ("btnExams") from the home window.</summary>
        static Modals Exam(string button, Action<Form, Modals> steps, string setup = null)
        {
            // Every test starts from freshly created databases with a settings row of version
            // "Advance"; setup SQL goes into the main database before the home window opens, so
            // the screen loads it.
            Harness.Settings("Advance");
            if (setup != null) Harness.Exec(Harness.MainDb, setup);
            // Both buttons open a window named frmCreateExam, the name the steps wait for.
            return Harness.Open(button, "frmCreateExam", steps);
        }

        static void Header(Form f, string name)
        {
            // Only the name varies between tests, since an empty one is refused on submit.
            Harness.Type(f, "txtNameOfExam", name);
            Harness.Type(f, "txtSubject", "Science");
            Harness.Type(f, "txtInstructions", "Reply with the answer");
            Harness.Type(f, "txtEndInstructions", "Thank you");
        }

        static void AddQuestion(Form f, string text)
        {
            // Typing replaces the question box text; btnAdd then either appends a row or, after
            // ClickRow, replaces the clicked row, as the first test's grids show.
            Harness.Type(f, "txtQuestion", text);
            Harness.Click(f, "btnAdd");
        }

        static void ClickRow(Form f, int row)
        {
            DataGridView grid = Harness.Find<DataGridView>(f, "dgvSent");
            // Setting CurrentCell selects the cell but raises no CellClick, so the protected
            // OnCellClick is invoked by reflection on column 1, the chained-text column that Grid
            // reads.
            grid.CurrentCell = grid.Rows[row].Cells[1];
            typeof(DataGridView).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                .Invoke(grid, new object[] { new DataGridViewCellEventArgs(1, row) });
        }

        /// <summary>
        /// The Delete key on a row of the question grid, as the .NET grid handles it: UserDeletingRow,
        /// then, unless that was cancelled, the removal at the row's index. Mono's grid raises no
        /// UserDeletingRow.
        /// </summary>
        static void PressDelete(Form f, int row)
        {
            DataGridView grid = Harness.Find<DataGridView>(f, "dgvSent");
            DataGridViewRowCancelEventArgs deleting = new DataGridViewRowCancelEventArgs(grid.Rows[row]);
            typeof(DataGridView).GetMethod("OnUserDeletingRow", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(grid, new object[] { deleting });
            // A handler that sets Cancel keeps the row; Modals answers the confirmation with Yes,
            // so in the first test the row goes and one more "Are You Sure....?" is recorded.
            if (!deleting.Cancel) grid.Rows.RemoveAt(row);
        }

        static string[] Grid(Form f)
        {
            // The cast throws for a cell value that is neither null nor a string.
            return Harness.Find<DataGridView>(f, "dgvSent").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[1].Value).ToArray();
        }

        static string[] Column(string sql)
        {
            // Reads SQLite directly, bypassing the program, taking the first column of each row as
            // text, so tests concatenate fields with || into one column.
            return Harness.Main(sql).Rows.Cast<DataRow>().Select(r => r[0].ToString()).ToArray();
        }

        [Fact]
        public void AddBuildsTheChainAndUploadsTheOnlyActiveExam()
        {
            Harness.Run(() =>
            {
                var grids = new List<string[]>();
                // The setup leaves exam 6 deleted (D) and exam 7 active (A), one question each,
                // question IDs up to 40, so the new exam should get ID 8 and questions 41 onward.
                Modals modals = Exam("btnCreateExam", (f, m) =>
                {
                    Header(f, "Quiz 1");
                    AddQuestion(f, "A");
                    AddQuestion(f, "B");
                    AddQuestion(f, "C");
                    grids.Add(Grid(f));
                    // Clicking row 1 and then adding edits that row in place: B becomes B2 and the
                    // chain keeps three rows.
                    ClickRow(f, 1);
                    AddQuestion(f, "B2");
                    grids.Add(Grid(f));
                    AddQuestion(f, "D");
                    ClickRow(f, 1);
                    // With D appended the grid is A, B2, C, D; deleting row 1 confirms, removes B2
                    // and renumbers C to 2 and D to 3, ending the chain.
                    Harness.Click(f, "btnDelete");
                    grids.Add(Grid(f));
                    AddQuestion(f, "E");
                    // The grid's Delete key on row 1, now C, leaves A, D, E.
                    PressDelete(f, 1);
                    grids.Add(Grid(f));
                    Harness.Click(f, "btnSubmit");
                    f.Close();
                }, "INSERT INTO ExamHeader VALUES (6,'Gone quiz','Math','Go',1,'D','','','Bye'),(7,'Old quiz','Math','Go',1,'A','','','Bye');"
                 + "INSERT INTO ExamQuestions VALUES (39,1,'1)Y-txt END  ','D','','',6),(40,1,'1)X-txt END  ','A','','',7)");
                Assert.Equal(new[] { "1)A-txt 2", "2)B-txt 3", "3)C-txt END  " }, grids[0]);
                Assert.Equal(new[] { "1)A-txt 2", "2)B2-txt 3", "3)C-txt END  " }, grids[1]);
                Assert.Equal(new[] { "1)A-txt 2", "2)C-txt 3", "3)D-txt END  " }, grids[2]);
                Assert.Equal(new[] { "1)A-txt 2", "2)D-txt 3", "3)E-txt END  " }, grids[3]);
                // The two deletions each asked for confirmation; the submit gave the third
                // message.
                Assert.Equal(new[] { "Are You Sure....?", "Are You Sure....?", "Exam Questions Added Successfully" }, modals.Messages);
                // Only the previously active exam 7 drops to N, deleted exam 6 stays D, and the
                // new exam 8 is active with three questions.
                Assert.Equal(new[] { "6 D 1", "7 N 1", "8 A 3" }, Column("SELECT ExamID||' '||Status||' '||TotalQuestions FROM ExamHeader ORDER BY ExamID"));
                // QuestionsmsID is the 1-based position; the last question text ends in two
                // spaces, which with the separator gives three before A.
                Assert.Equal(new[] { "41 1 1)A-txt 2 A", "42 2 2)D-txt 3 A", "43 3 3)E-txt END   A" },
                    Column("SELECT QuestionID||' '||QuestionsmsID||' '||Question||' '||Status FROM ExamQuestions WHERE ExamID=8 ORDER BY QuestionID"));
                // Questions follow their exam's status: exam 7's become N, exam 6's stay D.
                Assert.Equal(new[] { "D", "N" }, Column("SELECT Status FROM ExamQuestions WHERE ExamID<8 ORDER BY ExamID"));
            });
        }

        [Fact]
        public void UploadRefusesAnUnnamedOrEmptyExam()
        {
            Harness.Run(() =>
            {
                Modals modals = Exam("btnCreateExam", (f, m) =>
                {
                    // An empty name is refused before the question count is checked; btnReset then
                    // clears the question, so the named exam has none to submit.
                    Header(f, "");
                    AddQuestion(f, "A");
                    Harness.Click(f, "btnSubmit");
                    Harness.Click(f, "btnReset");
                    Header(f, "Quiz 1");
                    Harness.Click(f, "btnSubmit");
                    f.Close();
                });
                Assert.Equal(new[] { "Please Enter Name of Exam", "No Question(s) Added To Submit" }, modals.Messages);
                // Neither refused submit wrote a header row.
                Assert.Empty(Column("SELECT ExamID FROM ExamHeader"));
            });
        }

        [Fact]
        public void ImportAppendsTheWorkbookQuestionsAndRefusesOtherFiles()
        {
            Harness.Run(() =>
            {
                // The first workbook row names the columns, so three question rows follow,
                // appended after the typed question Q0.
                string workbook = Harness.Workbook("questions.xlsx", new[] { "No", "Question" },
                    new[] { "1", "Q1" }, new[] { "2", "Q2" }, new[] { "3", "Q3" });
                string text = Path.Combine(Path.GetTempPath(), "questions.txt");
                File.WriteAllText(text, "1,Q1");
                string[] grid = null;
                Modals modals = Exam("btnCreateExam", (f, m) =>
                {
                    AddQuestion(f, "Q0");
                    // The file pick must be queued before the click, because the click opens the
                    // file dialog that the queued steps answer.
                    m.PickFile(workbook);
                    Harness.Click(f, "btnImport");
                    // A .txt file is refused with two messages and leaves the four grid rows
                    // unchanged.
                    m.PickFile(text);
                    Harness.Click(f, "btnImport");
                    grid = Grid(f);
                    f.Close();
                });
                Assert.Equal(new[] { "1)Q0-txt 2", "2)Q1-txt 3", "3)Q2-txt 4", "4)Q3-txt END  " }, grid);
                Assert.Equal(new[] { "Total Question(s) Retrieved: 3", "Please Choose Excel file", "No File Selected for IMPORT" }, modals.Messages);
            });
        }

        /// <summary>
        /// Exam 1 is active with one question, exam 2 inactive with two, exam 3 deleted with one;
        /// each question row ends with its ExamID.
        /// </summary>
        const string Exams = "INSERT INTO ExamHeader VALUES (1,'Quiz 1','Math','Go',1,'A','','','Bye'),(2,'Quiz 2','Science','Start',2,'N','','','End'),(3,'Quiz 3','History','Go',1,'D','','','Bye');"
            + "INSERT INTO ExamQuestions VALUES (1,1,'1)What is 5+5?-txt END  ','A','','',1),(2,1,'1)Water boils at?-txt 2','N','','',2),(3,2,'2)Ice melts at?-txt END  ','N','','',2),(4,1,'1)Year?-txt END  ','D','','',3)";

        /// <summary>The next exam search lists its IDs into listed and picks the exam given.</summary>
        static void Search(Form f, Modals m, string id, List<string> listed)
        {
            // Queued before the click that opens the search window; if the ID is not listed, the
            // window is closed without a pick.
            m.On("frmLessonSearch", s =>
            {
                ListView list = Harness.Find<ListView>(s, "lvExams");
                // Every listed ID is recorded before picking, so a test can check which exams the
                // search offers.
                listed.AddRange(list.Items.Cast<ListViewItem>().Select(i => i.Text));
                ListViewItem item = list.Items.Cast<ListViewItem>().FirstOrDefault(i => i.Text == id);
                if (item == null) { s.Close(); return; }
                item.Selected = true;
                Harness.Click(s, "btnOK");
            });
            Harness.Click(f, "btnSearchArchive");
        }

        static string Status(int examId)
        {
            // [0] throws when the exam has no row.
            return Column("SELECT Status FROM ExamHeader WHERE ExamID=" + examId)[0];
        }

        [Fact]
        public void ExamsLoadsTheActiveExamAndSavesEditsToAnotherOne()
        {
            Harness.Run(() =>
            {
                string loaded = null, picked = null, status = null;
                string[] grid = null;
                var listed = new List<string>();
                Modals modals = Exam("btnExams", (f, m) =>
                {
                    // Read before any search: the Exams screen opens on the active exam, Quiz 1.
                    loaded = Harness.Find<TextBox>(f, "txtNameOfExam").Text;
                    Search(f, m, "2", listed);
                    picked = Harness.Find<TextBox>(f, "txtNameOfExam").Text;
                    status = Harness.Find<Label>(f, "lStatus").Text;
                    // Column 2 holds the plain question text, without the chain numbering of
                    // column 1.
                    grid = Harness.Find<DataGridView>(f, "dgvSent").Rows.Cast<DataGridViewRow>().Select(r => (string)r.Cells[2].Value).ToArray();
                    Harness.Type(f, "txtSubject", "Physics");
                    AddQuestion(f, "Steam is?");
                    Harness.Click(f, "btnSubmit");
                    f.Close();
                }, Exams);
                Assert.Equal("Quiz 1", loaded);
                // Deleted exam 3 is not offered.
                Assert.Equal(new[] { "1", "2" }, listed);
                Assert.Equal("Quiz 2", picked);
                Assert.Equal("IN-ACTIVE", status);
                Assert.Equal(new[] { "Water boils at?", "Ice melts at?" }, grid);
                Assert.Equal(new[] { "Exam Questions Updated Successfully" }, modals.Messages);
                // The edit keeps exam 2 inactive and recounts its questions: two loaded plus one
                // added gives 3.
                Assert.Equal(new[] { "Physics 3 N" }, Column("SELECT NameOfSubject||' '||TotalQuestions||' '||Status FROM ExamHeader WHERE ExamID=2"));
                // The former last question now points to 3 and the new one ends the chain.
                Assert.Equal(new[] { "1)Water boils at?-txt 2 N", "2)Ice melts at?-txt 3 N", "3)Steam is?-txt END   N" },
                    Column("SELECT Question||' '||Status FROM ExamQuestions WHERE ExamID=2 ORDER BY QuestionsmsID"));
            });
        }

        [Fact]
        public void ActivateDeactivateAndDeleteAnExam()
        {
            Harness.Run(() =>
            {
                var statuses = new List<string>();
                var listed = new List<string>();
                Modals modals = Exam("btnExams", (f, m) =>
                {
                    // A throw-away list: only the last search's IDs are checked.
                    Search(f, m, "2", new List<string>());
                    Harness.Click(f, "btnActivate");
                    // Activating exam 2 makes exam 1 inactive, so exams 1, 2, 3 read NAD.
                    statuses.Add(Status(1) + Status(2) + Status(3));
                    Search(f, m, "2", new List<string>());
                    // On this screen btnReset deactivates the picked exam, per its DE-ACTIVATED
                    // message, giving NND.
                    Harness.Click(f, "btnReset");
                    statuses.Add(Status(1) + Status(2) + Status(3));
                    Search(f, m, "2", new List<string>());
                    // After confirmation exam 2 is marked D, not removed, since Status(2) still
                    // finds its row.
                    Harness.Click(f, "btnDeleteExam");
                    statuses.Add(Status(1) + Status(2) + Status(3));
                    Search(f, m, "2", listed);
                    f.Close();
                }, Exams);
                Assert.Equal(new[] { "NAD", "NND", "NDD" }, statuses);
                Assert.Equal(new[] { "1" }, listed);
                Assert.Equal(new[] { "EXAM Quiz 2 ACTIVATED Successfully", "EXAM Quiz 2 DE-ACTIVATED Successfully", "Are You Sure....?", "EXAM Quiz 2DELETED Successfully!!!" }, modals.Messages);
                // The deleted exam's two questions are marked D as well.
                Assert.Equal(new[] { "D", "D" }, Column("SELECT Status FROM ExamQuestions WHERE ExamID=2"));
            });
        }
    }
}
