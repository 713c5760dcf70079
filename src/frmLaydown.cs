/*
 * Lays out sample plays on a five-row timeline as draggable labels and plays them back with a
 * timer-driven play head. Each label index matches a play index in layOut, which holds the sample
 * and the timeline position, so labels can be rebuilt from layOut whenever the sample rows scroll;
 * globalSettings.inActionPlays counts the stored plays. Timeline positions are pixels: screen x
 * equals baseTick + position - trackPosition, where trackPosition comes from the horizontal
 * slider. Play starts a System.Threading.Timer whose steps are handed to the form thread, advance
 * playTick by one, fire every play stored at that position through dsInterface and draw the red
 * play head. frmLaydown_Load allocates the arrays that addPlay and the label handlers index.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;

namespace AlroVik{
	/// <summary>
	/// Summary description for frmLaydown.
	/// </summary>
	public class frmLaydown : System.Windows.Forms.Form{
		private System.Windows.Forms.Panel panel1;
		private System.Windows.Forms.Button cmbSample1;
		private System.ComponentModel.Container components = null;
        /// <summary>
        /// Entry a is the label for layOut play a; labels_MouseMove and redrawPlays rely on that
        /// match, and entries may be null.
        /// </summary>
        private Label[] labels;
        /// <summary>
        /// Capacity of labels and initialClickX; addPlay stops adding once
        /// globalSettings.inActionPlays reaches it.
        /// </summary>
        private int maxNumOfPlays = 5000;
        /// <summary>
        /// Screen x of timeline position zero when the slider is at 0; it matches the left edge of
        /// the track panels, and blocks and the loop marker are clamped so they never go left of
        /// it.
        /// </summary>
        private int baseTick = 70;
        /// <summary>
        /// Per label, the mouse x inside the label at mouse down, so a drag moves the label by the
        /// pointer's change rather than snapping its left edge to the pointer.
        /// </summary>
        private int[] initialClickX;
        private int currentTick;
        /// <summary>
        /// Play head position in timeline pixels; each timer step adds one, and left clicks or
        /// drags on the form set it directly.
        /// </summary>
        private int playTick;
        /// <summary>
        /// True while stateTimer exists; playStep reads it to drop steps after Stop, and every
        /// place that disposes the timer clears it.
        /// </summary>
        private bool timerDefined;
        private AutoResetEvent autoEvent = new AutoResetEvent(false);
        private System.Threading.TimerCallback timerDelegate;
        private System.Threading.Timer stateTimer;
        /// <summary>
        /// Seconds from txtSeconds; with tick it sets the slider maximum and how far redrawMarks
        /// draws grid lines.
        /// </summary>
        private int duration;
        /// <summary>
        /// Milliseconds between timer steps, from txtTick, and also the pixel spacing of the grid
        /// lines; it must stay above zero since addPlay divides by it.
        /// </summary>
        private int tick;
        /// <summary>
        /// Index of the block whose right-button popup is open; cmbSettings_Click reads it.
        /// </summary>
        private int popUpPlay;
        /// <summary>
        /// Slider value: the timeline position shown at screen x baseTick.
        /// </summary>
        private int trackPosition;
        /// <summary>
        /// Sample index shown on the first row; scrollSamples only rebuilds when the scroll bar
        /// value differs from it.
        /// </summary>
        private int scrollPosition;
        /// <summary>
        /// Mouse x inside the loop marker at mouse down, used as the drag anchor in the same way as
        /// initialClickX.
        /// </summary>
        private int loopPrePosition; 
		private System.Windows.Forms.Button cmbPlay;
		private System.Windows.Forms.TextBox txtTick;
        private System.Windows.Forms.Button cmbSample2;
		private System.Windows.Forms.Panel panel2;
        private System.Windows.Forms.TrackBar trkPosition;
        private System.Windows.Forms.Button cmbSample4;
        private System.Windows.Forms.Button cmbSample3;
        private System.Windows.Forms.Panel panel4;
        private System.Windows.Forms.Panel panel3;
        private System.Windows.Forms.Button cmbSample5;
        private System.Windows.Forms.Panel panel5;
        private Panel panelLeft;
        private Panel panelRight;
        private System.Windows.Forms.Button cmbStop;
        private System.Windows.Forms.TextBox txtSeconds;
		private Panel panelPopUp;
		private Button cmbSettings;
		private Button cmbDone;
		private VScrollBar sampleScroll;
		private Button cmbReset;
		private Button cmbSetLoop;
		private Label lblLoop;
		private Button cmbKeyRecord;

        public frmLaydown(){
            //
            // Required for Windows Form Designer support
            //
            InitializeComponent();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing ){
            // Disposing the timer first stops new steps, and clearing timerDefined makes any step
            // already queued return at its first check.
            if( disposing ){
                if( timerDefined){
                    stateTimer.Dispose();
                    timerDefined = false;
                }

                if(components != null) {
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
        private void InitializeComponent(){
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLaydown));
			this.panel1 = new System.Windows.Forms.Panel();
			this.cmbSample1 = new System.Windows.Forms.Button();
			this.cmbPlay = new System.Windows.Forms.Button();
			this.txtTick = new System.Windows.Forms.TextBox();
			this.cmbSample2 = new System.Windows.Forms.Button();
			this.panel2 = new System.Windows.Forms.Panel();
			this.trkPosition = new System.Windows.Forms.TrackBar();
			this.panel4 = new System.Windows.Forms.Panel();
			this.cmbSample4 = new System.Windows.Forms.Button();
			this.cmbSample3 = new System.Windows.Forms.Button();
			this.panel3 = new System.Windows.Forms.Panel();
			this.cmbSample5 = new System.Windows.Forms.Button();
			this.panel5 = new System.Windows.Forms.Panel();
			this.panelLeft = new System.Windows.Forms.Panel();
			this.cmbStop = new System.Windows.Forms.Button();
			this.panelRight = new System.Windows.Forms.Panel();
			this.sampleScroll = new System.Windows.Forms.VScrollBar();
			this.txtSeconds = new System.Windows.Forms.TextBox();
			this.panelPopUp = new System.Windows.Forms.Panel();
			this.cmbDone = new System.Windows.Forms.Button();
			this.cmbSettings = new System.Windows.Forms.Button();
			this.cmbReset = new System.Windows.Forms.Button();
			this.cmbSetLoop = new System.Windows.Forms.Button();
			this.lblLoop = new System.Windows.Forms.Label();
			this.cmbKeyRecord = new System.Windows.Forms.Button();
			((System.ComponentModel.ISupportInitialize)(this.trkPosition)).BeginInit();
			this.panelLeft.SuspendLayout();
			this.panelRight.SuspendLayout();
			this.panelPopUp.SuspendLayout();
			this.SuspendLayout();
			// 
			// panel1
			// 
			this.panel1.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel1.Cursor = System.Windows.Forms.Cursors.Default;
			this.panel1.Location = new System.Drawing.Point(70, 32);
			this.panel1.Name = "panel1";
			this.panel1.Size = new System.Drawing.Size(842, 32);
			this.panel1.TabIndex = 0;
			this.panel1.Click += new System.EventHandler(this.panel1_Click);
			// 
			// cmbSample1
			// 
			this.cmbSample1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSample1.BackgroundImage")));
			this.cmbSample1.Location = new System.Drawing.Point(24, 8);
			this.cmbSample1.Name = "cmbSample1";
			this.cmbSample1.Size = new System.Drawing.Size(40, 32);
			this.cmbSample1.TabIndex = 2;
			this.cmbSample1.Text = "1";
			this.cmbSample1.Click += new System.EventHandler(this.cmbSample1_Click);
			// 
			// cmbPlay
			// 
			this.cmbPlay.BackColor = System.Drawing.Color.Black;
			this.cmbPlay.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbPlay.BackgroundImage")));
			this.cmbPlay.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbPlay.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbPlay.Location = new System.Drawing.Point(144, 5);
			this.cmbPlay.Name = "cmbPlay";
			this.cmbPlay.Size = new System.Drawing.Size(80, 24);
			this.cmbPlay.TabIndex = 3;
			this.cmbPlay.Text = "Play";
			this.cmbPlay.UseVisualStyleBackColor = false;
			this.cmbPlay.Click += new System.EventHandler(this.cmbPlay_Click);
			// 
			// txtTick
			// 
			this.txtTick.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.txtTick.Location = new System.Drawing.Point(724, 6);
			this.txtTick.Name = "txtTick";
			this.txtTick.Size = new System.Drawing.Size(40, 20);
			this.txtTick.TabIndex = 4;
			this.txtTick.Text = "31";
			this.txtTick.TextChanged += new System.EventHandler(this.txtTick_TextChanged);
			// 
			// cmbSample2
			// 
			this.cmbSample2.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSample2.BackgroundImage")));
			this.cmbSample2.Location = new System.Drawing.Point(24, 56);
			this.cmbSample2.Name = "cmbSample2";
			this.cmbSample2.Size = new System.Drawing.Size(40, 32);
			this.cmbSample2.TabIndex = 5;
			this.cmbSample2.Text = "2";
			this.cmbSample2.Click += new System.EventHandler(this.cmbSample2_Click);
			// 
			// panel2
			// 
			this.panel2.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel2.Cursor = System.Windows.Forms.Cursors.Default;
			this.panel2.Location = new System.Drawing.Point(70, 80);
			this.panel2.Name = "panel2";
			this.panel2.Size = new System.Drawing.Size(842, 32);
			this.panel2.TabIndex = 6;
			this.panel2.Click += new System.EventHandler(this.panel2_Click);
			// 
			// trkPosition
			// 
			this.trkPosition.Cursor = System.Windows.Forms.Cursors.Default;
			this.trkPosition.Location = new System.Drawing.Point(64, 272);
			this.trkPosition.Maximum = 10000;
			this.trkPosition.Name = "trkPosition";
			this.trkPosition.Size = new System.Drawing.Size(850, 42);
			this.trkPosition.TabIndex = 7;
			this.trkPosition.TickStyle = System.Windows.Forms.TickStyle.Both;
			this.trkPosition.ValueChanged += new System.EventHandler(this.trkPosition_ValueChanged);
			// 
			// panel4
			// 
			this.panel4.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel4.Cursor = System.Windows.Forms.Cursors.Default;
			this.panel4.Location = new System.Drawing.Point(70, 176);
			this.panel4.Name = "panel4";
			this.panel4.Size = new System.Drawing.Size(842, 32);
			this.panel4.TabIndex = 11;
			this.panel4.Click += new System.EventHandler(this.panel4_Click);
			// 
			// cmbSample4
			// 
			this.cmbSample4.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSample4.BackgroundImage")));
			this.cmbSample4.Location = new System.Drawing.Point(24, 152);
			this.cmbSample4.Name = "cmbSample4";
			this.cmbSample4.Size = new System.Drawing.Size(40, 32);
			this.cmbSample4.TabIndex = 10;
			this.cmbSample4.Text = "4";
			this.cmbSample4.Click += new System.EventHandler(this.cmbSample4_Click);
			// 
			// cmbSample3
			// 
			this.cmbSample3.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSample3.BackgroundImage")));
			this.cmbSample3.Location = new System.Drawing.Point(24, 104);
			this.cmbSample3.Name = "cmbSample3";
			this.cmbSample3.Size = new System.Drawing.Size(40, 32);
			this.cmbSample3.TabIndex = 9;
			this.cmbSample3.Text = "3";
			this.cmbSample3.Click += new System.EventHandler(this.cmbSample3_Click);
			// 
			// panel3
			// 
			this.panel3.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel3.Cursor = System.Windows.Forms.Cursors.Default;
			this.panel3.Location = new System.Drawing.Point(70, 128);
			this.panel3.Name = "panel3";
			this.panel3.Size = new System.Drawing.Size(842, 32);
			this.panel3.TabIndex = 8;
			this.panel3.Click += new System.EventHandler(this.panel3_Click);
			// 
			// cmbSample5
			// 
			this.cmbSample5.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSample5.BackgroundImage")));
			this.cmbSample5.Location = new System.Drawing.Point(24, 200);
			this.cmbSample5.Name = "cmbSample5";
			this.cmbSample5.Size = new System.Drawing.Size(40, 32);
			this.cmbSample5.TabIndex = 13;
			this.cmbSample5.Text = "5";
			this.cmbSample5.Click += new System.EventHandler(this.cmbSample5_Click);
			// 
			// panel5
			// 
			this.panel5.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panel5.Cursor = System.Windows.Forms.Cursors.Default;
			this.panel5.Location = new System.Drawing.Point(70, 224);
			this.panel5.Name = "panel5";
			this.panel5.Size = new System.Drawing.Size(842, 32);
			this.panel5.TabIndex = 12;
			this.panel5.Click += new System.EventHandler(this.panel5_Click);
			// 
			// panelLeft
			// 
			this.panelLeft.BackColor = System.Drawing.Color.Black;
			this.panelLeft.Controls.Add(this.cmbSample1);
			this.panelLeft.Controls.Add(this.cmbSample2);
			this.panelLeft.Controls.Add(this.cmbSample3);
			this.panelLeft.Controls.Add(this.cmbSample4);
			this.panelLeft.Controls.Add(this.cmbSample5);
			this.panelLeft.Cursor = System.Windows.Forms.Cursors.Default;
			this.panelLeft.Location = new System.Drawing.Point(0, 24);
			this.panelLeft.Name = "panelLeft";
			this.panelLeft.Size = new System.Drawing.Size(70, 248);
			this.panelLeft.TabIndex = 14;
			// 
			// cmbStop
			// 
			this.cmbStop.BackColor = System.Drawing.Color.Black;
			this.cmbStop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbStop.BackgroundImage")));
			this.cmbStop.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbStop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbStop.Location = new System.Drawing.Point(232, 5);
			this.cmbStop.Name = "cmbStop";
			this.cmbStop.Size = new System.Drawing.Size(80, 24);
			this.cmbStop.TabIndex = 15;
			this.cmbStop.Text = "Stop";
			this.cmbStop.UseVisualStyleBackColor = false;
			this.cmbStop.Click += new System.EventHandler(this.cmbStop_Click);
			// 
			// panelRight
			// 
			this.panelRight.Controls.Add(this.sampleScroll);
			this.panelRight.Location = new System.Drawing.Point(911, 0);
			this.panelRight.Name = "panelRight";
			this.panelRight.Size = new System.Drawing.Size(33, 312);
			this.panelRight.TabIndex = 16;
			// 
			// sampleScroll
			// 
			this.sampleScroll.LargeChange = 5;
			this.sampleScroll.Location = new System.Drawing.Point(17, 0);
			this.sampleScroll.Maximum = 255;
			this.sampleScroll.Name = "sampleScroll";
			this.sampleScroll.Size = new System.Drawing.Size(16, 314);
			this.sampleScroll.TabIndex = 5;
			this.sampleScroll.Scroll += new System.Windows.Forms.ScrollEventHandler(this.sampleScroll_Scroll);
			// 
			// txtSeconds
			// 
			this.txtSeconds.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.txtSeconds.Location = new System.Drawing.Point(24, 280);
			this.txtSeconds.Name = "txtSeconds";
			this.txtSeconds.Size = new System.Drawing.Size(40, 20);
			this.txtSeconds.TabIndex = 130;
			this.txtSeconds.Text = "180";
			this.txtSeconds.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			this.txtSeconds.TextChanged += new System.EventHandler(this.txtSeconds_TextChanged);
			// 
			// panelPopUp
			// 
			this.panelPopUp.BackColor = System.Drawing.Color.White;
			this.panelPopUp.Controls.Add(this.cmbDone);
			this.panelPopUp.Controls.Add(this.cmbSettings);
			this.panelPopUp.Cursor = System.Windows.Forms.Cursors.Default;
			this.panelPopUp.ForeColor = System.Drawing.Color.White;
			this.panelPopUp.Location = new System.Drawing.Point(296, 240);
			this.panelPopUp.Name = "panelPopUp";
			this.panelPopUp.Size = new System.Drawing.Size(56, 48);
			this.panelPopUp.TabIndex = 132;
			this.panelPopUp.Visible = false;
			// 
			// cmbDone
			// 
			this.cmbDone.BackColor = System.Drawing.Color.Black;
			this.cmbDone.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbDone.BackgroundImage")));
			this.cmbDone.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbDone.Location = new System.Drawing.Point(0, 24);
			this.cmbDone.Name = "cmbDone";
			this.cmbDone.Size = new System.Drawing.Size(56, 24);
			this.cmbDone.TabIndex = 36;
			this.cmbDone.Text = "Done";
			this.cmbDone.UseVisualStyleBackColor = false;
			this.cmbDone.Click += new System.EventHandler(this.cmbDone_Click);
			// 
			// cmbSettings
			// 
			this.cmbSettings.BackColor = System.Drawing.Color.Black;
			this.cmbSettings.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSettings.BackgroundImage")));
			this.cmbSettings.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbSettings.Location = new System.Drawing.Point(0, 0);
			this.cmbSettings.Name = "cmbSettings";
			this.cmbSettings.Size = new System.Drawing.Size(56, 24);
			this.cmbSettings.TabIndex = 35;
			this.cmbSettings.Text = "Settings";
			this.cmbSettings.UseVisualStyleBackColor = false;
			this.cmbSettings.Click += new System.EventHandler(this.cmbSettings_Click);
			// 
			// cmbReset
			// 
			this.cmbReset.BackColor = System.Drawing.Color.Black;
			this.cmbReset.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbReset.BackgroundImage")));
			this.cmbReset.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbReset.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbReset.Location = new System.Drawing.Point(318, 5);
			this.cmbReset.Name = "cmbReset";
			this.cmbReset.Size = new System.Drawing.Size(80, 24);
			this.cmbReset.TabIndex = 133;
			this.cmbReset.Text = "Reset";
			this.cmbReset.UseVisualStyleBackColor = false;
			this.cmbReset.Click += new System.EventHandler(this.cmbReset_Click);
			// 
			// cmbSetLoop
			// 
			this.cmbSetLoop.BackColor = System.Drawing.Color.Black;
			this.cmbSetLoop.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbSetLoop.BackgroundImage")));
			this.cmbSetLoop.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbSetLoop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbSetLoop.Location = new System.Drawing.Point(490, 5);
			this.cmbSetLoop.Name = "cmbSetLoop";
			this.cmbSetLoop.Size = new System.Drawing.Size(80, 24);
			this.cmbSetLoop.TabIndex = 135;
			this.cmbSetLoop.Text = "Set Loop";
			this.cmbSetLoop.UseVisualStyleBackColor = false;
			this.cmbSetLoop.Click += new System.EventHandler(this.cmbSetLoop_Click);
			// 
			// lblLoop
			// 
			this.lblLoop.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(224)))), ((int)(((byte)(224)))), ((int)(((byte)(224)))));
			this.lblLoop.Cursor = System.Windows.Forms.Cursors.VSplit;
			this.lblLoop.ForeColor = System.Drawing.Color.Black;
			this.lblLoop.Location = new System.Drawing.Point(506, 31);
			this.lblLoop.Name = "lblLoop";
			this.lblLoop.Size = new System.Drawing.Size(5, 239);
			this.lblLoop.TabIndex = 136;
			this.lblLoop.Visible = false;
			this.lblLoop.MouseDown += new System.Windows.Forms.MouseEventHandler(this.lblLoop_MouseDown);
			this.lblLoop.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lblLoop_MouseMove);
			// 
			// cmbKeyRecord
			// 
			this.cmbKeyRecord.BackColor = System.Drawing.Color.Black;
			this.cmbKeyRecord.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("cmbKeyRecord.BackgroundImage")));
			this.cmbKeyRecord.Cursor = System.Windows.Forms.Cursors.Default;
			this.cmbKeyRecord.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.cmbKeyRecord.Location = new System.Drawing.Point(576, 5);
			this.cmbKeyRecord.Name = "cmbKeyRecord";
			this.cmbKeyRecord.Size = new System.Drawing.Size(80, 24);
			this.cmbKeyRecord.TabIndex = 137;
			this.cmbKeyRecord.Text = "Key Record";
			this.cmbKeyRecord.UseVisualStyleBackColor = false;
			this.cmbKeyRecord.Click += new System.EventHandler(this.cmbKeyRecord_Click);
			// 
			// frmLaydown
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(944, 314);
			this.Controls.Add(this.cmbKeyRecord);
			this.Controls.Add(this.lblLoop);
			this.Controls.Add(this.cmbSetLoop);
			this.Controls.Add(this.cmbReset);
			this.Controls.Add(this.panelPopUp);
			this.Controls.Add(this.txtSeconds);
			this.Controls.Add(this.panelRight);
			this.Controls.Add(this.cmbStop);
			this.Controls.Add(this.panel5);
			this.Controls.Add(this.panel4);
			this.Controls.Add(this.panel3);
			this.Controls.Add(this.trkPosition);
			this.Controls.Add(this.panel2);
			this.Controls.Add(this.txtTick);
			this.Controls.Add(this.cmbPlay);
			this.Controls.Add(this.panel1);
			this.Controls.Add(this.panelLeft);
			this.Cursor = System.Windows.Forms.Cursors.Arrow;
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.KeyPreview = true;
			this.MaximizeBox = false;
			this.Name = "frmLaydown";
			this.Text = "Lay Down";
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.frmLaydown_Paint);
			this.MouseClick += new System.Windows.Forms.MouseEventHandler(this.frmLaydown_MouseClick);
			this.Click += new System.EventHandler(this.frmLaydown_Click);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.frmLaydown_MouseMove);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.frmLaydown_KeyDown);
			this.Load += new System.EventHandler(this.frmLaydown_Load);
			((System.ComponentModel.ISupportInitialize)(this.trkPosition)).EndInit();
			this.panelLeft.ResumeLayout(false);
			this.panelRight.ResumeLayout(false);
			this.panelPopUp.ResumeLayout(false);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion

		/// <summary>
		/// Allocates the arrays, reads duration and tick from the text boxes, sizes the slider and
		/// builds labels for plays already stored in layOut, using rows from scrollPosition 0. With
		/// the default texts the maximum is 180 * 31 = 5580. Int32.Parse throws if either box holds
		/// no integer.
		/// </summary>
		private void frmLaydown_Load(object sender, System.EventArgs e){

			initialClickX = new int[maxNumOfPlays];
			labels = new Label[maxNumOfPlays];

            duration = Int32.Parse(txtSeconds.Text);
            tick = Int32.Parse(txtTick.Text);
			trkPosition.Maximum = duration*tick;
			redrawPlaysAfterScroll();

        }
        
        /// <summary>
        /// Finds the label's index by scanning the whole array, records the grab point and raises
        /// the label over its neighbours; the side panels are raised after it so a label scrolled
        /// past either edge stays hidden under them.
        /// </summary>
        private void labels_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
            for(int a = 0; a < maxNumOfPlays; a++){
                if ((sender).Equals(labels[a])){
                    initialClickX[a] = e.X;
                    labels[a].BringToFront();
                }
            }
			panelLeft.BringToFront();
			panelRight.BringToFront();

        }

        /// <summary>
        /// A left drag moves a block and writes its new timeline position to layOut at once; a
        /// right-button move shows the popup for that block.
        /// </summary>
        private void labels_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e){
            for (int a = 0; a < maxNumOfPlays; a++){
                if ((sender).Equals(labels[a])){
                    if (e.Button == System.Windows.Forms.MouseButtons.Left){
						clearPopUp();
						
                        // e.X is relative to the label, so Left + e.X - initialClickX is where the
                        // grabbed point now sits. Example: Left 200, grab 10 and e.X 25 give 215.
                        // Anything under baseTick is clamped to it, so with the slider at 100 a
                        // block cannot be dragged earlier than position 100.
                        if((labels[a].Left + e.X - initialClickX[a]) >= baseTick){
                            labels[a].Left = labels[a].Left + e.X - initialClickX[a];
                        }else{
							labels[a].Left = baseTick;
                        }
                        // Converts screen x back to a timeline position: Left 215 with
                        // trackPosition 100 stores 245.
                        layOut.setTick(a, labels[a].Left - baseTick + trackPosition);
						
                    } else if (e.Button == System.Windows.Forms.MouseButtons.Right) {
                        // Cursor position in form coordinates minus 2, so the pointer lands inside
                        // the popup.
                        panelPopUp.Left = e.X + labels[a].Left - 2;
                        panelPopUp.Top = e.Y + labels[a].Top - 2;
                        panelPopUp.BringToFront();
						
                        panelPopUp.Visible = true;
                        popUpPlay = a;
						
                    }
                }
            }
        }

        /// <summary>
        /// Disposing any running timer first keeps two timers from stepping playTick at once.
        /// </summary>
        private void cmbPlay_Click(object sender, System.EventArgs e){
            if (timerDefined){
                stateTimer.Dispose();
                timerDefined = false;
            }

            // Blocks exactly at the current playTick are fired here because each timer step adds
            // one before it checks, so this position would otherwise be skipped.
            for (int a = 0; a < globalSettings.inActionPlays; a++){
                if ((layOut.getTick(a) == playTick)){
                    dsInterface.play(layOut.getSample(a));
                }
            }
            // Refresh repaints, which runs redrawMarks and draws the play head at its start.
            this.Refresh();
            startTimer();
        }

        void startTimer(){
            timerDelegate = new System.Threading.TimerCallback(playStep);
            // The due time of 0 makes the first callback fire at once. Then it fires every tick
            // milliseconds, and each callback advances the play head by one pixel. Callbacks run
            // on a thread-pool thread, and playStep hands each step on to the form's thread.
            stateTimer = new System.Threading.Timer(timerDelegate, autoEvent, 0, tick);
            timerDefined = true;

        }

        void playStep(Object stateInfo){
            try{
                // A step queued before Stop is dropped.
                if (!timerDefined){
                    return;
                }
                // Timer callbacks arrive on a pool thread; BeginInvoke queues the same method on
                // the form's thread, where the timerDefined check runs again before any state is
                // touched.
                if (InvokeRequired){
                    BeginInvoke(new System.Threading.TimerCallback(playStep), stateInfo);
                    return;
                }
                playTick = playTick + 1;
                // The loop marker is compared in timeline pixels, from its current screen x and
                // the slider, and only by equality, so a play head already past the marker when
                // the loop is shown runs on. Example: marker Left 506 with trackPosition 0 wraps
                // at 436 back to 0, and cleanBack wipes the old play head trail.
                if((playTick == (lblLoop.Left - baseTick + trackPosition)) && (lblLoop.Visible)){
                    playTick = 0;
                    cleanBack();
                }
                // Every stored play whose position equals the new playTick is started, so several
                // can fire on one step.
                for (int a = 0; a < globalSettings.inActionPlays; a++)
                {
                    if ((layOut.getTick(a) == playTick))
                    {
                        dsInterface.play(layOut.getSample(a));
                    }
                }
                drawPlayOnly();
            }catch(System.Exception error){
                // Playback stops, so the error is shown once.
                cmbStop_Click(this, EventArgs.Empty);
                MessageBox.Show("Exception within firing event - " + error.ToString());
            }
        }

        /// <summary>
        /// Creates the label for one play at screen position (leftOffset, topOffset), with width
        /// from the sample length. A new play (reLoad false) takes the next index, inActionPlays,
        /// and is stored in layOut at the timeline position of its x; a reload takes index
        /// reloadPlays and only rebuilds the label of an already stored play. Nothing happens once
        /// inActionPlays reaches maxNumOfPlays, not even the reloadPlays advance.
        /// </summary>
        private void addPlay(int sample, int topOffset, int leftOffset, bool reLoad){
            int play = 0;
            if (globalSettings.inActionPlays < maxNumOfPlays){
                // A sample with length 0 or less gets no label and a message instead.
                if(dsInterface.getLength(sample) > 0f){
                    if(!reLoad){
                        play = globalSettings.inActionPlays;
                    }else{
                        play = globalSettings.reloadPlays;
                    }

                    labels[play] = new System.Windows.Forms.Label();
                    labels[play].Location = new System.Drawing.Point(leftOffset, topOffset);
                    labels[play].Name = "play" + play.ToString();
                    labels[play].TabIndex = play;
                    labels[play].Text = "label2 " + sample.ToString();
                    labels[play].Cursor = System.Windows.Forms.Cursors.Default;
                    labels[play].BackColor = System.Drawing.Color.White;
                    labels[play].ForeColor = System.Drawing.Color.Black;
                    labels[play].BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
                    labels[play].FlatStyle = System.Windows.Forms.FlatStyle.Flat;
                    labels[play].Height = 32;
                    // 1000 / tick is integer division: with tick 31 it gives 32, so a length of
                    // 2.5 gives 80 pixels. A tick above 1000 makes it 0.
                    labels[play].Width = (int)(dsInterface.getLength(sample) * (1000 / tick));
                    labels[play].MouseMove +=
                        new System.Windows.Forms.MouseEventHandler(this.labels_MouseMove);
                    labels[play].MouseDown +=
                        new System.Windows.Forms.MouseEventHandler(this.labels_MouseDown);
                    this.Controls.Add(labels[play]);
                    labels[play].BringToFront();
                    if (!reLoad){
                        // Converts the label x to a timeline position: x 200 with trackPosition
                        // 100 stores 230. labels[inActionPlays] is the label just made, since play
                        // equals inActionPlays on this path.
                        layOut.setPlay(sample, globalSettings.inActionPlays,
                            (labels[globalSettings.inActionPlays].Left - baseTick + trackPosition));
                        globalSettings.inActionPlays++;
                    }else{
                        globalSettings.reloadPlays++;
                    }
                    // Raised last so the side panels cover labels outside the timeline.
                    panelLeft.BringToFront();
					panelRight.BringToFront();
                }else{
                    // A reload still takes its index, so the labels after it stay aligned.
                    if (reLoad){
                        globalSettings.reloadPlays++;
                    }
                    System.Windows.Forms.MessageBox.Show("There has been an error while trying to add sample " + (sample + 1).ToString()
                        + ". Please check that the sample is loaded before trying again.", "Sample Create Error");
                }
            }
        }

        private void redrawPlays(){
            for(int a = 0; a < layOut.getSavedPositions(); a++){
                // This is the inverse of the conversion in labels_MouseMove, applied after the
                // slider scrolls.
                // Blocks whose sample is on no row have no label.
                if (labels[a] != null){
                    // Example: position 300 with trackPosition 100 puts the label at x 270.
                    labels[a].Left = layOut.getTick(a) + baseTick - trackPosition;
                }
            }
        }

        private void cmbSample1_Click(object sender, System.EventArgs e){
            // Row n plays sampleScroll.Value + n - 1 at the top of its track panel, and new blocks
            // start at x 200.
            addPlay(sampleScroll.Value, layOut.rowOffset[0], 200,false);
        }

        private void cmbSample2_Click(object sender, System.EventArgs e){
            addPlay(sampleScroll.Value + 1, layOut.rowOffset[1], 200, false);
        }

        private void cmbSample3_Click(object sender, System.EventArgs e){
            addPlay(sampleScroll.Value + 2, layOut.rowOffset[2], 200, false);
        }

        private void cmbSample4_Click(object sender, System.EventArgs e){
            addPlay(sampleScroll.Value + 3, layOut.rowOffset[3], 200, false);
        }

        private void cmbSample5_Click(object sender, System.EventArgs e){
            addPlay(sampleScroll.Value + 4, layOut.rowOffset[4], 200, false);
        }

        /// <summary>
        /// Stores the slider value, wipes the timeline area and repositions labels and marks. Any
        /// exception during the redraw is discarded, and the side panels are raised either way so
        /// scrolled labels stay hidden under them.
        /// </summary>
        private void trkPosition_ValueChanged(object sender, System.EventArgs e){

            trackPosition = trkPosition.Value;
            currentTick = baseTick - trackPosition;
            try{
                cleanBack();
                redrawPlays();
                redrawMarks();
            }catch(Exception){
            }
			panelLeft.BringToFront();
			panelRight.BringToFront();
        }

        /// <summary>
        /// Disposes the timer but leaves playTick, so Play resumes from where it stopped.
        /// </summary>
        private void cmbStop_Click(object sender, System.EventArgs e){
            if (timerDefined){
                stateTimer.Dispose();
                timerDefined = false;
            }
        }

        /// <summary>
        /// Draws the red play head, a 2-pixel black line just left of it to cover its previous
        /// position, and white grid lines every tick pixels from the screen x of position 0. Each
        /// call creates and disposes its own Graphics and pens; what it draws is lost at the next
        /// repaint, which calls it again through frmLaydown_Paint.
        /// </summary>
        public void redrawMarks(){
            System.Drawing.Graphics graphics;
            graphics = CreateGraphics();

            System.Drawing.SolidBrush fillredstyle = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
            System.Drawing.Pen redstyle = new System.Drawing.Pen(fillredstyle, 2);
            Point redStartPoint = new Point(baseTick - trackPosition + playTick,30);
            Point redEndPoint = new Point(baseTick - trackPosition + playTick,270);
            graphics.DrawLine(redstyle, redStartPoint, redEndPoint);

            System.Drawing.SolidBrush fillDrawStyle = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            System.Drawing.Pen blackPen = new System.Drawing.Pen(fillDrawStyle, 2);
            Point hideStartPoint = new Point(baseTick + playTick - trackPosition - 2, 30);
            Point hideEndPoint = new Point(baseTick + playTick - trackPosition - 2, 270);
            graphics.DrawLine(blackPen, hideStartPoint, hideEndPoint);

            System.Drawing.SolidBrush fillStyle = new System.Drawing.SolidBrush(System.Drawing.Color.White);
            System.Drawing.Pen whitepen = new System.Drawing.Pen(fillStyle, 1);
            // With tick 31 and trackPosition 0, lines fall at x 70, 101, 132 and on, stopping
            // before x duration * tick + baseTick.
            for (int a = baseTick - trackPosition; a < (duration*tick) + baseTick; a=a+tick){
                Point startPoint = new Point(a, 30);
                Point endPoint = new Point(a, 269);
                graphics.DrawLine(whitepen, startPoint, endPoint);
            }
            redstyle.Dispose();
            fillredstyle.Dispose();
            blackPen.Dispose();
            fillDrawStyle.Dispose();
            whitepen.Dispose();
            fillStyle.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// Paints a black rectangle over the timeline area from x baseTick, 900 by 270 pixels,
        /// erasing play head trails and grid lines; labels are child controls and are not touched.
        /// </summary>
        public void cleanBack(){
            System.Drawing.Graphics graphics;
            graphics = CreateGraphics();
            System.Drawing.SolidBrush fillDrawStyle = new System.Drawing.SolidBrush(System.Drawing.Color.Black);
            Rectangle blackFill = new Rectangle(baseTick, 30, 900, 270);
            graphics.FillRectangle(fillDrawStyle, blackFill);
            fillDrawStyle.Dispose();
            graphics.Dispose();
        }

        private void frmLaydown_Paint(object sender, System.Windows.Forms.PaintEventArgs e){
            redrawMarks();
        }

        /// <summary>
        /// Only positive integers are taken, since tick is a divisor in addPlay and the timer
        /// period; other text leaves tick unchanged. A running timer keeps its old period until
        /// Play is pressed again, and existing labels keep their widths.
        /// </summary>
        private void txtTick_TextChanged(object sender, System.EventArgs e){
            int value;
            if (Int32.TryParse(txtTick.Text, out value) && value > 0){
                tick = value;
                trkPosition.Maximum = duration * tick;
            }
        }

        /// <summary>
        /// Unlike txtTick, any integer is accepted, zero or negative included.
        /// </summary>
        private void txtSeconds_TextChanged(object sender, System.EventArgs e){
            int value;
            if (Int32.TryParse(txtSeconds.Text, out value)){
                duration = value;
                trkPosition.Maximum = duration * tick;
            }
        }

		/// <summary>
		/// Clicks on the form or on any track panel close the block popup.
		/// </summary>
		private void frmLaydown_Click(object sender, System.EventArgs e){
			clearPopUp();
		}

		private void clearPopUp(){
			if (panelPopUp.Visible){
				panelPopUp.Visible = false;
			}
		}

		private void panel1_Click(object sender, System.EventArgs e){
			clearPopUp();
		}

		private void panel2_Click(object sender, System.EventArgs e){
			clearPopUp();
		}

		private void panel3_Click(object sender, System.EventArgs e){
			clearPopUp();
		}

		private void panel4_Click(object sender, System.EventArgs e){
			clearPopUp();
		}

		private void panel5_Click(object sender, System.EventArgs e){
			clearPopUp();
		}

		/// <summary>
		/// Opens a modeless properties window for the sample of the block whose popup was last
		/// shown, then closes the popup.
		/// </summary>
		private void cmbSettings_Click(object sender, System.EventArgs e){
			frmProperties frmSettings;
			frmSettings = new frmProperties(layOut.getSample(popUpPlay));
			frmSettings.Visible = true;
			frmSettings.Activate();
			clearPopUp();
		}

		private void cmbDone_Click(object sender, System.EventArgs e){
			clearPopUp();
		}

        /// <summary>
        /// KeyPreview is on, so keys typed while any control has focus reach here. Each key is
        /// played at once; with key record on, the mapped sample also gets a new block at the play
        /// head.
        /// </summary>
        private void frmLaydown_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e){

            dsInterface.playKey(e.KeyValue);
            
            if (globalSettings.keyRecord){
                int sample = dsInterface.getKeySample(e.KeyValue);
                // -1 means the key maps to no sample.
                if (sample != -1){
                    // The buttons show 1-based numbers, so sample 6 matches a button reading 7,
                    // which lets the key find its row whatever the scroll position.
                    int compareCMB = sample + 1;
                    if(cmbSample1.Text == compareCMB.ToString()){
                        // The x playTick - trackPosition + baseTick turns back into playTick
                        // inside addPlay, so the block is stored at the play head.
                        addPlay(sample, layOut.rowOffset[0], playTick - trackPosition + baseTick, false);
                    }else if(cmbSample2.Text == compareCMB.ToString()){
                        addPlay(sample, layOut.rowOffset[1], playTick - trackPosition + baseTick, false);
                    }else if(cmbSample3.Text == compareCMB.ToString()){
                        addPlay(sample, layOut.rowOffset[2], playTick - trackPosition + baseTick, false);
                    }else if(cmbSample4.Text == compareCMB.ToString()){
                        addPlay(sample, layOut.rowOffset[3], playTick - trackPosition + baseTick, false);
                    }else if(cmbSample5.Text == compareCMB.ToString()){
                        addPlay(sample, layOut.rowOffset[4], playTick - trackPosition + baseTick, false);
                    }else{
                        // A sample on no visible row is placed at y 500, below the 314-pixel
                        // client area, but is still stored in layOut.
                        addPlay(sample, 500, playTick - trackPosition + baseTick, false);
                    }
                }
            }
        }

        private void sampleScroll_Scroll(object sender, System.Windows.Forms.ScrollEventArgs e){
            scrollSamples();
        }

        /// <summary>
        /// Dragging with the left button on the form moves the play head, and x left of baseTick
        /// gives 0. Example: x 170 with trackPosition 100 sets playTick 200.
        /// </summary>
        private void frmLaydown_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e){
            if(e.Button == System.Windows.Forms.MouseButtons.Left){
                if (e.X - baseTick < 0){
                    playTick = 0;
                }else{
                    playTick = e.X - baseTick + trackPosition;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// A single left click places the play head the same way as a drag.
        /// </summary>
        private void frmLaydown_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e){
            if (e.Button == System.Windows.Forms.MouseButtons.Left){
                if (e.X - baseTick < 0){
                    playTick = 0;
                }else{
                    playTick = e.X - baseTick + trackPosition;
                }
                this.Refresh();
            }
        }

        /// <summary>
        /// Moves the play head to 0 and repaints. While playing, blocks at position 0 are fired
        /// here because the next step moves to 1 before checking.
        /// </summary>
        private void cmbReset_Click(object sender, System.EventArgs e)
        {
            playTick = 0;
            this.Refresh();
            if (timerDefined)
            {
                try
                {
                    for (int a = 0; a < globalSettings.inActionPlays; a++)
                    {
                        if ((layOut.getTick(a) == 0))
                        {
                            dsInterface.play(layOut.getSample(a));
                        }
                    }
                }catch (System.Exception error)
                {
                    MessageBox.Show("Exception within firing event - " + error.ToString());
                }
            }
        }

        /// <summary>
        /// Draws only the red play head, leaving earlier positions and the grid as they are;
        /// playStep calls it on each step, so the trail stays until a repaint or cleanBack.
        /// </summary>
        private void drawPlayOnly(){
            System.Drawing.Graphics graphics;
            graphics = CreateGraphics();

            System.Drawing.SolidBrush fillredstyle = new System.Drawing.SolidBrush(System.Drawing.Color.Red);
            System.Drawing.Pen redstyle = new System.Drawing.Pen(fillredstyle, 2);
            Point redStartPoint = new Point(baseTick - trackPosition + playTick, 30);
            Point redEndPoint = new Point(baseTick - trackPosition + playTick, 270);
            graphics.DrawLine(redstyle, redStartPoint, redEndPoint);
            redstyle.Dispose();
            fillredstyle.Dispose();
            graphics.Dispose();
        }

        /// <summary>
        /// The button text is the toggle state; the loop takes effect only while lblLoop is
        /// visible, which playStep checks.
        /// </summary>
        private void cmbSetLoop_Click(object sender, System.EventArgs e){
            if (cmbSetLoop.Text == "Set Loop"){
                cmbSetLoop.Text = "Hide Loop";
                lblLoop.Visible = true;
            }else{
                cmbSetLoop.Text = "Set Loop";
                lblLoop.Visible = false;
            }
        }

        private void panLoop_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e){
            
        }

        private void panLoop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
            
        }

        /// <summary>
        /// Drags the loop marker like a block, clamped at baseTick. Its position is kept only as a
        /// screen x, so moving the slider changes the timeline position where playStep wraps.
        /// </summary>
        private void lblLoop_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e){
            if (e.Button == System.Windows.Forms.MouseButtons.Left){
                clearPopUp();

                if ((lblLoop.Left + e.X - loopPrePosition) >= baseTick){
                    lblLoop.Left = lblLoop.Left + e.X - loopPrePosition;
                }else{
                    lblLoop.Left = baseTick;
                }
            }
        }

        private void lblLoop_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e){
            loopPrePosition = e.X;
            lblLoop.BringToFront();
        }

        /// <summary>
        /// Relabels the five buttons with 1-based sample numbers, disposes every label and rebuilds
        /// labels for plays whose samples now fall on the rows. Null entries throw on Dispose, and
        /// the empty catch lets the loop go on. Scroll values the user can reach stop at Maximum -
        /// LargeChange + 1 = 251, so the last row shows sample 255, labelled 256.
        /// </summary>
        private void scrollSamples(){
            if(scrollPosition != sampleScroll.Value){
                scrollPosition = sampleScroll.Value;
                cmbSample1.Text = (sampleScroll.Value + 1).ToString();
                cmbSample2.Text = (sampleScroll.Value + 2).ToString();
                cmbSample3.Text = (sampleScroll.Value + 3).ToString();
                cmbSample4.Text = (sampleScroll.Value + 4).ToString();
                cmbSample5.Text = (sampleScroll.Value + 5).ToString();

                for(int a = 0; a < globalSettings.inActionPlays; a++){
                    try{
                        labels[a].Dispose();
                    }catch{
                    }
                }
                redrawPlaysAfterScroll();
            }
        }

        /// <summary>
        /// Walks every stored play in index order. reloadPlays counts along with a, advancing for
        /// skipped plays too, so addPlay's reload index equals a and labels stay matched to layOut.
        /// Example: scrollPosition 3 and sample 5 go to row 2, rowOffset[2].
        /// </summary>
        private void redrawPlaysAfterScroll(){
            globalSettings.reloadPlays = 0;
            for (int a = 0; a < layOut.getSavedPositions(); a++){
                if (layOut.getSample(a) >= scrollPosition && layOut.getSample(a) <= (scrollPosition + 4)){
                    int sample = layOut.getSample(a);
                    addPlay(sample, layOut.rowOffset[(sample - scrollPosition)], baseTick + layOut.getTick(a) - trackPosition, true);
                }else{
                    globalSettings.reloadPlays++;
                }
            }
        }

        /// <summary>
        /// The button text is the toggle state; globalSettings.keyRecord decides whether
        /// frmLaydown_KeyDown adds blocks.
        /// </summary>
        private void cmbKeyRecord_Click(object sender, System.EventArgs e){
            if(cmbKeyRecord.Text == "Key Record"){
                cmbKeyRecord.Text = "Stop Record";
                globalSettings.keyRecord = true;
            }else{
                cmbKeyRecord.Text = "Key Record";
                globalSettings.keyRecord = false;
            }
        }
	}
}
