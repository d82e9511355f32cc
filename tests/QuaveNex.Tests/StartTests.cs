/*
 * Covers startup and licensing. Program.Main is invoked by reflection on an unregistered setup.
 * Settings are loaded into the PublicSettings statics, each home button is clicked to open its
 * screen, and licence text is round-tripped through clsCryptology and ThethiMatram. Modals
 * handlers close each form they catch so the tests can go on.
 */
using System.Reflection;
using System.Security.Cryptography;
using System.Windows.Forms;
using Xunit;

namespace QuaveNex.Tests
{
    public class StartTests
    {
        [Fact]
        public void StartWithoutRegistrationRefusesAndOpensNoHomeWindow()
        {
            Harness.Run(() =>
            {
                // The registration must be cleared before Main runs, which then shows the refusal
                // instead of the home window.
                Harness.Unregistered();
                using (Modals modals = new Modals())
                {
                    bool homeOpened = false;
                    modals.On("VelraRoHome", f => { homeOpened = true; f.Close(); });
                    // Main is a non-public static method, so it is looked up by name in the
                    // application assembly.
                    typeof(VelraRoHome).Assembly.GetType("QuaveNex.Program")
                        .GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static).Invoke(null, null);
                    Assert.True(modals.Saw("Pls Register the Application First"));
                    Assert.False(homeOpened);
                }
            });
        }

        [Fact]
        public void GetSettingsLoadsTheSettingsRowAndTheAutoreplyMessage()
        {
            Harness.Run(() =>
            {
                Harness.Settings("Advance");
                Assert.Equal("Advance", PublicSettings.strVersion);
                Assert.Equal("+63", PublicSettings.Prefixx);
                Assert.Equal(',', PublicSettings.Delimeter);
                Assert.Equal(9600, PublicSettings.iBaudRate);
                Assert.Equal(3, PublicSettings.iPort);
                Assert.False(PublicSettings.ARRemoteDB);
                Assert.Equal("Test School", PublicSettings.sCompany);
                Assert.Equal("Thank you for your message", PublicSettings.Defaultmsg);

                // With no Autoreply rows, reloading the settings sets Defaultmsg to the fallback
                // text, double space included.
                Harness.Exec(Harness.MainDb, "DELETE FROM Autoreply");
                new License().getSettings();
                Assert.Equal("::Keyword does not  Exist::", PublicSettings.Defaultmsg);
            });
        }

        [Fact]
        public void EachHomeButtonOpensItsScreen()
        {
            Harness.Run(() =>
            {
                Harness.Settings("Advance");
                using (Modals modals = new Modals())
                {
                    VelraRoHome home = new VelraRoHome();
                    home.Show();
                    // btnCreateExam and btnExams both open frmCreateExam.
                    string[,] screens = { { "btnIndividual", "frmIndividual" }, { "btnCreateExam", "frmCreateExam" },
                        { "btnExams", "frmCreateExam" }, { "btnImport", "frmImport" } };
                    for (int i = 0; i < screens.GetLength(0); i++)
                    {
                        string opened = null;
                        // Each handler records the name of the form it catches and closes that
                        // form, so the next button can be clicked on the same home window.
                        modals.On(screens[i, 1], f => { opened = f.Name; f.Close(); });
                        Harness.Click(home, screens[i, 0]);
                        Assert.Equal(screens[i, 1], opened);
                    }
                    // Exams opens in SEARCH mode, which looks for the active exam.
                    Assert.Equal(new[] { "No ACTIVE Exam Found..!!" }, modals.Messages);
                }
            });
        }

        [Fact]
        public void LicenceTextsOnlyReadBackWithTheirKey()
        {
            clsCryptology crypto = new clsCryptology();
            // Encrypt and Decrypt share their own key, so the text reads back unchanged.
            Assert.Equal("<LICENSE_LOCK_KEY>", crypto.Decrypt(crypto.Encrypt("<LICENSE_LOCK_KEY>")));
            // Another key fails the padding check or, rarely, passes it with other text.
            string withAnotherKey = null;
            // Decrypt1 takes the key as its second argument, here one other than the key used to
            // encrypt.
            try { withAnotherKey = crypto.Decrypt1(crypto.Encrypt("serial|2030-01-01"), "Another Company"); }
            catch (CryptographicException) { }
            Assert.NotEqual("serial|2030-01-01", withAnotherKey);
            // An empty or unreadable licence matches no serial, not even the empty one of a
            // machine whose volume serial cannot be read.
            Assert.Null(new ThethiMatram("").KaniniMugavari);
            Assert.Null(new ThethiMatram("unreadable").KaniniMugavari);
        }
    }
}
