/*
 * Builds a Japanese school-history table from a birth date and year counts picked in combo boxes,
 * with an April entry row and a March graduation row for each stage, and lets the user copy it or
 * type it into Notepad. frmMain_Load fills the combo boxes and then overrides them from a ten-line
 * UTF-8 settings file, which frmMain_FormClosing rewrites from the same boxes in the same order.
 * btnDisp_Click runs CheckInput, then fills each row by calling GetSchoolYear with a growing year
 * offset and GetJapanYearByAD for the era column. The two copy handlers and btnFileOutput_Click
 * read the grid back as tab-separated text and leave out its last column, the copy buttons.
 */
using System;
using System.IO;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using System.Diagnostics;

namespace SchoolHistory
{
    public partial class frmMain : Form
    {
        /// <summary>
        /// Holds the ten combo-box texts that are saved and restored. frmMain_FormClosing writes
        /// them one per line in the declared field order, and frmMain_Load reads them back in that
        /// same order, so adding or reordering a field means changing both methods together.
        /// </summary>
        [System.Serializable]
        public struct SchoolHistorySettings
        {
            /// <summary>
            /// 生年月日（年）項目
            /// </summary>
            public string cboBirthYear;
            /// <summary>
            /// 生年月日（月）項目
            /// </summary>
            public string cboBirthMonth;
            /// <summary>
            /// 生年月日（日）項目
            /// </summary>
            public string cboBirthDate;
            /// <summary>
            /// 高校浪人年数項目
            /// </summary>
            public string cboHighSchoolStand;
            /// <summary>
            /// 高校へ通った年数項目
            /// </summary>
            public string cboHighSchool;
            /// <summary>
            /// 高校卒業後の浪人年数項目
            /// </summary>
            public string cboCollegeStand;
            /// <summary>
            /// 専門学校・短期大学・大学項目
            /// </summary>
            public string cboCollegeSymbol;
            /// <summary>
            /// 専門学校・短期大学・大学へ通った年数項目
            /// </summary>
            public string cboCollegeNum;
            /// <summary>
            /// 大学院浪人年数項目
            /// </summary>
            public string cboGraduateSchoolStand;
            /// <summary>
            /// 大学院へ通った年数項目
            /// </summary>
            public string cboGraduateSchool;
        }

