/*
 * NUnit tests that reach frmMain's private controls by reflection, set its combo boxes' Text,
 * click its buttons and compare the grid's rows with worked school-history expectations. Each test
 * gets a new shown form with no settings file, so it starts from the defaults. Any settings file
 * that existed before the tests is kept at fixture setup and written back at fixture teardown.
 * Message boxes are caught and closed by a timer. The file-output test starts Notepad.exe and
 * reads each Notepad's text back through the per-window files that the Notepad program writes.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using NUnit.Framework;

namespace SchoolHistory.Tests
{
    /// <summary>
    /// Drives the real frmMain as the program does: Show() runs Load, the combo boxes' Text is
    /// set, the buttons are clicked and dgvSchoolHistory is read.
    /// </summary>
    [TestFixture, RequiresSTA]
    public class FrmMainTests
    {
        /// <summary>
        /// Closing the form is expected to write this file, which is why the fixture saves and
        /// restores it around the tests.
        /// </summary>
        static readonly string SettingsPath = Path.Combine(Path.Combine(
            Environment.GetFolderPath(Environment.SpecialFolder.CommonApplicationData),
            "経歴書に書く入学と卒業年度を自動計算"), "SchoolHistory.dat");

        /// <summary>
        /// Private ComboBox field names, in the order that Texts() returns and that the settings
        /// test's chosen values follow.
        /// </summary>
        static readonly string[] Fields = { "cboBirthYear", "cboBirthMonth", "cboBirthDate",
            "cboHighSchoolStand", "cboHighSchool", "cboCollegeStand", "cboCollegeSymbol",
            "cboCollegeNum", "cboGraduateSchoolStand", "cboGraduateSchool" };

        /// <summary>
        /// Stays null when no file existed, so teardown deletes the file the tests created instead
        /// of restoring it.
        /// </summary>
        byte[] savedSettings;
        frmMain form;

        [TestFixtureSetUp]
        public void KeepSettings()
        {
            if (File.Exists(SettingsPath))
                savedSettings = File.ReadAllBytes(SettingsPath);
        }

        [TestFixtureTearDown]
        public void RestoreSettings()
        {
            if (savedSettings != null)
                File.WriteAllBytes(SettingsPath, savedSettings);
            else if (File.Exists(SettingsPath))
                File.Delete(SettingsPath);
        }

        [SetUp]
        public void OpenForm()
        {
            // Deleting first makes Load fall back to defaults, which
            // Start_WithoutSettingsFile_ShowsDefaults relies on.
            if (File.Exists(SettingsPath))
                File.Delete(SettingsPath);
            form = new frmMain();
            form.Show();
        }

        [TearDown]
        public void CloseForm()
        {
            // Closing saves the settings, so each test leaves a file behind that the next setup
            // deletes again.
            form.Close();
            form.Dispose();
        }

        T Get<T>(string name)
        {
            // GetField returns null for a wrong name, so a typo surfaces here as a
            // NullReferenceException.
            return (T)typeof(frmMain).GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        string[] Texts()
        {
            return Array.ConvertAll(Fields, f => Get<ComboBox>(f).Text);
        }

        List<string> Display(params string[] fieldValues)
        {
            // Arguments come in name/value pairs, and fields that are not named keep their last
            // Text, so later calls in one test build on earlier ones.
            for (int i = 0; i < fieldValues.Length; i += 2)
                Get<ComboBox>(fieldValues[i]).Text = fieldValues[i + 1];
            Get<Button>("btnDisp").PerformClick();
            return Rows();
        }

        List<string> Rows()
        {
            List<string> rows = new List<string>();
            foreach (DataGridViewRow row in Get<DataGridView>("dgvSchoolHistory").Rows)
                rows.Add(row.Cells[0].Value + "\t" + row.Cells[1].Value + "\t" + row.Cells[2].Value + "\t" + row.Cells[3].Value);
            return rows;
        }

        /// <summary>Runs the action and returns the caption of the message box it shows, closing the box.</summary>
        string MessageBoxCaption(Action action)
        {
            string caption = null;
            // A modal box blocks action until it is closed, but its message loop still raises this
            // Windows Forms timer's ticks on this thread. The first open form other than frmMain
            // is taken as the box. If nothing else opens, caption stays null.
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer { Interval = 100 };
            timer.Tick += delegate
            {
                foreach (Form open in Application.OpenForms)
                {
                    if (open != form)
                    {
                        caption = open.Text;
                        open.Close();
                        return;
                    }
                }
            };
            timer.Start();
            try
            {
                action();
            }
            finally
            {
                // Disposing in finally stops the timer even when action throws, so it cannot close
                // a later test's windows.
                timer.Dispose();
            }
            return caption;
        }

        [Test]
        public void Start_WithoutSettingsFile_ShowsDefaults()
        {
            Assert.AreEqual(new[] { "2012", "1", "1", "0", "3", "0", "", "0", "0", "0" }, Texts());
        }

        [Test]
        public void Display_ListsEntryAndGraduationOfEverySchool()
        {
            // Born 2000-04-02, the child enters primary school in 2000 + 7 = 2007. Each entry is
            // in April and each graduation in March, after 6, 3, 3, 4 and 2 years.
            Assert.AreEqual(new[] {
                "2007\t平成19\t4月\t小学校入学", "2013\t平成25\t3月\t小学校卒業",
                "2013\t平成25\t4月\t中学校入学", "2016\t平成28\t3月\t中学校卒業",
                "2016\t平成28\t4月\t高校入学", "2019\t平成31\t3月\t高校卒業",
                "2019\t平成31\t4月\t大学入学", "2023\t令和5\t3月\t大学卒業",
                "2023\t令和5\t4月\t大学院入学", "2025\t令和7\t3月\t大学院卒業" },
                Display("cboBirthYear", "2000", "cboBirthMonth", "4", "cboBirthDate", "2",
                    "cboCollegeSymbol", "大学", "cboCollegeNum", "4", "cboGraduateSchool", "2"));
        }

        [Test]
        public void Display_SchoolYearStartsOnTheSecondOfApril()
        {
            // Born 2000-04-01, the child belongs to the earlier school year and enters in 2006.
            // Born on 04-02 or later, the entry year is 2007.
            Assert.AreEqual("2006\t平成18\t4月\t小学校入学", Display("cboBirthYear", "2000", "cboBirthMonth", "4", "cboBirthDate", "1")[0]);
            Assert.AreEqual("2007\t平成19\t4月\t小学校入学", Display("cboBirthDate", "2")[0]);
            Assert.AreEqual("2007\t平成19\t4月\t小学校入学", Display("cboBirthMonth", "5", "cboBirthDate", "1")[0]);
        }

        [Test]
        public void Display_EraChangesAtItsFirstYear()
        {
            // Born 1982-01-01 (the default month and date), the child enters in 1982 + 6 = 1988.
            // The substring length covers the era name plus one or two digits.
            Assert.AreEqual("1988\t昭和63", Display("cboBirthYear", "1982")[0].Substring(0, 9));
            Assert.AreEqual("1989\t平成1", Display("cboBirthYear", "1983")[0].Substring(0, 8));
            Assert.AreEqual("2019\t平成31", Display("cboBirthYear", "2013")[0].Substring(0, 9));
            Assert.AreEqual("2020\t令和2", Display("cboBirthYear", "2014")[0].Substring(0, 8));
        }

        [Test]
        public void Display_LeavesOutSchoolsWhoseYearsAreZero()
        {
            // An empty college symbol leaves the graduation row's label with no prefix. A zero for
            // a school drops that school and every school after it, which is why later rows go.
            List<string> rows = Display("cboBirthYear", "2000", "cboCollegeSymbol", "", "cboCollegeNum", "2", "cboGraduateSchool", "0");
            Assert.AreEqual(8, rows.Count);
            Assert.AreEqual("2020\t令和2\t3月\t卒業", rows[7]);
            // College 0 drops the graduate school too, leaving 6 rows. High school 0 leaves only
            // primary and middle school, 4 rows.
            Assert.AreEqual(6, Display("cboCollegeNum", "0", "cboGraduateSchool", "2").Count);
            Assert.AreEqual(4, Display("cboHighSchool", "0", "cboCollegeNum", "2").Count);
        }

        [Test]
        public void Display_BadFieldShowsErrorAndEmptiesList()
        {
            string[][] bad = { new[] { "cboBirthYear", "abc" }, new[] { "cboBirthMonth", "13" },
                new[] { "cboBirthYear", "1925" }, new[] { "cboBirthYear", "" } };
            foreach (string[] field in bad)
            {
                // Resetting both year and month each turn also undoes the previous turn's bad
                // month.
                Assert.AreEqual(6, Display("cboBirthYear", "2000", "cboBirthMonth", "4").Count);
                Get<ComboBox>(field[0]).Text = field[1];
                // The bad value is passed as the failure message, so a failing assertion names it.
                Assert.AreEqual("エラー", MessageBoxCaption(() => Get<Button>("btnDisp").PerformClick()), field[1]);
                Assert.AreEqual(0, Rows().Count, field[1]);
            }
        }

        [Test]
        public void Settings_AreSavedOnCloseAndLoadedOnStart()
        {
            string[] chosen = { "1999", "12", "31", "1", "4", "2", "短期大学", "2", "1", "3" };
            for (int i = 0; i < Fields.Length; i++)
                Get<ComboBox>(Fields[i]).Text = chosen[i];
            // The closed form is replaced, and teardown then closes the second one.
            form.Close();
            Assert.IsTrue(File.Exists(SettingsPath));

            form = new frmMain();
            form.Show();
            Assert.AreEqual(chosen, Texts());
        }

        [Test]
        public void AllCopy_PutsEveryRowOnClipboard()
        {
            Display("cboBirthYear", "2000", "cboBirthMonth", "4", "cboBirthDate", "2", "cboHighSchool", "0");
            Get<Button>("btnAllCopy").PerformClick();
            // Every row, the last included, ends with CR LF, and cells are separated by tabs.
            Assert.AreEqual("2007\t平成19\t4月\t小学校入学\r\n2013\t平成25\t3月\t小学校卒業\r\n"
                + "2013\t平成25\t4月\t中学校入学\r\n2016\t平成28\t3月\t中学校卒業\r\n", Clipboard.GetText());
        }

        [Test]
        public void RowCopyButton_PutsThatRowOnClipboard()
        {
            Display("cboBirthYear", "2000", "cboBirthMonth", "4", "cboBirthDate", "2");
            DataGridView grid = Get<DataGridView>("dgvSchoolHistory");
            // Column 4 of row 1 is the second row's button cell. DataGridView has no public way to
            // click a cell, so its protected mouse handlers are invoked at the cell's centre.
            Rectangle cell = grid.GetCellDisplayRectangle(4, 1, false);
            MouseEventArgs click = new MouseEventArgs(MouseButtons.Left, 1, cell.X + cell.Width / 2, cell.Y + cell.Height / 2, 0);
            foreach (string handler in new[] { "OnMouseDown", "OnMouseUp", "OnMouseClick" })
                typeof(DataGridView).GetMethod(handler, BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[] { click });
            Assert.AreEqual("2013\t平成25\t3月\t小学校卒業", Clipboard.GetText());
        }

        [Test]
        public void FileOutput_WithEmptyListShowsError()
        {
            // No Display has run, so the list is empty.
            Assert.AreEqual("エラー", MessageBoxCaption(() => Get<Button>("btnFileOutput").PerformClick()));
        }

        [Test]
        public void FileOutput_TypesTheListIntoTheNotepadItStarts()
        {
            // nunit-console makes the tests' folder current; the program runs from the stand-ins' folder.
            Environment.CurrentDirectory = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "../../../stubs/bin");
            // A Notepad with the same title is open already, and keeps its own text.
            Process open = Process.Start("Notepad.exe");
            // Windows already open are recorded by process id, so the one the program starts shows
            // up as a new key.
            Dictionary<int, IntPtr> before = NotepadEdits();
            Display("cboBirthYear", "2000", "cboBirthMonth", "4", "cboBirthDate", "2", "cboHighSchool", "0");
            Get<Button>("btnFileOutput").PerformClick();
            string expected = "2007\t平成19\t4月\t小学校入学\n2013\t平成25\t3月\t小学校卒業\n"
                + "2013\t平成25\t4月\t中学校入学\n2016\t平成28\t3月\t中学校卒業\n";

            string typed = null;
            foreach (KeyValuePair<int, IntPtr> notepad in NotepadEdits())
                if (!before.ContainsKey(notepad.Key))
                {
                    // The text is polled every 100 ms for up to about 10 s, because the other
                    // process types it asynchronously.
                    for (int i = 0; i < 100 && typed != expected; i++, Thread.Sleep(100))
                        typed = EditText(notepad.Value);
                    Process.GetProcessById(notepad.Key).Kill();
                }
            // The same-titled Notepad that was already open must stay empty, which shows the text
            // went only to the new window.
            string openText = EditText(before[open.Id]);
            open.Kill();
            Assert.AreEqual(expected, typed);
            Assert.AreEqual("", openText);
        }

        /// <summary>The Edit of each top-level Notepad window, by the window's process id.</summary>
        static Dictionary<int, IntPtr> NotepadEdits()
        {
            Dictionary<int, IntPtr> edits = new Dictionary<int, IntPtr>();
            IntPtr window = IntPtr.Zero;
            int processId;
            // Passing the last window found as the child-after argument moves FindWindowEx along
            // the top-level Notepad windows until it returns zero.
            while ((window = frmMain.FindWindowEx(IntPtr.Zero, window, "Notepad", null)) != IntPtr.Zero)
            {
                frmMain.GetWindowThreadProcessId(window, out processId);
                // Keyed by process id, a second window in the same process overwrites the first.
                edits[processId] = frmMain.FindWindowEx(window, IntPtr.Zero, "Edit", null);
            }
            return edits;
        }

        /// <summary>
        /// The text that an Edit holds: the Notepad stand-in registers it with the user32.dll stand-in
        /// as a file named by its handle, holding its class, parent, process id, then that text.
        /// </summary>
        static string EditText(IntPtr edit)
        {
            // A split limit of 4 keeps the newlines inside the typed text together in the last
            // part.
            return File.ReadAllText(Path.Combine(Path.Combine(Path.GetTempPath(), "user32-stub"), edit.ToString())).Split(new[] { '\n' }, 4)[3];
        }
    }
}
