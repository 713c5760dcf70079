/*
 * Shows one sample slot's one-based number and file path, and binds whatever key is pressed in its
 * key box to that slot. The constructor keeps the slot index for the key handler, which passes it
 * with the key's value to dsInterface.setKey.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;

namespace AlroVik
{
	/// <summary>
	/// Sample Properties: shows a sample's number and file, and takes its key.
	/// </summary>
	public class frmProperties : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lblSample;
		private System.Windows.Forms.TextBox txtLocation;
		private System.Windows.Forms.Label lblKey;
		private System.Windows.Forms.TextBox txtKey;
		private System.Windows.Forms.Button cmbDone;
		private int sample;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.Container components = null;

		/// <summary>
		/// sample must be a slot index from 0 to 255, since it indexes dsInterface.sampleLocations
		/// directly; the path is read once here and does not follow later changes.
		/// </summary>
		public frmProperties(int sample)
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
			this.sample = sample;
			lblSample.Text = "Sample " + (sample + 1).ToString();
			txtLocation.Text = dsInterface.sampleLocations[sample];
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
			this.lblSample = new System.Windows.Forms.Label();
			this.txtLocation = new System.Windows.Forms.TextBox();
			this.lblKey = new System.Windows.Forms.Label();
			this.txtKey = new System.Windows.Forms.TextBox();
			this.cmbDone = new System.Windows.Forms.Button();
			this.SuspendLayout();
			// 
			// lblSample
			// 
			this.lblSample.Location = new System.Drawing.Point(8, 8);
			this.lblSample.Name = "lblSample";
			this.lblSample.Size = new System.Drawing.Size(312, 20);
			this.lblSample.TabIndex = 0;
			// 
			// txtLocation
			// 
			this.txtLocation.Location = new System.Drawing.Point(8, 32);
			this.txtLocation.Name = "txtLocation";
			this.txtLocation.ReadOnly = true;
			this.txtLocation.Size = new System.Drawing.Size(312, 20);
			this.txtLocation.TabIndex = 3;
			// 
			// lblKey
			// 
			this.lblKey.Location = new System.Drawing.Point(8, 64);
			this.lblKey.Name = "lblKey";
			this.lblKey.Size = new System.Drawing.Size(40, 20);
			this.lblKey.TabIndex = 2;
			this.lblKey.Text = "Key";
			// 
			// txtKey
			// 
			this.txtKey.Location = new System.Drawing.Point(48, 64);
			this.txtKey.Name = "txtKey";
			this.txtKey.ReadOnly = true;
			this.txtKey.Size = new System.Drawing.Size(96, 20);
			this.txtKey.TabIndex = 1;
			this.txtKey.KeyDown += new System.Windows.Forms.KeyEventHandler(this.txtKey_KeyDown);
			// 
			// cmbDone
			// 
			this.cmbDone.BackColor = System.Drawing.Color.Black;
			this.cmbDone.Location = new System.Drawing.Point(248, 64);
			this.cmbDone.Name = "cmbDone";
			this.cmbDone.Size = new System.Drawing.Size(72, 24);
			this.cmbDone.TabIndex = 4;
			this.cmbDone.Text = "Done";
			this.cmbDone.UseVisualStyleBackColor = false;
			this.cmbDone.Click += new System.EventHandler(this.cmbDone_Click);
			// 
			// frmProperties
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackColor = System.Drawing.Color.Black;
			this.ClientSize = new System.Drawing.Size(328, 96);
			this.Controls.Add(this.cmbDone);
			this.Controls.Add(this.txtKey);
			this.Controls.Add(this.lblKey);
			this.Controls.Add(this.txtLocation);
			this.Controls.Add(this.lblSample);
			this.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.ForeColor = System.Drawing.Color.White;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedToolWindow;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmProperties";
			this.Text = "Sample Properties";
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion

		private void txtKey_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			// setKey takes this key value from every other slot and overwrites this slot's old
			// key, so a key plays at most one sample.
			dsInterface.setKey(sample, e.KeyValue);
			txtKey.Text = e.KeyCode.ToString();
		}

		private void cmbDone_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}
	}
}
