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
	public partial class FrmLogin : Form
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
		public FrmLogin() : base()
		{
            InitializeComponent();
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.Label1 = new Label();
            this.txtPassword = new TextBox();
            this.btnOK = new Button();
            this.btnCancel = new Button();
            this.SuspendLayout();
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.Location = new Point(12, 15);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(65, 15);
            this.Label1.TabIndex = 0;
            this.Label1.Text = "Password:";
            //
            //txtPassword
            //
            this.txtPassword.Location = new Point(83, 12);
            this.txtPassword.Name = "txtPassword";
            this.txtPassword.PasswordChar = '*';
            this.txtPassword.Size = new Size(169, 21);
            this.txtPassword.TabIndex = 1;
            //
            //btnOK
            //
            this.btnOK.DialogResult = DialogResult.OK;
            this.btnOK.Location = new Point(96, 45);
            this.btnOK.Name = "btnOK";
            this.btnOK.Size = new Size(75, 27);
            this.btnOK.TabIndex = 2;
            this.btnOK.Text = "OK";
            this.btnOK.UseVisualStyleBackColor = true;
            //
            //btnCancel
            //
            this.btnCancel.DialogResult = DialogResult.Cancel;
            this.btnCancel.Location = new Point(177, 45);
            this.btnCancel.Name = "btnCancel";
            this.btnCancel.Size = new Size(75, 27);
            this.btnCancel.TabIndex = 3;
            this.btnCancel.Text = "Cancel";
            this.btnCancel.UseVisualStyleBackColor = true;
            //
            //FrmLogin
            //
            this.AcceptButton = this.btnOK;
            this.AutoScaleDimensions = new SizeF(7.0f, 15.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.CancelButton = this.btnCancel;
            this.ClientSize = new Size(264, 84);
            this.Controls.Add(this.btnCancel);
            this.Controls.Add(this.btnOK);
            this.Controls.Add(this.txtPassword);
            this.Controls.Add(this.Label1);
            this.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "FrmLogin";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Login";
            this.ResumeLayout(false);
            this.PerformLayout();

        }

		private Label _Label1;

        internal virtual Label Label1
		{
			[DebuggerNonUserCode()]
			get { return _Label1; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _Label1 = value; }
		}


		private TextBox _txtPassword;

        internal virtual TextBox txtPassword
		{
			[DebuggerNonUserCode()]
			get { return _txtPassword; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _txtPassword = value; }
		}


		private Button _btnOK;

        internal virtual Button btnOK
		{
			[DebuggerNonUserCode()]
			get { return _btnOK; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _btnOK = value; }
		}


		private Button _btnCancel;

        internal virtual Button btnCancel
		{
			[DebuggerNonUserCode()]
			get { return _btnCancel; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _btnCancel = value; }
		}
	}
}
