using System;
using System.ComponentModel;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
	[DesignerGenerated()]
	public partial class frmSetting : Form
	{

		//Form overrides dispose to clean up the component list.
		[DebuggerNonUserCode()]
		protected override void Dispose(bool disposing)
		{
			try {
				if (disposing && components != null) {
					components.Dispose();
				}
			} finally {
				base.Dispose(disposing);
			}
		}

		//Required by the Windows Form Designer
		private IContainer components;
		public frmSetting() : base()
		{
			Load += new EventHandler(frmSetting_Load);
			InitializeComponent();
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
			this.pnInputs = new FlowLayoutPanel();
			this.lblAddress = new Label();
			this.btOK = new Button();
			this.SuspendLayout();
			//
			//pnInputs
			//
			this.pnInputs.AutoScroll = true;
			this.pnInputs.FlowDirection = FlowDirection.TopDown;
			this.pnInputs.Location = new Point(8, 8);
			this.pnInputs.Name = "pnInputs";
			this.pnInputs.Size = new Size(270, 150);
			this.pnInputs.TabIndex = 0;
			this.pnInputs.WrapContents = false;
			//
			//lblAddress
			//
			this.lblAddress.Location = new Point(11, 168);
			this.lblAddress.Name = "lblAddress";
			this.lblAddress.Size = new Size(106, 20);
			this.lblAddress.TabIndex = 1;
			this.lblAddress.Text = "I2C address";
			this.lblAddress.TextAlign = ContentAlignment.MiddleRight;
			//
			//btOK
			//
			this.btOK.DialogResult = DialogResult.OK;
			this.btOK.Location = new Point(196, 200);
			this.btOK.Name = "btOK";
			this.btOK.Size = new Size(82, 27);
			this.btOK.TabIndex = 3;
			this.btOK.Text = "OK";
			this.btOK.UseVisualStyleBackColor = true;
			//
			//frmSetting
			//
			this.AcceptButton = this.btOK;
			this.AutoScaleDimensions = new SizeF(7.0f, 15.0f);
			this.AutoScaleMode = AutoScaleMode.Font;
			this.ClientSize = new Size(286, 236);
			this.Controls.Add(this.btOK);
			this.Controls.Add(this.lblAddress);
			this.Controls.Add(this.pnInputs);
			this.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "frmSetting";
			this.StartPosition = FormStartPosition.CenterParent;
			this.Text = "Physical Setting";
			this.ResumeLayout(false);

		}

		private FlowLayoutPanel _pnInputs;

		internal virtual FlowLayoutPanel pnInputs
		{
			[DebuggerNonUserCode()]
			get { return _pnInputs; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _pnInputs = value; }
		}


		private Label _lblAddress;

		internal virtual Label lblAddress
		{
			[DebuggerNonUserCode()]
			get { return _lblAddress; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _lblAddress = value; }
		}


		private Button _btOK;

		internal virtual Button btOK
		{
			[DebuggerNonUserCode()]
			get { return _btOK; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _btOK = value; }
		}
	}
}
