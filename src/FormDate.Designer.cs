namespace SDC
{
	partial class FormDate
	{
		private System.ComponentModel.IContainer components = null;

		private System.Windows.Forms.TableLayoutPanel tableDate;
		private System.Windows.Forms.Label labDots;
		private System.Windows.Forms.Label labYear1;
		private System.Windows.Forms.Label labMin1;
		private System.Windows.Forms.Label labMonth0;
		private System.Windows.Forms.Label labSpc2;
		private System.Windows.Forms.Label labDash;
		private System.Windows.Forms.Label labY;
		private System.Windows.Forms.Label labYear0;
		private System.Windows.Forms.Label labMin0;
		private System.Windows.Forms.Label labDay0;
		private System.Windows.Forms.Label labSpc1;
		private System.Windows.Forms.Label labMonth1;
		private System.Windows.Forms.Label labHour1;
		private System.Windows.Forms.Label labHour0;
		private System.Windows.Forms.Label labDay1;
		private System.Windows.Forms.Label labDate;
		private System.Windows.Forms.Label labYear;
		private System.Windows.Forms.Label labTime;
		private System.Windows.Forms.TableLayoutPanel tableMain;
		private System.Windows.Forms.Label labStatus;
		private System.Windows.Forms.Button btnHotkey;
		private System.Windows.Forms.Button btnDisable;
		private System.Windows.Forms.Button btnAbout;
		private System.Windows.Forms.Label labSec;
		private System.Windows.Forms.Label labSec0;
		private System.Windows.Forms.Label labSec1;
		private System.Windows.Forms.Label labSpc3;
		private System.Windows.Forms.Button btnSet;
		protected override void Dispose(bool disposing)
		{
			// Clean up any resources being used.
			if (disposing && (components != null))
				components.Dispose();
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            this.tableDate = new System.Windows.Forms.TableLayoutPanel();
            this.labSec = new System.Windows.Forms.Label();
            this.labYear = new System.Windows.Forms.Label();
            this.labTime = new System.Windows.Forms.Label();
            this.labDate = new System.Windows.Forms.Label();
            this.labSpc1 = new System.Windows.Forms.Label();
            this.labMonth1 = new System.Windows.Forms.Label();
            this.labHour1 = new System.Windows.Forms.Label();
            this.labHour0 = new System.Windows.Forms.Label();
            this.labDay1 = new System.Windows.Forms.Label();
            this.labDay0 = new System.Windows.Forms.Label();
            this.labMonth0 = new System.Windows.Forms.Label();
            this.labDash = new System.Windows.Forms.Label();
            this.labMin0 = new System.Windows.Forms.Label();
            this.labSpc2 = new System.Windows.Forms.Label();
            this.labY = new System.Windows.Forms.Label();
            this.labDots = new System.Windows.Forms.Label();
            this.labYear1 = new System.Windows.Forms.Label();
            this.labYear0 = new System.Windows.Forms.Label();
            this.labMin1 = new System.Windows.Forms.Label();
            this.labSec0 = new System.Windows.Forms.Label();
            this.labSec1 = new System.Windows.Forms.Label();
            this.labSpc3 = new System.Windows.Forms.Label();
            this.tableMain = new System.Windows.Forms.TableLayoutPanel();
            this.labStatus = new System.Windows.Forms.Label();
            this.btnHotkey = new System.Windows.Forms.Button();
            this.btnDisable = new System.Windows.Forms.Button();
            this.btnAbout = new System.Windows.Forms.Button();
            this.btnSet = new System.Windows.Forms.Button();
            this.tableDate.SuspendLayout();
            this.tableMain.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableDate
            // 
            this.tableDate.AutoSize = true;
            this.tableDate.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableDate.BackColor = System.Drawing.Color.White;
            this.tableDate.ColumnCount = 18;
            this.tableMain.SetColumnSpan(this.tableDate, 5);
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableDate.Controls.Add(this.labSec, 15, 0);
            this.tableDate.Controls.Add(this.labYear, 13, 0);
            this.tableDate.Controls.Add(this.labTime, 6, 0);
            this.tableDate.Controls.Add(this.labDate, 0, 0);
            this.tableDate.Controls.Add(this.labSpc1, 5, 1);
            this.tableDate.Controls.Add(this.labMonth1, 4, 1);
            this.tableDate.Controls.Add(this.labHour1, 7, 1);
            this.tableDate.Controls.Add(this.labHour0, 6, 1);
            this.tableDate.Controls.Add(this.labDay1, 1, 1);
            this.tableDate.Controls.Add(this.labDay0, 0, 1);
            this.tableDate.Controls.Add(this.labMonth0, 3, 1);
            this.tableDate.Controls.Add(this.labDash, 2, 1);
            this.tableDate.Controls.Add(this.labMin0, 9, 1);
            this.tableDate.Controls.Add(this.labSpc2, 11, 1);
            this.tableDate.Controls.Add(this.labY, 12, 1);
            this.tableDate.Controls.Add(this.labDots, 8, 1);
            this.tableDate.Controls.Add(this.labYear1, 14, 1);
            this.tableDate.Controls.Add(this.labYear0, 13, 1);
            this.tableDate.Controls.Add(this.labMin1, 10, 1);
            this.tableDate.Controls.Add(this.labSec0, 16, 1);
            this.tableDate.Controls.Add(this.labSec1, 17, 1);
            this.tableDate.Controls.Add(this.labSpc3, 15, 1);
            this.tableDate.Location = new System.Drawing.Point(0, 72);
            this.tableDate.Margin = new System.Windows.Forms.Padding(0, 30, 0, 30);
            this.tableDate.Name = "tableDate";
            this.tableDate.Padding = new System.Windows.Forms.Padding(10);
            this.tableDate.RowCount = 2;
            this.tableDate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDate.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableDate.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableDate.Size = new System.Drawing.Size(392, 70);
            this.tableDate.TabIndex = 0;
            // 
            // labSec
            // 
            this.labSec.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.labSec.AutoSize = true;
            this.tableDate.SetColumnSpan(this.labSec, 3);
            this.labSec.Location = new System.Drawing.Point(313, 10);
            this.labSec.Margin = new System.Windows.Forms.Padding(0, 0, 5, 0);
            this.labSec.Name = "labSec";
            this.labSec.Size = new System.Drawing.Size(64, 20);
            this.labSec.TabIndex = 19;
            this.labSec.Text = "Second";
            // 
            // labYear
            // 
            this.labYear.AutoSize = true;
            this.tableDate.SetColumnSpan(this.labYear, 2);
            this.labYear.Location = new System.Drawing.Point(270, 10);
            this.labYear.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labYear.Name = "labYear";
            this.labYear.Size = new System.Drawing.Size(43, 20);
            this.labYear.TabIndex = 18;
            this.labYear.Text = "Year";
            // 
            // labTime
            // 
            this.labTime.AutoSize = true;
            this.tableDate.SetColumnSpan(this.labTime, 5);
            this.labTime.Location = new System.Drawing.Point(132, 10);
            this.labTime.Margin = new System.Windows.Forms.Padding(5, 0, 0, 0);
            this.labTime.Name = "labTime";
            this.labTime.Size = new System.Drawing.Size(104, 20);
            this.labTime.TabIndex = 17;
            this.labTime.Text = "Hour : Minute";
            // 
            // labDate
            // 
            this.labDate.AutoSize = true;
            this.tableDate.SetColumnSpan(this.labDate, 5);
            this.labDate.Location = new System.Drawing.Point(15, 10);
            this.labDate.Margin = new System.Windows.Forms.Padding(5, 0, 0, 10);
            this.labDate.Name = "labDate";
            this.labDate.Size = new System.Drawing.Size(95, 20);
            this.labDate.TabIndex = 16;
            this.labDate.Text = "Day - Month";
            // 
            // labSpc1
            // 
            this.labSpc1.AutoSize = true;
            this.labSpc1.Location = new System.Drawing.Point(110, 40);
            this.labSpc1.Margin = new System.Windows.Forms.Padding(0);
            this.labSpc1.Name = "labSpc1";
            this.labSpc1.Size = new System.Drawing.Size(17, 20);
            this.labSpc1.TabIndex = 15;
            this.labSpc1.Text = "  ";
            // 
            // labMonth1
            // 
            this.labMonth1.AutoSize = true;
            this.labMonth1.Location = new System.Drawing.Point(78, 40);
            this.labMonth1.Margin = new System.Windows.Forms.Padding(0);
            this.labMonth1.Name = "labMonth1";
            this.labMonth1.Size = new System.Drawing.Size(18, 20);
            this.labMonth1.TabIndex = 14;
            this.labMonth1.Text = "0";
            this.labMonth1.Click += new System.EventHandler(this.labMonth1_Click);
            // 
            // labHour1
            // 
            this.labHour1.AutoSize = true;
            this.labHour1.Location = new System.Drawing.Point(145, 40);
            this.labHour1.Margin = new System.Windows.Forms.Padding(0);
            this.labHour1.Name = "labHour1";
            this.labHour1.Size = new System.Drawing.Size(18, 20);
            this.labHour1.TabIndex = 13;
            this.labHour1.Text = "0";
            this.labHour1.Click += new System.EventHandler(this.labHour1_Click);
            // 
            // labHour0
            // 
            this.labHour0.AutoSize = true;
            this.labHour0.Location = new System.Drawing.Point(127, 40);
            this.labHour0.Margin = new System.Windows.Forms.Padding(0);
            this.labHour0.Name = "labHour0";
            this.labHour0.Size = new System.Drawing.Size(18, 20);
            this.labHour0.TabIndex = 12;
            this.labHour0.Text = "0";
            this.labHour0.Click += new System.EventHandler(this.labHour0_Click);
            // 
            // labDay1
            // 
            this.labDay1.AutoSize = true;
            this.labDay1.Location = new System.Drawing.Point(28, 40);
            this.labDay1.Margin = new System.Windows.Forms.Padding(0);
            this.labDay1.Name = "labDay1";
            this.labDay1.Size = new System.Drawing.Size(18, 20);
            this.labDay1.TabIndex = 10;
            this.labDay1.Text = "0";
            this.labDay1.Click += new System.EventHandler(this.labDay1_Click);
            // 
            // labDay0
            // 
            this.labDay0.AutoSize = true;
            this.labDay0.Location = new System.Drawing.Point(10, 40);
            this.labDay0.Margin = new System.Windows.Forms.Padding(0);
            this.labDay0.Name = "labDay0";
            this.labDay0.Size = new System.Drawing.Size(18, 20);
            this.labDay0.TabIndex = 9;
            this.labDay0.Text = "0";
            this.labDay0.Click += new System.EventHandler(this.labDay0_Click);
            // 
            // labMonth0
            // 
            this.labMonth0.AutoSize = true;
            this.labMonth0.Location = new System.Drawing.Point(60, 40);
            this.labMonth0.Margin = new System.Windows.Forms.Padding(0);
            this.labMonth0.Name = "labMonth0";
            this.labMonth0.Size = new System.Drawing.Size(18, 20);
            this.labMonth0.TabIndex = 6;
            this.labMonth0.Text = "0";
            this.labMonth0.Click += new System.EventHandler(this.labMonth0_Click);
            // 
            // labDash
            // 
            this.labDash.AutoSize = true;
            this.labDash.Location = new System.Drawing.Point(46, 40);
            this.labDash.Margin = new System.Windows.Forms.Padding(0);
            this.labDash.Name = "labDash";
            this.labDash.Size = new System.Drawing.Size(14, 20);
            this.labDash.TabIndex = 4;
            this.labDash.Text = "-";
            // 
            // labMin0
            // 
            this.labMin0.AutoSize = true;
            this.labMin0.Location = new System.Drawing.Point(176, 40);
            this.labMin0.Margin = new System.Windows.Forms.Padding(0);
            this.labMin0.Name = "labMin0";
            this.labMin0.Size = new System.Drawing.Size(18, 20);
            this.labMin0.TabIndex = 1;
            this.labMin0.Text = "0";
            this.labMin0.Click += new System.EventHandler(this.labMin0_Click);
            // 
            // labSpc2
            // 
            this.labSpc2.AutoSize = true;
            this.labSpc2.Location = new System.Drawing.Point(236, 40);
            this.labSpc2.Margin = new System.Windows.Forms.Padding(0);
            this.labSpc2.Name = "labSpc2";
            this.labSpc2.Size = new System.Drawing.Size(17, 20);
            this.labSpc2.TabIndex = 5;
            this.labSpc2.Text = "  ";
            // 
            // labY
            // 
            this.labY.AutoSize = true;
            this.labY.Location = new System.Drawing.Point(253, 40);
            this.labY.Margin = new System.Windows.Forms.Padding(0);
            this.labY.Name = "labY";
            this.labY.Size = new System.Drawing.Size(12, 20);
            this.labY.TabIndex = 3;
            this.labY.Text = "\'";
            // 
            // labDots
            // 
            this.labDots.AutoSize = true;
            this.labDots.Location = new System.Drawing.Point(163, 40);
            this.labDots.Margin = new System.Windows.Forms.Padding(0);
            this.labDots.Name = "labDots";
            this.labDots.Size = new System.Drawing.Size(13, 20);
            this.labDots.TabIndex = 0;
            this.labDots.Text = ":";
            // 
            // labYear1
            // 
            this.labYear1.AutoSize = true;
            this.labYear1.Location = new System.Drawing.Point(283, 40);
            this.labYear1.Margin = new System.Windows.Forms.Padding(0);
            this.labYear1.Name = "labYear1";
            this.labYear1.Size = new System.Drawing.Size(18, 20);
            this.labYear1.TabIndex = 8;
            this.labYear1.Text = "0";
            this.labYear1.Click += new System.EventHandler(this.labYear1_Click);
            // 
            // labYear0
            // 
            this.labYear0.AutoSize = true;
            this.labYear0.Location = new System.Drawing.Point(265, 40);
            this.labYear0.Margin = new System.Windows.Forms.Padding(0);
            this.labYear0.Name = "labYear0";
            this.labYear0.Size = new System.Drawing.Size(18, 20);
            this.labYear0.TabIndex = 2;
            this.labYear0.Text = "0";
            this.labYear0.Click += new System.EventHandler(this.labYear0_Click);
            // 
            // labMin1
            // 
            this.labMin1.AutoSize = true;
            this.labMin1.Location = new System.Drawing.Point(194, 40);
            this.labMin1.Margin = new System.Windows.Forms.Padding(0);
            this.labMin1.Name = "labMin1";
            this.labMin1.Size = new System.Drawing.Size(18, 20);
            this.labMin1.TabIndex = 7;
            this.labMin1.Text = "0";
            this.labMin1.Click += new System.EventHandler(this.labMin1_Click);
            // 
            // labSec0
            // 
            this.labSec0.AutoSize = true;
            this.labSec0.Location = new System.Drawing.Point(330, 40);
            this.labSec0.Margin = new System.Windows.Forms.Padding(0);
            this.labSec0.Name = "labSec0";
            this.labSec0.Size = new System.Drawing.Size(18, 20);
            this.labSec0.TabIndex = 8;
            this.labSec0.Text = "0";
            this.labSec0.Click += new System.EventHandler(this.labSec0_Click);
            // 
            // labSec1
            // 
            this.labSec1.AutoSize = true;
            this.labSec1.Location = new System.Drawing.Point(348, 40);
            this.labSec1.Margin = new System.Windows.Forms.Padding(0);
            this.labSec1.Name = "labSec1";
            this.labSec1.Size = new System.Drawing.Size(18, 20);
            this.labSec1.TabIndex = 8;
            this.labSec1.Text = "0";
            this.labSec1.Click += new System.EventHandler(this.labSec1_Click);
            // 
            // labSpc3
            // 
            this.labSpc3.AutoSize = true;
            this.labSpc3.Location = new System.Drawing.Point(313, 40);
            this.labSpc3.Margin = new System.Windows.Forms.Padding(0);
            this.labSpc3.Name = "labSpc3";
            this.labSpc3.Size = new System.Drawing.Size(17, 20);
            this.labSpc3.TabIndex = 15;
            this.labSpc3.Text = "  ";
            // 
            // tableMain
            // 
            this.tableMain.AutoSize = true;
            this.tableMain.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.tableMain.BackColor = System.Drawing.Color.Transparent;
            this.tableMain.ColumnCount = 5;
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableMain.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle());
            this.tableMain.Controls.Add(this.tableDate, 0, 1);
            this.tableMain.Controls.Add(this.labStatus, 0, 2);
            this.tableMain.Controls.Add(this.btnHotkey, 0, 0);
            this.tableMain.Controls.Add(this.btnDisable, 1, 0);
            this.tableMain.Controls.Add(this.btnAbout, 4, 0);
            this.tableMain.Controls.Add(this.btnSet, 3, 0);
            this.tableMain.Location = new System.Drawing.Point(33, 8);
            this.tableMain.Name = "tableMain";
            this.tableMain.RowCount = 3;
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableMain.Size = new System.Drawing.Size(465, 192);
            this.tableMain.TabIndex = 1;
            // 
            // labStatus
            // 
            this.labStatus.AutoSize = true;
            this.tableMain.SetColumnSpan(this.labStatus, 5);
            this.labStatus.Location = new System.Drawing.Point(3, 172);
            this.labStatus.Name = "labStatus";
            this.labStatus.Size = new System.Drawing.Size(459, 20);
            this.labStatus.TabIndex = 1;
            this.labStatus.Text = "Type date/time then press Enter to set. Close window to restore.";
            // 
            // btnHotkey
            // 
            this.btnHotkey.AutoSize = true;
            this.btnHotkey.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnHotkey.BackColor = System.Drawing.Color.White;
            this.btnHotkey.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnHotkey.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnHotkey.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnHotkey.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnHotkey.Location = new System.Drawing.Point(3, 3);
            this.btnHotkey.Name = "btnHotkey";
            this.btnHotkey.Padding = new System.Windows.Forms.Padding(2);
            this.btnHotkey.Size = new System.Drawing.Size(101, 36);
            this.btnHotkey.TabIndex = 0;
            this.btnHotkey.TabStop = false;
            this.btnHotkey.Text = "Set hotkey";
            this.btnHotkey.UseVisualStyleBackColor = false;
            this.btnHotkey.Click += new System.EventHandler(this.btnHotkey_Click);
            // 
            // btnDisable
            // 
            this.btnDisable.AutoSize = true;
            this.btnDisable.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnDisable.BackColor = System.Drawing.Color.White;
            this.btnDisable.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnDisable.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnDisable.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnDisable.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnDisable.Location = new System.Drawing.Point(110, 3);
            this.btnDisable.Name = "btnDisable";
            this.btnDisable.Padding = new System.Windows.Forms.Padding(2);
            this.btnDisable.Size = new System.Drawing.Size(78, 36);
            this.btnDisable.TabIndex = 1;
            this.btnDisable.TabStop = false;
            this.btnDisable.Text = "Disable";
            this.btnDisable.UseVisualStyleBackColor = false;
            this.btnDisable.Click += new System.EventHandler(this.btnDisable_Click);
            // 
            // btnAbout
            // 
            this.btnAbout.AutoSize = true;
            this.btnAbout.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnAbout.BackColor = System.Drawing.Color.White;
            this.btnAbout.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnAbout.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnAbout.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnAbout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnAbout.Location = new System.Drawing.Point(394, 3);
            this.btnAbout.Name = "btnAbout";
            this.btnAbout.Padding = new System.Windows.Forms.Padding(2);
            this.btnAbout.Size = new System.Drawing.Size(68, 36);
            this.btnAbout.TabIndex = 3;
            this.btnAbout.TabStop = false;
            this.btnAbout.Text = "About";
            this.btnAbout.UseVisualStyleBackColor = false;
            this.btnAbout.Click += new System.EventHandler(this.btnAbout_Click);
            // 
            // btnSet
            // 
            this.btnSet.AutoSize = true;
            this.btnSet.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.btnSet.BackColor = System.Drawing.Color.White;
            this.btnSet.FlatAppearance.BorderColor = System.Drawing.Color.Black;
            this.btnSet.FlatAppearance.MouseDownBackColor = System.Drawing.Color.White;
            this.btnSet.FlatAppearance.MouseOverBackColor = System.Drawing.Color.AliceBlue;
            this.btnSet.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.btnSet.Location = new System.Drawing.Point(229, 3);
            this.btnSet.Name = "btnSet";
            this.btnSet.Padding = new System.Windows.Forms.Padding(2);
            this.btnSet.Size = new System.Drawing.Size(159, 36);
            this.btnSet.TabIndex = 2;
            this.btnSet.TabStop = false;
            this.btnSet.Text = "Set time and lock it";
            this.btnSet.UseVisualStyleBackColor = false;
            this.btnSet.Click += new System.EventHandler(this.btnSet_Click);
            // 
            // FormDate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(9F, 20F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.AutoSize = true;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.BackColor = System.Drawing.Color.CornflowerBlue;
            this.ClientSize = new System.Drawing.Size(775, 382);
            this.Controls.Add(this.tableMain);
            this.DoubleBuffered = true;
            this.ForeColor = System.Drawing.Color.Black;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.Name = "FormDate";
            this.Padding = new System.Windows.Forms.Padding(20, 5, 20, 10);
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "SystemDateChanger";
            this.Deactivate += new System.EventHandler(this.FormDate_Deactivate);
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.FormDate_FormClosing);
            this.Shown += new System.EventHandler(this.FormDate_Shown);
            this.LocationChanged += new System.EventHandler(this.FormDate_LocationChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormDate_KeyDown);
            this.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.FormDate_KeyPress);
            this.tableDate.ResumeLayout(false);
            this.tableDate.PerformLayout();
            this.tableMain.ResumeLayout(false);
            this.tableMain.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();

        }
		#endregion
	}
}
