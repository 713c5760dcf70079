/*
 * Shows the shared sample slot table, dsInterface.sampleLocations, ten rows at a time, lets the
 * user add wave files, open a properties window per slot, and save or load the slot list as XML.
 * The scroll bar's Value is the slot index shown in the top row, and its ValueChanged handler
 * repaints all ten rows from the array. Every added file, whether picked in the dialog or read
 * from a setup file, goes through loadSample. That method puts the name in the first empty slot
 * and asks dsInterface.loadSample to load it. On an error it clears the slot; on success it
 * updates the matching row or scrolls so the slot comes into view. Loading a setup does not clear
 * the table first, so stored samples fill whatever slots are still empty.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlroVik
{
	/// <summary>
	/// Summary description for frmSamples.
	/// </summary>
	public class frmSamples : System.Windows.Forms.Form
	{
		/// <summary>
		/// Holds every row, button and the scroll bar, so they all sit in one box on the black
		/// form.
		/// </summary>
		private System.Windows.Forms.GroupBox groupBoxManage;
		/// <summary>
		/// Each row k (1 to 10) is made of lblNo k, txtLocation k and cmbSettings k, and always
		/// shows slot sampleScroll.Value + k - 1.
		/// </summary>
		private System.Windows.Forms.TextBox txtLocation10;
		private System.Windows.Forms.Label lblNo10;
		private System.Windows.Forms.TextBox txtLocation9;
		private System.Windows.Forms.Label lblNo9;
		private System.Windows.Forms.TextBox txtLocation8;
		private System.Windows.Forms.Label lblNo8;
		private System.Windows.Forms.TextBox txtLocation7;
		private System.Windows.Forms.Label lblNo7;
		private System.Windows.Forms.TextBox txtLocation6;
		private System.Windows.Forms.Label lblNo6;
		private System.Windows.Forms.TextBox txtLocation5;
		private System.Windows.Forms.Label lblNo5;
		private System.Windows.Forms.TextBox txtLocation4;
		private System.Windows.Forms.Label lblNo4;
		private System.Windows.Forms.TextBox txtLocation3;
		private System.Windows.Forms.Label lblNo3;
		/// <summary>
		/// Maximum is 255 and LargeChange keeps its default of 10, so dragging stops at Value 246,
		/// where row 10 shows slot 255, the last of the 256 slots the loops here scan.
		/// </summary>
		private System.Windows.Forms.VScrollBar sampleScroll;
		private System.Windows.Forms.TextBox txtLocation2;
		private System.Windows.Forms.Label lblNo2;
		private System.Windows.Forms.TextBox txtLocation1;
		private System.Windows.Forms.Label lblNo1;
		/// <summary>
		/// Picks the wave file that cmbAdd hands to loadSample.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog loadSamples;
		private System.Windows.Forms.Button cmbAdd;
		private System.Windows.Forms.Button cmbSettings1;
		private System.Windows.Forms.Button cmbSettings2;
		private System.Windows.Forms.Button cmbSettings3;
		private System.Windows.Forms.Button cmbSettings4;
		private System.Windows.Forms.Button cmbSettings5;
		private System.Windows.Forms.Button cmbSettings6;
		private System.Windows.Forms.Button cmbSettings7;
		private System.Windows.Forms.Button cmbSettings8;
		private System.Windows.Forms.Button cmbSettings9;
		private System.Windows.Forms.Button cmbSettings10;
		private System.Windows.Forms.PictureBox picDone;
		private System.Windows.Forms.Button cmbLoad;
		private System.Windows.Forms.Button cmbSave;
		/// <summary>
		/// Both setup dialogs default to the .osj extension, the XML format written by
		/// cmbSave_Click and read by cmbLoad_Click.
		/// </summary>
		private System.Windows.Forms.SaveFileDialog saveSetup;
		private System.Windows.Forms.OpenFileDialog loadSetup;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		public frmSamples()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmSamples));
			this.groupBoxManage = new System.Windows.Forms.GroupBox();
			this.picDone = new System.Windows.Forms.PictureBox();
			this.cmbSettings10 = new System.Windows.Forms.Button();
			this.cmbSettings9 = new System.Windows.Forms.Button();
			this.cmbSettings8 = new System.Windows.Forms.Button();
			this.cmbSettings7 = new System.Windows.Forms.Button();
			this.cmbSettings6 = new System.Windows.Forms.Button();
			this.cmbSettings5 = new System.Windows.Forms.Button();
			this.cmbSettings4 = new System.Windows.Forms.Button();
			this.cmbSettings3 = new System.Windows.Forms.Button();
			this.cmbSettings2 = new System.Windows.Forms.Button();
			this.cmbSettings1 = new System.Windows.Forms.Button();
			this.txtLocation10 = new System.Windows.Forms.TextBox();
			this.lblNo10 = new System.Windows.Forms.Label();
			this.txtLocation9 = new System.Windows.Forms.TextBox();
			this.lblNo9 = new System.Windows.Forms.Label();
			this.txtLocation8 = new System.Windows.Forms.TextBox();
			this.lblNo8 = new System.Windows.Forms.Label();
			this.txtLocation7 = new System.Windows.Forms.TextBox();
			this.lblNo7 = new System.Windows.Forms.Label();
			this.txtLocation6 = new System.Windows.Forms.TextBox();
			this.lblNo6 = new System.Windows.Forms.Label();
			this.txtLocation5 = new System.Windows.Forms.TextBox();
			this.lblNo5 = new System.Windows.Forms.Label();
			this.txtLocation4 = new System.Windows.Forms.TextBox();
			this.lblNo4 = new System.Windows.Forms.Label();
			this.txtLocation3 = new System.Windows.Forms.TextBox();
			this.lblNo3 = new System.Windows.Forms.Label();
			this.sampleScroll = new System.Windows.Forms.VScrollBar();
			this.txtLocation2 = new System.Windows.Forms.TextBox();
			this.lblNo2 = new System.Windows.Forms.Label();
			this.txtLocation1 = new System.Windows.Forms.TextBox();
			this.lblNo1 = new System.Windows.Forms.Label();
			this.cmbAdd = new System.Windows.Forms.Button();
			this.loadSamples = new System.Windows.Forms.OpenFileDialog();
			this.cmbSave = new System.Windows.Forms.Button();
			this.cmbLoad = new System.Windows.Forms.Button();
			this.saveSetup = new System.Windows.Forms.SaveFileDialog();
			this.loadSetup = new System.Windows.Forms.OpenFileDialog();
			this.groupBoxManage.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDone)).BeginInit();
			this.SuspendLayout();
			// 
			// groupBoxManage
			// 
			this.groupBoxManage.BackColor = System.Drawing.SystemColors.Control;
			this.groupBoxManage.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("groupBoxManage.BackgroundImage")));
			this.groupBoxManage.Controls.Add(this.cmbLoad);
			this.groupBoxManage.Controls.Add(this.cmbSave);
			this.groupBoxManage.Controls.Add(this.picDone);
			this.groupBoxManage.Controls.Add(this.cmbSettings10);
			this.groupBoxManage.Controls.Add(this.cmbSettings9);
			this.groupBoxManage.Controls.Add(this.cmbSettings8);
			this.groupBoxManage.Controls.Add(this.cmbSettings7);
			this.groupBoxManage.Controls.Add(this.cmbSettings6);
			this.groupBoxManage.Controls.Add(this.cmbSettings5);
			this.groupBoxManage.Controls.Add(this.cmbSettings4);
			this.groupBoxManage.Controls.Add(this.cmbSettings3);
			this.groupBoxManage.Controls.Add(this.cmbSettings2);
			this.groupBoxManage.Controls.Add(this.cmbSettings1);
			this.groupBoxManage.Controls.Add(this.txtLocation10);
			this.groupBoxManage.Controls.Add(this.lblNo10);
			this.groupBoxManage.Controls.Add(this.txtLocation9);
			this.groupBoxManage.Controls.Add(this.lblNo9);
			this.groupBoxManage.Controls.Add(this.txtLocation8);
			this.groupBoxManage.Controls.Add(this.lblNo8);
			this.groupBoxManage.Controls.Add(this.txtLocation7);
			this.groupBoxManage.Controls.Add(this.lblNo7);
			this.groupBoxManage.Controls.Add(this.txtLocation6);
			this.groupBoxManage.Controls.Add(this.lblNo6);
			this.groupBoxManage.Controls.Add(this.txtLocation5);
			this.groupBoxManage.Controls.Add(this.lblNo5);
			this.groupBoxManage.Controls.Add(this.txtLocation4);
			this.groupBoxManage.Controls.Add(this.lblNo4);
			this.groupBoxManage.Controls.Add(this.txtLocation3);
			this.groupBoxManage.Controls.Add(this.lblNo3);
			this.groupBoxManage.Controls.Add(this.sampleScroll);
			this.groupBoxManage.Controls.Add(this.txtLocation2);
			this.groupBoxManage.Controls.Add(this.lblNo2);
			this.groupBoxManage.Controls.Add(this.txtLocation1);
			this.groupBoxManage.Controls.Add(this.lblNo1);
			this.groupBoxManage.Controls.Add(this.cmbAdd);
			this.groupBoxManage.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.groupBoxManage.ForeColor = System.Drawing.Color.White;
			this.groupBoxManage.Location = new System.Drawing.Point(0, 0);
			this.groupBoxManage.Name = "groupBoxManage";
			this.groupBoxManage.Size = new System.Drawing.Size(568, 344);
			this.groupBoxManage.TabIndex = 3;
			this.groupBoxManage.TabStop = false;
			this.groupBoxManage.Text = "Samples";
			this.groupBoxManage.Enter += new System.EventHandler(this.groupBoxManage_Enter);
			// 
			// picDone
			// 
			this.picDone.Cursor = System.Windows.Forms.Cursors.Hand;
			this.picDone.Image = ((System.Drawing.Image)(resources.GetObject("picDone.Image")));
			this.picDone.Location = new System.Drawing.Point(464, 304);
			this.picDone.Name = "picDone";
			this.picDone.Size = new System.Drawing.Size(75, 30);
			this.picDone.TabIndex = 44;
			this.picDone.TabStop = false;
			this.picDone.Click += new System.EventHandler(this.picDone_Click);
			// 
			// cmbSettings10
			// 
			this.cmbSettings10.BackColor = System.Drawing.Color.Black;
			this.cmbSettings10.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings10.BackgroundImage")));
			this.cmbSettings10.Location = new System.Drawing.Point(352, 312);
			this.cmbSettings10.Name = "cmbSettings10";
			this.cmbSettings10.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings10.TabIndex = 43;
			this.cmbSettings10.Text = "Settings";
			this.cmbSettings10.UseVisualStyleBackColor = false;
			this.cmbSettings10.Visible = false;
			this.cmbSettings10.Click += new System.EventHandler(this.cmbSettings10_Click);
			// 
			// cmbSettings9
			// 
			this.cmbSettings9.BackColor = System.Drawing.Color.Black;
			this.cmbSettings9.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings9.BackgroundImage")));
			this.cmbSettings9.Location = new System.Drawing.Point(352, 280);
			this.cmbSettings9.Name = "cmbSettings9";
			this.cmbSettings9.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings9.TabIndex = 42;
			this.cmbSettings9.Text = "Settings";
			this.cmbSettings9.UseVisualStyleBackColor = false;
			this.cmbSettings9.Visible = false;
			this.cmbSettings9.Click += new System.EventHandler(this.cmbSettings9_Click);
			// 
			// cmbSettings8
			// 
			this.cmbSettings8.BackColor = System.Drawing.Color.Black;
			this.cmbSettings8.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings8.BackgroundImage")));
			this.cmbSettings8.Location = new System.Drawing.Point(352, 248);
			this.cmbSettings8.Name = "cmbSettings8";
			this.cmbSettings8.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings8.TabIndex = 41;
			this.cmbSettings8.Text = "Settings";
			this.cmbSettings8.UseVisualStyleBackColor = false;
			this.cmbSettings8.Visible = false;
			this.cmbSettings8.Click += new System.EventHandler(this.cmbSettings8_Click);
			// 
			// cmbSettings7
			// 
			this.cmbSettings7.BackColor = System.Drawing.Color.Black;
			this.cmbSettings7.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings7.BackgroundImage")));
			this.cmbSettings7.Location = new System.Drawing.Point(352, 216);
			this.cmbSettings7.Name = "cmbSettings7";
			this.cmbSettings7.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings7.TabIndex = 40;
			this.cmbSettings7.Text = "Settings";
			this.cmbSettings7.UseVisualStyleBackColor = false;
			this.cmbSettings7.Visible = false;
			this.cmbSettings7.Click += new System.EventHandler(this.cmbSettings7_Click);
			// 
			// cmbSettings6
			// 
			this.cmbSettings6.BackColor = System.Drawing.Color.Black;
			this.cmbSettings6.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings6.BackgroundImage")));
			this.cmbSettings6.Location = new System.Drawing.Point(352, 184);
			this.cmbSettings6.Name = "cmbSettings6";
			this.cmbSettings6.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings6.TabIndex = 39;
			this.cmbSettings6.Text = "Settings";
			this.cmbSettings6.UseVisualStyleBackColor = false;
			this.cmbSettings6.Visible = false;
			this.cmbSettings6.Click += new System.EventHandler(this.cmbSettings6_Click);
			// 
			// cmbSettings5
			// 
			this.cmbSettings5.BackColor = System.Drawing.Color.Black;
			this.cmbSettings5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings5.BackgroundImage")));
			this.cmbSettings5.Location = new System.Drawing.Point(352, 152);
			this.cmbSettings5.Name = "cmbSettings5";
			this.cmbSettings5.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings5.TabIndex = 38;
			this.cmbSettings5.Text = "Settings";
			this.cmbSettings5.UseVisualStyleBackColor = false;
			this.cmbSettings5.Visible = false;
			this.cmbSettings5.Click += new System.EventHandler(this.cmbSettings5_Click);
			// 
			// cmbSettings4
			// 
			this.cmbSettings4.BackColor = System.Drawing.Color.Black;
			this.cmbSettings4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings4.BackgroundImage")));
			this.cmbSettings4.Location = new System.Drawing.Point(352, 120);
			this.cmbSettings4.Name = "cmbSettings4";
			this.cmbSettings4.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings4.TabIndex = 37;
			this.cmbSettings4.Text = "Settings";
			this.cmbSettings4.UseVisualStyleBackColor = false;
			this.cmbSettings4.Visible = false;
			this.cmbSettings4.Click += new System.EventHandler(this.cmbSettings4_Click);
			// 
			// cmbSettings3
			// 
			this.cmbSettings3.BackColor = System.Drawing.Color.Black;
			this.cmbSettings3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings3.BackgroundImage")));
			this.cmbSettings3.Location = new System.Drawing.Point(352, 88);
			this.cmbSettings3.Name = "cmbSettings3";
			this.cmbSettings3.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings3.TabIndex = 36;
			this.cmbSettings3.Text = "Settings";
			this.cmbSettings3.UseVisualStyleBackColor = false;
			this.cmbSettings3.Visible = false;
			this.cmbSettings3.Click += new System.EventHandler(this.cmbSettings3_Click);
			// 
			// cmbSettings2
			// 
			this.cmbSettings2.BackColor = System.Drawing.Color.Black;
			this.cmbSettings2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings2.BackgroundImage")));
			this.cmbSettings2.Location = new System.Drawing.Point(352, 56);
			this.cmbSettings2.Name = "cmbSettings2";
			this.cmbSettings2.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings2.TabIndex = 35;
			this.cmbSettings2.Text = "Settings";
			this.cmbSettings2.UseVisualStyleBackColor = false;
			this.cmbSettings2.Visible = false;
			this.cmbSettings2.Click += new System.EventHandler(this.cmbSettings2_Click);
			// 
			// cmbSettings1
			// 
			this.cmbSettings1.BackColor = System.Drawing.Color.Black;
			this.cmbSettings1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings1.BackgroundImage")));
			this.cmbSettings1.Location = new System.Drawing.Point(352, 24);
			this.cmbSettings1.Name = "cmbSettings1";
			this.cmbSettings1.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings1.TabIndex = 34;
			this.cmbSettings1.Text = "Settings";
			this.cmbSettings1.UseVisualStyleBackColor = false;
			this.cmbSettings1.Visible = false;
			this.cmbSettings1.Click += new System.EventHandler(this.cmbSettings1_Click);
			// 
			// txtLocation10
			// 
			this.txtLocation10.BackColor = System.Drawing.Color.Black;
			this.txtLocation10.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation10.ForeColor = System.Drawing.Color.White;
			this.txtLocation10.Location = new System.Drawing.Point(32, 312);
			this.txtLocation10.Name = "txtLocation10";
			this.txtLocation10.ReadOnly = true;
			this.txtLocation10.Size = new System.Drawing.Size(312, 20);
			this.txtLocation10.TabIndex = 32;
			// 
			// lblNo10
			// 
			this.lblNo10.BackColor = System.Drawing.Color.Black;
			this.lblNo10.Location = new System.Drawing.Point(8, 312);
			this.lblNo10.Name = "lblNo10";
			this.lblNo10.Size = new System.Drawing.Size(24, 20);
			this.lblNo10.TabIndex = 31;
			this.lblNo10.Text = "10";
			// 
			// txtLocation9
			// 
			this.txtLocation9.BackColor = System.Drawing.Color.Black;
			this.txtLocation9.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation9.ForeColor = System.Drawing.Color.White;
			this.txtLocation9.Location = new System.Drawing.Point(32, 280);
			this.txtLocation9.Name = "txtLocation9";
			this.txtLocation9.ReadOnly = true;
			this.txtLocation9.Size = new System.Drawing.Size(312, 20);
			this.txtLocation9.TabIndex = 30;
			// 
			// lblNo9
			// 
			this.lblNo9.BackColor = System.Drawing.Color.Black;
			this.lblNo9.Location = new System.Drawing.Point(8, 280);
			this.lblNo9.Name = "lblNo9";
			this.lblNo9.Size = new System.Drawing.Size(24, 20);
			this.lblNo9.TabIndex = 29;
			this.lblNo9.Text = "9";
			// 
			// txtLocation8
			// 
			this.txtLocation8.BackColor = System.Drawing.Color.Black;
			this.txtLocation8.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation8.ForeColor = System.Drawing.Color.White;
			this.txtLocation8.Location = new System.Drawing.Point(32, 248);
			this.txtLocation8.Name = "txtLocation8";
			this.txtLocation8.ReadOnly = true;
			this.txtLocation8.Size = new System.Drawing.Size(312, 20);
			this.txtLocation8.TabIndex = 28;
			// 
			// lblNo8
			// 
			this.lblNo8.BackColor = System.Drawing.Color.Black;
			this.lblNo8.Location = new System.Drawing.Point(8, 248);
			this.lblNo8.Name = "lblNo8";
			this.lblNo8.Size = new System.Drawing.Size(24, 20);
			this.lblNo8.TabIndex = 27;
			this.lblNo8.Text = "8";
			// 
			// txtLocation7
			// 
			this.txtLocation7.BackColor = System.Drawing.Color.Black;
			this.txtLocation7.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation7.ForeColor = System.Drawing.Color.White;
			this.txtLocation7.Location = new System.Drawing.Point(32, 216);
			this.txtLocation7.Name = "txtLocation7";
			this.txtLocation7.ReadOnly = true;
			this.txtLocation7.Size = new System.Drawing.Size(312, 20);
			this.txtLocation7.TabIndex = 26;
			// 
			// lblNo7
			// 
			this.lblNo7.BackColor = System.Drawing.Color.Black;
			this.lblNo7.Location = new System.Drawing.Point(8, 216);
			this.lblNo7.Name = "lblNo7";
			this.lblNo7.Size = new System.Drawing.Size(24, 20);
			this.lblNo7.TabIndex = 25;
			this.lblNo7.Text = "7";
			// 
			// txtLocation6
			// 
			this.txtLocation6.BackColor = System.Drawing.Color.Black;
			this.txtLocation6.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation6.ForeColor = System.Drawing.Color.White;
			this.txtLocation6.Location = new System.Drawing.Point(32, 184);
			this.txtLocation6.Name = "txtLocation6";
			this.txtLocation6.ReadOnly = true;
			this.txtLocation6.Size = new System.Drawing.Size(312, 20);
			this.txtLocation6.TabIndex = 24;
			// 
			// lblNo6
			// 
			this.lblNo6.BackColor = System.Drawing.Color.Black;
			this.lblNo6.Location = new System.Drawing.Point(8, 184);
			this.lblNo6.Name = "lblNo6";
			this.lblNo6.Size = new System.Drawing.Size(24, 20);
			this.lblNo6.TabIndex = 23;
			this.lblNo6.Text = "6";
			// 
			// txtLocation5
			// 
			this.txtLocation5.BackColor = System.Drawing.Color.Black;
			this.txtLocation5.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation5.ForeColor = System.Drawing.Color.White;
			this.txtLocation5.Location = new System.Drawing.Point(32, 152);
			this.txtLocation5.Name = "txtLocation5";
			this.txtLocation5.ReadOnly = true;
			this.txtLocation5.Size = new System.Drawing.Size(312, 20);
			this.txtLocation5.TabIndex = 22;
			// 
			// lblNo5
			// 
			this.lblNo5.BackColor = System.Drawing.Color.Black;
			this.lblNo5.Location = new System.Drawing.Point(8, 152);
			this.lblNo5.Name = "lblNo5";
			this.lblNo5.Size = new System.Drawing.Size(24, 20);
			this.lblNo5.TabIndex = 21;
			this.lblNo5.Text = "5";
			// 
			// txtLocation4
			// 
			this.txtLocation4.BackColor = System.Drawing.Color.Black;
			this.txtLocation4.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation4.ForeColor = System.Drawing.Color.White;
			this.txtLocation4.Location = new System.Drawing.Point(32, 120);
			this.txtLocation4.Name = "txtLocation4";
			this.txtLocation4.ReadOnly = true;
			this.txtLocation4.Size = new System.Drawing.Size(312, 20);
			this.txtLocation4.TabIndex = 20;
			// 
			// lblNo4
			// 
			this.lblNo4.BackColor = System.Drawing.Color.Black;
			this.lblNo4.Location = new System.Drawing.Point(8, 120);
			this.lblNo4.Name = "lblNo4";
			this.lblNo4.Size = new System.Drawing.Size(24, 20);
			this.lblNo4.TabIndex = 19;
			this.lblNo4.Text = "4";
			// 
			// txtLocation3
			// 
			this.txtLocation3.BackColor = System.Drawing.Color.Black;
			this.txtLocation3.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation3.ForeColor = System.Drawing.Color.White;
			this.txtLocation3.Location = new System.Drawing.Point(32, 88);
			this.txtLocation3.Name = "txtLocation3";
			this.txtLocation3.ReadOnly = true;
			this.txtLocation3.Size = new System.Drawing.Size(312, 20);
			this.txtLocation3.TabIndex = 18;
			// 
			// lblNo3
			// 
			this.lblNo3.BackColor = System.Drawing.Color.Black;
			this.lblNo3.Location = new System.Drawing.Point(8, 88);
			this.lblNo3.Name = "lblNo3";
			this.lblNo3.Size = new System.Drawing.Size(24, 20);
			this.lblNo3.TabIndex = 17;
			this.lblNo3.Text = "3";
			// 
			// sampleScroll
			// 
			this.sampleScroll.Location = new System.Drawing.Point(416, 8);
			this.sampleScroll.Maximum = 255;
			this.sampleScroll.Name = "sampleScroll";
			this.sampleScroll.Size = new System.Drawing.Size(16, 334);
			this.sampleScroll.TabIndex = 16;
			this.sampleScroll.ValueChanged += new System.EventHandler(this.sampleScroll_ValueChanged);
			this.sampleScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sampleScroll_Scroll);
			// 
			// txtLocation2
			// 
			this.txtLocation2.BackColor = System.Drawing.Color.Black;
			this.txtLocation2.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation2.ForeColor = System.Drawing.Color.White;
			this.txtLocation2.Location = new System.Drawing.Point(32, 56);
			this.txtLocation2.Name = "txtLocation2";
			this.txtLocation2.ReadOnly = true;
			this.txtLocation2.Size = new System.Drawing.Size(312, 20);
			this.txtLocation2.TabIndex = 15;
			// 
			// lblNo2
			// 
			this.lblNo2.BackColor = System.Drawing.Color.Black;
			this.lblNo2.Location = new System.Drawing.Point(8, 56);
			this.lblNo2.Name = "lblNo2";
			this.lblNo2.Size = new System.Drawing.Size(24, 20);
			this.lblNo2.TabIndex = 14;
			this.lblNo2.Text = "2";
			// 
			// txtLocation1
			// 
			this.txtLocation1.BackColor = System.Drawing.Color.Black;
			this.txtLocation1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.txtLocation1.ForeColor = System.Drawing.Color.White;
			this.txtLocation1.Location = new System.Drawing.Point(32, 24);
			this.txtLocation1.Name = "txtLocation1";
			this.txtLocation1.ReadOnly = true;
			this.txtLocation1.Size = new System.Drawing.Size(312, 20);
			this.txtLocation1.TabIndex = 13;
			// 
			// lblNo1
			// 
			this.lblNo1.BackColor = System.Drawing.Color.Black;
			this.lblNo1.Location = new System.Drawing.Point(10, 24);
			this.lblNo1.Name = "lblNo1";
			this.lblNo1.Size = new System.Drawing.Size(24, 20);
			this.lblNo1.TabIndex = 12;
			this.lblNo1.Text = "1";
			// 
			// cmbAdd
			// 
			this.cmbAdd.BackColor = System.Drawing.Color.Black;
			this.cmbAdd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbAdd.BackgroundImage")));
			this.cmbAdd.ForeColor = System.Drawing.Color.White;
			this.cmbAdd.Location = new System.Drawing.Point(456, 24);
			this.cmbAdd.Name = "cmbAdd";
			this.cmbAdd.Size = new System.Drawing.Size(88, 24);
			this.cmbAdd.TabIndex = 10;
			this.cmbAdd.Text = "Add Sample";
			this.cmbAdd.UseVisualStyleBackColor = false;
			this.cmbAdd.Click += new System.EventHandler(this.cmbAdd_Click);
			// 
			// loadSamples
			// 
			this.loadSamples.Filter = "Wave Files|*.wav|All Files|*.*";
			// 
			// cmbSave
			// 
			this.cmbSave.BackColor = System.Drawing.Color.Black;
			this.cmbSave.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSave.BackgroundImage")));
			this.cmbSave.ForeColor = System.Drawing.Color.White;
			this.cmbSave.Location = new System.Drawing.Point(456, 145);
			this.cmbSave.Name = "cmbSave";
			this.cmbSave.Size = new System.Drawing.Size(88, 24);
			this.cmbSave.TabIndex = 45;
			this.cmbSave.Text = "Save Setup";
			this.cmbSave.UseVisualStyleBackColor = false;
			this.cmbSave.Click += new System.EventHandler(this.cmbSave_Click);
			// 
			// cmbLoad
			// 
			this.cmbLoad.BackColor = System.Drawing.Color.Black;
			this.cmbLoad.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbLoad.BackgroundImage")));
			this.cmbLoad.ForeColor = System.Drawing.Color.White;
			this.cmbLoad.Location = new System.Drawing.Point(456, 175);
			this.cmbLoad.Name = "cmbLoad";
			this.cmbLoad.Size = new System.Drawing.Size(88, 24);
			this.cmbLoad.TabIndex = 46;
			this.cmbLoad.Text = "Load Setup";
			this.cmbLoad.UseVisualStyleBackColor = false;
			this.cmbLoad.Click += new System.EventHandler(this.cmbLoad_Click);
			// 
			// saveSetup
			// 
			this.saveSetup.DefaultExt = "osj";
			this.saveSetup.Filter = "AlroVik Setup|*.osj|All File|*.*";
			this.saveSetup.Title = "Save Sample Setup";
			// 
			// loadSetup
			// 
			this.loadSetup.DefaultExt = "osj";
			this.loadSetup.Filter = "AlroVik Setup|*.osj|All File|*.*";
			this.loadSetup.Title = "Load Sample Setup";
			// 
			// frmSamples
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(6, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(570, 346);
			this.Controls.Add(this.groupBoxManage);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSamples";
			this.Text = "Load Samples";
			this.Load += new System.EventHandler(this.frmSamples_Load);
			this.groupBoxManage.ResumeLayout(false);
			this.groupBoxManage.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.picDone)).EndInit();
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// ValueChanged is raised only when Value actually changes, and Value already starts at 0,
		/// so stepping to 1 and back to 0 forces the rows to be filled from the slot array when the
		/// form opens.
		/// </summary>
		private void frmSamples_Load(object sender, System.EventArgs e)
		{
			sampleScroll.Value = 1; //These two lines look broken, but are not!
			sampleScroll.Value = 0; //They are a way to reposition the sample list
		}

		private void groupBoxManage_Enter(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// A cancelled dialog leaves the table and rows untouched.
		/// </summary>
		private void cmbAdd_Click(object sender, System.EventArgs e) //loads sample
		{
			if(DialogResult.OK == loadSamples.ShowDialog())
				loadSample(loadSamples.FileName);
		}

		private void sampleScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e)
		{
		}

		private void sampleScroll_ValueChanged(object sender, System.EventArgs e)
		{
			//sets up the samples box - show what sample is in what available space
			// Row k (1 to 10) shows slot index Value + k - 1 and labels it Value + k, counting
			// from one. With Value 5, row 1 shows sampleLocations[5] as "6" and row 10 shows
			// sampleLocations[14] as "15".
			lblNo1.Text = (sampleScroll.Value + 1).ToString();
			txtLocation1.Text = dsInterface.sampleLocations[sampleScroll.Value];
			// An empty string marks a free slot, so its Settings button is hidden and properties
			// can only be opened for a filled slot.
			if(txtLocation1.Text == "")
				cmbSettings1.Visible = false; 
			else
				cmbSettings1.Visible = true;

			lblNo2.Text = (sampleScroll.Value + 2).ToString();
			txtLocation2.Text = dsInterface.sampleLocations[sampleScroll.Value + 1];
			if(txtLocation2.Text == "")
				cmbSettings2.Visible = false; 
			else
				cmbSettings2.Visible = true;

			lblNo3.Text = (sampleScroll.Value + 3).ToString();
			txtLocation3.Text = dsInterface.sampleLocations[sampleScroll.Value + 2];
			if(txtLocation3.Text == "")
				cmbSettings3.Visible = false; 
			else
				cmbSettings3.Visible = true;

			lblNo4.Text = (sampleScroll.Value + 4).ToString();
			txtLocation4.Text = dsInterface.sampleLocations[sampleScroll.Value + 3];
			if(txtLocation4.Text == "")
				cmbSettings4.Visible = false; 
			else
				cmbSettings4.Visible = true;

			lblNo5.Text = (sampleScroll.Value + 5).ToString();
			txtLocation5.Text = dsInterface.sampleLocations[sampleScroll.Value + 4];
			if(txtLocation5.Text == "")
				cmbSettings5.Visible = false; 
			else
				cmbSettings5.Visible = true;

			lblNo6.Text = (sampleScroll.Value + 6).ToString();
			txtLocation6.Text = dsInterface.sampleLocations[sampleScroll.Value + 5];
			if(txtLocation6.Text == "")
				cmbSettings6.Visible = false; 
			else
				cmbSettings6.Visible = true;

			lblNo7.Text = (sampleScroll.Value + 7).ToString();
			txtLocation7.Text = dsInterface.sampleLocations[sampleScroll.Value + 6];
			if(txtLocation7.Text == "")
				cmbSettings7.Visible = false; 
			else
				cmbSettings7.Visible = true;

			lblNo8.Text = (sampleScroll.Value + 8).ToString();
			txtLocation8.Text = dsInterface.sampleLocations[sampleScroll.Value + 7];
			if(txtLocation8.Text == "")
				cmbSettings8.Visible = false; 
			else
				cmbSettings8.Visible = true;

			lblNo9.Text = (sampleScroll.Value + 9).ToString();
			txtLocation9.Text = dsInterface.sampleLocations[sampleScroll.Value + 8];
			if(txtLocation9.Text == "")
				cmbSettings9.Visible = false; 
			else
				cmbSettings9.Visible = true;

			lblNo10.Text = (sampleScroll.Value + 10).ToString();
			txtLocation10.Text = dsInterface.sampleLocations[sampleScroll.Value + 9];
			if(txtLocation10.Text == "")
				cmbSettings10.Visible = false; 
			else
				cmbSettings10.Visible = true;
		}

		/// <summary>
		/// Row 1 maps to slot sampleScroll.Value itself, and each later Settings button adds its
		/// row offset. With Value 20, cmbSettings4 opens properties for slot 23. Each click makes a
		/// new, modeless properties window, so several can be open at once.
		/// </summary>
		private void cmbSettings1_Click(object sender, System.EventArgs e) //opens the properties window
		{
			frmProperties frmProps = new frmProperties(sampleScroll.Value);
			frmProps.Visible = true;
			frmProps.Activate();
		}

		private void cmbSettings2_Click(object sender, System.EventArgs e) //opens the properties window
		{
			frmProperties frmProps = new frmProperties(1 + sampleScroll.Value);
			frmProps.Visible = true;
			frmProps.Activate();
		}

		private void cmbSettings3_Click(object sender, System.EventArgs e) //opens the properties window
		{
			frmProperties frmProps = new frmProperties(2 + sampleScroll.Value);
			frmProps.Visible = true;
			frmProps.Activate();
		}

		private void cmbSettings4_Click(object sender, System.EventArgs e) //opens the properties window
		{
			frmProperties frmProps = new frmProperties(3 + sampleScroll.Value);
			frmProps.Visible = true;
			frmProps.Activate();
		}

		private void cmbSettings5_Click(object sender, System.EventArgs e) //opens the properties window
		{
			frmProperties frmProps = new frmProperties(4 + sampleScroll.Value);
			frmProps.Visible = true;
			frmProps.Activate();
		}

		private void cmbSettings6_Click(object sender, System.EventArgs e) //opens the properties window
		{
			frmProperties frmProps = new frmProperties(5 + sampleScroll.Value);
			frmProps.Visible = true;
			frmProps.Activate();
		}

		private void cmbSettings7_Click(object sender, System.EventArgs e) //opens the properties window
		{
			frmProperties frmProps = new frmProperties(6 + sampleScroll.Value);
			frmProps.Visible = true;
			frmProps.Activate();
		}

		private void cmbSettings8_Click(object sender, System.EventArgs e) //opens the properties window
		{
			frmProperties frmProps = new frmProperties(7 + sampleScroll.Value);
			frmProps.Visible = true;
			frmProps.Activate();
		}

		private void cmbSettings9_Click(object sender, System.EventArgs e) //opens the properties window
		{
			frmProperties frmProps = new frmProperties(8 + sampleScroll.Value);
			frmProps.Visible = true;
			frmProps.Activate();
		}

		private void cmbSettings10_Click(object sender, System.EventArgs e) //opens the properties window
		{
			frmProperties frmProps = new frmProperties(9 + sampleScroll.Value);
			frmProps.Visible = true;
			frmProps.Activate();
		}

		/// <summary>
		/// Closes this form only; the slot table in dsInterface keeps its contents.
		/// </summary>
		private void picDone_Click(object sender, System.EventArgs e)
		{
			//quit button
			this.Close();
		}

		/// <summary>
		/// Writes composition, then samples, then one sample element per slot, each with an ID
		/// attribute and a Location child element. Nothing is written if the dialog is cancelled.
		/// </summary>
		private void cmbSave_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.OK == saveSetup.ShowDialog())
			{
				System.Xml.XmlTextWriter fXML = new System.Xml.XmlTextWriter(saveSetup.FileName,System.Text.Encoding.UTF8);
				try
				{  //XML structure
					fXML.WriteStartDocument(); //start
					fXML.WriteStartElement("composition"); 
						fXML.WriteStartElement("samples"); 
							// The bound is inclusive. With loadedSamples at 2, three sample
							// elements with IDs 0, 1 and 2 are written. Empty slots in that range
							// are saved as empty Location elements.
							for(int cntr = 0; cntr <= dsInterface.loadedSamples; cntr++) //it loops through all the sample locations
							{
								fXML.WriteStartElement("sample"); 
										fXML.WriteAttributeString("ID",cntr.ToString());	
										fXML.WriteElementString("Location",dsInterface.sampleLocations[cntr]);
								fXML.WriteEndElement();
							}
						fXML.WriteEndElement();
					fXML.WriteEndElement();
				}
				catch(Exception q)
				{
					// The catch swallows the error after showing it, so control still reaches the
					// Close call below.
					MessageBox.Show(q.Message); //VERY simple error handling
				}
				fXML.Close(); //save and close
			}
		}

		/// <summary>
		/// Reads a file in the shape cmbSave_Click writes and feeds each non-empty location back
		/// through loadSample.
		/// </summary>
		private void cmbLoad_Click(object sender, System.EventArgs e)
		{
			if (DialogResult.OK == loadSetup.ShowDialog())
			{
				string location = "";
				System.IO.FileStream fs = new System.IO.FileStream(loadSetup.FileName, System.IO.FileMode.OpenOrCreate); //loads a file stream
				System.Xml.XmlTextReader xmlIn = new System.Xml.XmlTextReader(fs);
				// A file containing a DTD throws here on reading, and the empty catch below drops
				// it with no message.
				xmlIn.DtdProcessing = System.Xml.DtdProcessing.Prohibit;
				try{
					xmlIn.ReadStartElement("composition");
						xmlIn.ReadStartElement("samples");
							// Tries up to 256 sample elements. When the file holds fewer, the next
							// read throws and the empty catch ends the loop, keeping the samples
							// already loaded.
							for(int i = 0; i < 256; i++)
							{
								// The attribute must be read while the reader still sits on the
								// sample start tag, before ReadStartElement moves past it. A
								// missing or non-numeric ID throws and ends the load.
								int cnt = int.Parse(xmlIn.GetAttribute("ID"));
								xmlIn.ReadStartElement("sample");
								// Reads the Location text and moves past its end tag, so the
								// following ReadEndElement consumes the closing sample tag.
								location = xmlIn.ReadElementContentAsString();
								xmlIn.ReadEndElement(); //back to start to read <ID on next loop
									// Empty locations are skipped, so gaps in the saved file close
									// up. Saved slots "a.wav", "", "b.wav" loaded into an empty
									// table land in slots 0 and 1.
									if(location != "")
									{
										loadSample(location);
									}
							}
				}
				catch{}
				// The reader is closed before the stream it wraps.
				xmlIn.Close(); //cleanup
				fs.Close();
			}
		}

		/// <summary>
		/// Only the first empty slot is tried. If all 256 slots are filled, the loop finds none and
		/// the file is ignored with no message.
		/// </summary>
		private void loadSample(string fileName)
		{
			//this searches for the next empty sample space, loads the file in, checks if it has errored, if not it adds it to the list, if it did it shows an error
			string error = "";
			// Holds the one-based slot number used only in the error message.
			int sampleNumber = 0;
			for(int fIndexCntr = 0; fIndexCntr < 256; fIndexCntr++) 
			{
				if(dsInterface.sampleLocations[fIndexCntr] == "") 
				{
					// The name is stored before the load call because dsInterface.loadSample
					// receives it from the array together with the slot index.
					dsInterface.sampleLocations[fIndexCntr] = fileName;
					error = dsInterface.loadSample(dsInterface.sampleLocations[fIndexCntr],fIndexCntr);
					if (error != "") 
					{
						// Slot 4 is reported as sample number 5, matching the one-based numbers in
						// the row labels.
						sampleNumber = fIndexCntr + 1;
						// Clearing the name frees the slot again for the next add and keeps its
						// Settings button hidden on the next repaint.
						dsInterface.sampleLocations[fIndexCntr] = "";
						MessageBox.Show("There was an error loading sample number " + sampleNumber.ToString() + ", this sample has not been loaded and can not be played. There are a few reasons this can occur: The samples format may be invalid, it may be to small, etc. Please refer to the website for more information. http://www.sample-player.example :: Direct sound error message follows - "+ error,"Sample "+ sampleNumber.ToString() +" was not loaded ::");
					}
					else
					{
						//sets a textbox to the location of the sample
						if(fIndexCntr == sampleScroll.Value) 
						{
							// Fills the row labelled with this slot's number.
							txtLocation1.Text = dsInterface.sampleLocations[fIndexCntr];
							// Only the row for this slot changes here, so the other rows keep
							// their text and no full repaint is needed.
							cmbSettings1.Visible = true;
						}
						else
							if(fIndexCntr == sampleScroll.Value + 1) 
							{
								// Each branch below tests one more offset from Value; offset k
								// fills row k + 1, and at most one branch matches.
								txtLocation2.Text = dsInterface.sampleLocations[fIndexCntr];
								cmbSettings2.Visible = true;
							}
							else
								if(fIndexCntr == sampleScroll.Value + 2) 
								{
									txtLocation3.Text = dsInterface.sampleLocations[fIndexCntr];
									cmbSettings3.Visible = true;
								}
								else
									if(fIndexCntr == sampleScroll.Value + 3) 
									{
										txtLocation4.Text = dsInterface.sampleLocations[fIndexCntr];
										cmbSettings4.Visible = true;
									}
									else
										if(fIndexCntr == sampleScroll.Value + 4) 
										{
											txtLocation5.Text = dsInterface.sampleLocations[fIndexCntr];
											cmbSettings5.Visible = true;
										}
										else
											if(fIndexCntr == sampleScroll.Value + 5) 
											{
												txtLocation6.Text = dsInterface.sampleLocations[fIndexCntr];
												cmbSettings6.Visible = true;
											}
											else
												if(fIndexCntr == sampleScroll.Value + 6) 
												{
													txtLocation7.Text = dsInterface.sampleLocations[fIndexCntr];
													cmbSettings7.Visible = true;
												}
												else
													if(fIndexCntr == sampleScroll.Value + 7) 
													{
														txtLocation8.Text = dsInterface.sampleLocations[fIndexCntr];
														cmbSettings8.Visible = true;
													}
													else
														if(fIndexCntr == sampleScroll.Value + 8) 
														{
															txtLocation9.Text = dsInterface.sampleLocations[fIndexCntr];
															cmbSettings9.Visible = true;
														}
														else
															if(fIndexCntr == sampleScroll.Value + 9) 
															{
																txtLocation10.Text = dsInterface.sampleLocations[fIndexCntr];
																cmbSettings10.Visible = true;
															}
															else
															{
																//if reaches here load the sample but it isnt visible yet, move it so it is visible
																try
																{
																// Setting the value runs ValueChanged, which redraws
																// the rows with the new slot in row 1, or in a lower
																// row for the last ten slots, which the bar cannot
																// scroll past.
																sampleScroll.Value = Math.Min(fIndexCntr, sampleScroll.Maximum - sampleScroll.LargeChange + 1);
																}
																catch 
																{
																//scrollbar value most likely at max
																}
															}
					}
					// The loop's own increment then takes the counter to 256 and ends the scan, so
					// an add fills at most one slot, and a failed load does not go on to try later
					// slots.
					fIndexCntr = 255; //stop looking for free spots
				}
			}
		}
	}
}