        [System.Runtime.InteropServices.DllImport("USER32.DLL", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int SetWindowText(IntPtr hWnd, string strText);
        /// <summary>
        /// With a zero parent this walks the top-level windows. Each call returns the next window
        /// after hwndChildAfter whose class matches lpszClass, a null lpszWindow matches any title,
        /// and IntPtr.Zero comes back when none is left.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern IntPtr FindWindowEx(IntPtr hWnd, IntPtr hwndChildAfter, string lpszClass, string lpszWindow);
        /// <summary>
        /// Returns the window's thread id and writes the id of the owning process into
        /// lpdwProcessId, which btnFileOutput_Click compares with the Id of the Notepad it started.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll")]
        public static extern int GetWindowThreadProcessId(IntPtr hWnd, out int lpdwProcessId);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool SetForegroundWindow(IntPtr hWnd);
        /// <summary>
        /// Queues the message for the target window and returns without waiting for it to be
        /// handled, unlike SendMessage.
        /// </summary>
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern bool PostMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);
        [System.Runtime.InteropServices.DllImport("user32.dll", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
        public static extern int SendMessage(IntPtr hWnd, int Msg, IntPtr wParam, IntPtr lParam);

        public frmMain()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Fills every combo box with its fixed choices and a default selection, then tries to
        /// overwrite those defaults with the texts saved at the last close. The defaults must be
        /// set first, because any failure in the loading block is swallowed and leaves them in
        /// place.
        /// </summary>
        private void frmMain_Load(object sender, EventArgs e)
        {
            // 生年月日（年）
            for (int i = 2012; i >= 1926; i--)
            {
                // Years run downward, so index 0, the default, is 2012 and the last item is 1926,
                // the lowest year CheckInput accepts.
                cboBirthYear.Items.Add(i.ToString());
            }
            cboBirthYear.SelectedIndex = 0;

            // 生年月日（月）
            for (int i = 1; i <= 12; i++)
            {
                cboBirthMonth.Items.Add(i.ToString());
            }
            cboBirthMonth.SelectedIndex = 0;

            // 生年月日（日）
            for (int i = 1; i <= 31; i++)
            {
                // Days 1 to 31 are listed whatever month is chosen.
                cboBirthDate.Items.Add(i.ToString());
            }
            cboBirthDate.SelectedIndex = 0;

            // 高校浪人年数
            for (int i = 0; i <= 10; i++)
            {
                // Each count box lists 0 to 10, the same range CheckInput enforces when the
                // display button is pressed.
                cboHighSchoolStand.Items.Add(i.ToString());
            }
            cboHighSchoolStand.SelectedIndex = 0;

            //  高校へ通った年数
            for (int i = 0; i <= 10; i++)
            {
                cboHighSchool.Items.Add(i.ToString());
            }
            // Index 3 holds the text "3", so the high-school length defaults to three years while
            // every other count defaults to 0.
            cboHighSchool.SelectedIndex = 3;

            // 高校卒業後の浪人年数
            for (int i = 0; i <= 10; i++)
            {
                cboCollegeStand.Items.Add(i.ToString());
            }
            cboCollegeStand.SelectedIndex = 0;

            // 専門学校・短期大学・大学
            cboCollegeSymbol.Items.Add("");
            // The first item is an empty string and is the default. btnDisp_Click appends "入学" or
            // "卒業" to this text, so with that choice the college rows read just "入学" and "卒業". The
            // box is a DropDownList in the designer and CheckInput does not check it.
            cboCollegeSymbol.Items.Add("専門学校");
            cboCollegeSymbol.Items.Add("短期大学");
            cboCollegeSymbol.Items.Add("大学");
            cboCollegeSymbol.SelectedIndex = 0;

            // 専門学校・短期大学・大学へ通った年数
            for (int i = 0; i <= 10; i++)
            {
                cboCollegeNum.Items.Add(i.ToString());
            }
            cboCollegeNum.SelectedIndex = 0;

            // 大学院浪人年数
            for (int i = 0; i <= 10; i++)
            {
                cboGraduateSchoolStand.Items.Add(i.ToString());
            }
            cboGraduateSchoolStand.SelectedIndex = 0;

            // 大学院へ通った年数
            for (int i = 0; i <= 10; i++)
            {
                cboGraduateSchool.Items.Add(i.ToString());
            }
            cboGraduateSchool.SelectedIndex = 0;

            // ファイル設定用フォルダ作成
            string JSchoolSettingsFileFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\経歴書に書く入学と卒業年度を自動計算\\";
            // frmMain_FormClosing builds the same folder and file name again; both must stay equal
            // for the saved values to be found on the next start.
            string JSchoolSettingsFilePath = JSchoolSettingsFileFolder + "SchoolHistory.dat";
            if (! System.IO.File.Exists(JSchoolSettingsFileFolder))
            {
                System.IO.Directory.CreateDirectory(JSchoolSettingsFileFolder);
            }

            // 保存していた設定をロード
            try
            {
                // FileMode.Open throws when the file does not exist yet, as on the first run, and
                // the empty catch below turns that into keeping the defaults set above.
                System.IO.FileStream SettingsFileStream = new System.IO.FileStream(JSchoolSettingsFilePath,
                    System.IO.FileMode.Open, System.IO.FileAccess.Read);

                // テキストとして読み込み
                System.IO.StreamReader SettingsReader = new System.IO.StreamReader(SettingsFileStream, Encoding.UTF8);

                // Lines are read in the struct's field order; a file with fewer lines makes
                // ReadLine return null for the rest.
                SchoolHistorySettings Settings = new SchoolHistorySettings();
                Settings.cboBirthYear = SettingsReader.ReadLine();
                Settings.cboBirthMonth = SettingsReader.ReadLine();
                Settings.cboBirthDate = SettingsReader.ReadLine();
                Settings.cboHighSchoolStand = SettingsReader.ReadLine();
                Settings.cboHighSchool = SettingsReader.ReadLine();
                Settings.cboCollegeStand = SettingsReader.ReadLine();
                Settings.cboCollegeSymbol = SettingsReader.ReadLine();
                Settings.cboCollegeNum = SettingsReader.ReadLine();
                Settings.cboGraduateSchoolStand = SettingsReader.ReadLine();
                Settings.cboGraduateSchool = SettingsReader.ReadLine();

                // These boxes are editable, so a saved value that was typed in rather than chosen
                // is put back as text; it is validated only when CheckInput runs on the display
                // button.
                cboBirthYear.Text = Settings.cboBirthYear;
                cboBirthMonth.Text = Settings.cboBirthMonth;
                cboBirthDate.Text = Settings.cboBirthDate;
                cboHighSchoolStand.Text = Settings.cboHighSchoolStand;
                cboHighSchool.Text = Settings.cboHighSchool;
                cboCollegeStand.Text = Settings.cboCollegeStand;
                cboCollegeSymbol.Text = Settings.cboCollegeSymbol;
                cboCollegeNum.Text = Settings.cboCollegeNum;
                cboGraduateSchoolStand.Text = Settings.cboGraduateSchoolStand;
                cboGraduateSchool.Text = Settings.cboGraduateSchool;

                SettingsReader.Close();
                SettingsFileStream.Close();
            }
            catch
            {
            }
        }

        // 終了時、設定をセーブ
        private void frmMain_FormClosing(object sender, FormClosingEventArgs e)
        {
            // ファイル設定用フォルダ作成
            string JSchoolSettingsFileFolder = System.Environment.GetFolderPath(System.Environment.SpecialFolder.CommonApplicationData) + "\\経歴書に書く入学と卒業年度を自動計算\\";
            // Builds the same path as frmMain_Load; whatever is written here is read back there in
            // the next session.
            string JSchoolSettingsFilePath = JSchoolSettingsFileFolder + "SchoolHistory.dat";
            if (!System.IO.File.Exists(JSchoolSettingsFileFolder))
            {
                System.IO.Directory.CreateDirectory(JSchoolSettingsFileFolder);
            }

            // Copies the current Text of each box whether or not it would pass CheckInput, so
            // whatever is on screen at closing is what the next start shows.
            SchoolHistorySettings Settings = new SchoolHistorySettings();
            Settings.cboBirthYear = cboBirthYear.Text;
            Settings.cboBirthMonth = cboBirthMonth.Text;
            Settings.cboBirthDate = cboBirthDate.Text;
            Settings.cboHighSchoolStand = cboHighSchoolStand.Text;
            Settings.cboHighSchool = cboHighSchool.Text;
            Settings.cboCollegeStand = cboCollegeStand.Text;
            Settings.cboCollegeSymbol = cboCollegeSymbol.Text;
            Settings.cboCollegeNum = cboCollegeNum.Text;
            Settings.cboGraduateSchoolStand = cboGraduateSchoolStand.Text;
            Settings.cboGraduateSchool = cboGraduateSchool.Text;

            // 保存
            try
            {
                // FileMode.Create truncates an existing file, so each close leaves only the ten
                // lines written below. An exception here is swallowed, and the close is not
                // cancelled.
                System.IO.FileStream SettingsFileStream = new System.IO.FileStream(JSchoolSettingsFilePath,
                    System.IO.FileMode.Create, System.IO.FileAccess.Write);

                // テキストとして書き込み
                System.IO.StreamWriter SettingsWriter = new System.IO.StreamWriter(SettingsFileStream, Encoding.UTF8);

                // The write order must match the ReadLine order in frmMain_Load, one field per
                // line.
                SettingsWriter.WriteLine(Settings.cboBirthYear);
                SettingsWriter.WriteLine(Settings.cboBirthMonth);
                SettingsWriter.WriteLine(Settings.cboBirthDate);
                SettingsWriter.WriteLine(Settings.cboHighSchoolStand);
                SettingsWriter.WriteLine(Settings.cboHighSchool);
                SettingsWriter.WriteLine(Settings.cboCollegeStand);
                SettingsWriter.WriteLine(Settings.cboCollegeSymbol);
                SettingsWriter.WriteLine(Settings.cboCollegeNum);
                SettingsWriter.WriteLine(Settings.cboGraduateSchoolStand);
                SettingsWriter.WriteLine(Settings.cboGraduateSchool);

                SettingsWriter.Close();
                SettingsFileStream.Close();
            }
            catch
            {
            }
        }

        /// <summary>
        /// 表示ボタンクリック
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnDisp_Click(object sender, EventArgs e)
        {
            // The grid is emptied before validation, so a failed check leaves it blank rather than
            // still showing the previous result.
            dgvSchoolHistory.Rows.Clear();

            // CheckInput has already shown its own message when it returns false. Once it passes,
            // every Convert.ToInt32 below works on a digits-only text.
            if (! CheckInput())
                return;

            // Every row follows the same steps: add an empty row, compute the year, then fill the
            // cells of the last row. AllowUserToAddRows is off in the designer, so RowCount - 1 is
            // the row just added.
            dgvSchoolHistory.Rows.Add();
            // Primary school starts six school years after birth. Example: born 2000-05-10 gives
            // 2000 + 6 + 1 = 2007, while born 2000-04-01 gives 2006, because that date does not
            // add the extra year.
            int intAD = GetSchoolYear(Convert.ToInt32(cboBirthYear.Text),
                Convert.ToInt32(cboBirthMonth.Text), 
                Convert.ToInt32(cboBirthDate.Text), 6);
            int intCount = dgvSchoolHistory.RowCount - 1;
            dgvSchoolHistory.Rows[intCount].Cells["colAD"].Value = intAD.ToString();
            string strJapanYear = GetJapanYearByAD(intAD);
            // The era text comes from GetJapanYearByAD; for example, 2007 gives "平成19".
            dgvSchoolHistory.Rows[intCount].Cells["colJapanYear"].Value = strJapanYear;
            // Months are fixed texts: every entry row is April and every graduation row is March.
            dgvSchoolHistory.Rows[intCount].Cells["colMonth"].Value = "4月";
            dgvSchoolHistory.Rows[intCount].Cells["colSchoolHistory"].Value = "小学校入学"; 

            dgvSchoolHistory.Rows.Add();
            // Primary-school graduation and middle-school entry both use offset 12, so these two
            // rows always share a year, six years after primary entry.
            intAD = GetSchoolYear(Convert.ToInt32(cboBirthYear.Text),
                Convert.ToInt32(cboBirthMonth.Text),
                Convert.ToInt32(cboBirthDate.Text), 12);
            intCount = dgvSchoolHistory.RowCount - 1;
            dgvSchoolHistory.Rows[intCount].Cells["colAD"].Value = intAD.ToString();
            strJapanYear = GetJapanYearByAD(intAD);
            dgvSchoolHistory.Rows[intCount].Cells["colJapanYear"].Value = strJapanYear;
            dgvSchoolHistory.Rows[intCount].Cells["colMonth"].Value = "3月";
            dgvSchoolHistory.Rows[intCount].Cells["colSchoolHistory"].Value = "小学校卒業";

            dgvSchoolHistory.Rows.Add();
            intAD = GetSchoolYear(Convert.ToInt32(cboBirthYear.Text),
                Convert.ToInt32(cboBirthMonth.Text),
                Convert.ToInt32(cboBirthDate.Text), 12);
            intCount = dgvSchoolHistory.RowCount - 1;
            dgvSchoolHistory.Rows[intCount].Cells["colAD"].Value = intAD.ToString();
            strJapanYear = GetJapanYearByAD(intAD);
            dgvSchoolHistory.Rows[intCount].Cells["colJapanYear"].Value = strJapanYear;
            dgvSchoolHistory.Rows[intCount].Cells["colMonth"].Value = "4月";
            dgvSchoolHistory.Rows[intCount].Cells["colSchoolHistory"].Value = "中学校入学";

            dgvSchoolHistory.Rows.Add();
            // Middle school ends at offset 15, three years after its entry. Every later stage adds
            // its counts to this 15.
            intAD = GetSchoolYear(Convert.ToInt32(cboBirthYear.Text),
                Convert.ToInt32(cboBirthMonth.Text),
                Convert.ToInt32(cboBirthDate.Text), 15);
            intCount = dgvSchoolHistory.RowCount - 1;
            dgvSchoolHistory.Rows[intCount].Cells["colAD"].Value = intAD.ToString();
            strJapanYear = GetJapanYearByAD(intAD);
            dgvSchoolHistory.Rows[intCount].Cells["colJapanYear"].Value = strJapanYear;
            dgvSchoolHistory.Rows[intCount].Cells["colMonth"].Value = "3月";
            dgvSchoolHistory.Rows[intCount].Cells["colSchoolHistory"].Value = "中学校卒業";

            // Later stages depend on each other. High-school rows appear only when the high-school
            // length is not "0", college rows only inside that block, and graduate-school rows
            // only inside the college block, so a zero length hides every stage after it.
            if (cboHighSchool.Text != "0")
            {
                dgvSchoolHistory.Rows.Add();
                // Entry adds only the years before high school. Example: born 2000-05-10 with 1
                // year before high school gives 2000 + 1 + 15 + 1 = 2017.
                intAD = GetSchoolYear(Convert.ToInt32(cboBirthYear.Text),
                    Convert.ToInt32(cboBirthMonth.Text),
                    Convert.ToInt32(cboBirthDate.Text),
                    Convert.ToInt32(cboHighSchoolStand.Text) + 15);
                intCount = dgvSchoolHistory.RowCount - 1;
                dgvSchoolHistory.Rows[intCount].Cells["colAD"].Value = intAD.ToString();
                strJapanYear = GetJapanYearByAD(intAD);
                dgvSchoolHistory.Rows[intCount].Cells["colJapanYear"].Value = strJapanYear;
                dgvSchoolHistory.Rows[intCount].Cells["colMonth"].Value = "4月";
                dgvSchoolHistory.Rows[intCount].Cells["colSchoolHistory"].Value = "高校入学";

                dgvSchoolHistory.Rows.Add();
                // Graduation adds the high-school length to the entry offset. Continuing the
                // example with 3 years: 2000 + 1 + 3 + 15 + 1 = 2020.
                intAD = GetSchoolYear(Convert.ToInt32(cboBirthYear.Text),
                    Convert.ToInt32(cboBirthMonth.Text),
                    Convert.ToInt32(cboBirthDate.Text),
                    Convert.ToInt32(cboHighSchoolStand.Text) + Convert.ToInt32(cboHighSchool.Text) + 15);
                intCount = dgvSchoolHistory.RowCount - 1;
                dgvSchoolHistory.Rows[intCount].Cells["colAD"].Value = intAD.ToString();
                strJapanYear = GetJapanYearByAD(intAD);
                dgvSchoolHistory.Rows[intCount].Cells["colJapanYear"].Value = strJapanYear;
                dgvSchoolHistory.Rows[intCount].Cells["colMonth"].Value = "3月";
                dgvSchoolHistory.Rows[intCount].Cells["colSchoolHistory"].Value = "高校卒業";

                if (cboCollegeNum.Text != "0")
                {
                    dgvSchoolHistory.Rows.Add();
                    // College entry uses the high-school graduation offset plus the years between
                    // high school and college.
                    intAD = GetSchoolYear(Convert.ToInt32(cboBirthYear.Text),
                        Convert.ToInt32(cboBirthMonth.Text),
                        Convert.ToInt32(cboBirthDate.Text),
                        Convert.ToInt32(cboHighSchoolStand.Text) + Convert.ToInt32(cboHighSchool.Text) + Convert.ToInt32(cboCollegeStand.Text) + 15);
                    intCount = dgvSchoolHistory.RowCount - 1;
                    dgvSchoolHistory.Rows[intCount].Cells["colAD"].Value = intAD.ToString();
                    strJapanYear = GetJapanYearByAD(intAD);
                    dgvSchoolHistory.Rows[intCount].Cells["colJapanYear"].Value = strJapanYear;
                    dgvSchoolHistory.Rows[intCount].Cells["colMonth"].Value = "4月";
                    dgvSchoolHistory.Rows[intCount].Cells["colSchoolHistory"].Value = cboCollegeSymbol.Text + "入学";

                    dgvSchoolHistory.Rows.Add();
                    // College graduation adds the college length to the college entry offset.
                    intAD = GetSchoolYear(Convert.ToInt32(cboBirthYear.Text),
                        Convert.ToInt32(cboBirthMonth.Text),
                        Convert.ToInt32(cboBirthDate.Text),
                        Convert.ToInt32(cboHighSchoolStand.Text) + Convert.ToInt32(cboHighSchool.Text) + Convert.ToInt32(cboCollegeStand.Text) + Convert.ToInt32(cboCollegeNum.Text) + 15);
                    intCount = dgvSchoolHistory.RowCount - 1;
                    dgvSchoolHistory.Rows[intCount].Cells["colAD"].Value = intAD.ToString();
                    strJapanYear = GetJapanYearByAD(intAD);
                    dgvSchoolHistory.Rows[intCount].Cells["colJapanYear"].Value = strJapanYear;
                    dgvSchoolHistory.Rows[intCount].Cells["colMonth"].Value = "3月";
                    dgvSchoolHistory.Rows[intCount].Cells["colSchoolHistory"].Value = cboCollegeSymbol.Text + "卒業";

                    if (cboGraduateSchool.Text != "0")
                    {
                        dgvSchoolHistory.Rows.Add();
                        // Graduate-school entry and graduation extend the same running sum, first
                        // with the years before graduate school and then with the years in it.
                        intAD = GetSchoolYear(Convert.ToInt32(cboBirthYear.Text),
                            Convert.ToInt32(cboBirthMonth.Text),
                            Convert.ToInt32(cboBirthDate.Text),
                            Convert.ToInt32(cboHighSchoolStand.Text) + Convert.ToInt32(cboHighSchool.Text) + Convert.ToInt32(cboCollegeStand.Text) + Convert.ToInt32(cboCollegeNum.Text) + Convert.ToInt32(cboGraduateSchoolStand.Text) + 15);
                        intCount = dgvSchoolHistory.RowCount - 1;
                        dgvSchoolHistory.Rows[intCount].Cells["colAD"].Value = intAD.ToString();
                        strJapanYear = GetJapanYearByAD(intAD);
                        dgvSchoolHistory.Rows[intCount].Cells["colJapanYear"].Value = strJapanYear;
                        dgvSchoolHistory.Rows[intCount].Cells["colMonth"].Value = "4月";
                        dgvSchoolHistory.Rows[intCount].Cells["colSchoolHistory"].Value = "大学院入学";

                        dgvSchoolHistory.Rows.Add();
                        intAD = GetSchoolYear(Convert.ToInt32(cboBirthYear.Text),
                            Convert.ToInt32(cboBirthMonth.Text),
                            Convert.ToInt32(cboBirthDate.Text),
                            Convert.ToInt32(cboHighSchoolStand.Text) + Convert.ToInt32(cboHighSchool.Text) + Convert.ToInt32(cboCollegeStand.Text) + Convert.ToInt32(cboCollegeNum.Text) + Convert.ToInt32(cboGraduateSchoolStand.Text) + Convert.ToInt32(cboGraduateSchool.Text) + 15);
                        intCount = dgvSchoolHistory.RowCount - 1;
                        dgvSchoolHistory.Rows[intCount].Cells["colAD"].Value = intAD.ToString();
                        strJapanYear = GetJapanYearByAD(intAD);
                        dgvSchoolHistory.Rows[intCount].Cells["colJapanYear"].Value = strJapanYear;
                        dgvSchoolHistory.Rows[intCount].Cells["colMonth"].Value = "3月";
                        dgvSchoolHistory.Rows[intCount].Cells["colSchoolHistory"].Value = "大学院卒業";
                   }
                }
            }
        }

        /// <summary>
        /// 西暦を取得
        /// </summary>
        /// <param name="birthYear">生まれた年</param>
        /// <param name="birthMonth">生まれた月</param>
        /// <param name="birthDate">生まれた日</param>
        /// <param name="adjust">調整値（+x/-x）</param>
        /// <returns>西暦</returns>
        private int GetSchoolYear(int birthYear, int birthMonth, int birthDate, int adjust)
        {
            int ret;
            // Adds adjust to the birth year, then one more when the birthday is April 2 or later.
            // && binds tighter than ||, so the test reads (month >= 4 and day > 1) or month > 4.
            // With adjust 6: 2000-03-31 gives 2006, 2000-04-01 gives 2006, 2000-04-02 gives 2007
            // and 2000-12-01 gives 2007.
            ret = birthYear + adjust;
            if (birthMonth >= 4 && birthDate > 1
                || birthMonth > 4)
            {
                ret++;  
            }
            return ret;
        }

        /// <summary>
        /// 和暦を取得
        /// </summary>
        /// <param name="ad">西暦</param>
        /// <returns>和暦</returns>
        private string GetJapanYearByAD(int ad)
        {
            // The three ranges below do not overlap, so at most one branch replaces this text; it
            // stays as it is when ad is before 1926.
            string ret = "エラー";

            // 昭和
            if (1926 <= ad && 1988 >= ad)
            {
                // Showa year 1 is 1926, so ad - 1925 runs from 1 in 1926 to 63 in 1988.
                int intJapanYear = ad - 1925;
                ret = intJapanYear.ToString();
                ret = "昭和" + ret;
            }

            // 平成
            if (1989 <= ad && 2019 >= ad)
            {
                // Heisei year 1 is 1989, so 2000 - 1988 = 12. Heisei ended on 30 April 2019, and
                // every row is in March or April, so 2019 stays Heisei 31.
                ret = (ad - 1988).ToString();
                ret = "平成" + ret;
            }

            // 令和
            if (2020 <= ad)
            {
                // Reiwa year 1 is 2019, so 2020 - 2018 = 2.
                ret = (ad - 2018).ToString();
                ret = "令和" + ret;
            }

            return ret;
        }

        /// <summary>
        /// 入力チェック
        /// </summary>
        /// <returns>チェック結果</returns>
        private bool CheckInput()
        {
            // 生年月日（年）項目
            if (Regex.IsMatch(cboBirthYear.Text, "^[0-9]+$"))
            {
                // The digits-only pattern runs first, so Convert.ToInt32 never sees a sign, space
                // or full-width digit. The fields are checked in screen order, and the first
                // failure shows its message and returns false.
                if (Convert.ToInt32(cboBirthYear.Text) < 1926)
                {
                    MessageBox.Show("「生年月日（年）」項目は、1926年以上を指定して下さい。"
                        , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("「生年月日（年）」項目に半角の整数を指定して下さい。"
                    , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 生年月日（月）項目
            if (Regex.IsMatch(cboBirthMonth.Text, "^[0-9]+$"))
            {
                if (Convert.ToInt32(cboBirthMonth.Text) > 12)
                {
                    MessageBox.Show("「生年月日（月）」項目は、12以下を指定して下さい。"
                        , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("「生年月日（月）」項目に半角の整数を指定して下さい。"
                    , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 生年月日（日）項目
            if (Regex.IsMatch(cboBirthDate.Text, "^[0-9]+$"))
            {
                // The day is compared only with 31 whatever the month; GetSchoolYear uses it only
                // to tell April 1 from later April days.
                if (Convert.ToInt32(cboBirthDate.Text) > 31)
                {
                    MessageBox.Show("「生年月日（日）」項目は、31以下を指定して下さい。"
                        , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("「生年月日（日）」項目に半角の整数を指定して下さい。"
                    , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 高校浪人年数項目
            if (Regex.IsMatch(cboHighSchoolStand.Text, "^[0-9]+$"))
            {
                // Each year count is limited to 10, the same top as the combo lists, so with all
                // six counts at 10 the largest offset btnDisp_Click passes is 15 + 60 = 75.
                if (Convert.ToInt32(cboHighSchoolStand.Text) > 10)
                {
                    MessageBox.Show("「高校浪人年数」項目は、10以下を指定して下さい。"
                        , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("高校浪人年数」項目に半角の整数を指定して下さい。"
                    , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 高校へ通った年数項目
            if (Regex.IsMatch(cboHighSchool.Text, "^[0-9]+$"))
            {
                if (Convert.ToInt32(cboHighSchool.Text) > 10)
                {
                    MessageBox.Show("「高校へ通った年数」項目は、10以下を指定して下さい。"
                        , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("高校へ通った年数」項目に半角の整数を指定して下さい。"
                    , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 高校卒業後の浪人年数項目
            if (Regex.IsMatch(cboCollegeStand.Text, "^[0-9]+$"))
            {
                if (Convert.ToInt32(cboCollegeStand.Text) > 10)
                {
                    MessageBox.Show("「高校卒業後の浪人年数」項目は、10以下を指定して下さい。"
                        , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("高校卒業後の浪人年数」項目に半角の整数を指定して下さい。"
                    , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 専門学校・短期大学・大学へ通った年数項目
            if (Regex.IsMatch(cboCollegeNum.Text, "^[0-9]+$"))
            {
                if (Convert.ToInt32(cboCollegeNum.Text) > 10)
                {
                    MessageBox.Show("「専門学校・短期大学・大学へ通った年数」項目は、10以下を指定して下さい。"
                        , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("専門学校・短期大学・大学へ通った年数」項目に半角の整数を指定して下さい。"
                    , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 大学院浪人年数項目
            if (Regex.IsMatch(cboGraduateSchoolStand.Text, "^[0-9]+$"))
            {
                if (Convert.ToInt32(cboGraduateSchoolStand.Text) > 10)
                {
                    MessageBox.Show("「大学院浪人年数」項目は、10以下を指定して下さい。"
                        , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("「大学院浪人年数」項目に半角の整数を指定して下さい。"
                    , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // 大学院へ通った年数項目
            if (Regex.IsMatch(cboGraduateSchool.Text, "^[0-9]+$"))
            {
                if (Convert.ToInt32(cboGraduateSchool.Text) > 10)
                {
                    MessageBox.Show("「大学院へ通った年数」項目は、10以下を指定して下さい。"
                        , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return false;
                }
            }
            else
            {
                MessageBox.Show("大学院へ通った年数」項目に半角の整数を指定して下さい。"
                    , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }

            // Reached only when all nine checked fields pass.
            return true;
        }

        /// <summary>
        /// リスト全コピー
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        private void btnAllCopy_Click(object sender, EventArgs e)
        {
            int intRow = dgvSchoolHistory.RowCount;

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < intRow; i++)
            {
                // ColumnCount - 1 stops before the last column, the copy-button column, and no tab
                // follows column ColumnCount - 2. Each line therefore has four values and three
                // tabs, e.g. "2007\t平成19\t4月\t小学校入学".
                for (int j = 0; j < dgvSchoolHistory.ColumnCount - 1; j++)
                {
                    string strText = dgvSchoolHistory[j, i].Value.ToString();
                    // \r\n を取り除く
                    strText = strText.Replace("\r\n", "");
                    sb.Append(strText);
                    if (j != dgvSchoolHistory.ColumnCount - 2)
                        sb.Append("\t");
                }
                // Every row, the last one too, ends with CRLF.
                sb.Append("\r\n");
            }

            // With no rows the builder stays empty and the clipboard is left as it was;
            // Clipboard.SetText does not accept an empty string.
            if (sb.Length != 0)
            {
                Clipboard.SetText(sb.ToString());
            }
        }

        /// <summary>
        /// Builds the same tab-separated text as btnAllCopy_Click, but with a bare "\n" after each
        /// row. It then starts Notepad and types the text into its edit box one character at a time
        /// through posted WM_CHAR messages.
        /// </summary>
        private void btnFileOutput_Click(object sender, EventArgs e)
        {

            int intRow = dgvSchoolHistory.RowCount;

            // Checked before Notepad is started, so an empty grid opens no window.
            if (intRow <= 0)
            {
                MessageBox.Show("ファイル出力する内容がありません。"
                    , "エラー", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            StringBuilder sb = new StringBuilder();

            for (int i = 0; i < intRow; i++)
            {
                for (int j = 0; j < dgvSchoolHistory.ColumnCount-1; j++)
                {
                    string strText = dgvSchoolHistory[j, i].Value.ToString();
                    // \r\n を取り除く
                    strText = strText.Replace("\r\n", "");
                    sb.Append(strText);
                    if (j != dgvSchoolHistory.ColumnCount - 2)
                        sb.Append("\t");
                }
                sb.Append("\n");
            }


            // WaitForInputIdle blocks until Notepad's message loop is idle, so that its window
            // exists before the lookup below looks for it.
            Process p = Process.Start("Notepad.exe");
            p.WaitForInputIdle();           // プロセスのウィンドウ作成を待機する
            // 起動したプロセスのウィンドウハンドルを取得
            string className = "Notepad";
            // Of the top-level Notepad windows, whatever their titles, this takes the one whose
            // process is the Notepad started above.
            IntPtr windowHandle = IntPtr.Zero;
            // Starts at 0, which is never p.Id, so the loop makes at least one FindWindowEx call.
            int processId = 0;
            // The loop stops at a window owned by p, or when FindWindowEx returns zero after the
            // last Notepad window. Passing the previous handle back in continues the search after
            // it.
            while (processId != p.Id && (windowHandle = FindWindowEx(IntPtr.Zero, windowHandle, className, null)) != IntPtr.Zero)
                GetWindowThreadProcessId(windowHandle, out processId);

            // ウィンドウハンドルを指定して入力ボックスのウィンドウハンドル取得
            string className2 = "Edit";
            // Searches the direct children of the chosen Notepad window for the first one of class
            // "Edit"; that control receives the characters.
            IntPtr windowHandle2 = FindWindowEx(windowHandle, IntPtr.Zero, className2, null);

            const int WM_CHAR = 0x0102;     // 文字メッセージ


            // 複数文字の入力
            for (int i = 0; i < sb.Length; i++)
            {
                // Each char becomes the wParam of one WM_CHAR as its UTF-16 code. PostMessage only
                // queues the messages, so this loop can finish before Notepad has handled them
                // all.
                IntPtr c1 = new IntPtr(sb[i]);
                PostMessage(windowHandle2, WM_CHAR, c1, IntPtr.Zero);
            }

            // Close and Dispose release only this Process object; the Notepad window stays open
            // with the typed text.
            p.Close();
            p.Dispose();
        }

        /// <summary>
        /// Runs for content clicks in any cell. Button cells report the column's Text as their
        /// Value because UseColumnTextForButtonValue is set in the designer, so the "コピー" test
        /// matches clicks on the copy buttons.
        /// </summary>
        private void dgvSchoolHistory_CellContentClick(object sender, DataGridViewCellEventArgs e)
        {
            DataGridView dgvBase = (DataGridView)sender;
            if (dgvBase.CurrentCell.Value.ToString() == "コピー")
            {
                StringBuilder sb = new StringBuilder();

                for (int j = 0; j < dgvSchoolHistory.ColumnCount - 1; j++)
                {
                    // e.RowIndex picks the row of the clicked button; the line is built like one
                    // line of btnAllCopy_Click but without a trailing CRLF.
                    string strText = dgvSchoolHistory[j, e.RowIndex].Value.ToString();
                    // \r\n を取り除く
                    strText = strText.Replace("\r\n", "");
                    sb.Append(strText);
                    if (j != dgvSchoolHistory.ColumnCount - 2)
                        sb.Append("\t");
                }

                if (sb.Length != 0)
                {
                    Clipboard.SetText(sb.ToString());
                }
            }
        }
    }
}
