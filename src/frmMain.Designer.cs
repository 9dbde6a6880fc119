namespace SchoolHistory
{
    partial class frmMain
    {
        /// <summary>
        /// 必要なデザイナー変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースを破棄する場合は true を指定し、その他の場合は false を指定します。</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows フォーム デザイナーで生成されたコード

        /// <summary>
        /// デザイナー サポートに必要なメソッドです。このメソッドの内容を
        /// コード エディターで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmMain));
            this.cboBirthYear = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.cboBirthMonth = new System.Windows.Forms.ComboBox();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.cboBirthDate = new System.Windows.Forms.ComboBox();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.cboHighSchoolStand = new System.Windows.Forms.ComboBox();
            this.label7 = new System.Windows.Forms.Label();
            this.cboHighSchool = new System.Windows.Forms.ComboBox();
            this.label8 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cboCollegeStand = new System.Windows.Forms.ComboBox();
            this.label10 = new System.Windows.Forms.Label();
            this.label11 = new System.Windows.Forms.Label();
            this.cboCollegeNum = new System.Windows.Forms.ComboBox();
            this.label12 = new System.Windows.Forms.Label();
            this.cboGraduateSchoolStand = new System.Windows.Forms.ComboBox();
            this.label14 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.cboGraduateSchool = new System.Windows.Forms.ComboBox();
            this.label16 = new System.Windows.Forms.Label();
            this.dgvSchoolHistory = new System.Windows.Forms.DataGridView();
            this.colAD = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colJapanYear = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colMonth = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colSchoolHistory = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.colBtnCopy = new System.Windows.Forms.DataGridViewButtonColumn();
            this.panel1 = new System.Windows.Forms.Panel();
            this.webBrowser1 = new System.Windows.Forms.WebBrowser();
            this.cboCollegeSymbol = new System.Windows.Forms.ComboBox();
            this.btnDisp = new System.Windows.Forms.Button();
            this.btnAllCopy = new System.Windows.Forms.Button();
            this.btnFileOutput = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvSchoolHistory)).BeginInit();
            this.panel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // cboBirthYear
            // 
            this.cboBirthYear.FormattingEnabled = true;
            this.cboBirthYear.Location = new System.Drawing.Point(14, 24);
            this.cboBirthYear.Name = "cboBirthYear";
            this.cboBirthYear.Size = new System.Drawing.Size(51, 20);
            this.cboBirthYear.TabIndex = 0;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 9);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(151, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "・生年月日を指定してください。";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(71, 27);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 2;
            this.label2.Text = "年";
            // 
            // cboBirthMonth
            // 
            this.cboBirthMonth.FormattingEnabled = true;
            this.cboBirthMonth.Location = new System.Drawing.Point(94, 24);
            this.cboBirthMonth.Name = "cboBirthMonth";
            this.cboBirthMonth.Size = new System.Drawing.Size(51, 20);
            this.cboBirthMonth.TabIndex = 1;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(151, 27);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(17, 12);
            this.label3.TabIndex = 4;
            this.label3.Text = "月";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(231, 27);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(17, 12);
            this.label4.TabIndex = 6;
            this.label4.Text = "日";
            // 
            // cboBirthDate
            // 
            this.cboBirthDate.FormattingEnabled = true;
            this.cboBirthDate.Location = new System.Drawing.Point(174, 24);
            this.cboBirthDate.Name = "cboBirthDate";
            this.cboBirthDate.Size = new System.Drawing.Size(51, 20);
            this.cboBirthDate.TabIndex = 2;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(8, 56);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(83, 12);
            this.label5.TabIndex = 7;
            this.label5.Text = "・高校浪人年数";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(71, 74);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(17, 12);
            this.label6.TabIndex = 9;
            this.label6.Text = "年";
            // 
            // cboHighSchoolStand
            // 
            this.cboHighSchoolStand.FormattingEnabled = true;
            this.cboHighSchoolStand.Location = new System.Drawing.Point(14, 71);
            this.cboHighSchoolStand.Name = "cboHighSchoolStand";
            this.cboHighSchoolStand.Size = new System.Drawing.Size(51, 20);
            this.cboHighSchoolStand.TabIndex = 3;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(71, 117);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(17, 12);
            this.label7.TabIndex = 12;
            this.label7.Text = "年";
            // 
            // cboHighSchool
            // 
            this.cboHighSchool.FormattingEnabled = true;
            this.cboHighSchool.Location = new System.Drawing.Point(14, 114);
            this.cboHighSchool.Name = "cboHighSchool";
            this.cboHighSchool.Size = new System.Drawing.Size(51, 20);
            this.cboHighSchool.TabIndex = 4;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(8, 99);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(98, 12);
            this.label8.TabIndex = 10;
            this.label8.Text = "・高校へ通った年数";
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(71, 164);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(17, 12);
            this.label9.TabIndex = 15;
            this.label9.Text = "年";
            // 
            // cboCollegeStand
            // 
            this.cboCollegeStand.FormattingEnabled = true;
            this.cboCollegeStand.Location = new System.Drawing.Point(14, 161);
            this.cboCollegeStand.Name = "cboCollegeStand";
            this.cboCollegeStand.Size = new System.Drawing.Size(51, 20);
            this.cboCollegeStand.TabIndex = 5;
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(8, 146);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(129, 12);
            this.label10.TabIndex = 13;
            this.label10.Text = "・高校卒業後の浪人年数";
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Location = new System.Drawing.Point(151, 212);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(17, 12);
            this.label11.TabIndex = 18;
            this.label11.Text = "年";
            // 
            // cboCollegeNum
            // 
            this.cboCollegeNum.FormattingEnabled = true;
            this.cboCollegeNum.Location = new System.Drawing.Point(94, 209);
            this.cboCollegeNum.Name = "cboCollegeNum";
            this.cboCollegeNum.Size = new System.Drawing.Size(51, 20);
            this.cboCollegeNum.TabIndex = 7;
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Location = new System.Drawing.Point(8, 194);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(206, 12);
            this.label12.TabIndex = 16;
            this.label12.Text = "・専門学校・短期大学・大学へ通った年数";
            // 
            // cboGraduateSchoolStand
            // 
            this.cboGraduateSchoolStand.FormattingEnabled = true;
            this.cboGraduateSchoolStand.Location = new System.Drawing.Point(14, 256);
            this.cboGraduateSchoolStand.Name = "cboGraduateSchoolStand";
            this.cboGraduateSchoolStand.Size = new System.Drawing.Size(51, 20);
            this.cboGraduateSchoolStand.TabIndex = 8;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Location = new System.Drawing.Point(8, 241);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(95, 12);
            this.label14.TabIndex = 19;
            this.label14.Text = "・大学院浪人年数";
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Location = new System.Drawing.Point(71, 259);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(17, 12);
            this.label13.TabIndex = 21;
            this.label13.Text = "年";
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Location = new System.Drawing.Point(71, 307);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(17, 12);
            this.label15.TabIndex = 24;
            this.label15.Text = "年";
            // 
            // cboGraduateSchool
            // 
            this.cboGraduateSchool.FormattingEnabled = true;
            this.cboGraduateSchool.Location = new System.Drawing.Point(14, 304);
            this.cboGraduateSchool.Name = "cboGraduateSchool";
            this.cboGraduateSchool.Size = new System.Drawing.Size(51, 20);
            this.cboGraduateSchool.TabIndex = 9;
            // 
            // label16
            // 
            this.label16.AutoSize = true;
            this.label16.Location = new System.Drawing.Point(8, 289);
            this.label16.Name = "label16";
            this.label16.Size = new System.Drawing.Size(110, 12);
            this.label16.TabIndex = 22;
            this.label16.Text = "・大学院へ通った年数";
            // 
            // dgvSchoolHistory
            // 
            this.dgvSchoolHistory.AllowUserToAddRows = false;
            this.dgvSchoolHistory.AllowUserToDeleteRows = false;
            dataGridViewCellStyle1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(192)))));
            this.dgvSchoolHistory.AlternatingRowsDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvSchoolHistory.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvSchoolHistory.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.colAD,
            this.colJapanYear,
            this.colMonth,
            this.colSchoolHistory,
            this.colBtnCopy});
            this.dgvSchoolHistory.Location = new System.Drawing.Point(255, 9);
            this.dgvSchoolHistory.Name = "dgvSchoolHistory";
            this.dgvSchoolHistory.RowHeadersVisible = false;
            this.dgvSchoolHistory.RowTemplate.Height = 21;
            this.dgvSchoolHistory.Size = new System.Drawing.Size(392, 282);
            this.dgvSchoolHistory.TabIndex = 25;
            this.dgvSchoolHistory.TabStop = false;
            this.dgvSchoolHistory.CellContentClick += new System.Windows.Forms.DataGridViewCellEventHandler(this.dgvSchoolHistory_CellContentClick);
            // 
            // colAD
            // 
            this.colAD.HeaderText = "西暦";
            this.colAD.Name = "colAD";
            this.colAD.Width = 70;
            // 
            // colJapanYear
            // 
            this.colJapanYear.HeaderText = "和暦";
            this.colJapanYear.Name = "colJapanYear";
            this.colJapanYear.Width = 70;
            // 
            // colMonth
            // 
            this.colMonth.HeaderText = "月";
            this.colMonth.Name = "colMonth";
            this.colMonth.Width = 70;
            // 
            // colSchoolHistory
            // 
            this.colSchoolHistory.HeaderText = "入学・卒業";
            this.colSchoolHistory.Name = "colSchoolHistory";
            // 
            // colBtnCopy
            // 
            this.colBtnCopy.HeaderText = "";
            this.colBtnCopy.Name = "colBtnCopy";
            this.colBtnCopy.Text = "コピー";
            this.colBtnCopy.UseColumnTextForButtonValue = true;
            this.colBtnCopy.Width = 50;
            // 
            // panel1
            // 
            this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panel1.Controls.Add(this.webBrowser1);
            this.panel1.Location = new System.Drawing.Point(14, 331);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(633, 122);
            this.panel1.TabIndex = 26;
            // 
            // webBrowser1
            // 
            this.webBrowser1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.webBrowser1.Location = new System.Drawing.Point(0, 0);
            this.webBrowser1.MinimumSize = new System.Drawing.Size(20, 20);
            this.webBrowser1.Name = "webBrowser1";
            this.webBrowser1.Size = new System.Drawing.Size(631, 120);
            this.webBrowser1.TabIndex = 15;
            this.webBrowser1.TabStop = false;
            this.webBrowser1.Url = new System.Uri("http://telveRio.example/SchoolHistory/ListSchoolHistory.php", System.UriKind.Absolute);
            // 
            // cboCollegeSymbol
            // 
            this.cboCollegeSymbol.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cboCollegeSymbol.FormattingEnabled = true;
            this.cboCollegeSymbol.Location = new System.Drawing.Point(14, 209);
            this.cboCollegeSymbol.Name = "cboCollegeSymbol";
            this.cboCollegeSymbol.Size = new System.Drawing.Size(74, 20);
            this.cboCollegeSymbol.TabIndex = 6;
            // 
            // btnDisp
            // 
            this.btnDisp.Location = new System.Drawing.Point(173, 301);
            this.btnDisp.Name = "btnDisp";
            this.btnDisp.Size = new System.Drawing.Size(75, 23);
            this.btnDisp.TabIndex = 10;
            this.btnDisp.Text = "表示";
            this.btnDisp.UseVisualStyleBackColor = true;
            this.btnDisp.Click += new System.EventHandler(this.btnDisp_Click);
            // 
            // btnAllCopy
            // 
            this.btnAllCopy.Location = new System.Drawing.Point(448, 302);
            this.btnAllCopy.Name = "btnAllCopy";
            this.btnAllCopy.Size = new System.Drawing.Size(200, 23);
            this.btnAllCopy.TabIndex = 27;
            this.btnAllCopy.Text = "リストの文字をクリップボードへコピー";
            this.btnAllCopy.UseVisualStyleBackColor = true;
            this.btnAllCopy.Click += new System.EventHandler(this.btnAllCopy_Click);
            // 
            // btnFileOutput
            // 
            this.btnFileOutput.Location = new System.Drawing.Point(368, 302);
            this.btnFileOutput.Name = "btnFileOutput";
            this.btnFileOutput.Size = new System.Drawing.Size(74, 23);
            this.btnFileOutput.TabIndex = 28;
            this.btnFileOutput.Text = "ファイル出力";
            this.btnFileOutput.UseVisualStyleBackColor = true;
            this.btnFileOutput.Click += new System.EventHandler(this.btnFileOutput_Click);
            // 
            // frmMain
            // 
            this.AcceptButton = this.btnDisp;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.ClientSize = new System.Drawing.Size(663, 469);
            this.Controls.Add(this.btnFileOutput);
            this.Controls.Add(this.btnAllCopy);
            this.Controls.Add(this.btnDisp);
            this.Controls.Add(this.cboCollegeSymbol);
            this.Controls.Add(this.panel1);
            this.Controls.Add(this.dgvSchoolHistory);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.cboGraduateSchool);
            this.Controls.Add(this.label16);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.cboGraduateSchoolStand);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.label11);
            this.Controls.Add(this.cboCollegeNum);
            this.Controls.Add(this.label12);
            this.Controls.Add(this.label9);
            this.Controls.Add(this.cboCollegeStand);
            this.Controls.Add(this.label10);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.cboHighSchool);
            this.Controls.Add(this.label8);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.cboHighSchoolStand);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.cboBirthDate);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.cboBirthMonth);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.cboBirthYear);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.MaximizeBox = false;
            this.Name = "frmMain";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "経歴書に書く入学と卒業年度を自動計算 Ver1.09";
            this.Load += new System.EventHandler(this.frmMain_Load);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.frmMain_FormClosing);
            ((System.ComponentModel.ISupportInitialize)(this.dgvSchoolHistory)).EndInit();
            this.panel1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.ComboBox cboBirthYear;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.ComboBox cboBirthMonth;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.ComboBox cboBirthDate;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.ComboBox cboHighSchoolStand;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.ComboBox cboHighSchool;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cboCollegeStand;
        private System.Windows.Forms.Label label10;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.ComboBox cboCollegeNum;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.ComboBox cboGraduateSchoolStand;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.ComboBox cboGraduateSchool;
        private System.Windows.Forms.Label label16;
        private System.Windows.Forms.DataGridView dgvSchoolHistory;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.WebBrowser webBrowser1;
        private System.Windows.Forms.ComboBox cboCollegeSymbol;
        private System.Windows.Forms.Button btnDisp;
        private System.Windows.Forms.Button btnAllCopy;
        private System.Windows.Forms.Button btnFileOutput;
        private System.Windows.Forms.DataGridViewTextBoxColumn colAD;
        private System.Windows.Forms.DataGridViewTextBoxColumn colJapanYear;
        private System.Windows.Forms.DataGridViewTextBoxColumn colMonth;
        private System.Windows.Forms.DataGridViewTextBoxColumn colSchoolHistory;
        private System.Windows.Forms.DataGridViewButtonColumn colBtnCopy;
    }
}
