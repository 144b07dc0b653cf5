using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Diagnostics;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
    [DesignerGenerated()]
	public partial class Frmabout : Form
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
		public Frmabout() : base()
		{
			Load += new EventHandler(Frmabout_Load);
			Paint += new PaintEventHandler(Frmabout_Paint);
            InitializeComponent();
		}

		//NOTE: The following procedure is required by the Windows Form Designer
		//It can be modified using the Windows Form Designer.  
		//Do not modify it using the code editor.
		[DebuggerStepThrough()]
		private void InitializeComponent()
		{
            this.components = new Container();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(Frmabout));
            this.Label1 = new Label();
            this.Lbcopyright = new Label();
            this.Lbname = new Label();
            this.Label6 = new Label();
            this.Picb = new PictureBox();
            this.Pico = new PictureBox();
            this.Timer1 = new Timer(this.components);
            this.Label3 = new Label();
            this.PictureBox1 = new PictureBox();
            this.btnUnlock = new Button();
            this.btnUserGuide = new Button();
            ((System.ComponentModel.ISupportInitialize)this.Picb).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.Pico).BeginInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).BeginInit();
            this.SuspendLayout();
            //
            //Label1
            //
            this.Label1.AutoSize = true;
            this.Label1.BackColor = Color.Transparent;
            this.Label1.ForeColor = Color.MidnightBlue;
            this.Label1.Location = new Point(11, 17);
            this.Label1.Name = "Label1";
            this.Label1.Size = new Size(132, 15);
            this.Label1.TabIndex = 1;
            this.Label1.Text = "WWW.lorvatro.example";
            //
            //Lbcopyright
            //
            this.Lbcopyright.AutoSize = true;
            this.Lbcopyright.BackColor = Color.Transparent;
            this.Lbcopyright.ForeColor = Color.MidnightBlue;
            this.Lbcopyright.Location = new Point(22, 153);
            this.Lbcopyright.Name = "Lbcopyright";
            this.Lbcopyright.Size = new Size(193, 15);
            this.Lbcopyright.TabIndex = 5;
            this.Lbcopyright.Text = "(C) Copyright by: Lorvatro 2018";
            //
            //Lbname
            //
            this.Lbname.AutoSize = true;
            this.Lbname.BackColor = Color.Transparent;
            this.Lbname.ForeColor = Color.MidnightBlue;
            this.Lbname.Location = new Point(22, 170);
            this.Lbname.Name = "Lbname";
            this.Lbname.Size = new Size(282, 15);
            this.Lbname.TabIndex = 6;
            this.Lbname.Text = "EldeRex Evaluation Platform (2.1.5_21Dec2018)";
            //
            //Label6
            //
            this.Label6.AutoSize = true;
            this.Label6.BackColor = Color.Transparent;
            this.Label6.ForeColor = Color.MidnightBlue;
            this.Label6.Location = new Point(22, 186);
            this.Label6.Name = "Label6";
            this.Label6.Size = new Size(204, 15);
            this.Label6.TabIndex = 7;
            this.Label6.Text = "Innovative Products. Active Solutions";
            //
            //Picb
            //
            this.Picb.BackColor = Color.Blue;
            this.Picb.Location = new Point(25, 204);
            this.Picb.Name = "Picb";
            this.Picb.Size = new Size(216, 2);
            this.Picb.TabIndex = 8;
            this.Picb.TabStop = false;
            //
            //Pico
            //
            this.Pico.BackColor = Color.Blue;
            this.Pico.Location = new Point(283, 153);
            this.Pico.Name = "Pico";
            this.Pico.Size = new Size(100, 2);
            this.Pico.TabIndex = 9;
            this.Pico.TabStop = false;
            //
            //Timer1
            //
            this.Timer1.Interval = 300;
            //
            //Label3
            //
            this.Label3.BackColor = Color.Transparent;
            this.Label3.ForeColor = Color.Blue;
            this.Label3.Location = new Point(23, 207);
            this.Label3.Name = "Label3";
            this.Label3.Size = new Size(370, 79);
            this.Label3.TabIndex = 11;
            this.Label3.Text = resources.GetString("Label3.Text");
            //
            //PictureBox1
            //
            this.PictureBox1.BackColor = Color.Transparent;
            this.PictureBox1.BackgroundImage = (Image)resources.GetObject("PictureBox1.BackgroundImage");
            this.PictureBox1.BackgroundImageLayout = ImageLayout.Stretch;
            this.PictureBox1.Location = new Point(14, 35);
            this.PictureBox1.Name = "PictureBox1";
            this.PictureBox1.Size = new Size(379, 112);
            this.PictureBox1.TabIndex = 12;
            this.PictureBox1.TabStop = false;
            //
            //btnUnlock
            //
            this.btnUnlock.FlatAppearance.MouseOverBackColor = Color.LightGray;
            this.btnUnlock.FlatStyle = FlatStyle.System;
            this.btnUnlock.Location = new Point(306, 177);
            this.btnUnlock.Name = "btnUnlock";
            this.btnUnlock.Size = new Size(77, 27);
            this.btnUnlock.TabIndex = 13;
            this.btnUnlock.Text = "Unlock";
            this.btnUnlock.UseVisualStyleBackColor = true;
            //
            //btnUserGuide
            //
            this.btnUserGuide.Location = new Point(313, 297);
            this.btnUserGuide.Name = "btnUserGuide";
            this.btnUserGuide.Size = new Size(92, 27);
            this.btnUserGuide.TabIndex = 14;
            this.btnUserGuide.Text = "User Guide";
            this.btnUserGuide.UseVisualStyleBackColor = true;
            //
            //frmAbout
            //
            this.AutoScaleDimensions = new SizeF(7.0f, 15.0f);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.AutoSizeMode = AutoSizeMode.GrowAndShrink;
            this.BackColor = Color.White;
            this.BackgroundImage = (Image)resources.GetObject("$this.BackgroundImage");
            this.BackgroundImageLayout = ImageLayout.Stretch;
            this.ClientSize = new Size(405, 336);
            this.Controls.Add(this.btnUserGuide);
            this.Controls.Add(this.btnUnlock);
            this.Controls.Add(this.PictureBox1);
            this.Controls.Add(this.Label3);
            this.Controls.Add(this.Pico);
            this.Controls.Add(this.Picb);
            this.Controls.Add(this.Label6);
            this.Controls.Add(this.Lbname);
            this.Controls.Add(this.Lbcopyright);
            this.Controls.Add(this.Label1);
            this.Font = new Font("Arial", 9.0f, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.Icon = (Icon)resources.GetObject("$this.Icon");
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Frmabout";
            this.Opacity = 0.01;
            this.Text = "EldeRex Evaluation Platform";
            ((System.ComponentModel.ISupportInitialize)this.Picb).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.Pico).EndInit();
            ((System.ComponentModel.ISupportInitialize)this.PictureBox1).EndInit();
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


		private Label _Lbcopyright;

        internal virtual Label Lbcopyright
		{
			[DebuggerNonUserCode()]
			get { return _Lbcopyright; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _Lbcopyright = value; }
		}



		private Label _Lbname;

        internal virtual Label Lbname
		{
			[DebuggerNonUserCode()]
			get { return _Lbname; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _Lbname = value; }
		}


		private Label _Label6;

        internal virtual Label Label6
		{
			[DebuggerNonUserCode()]
			get { return _Label6; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _Label6 = value; }
		}


		private PictureBox _Picb;

        internal virtual PictureBox Picb
		{
			[DebuggerNonUserCode()]
			get { return _Picb; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _Picb = value; }
		}


		private PictureBox _Pico;

        internal virtual PictureBox Pico
		{
			[DebuggerNonUserCode()]
			get { return _Pico; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _Pico = value; }
		}


		private Timer _Timer1;

        internal virtual Timer Timer1
		{
			[DebuggerNonUserCode()]
			get { return _Timer1; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set {
				EventHandler value_Tick = Timer1_Tick;
				if (_Timer1 != null) {
					_Timer1.Tick -= value_Tick;
				}
				_Timer1 = value;
				if (_Timer1 != null) {
					_Timer1.Tick += value_Tick;
				}
			}
		}


		private Label _Label3;

        internal virtual Label Label3
		{
			[DebuggerNonUserCode()]
			get { return _Label3; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _Label3 = value; }
		}


		private PictureBox _PictureBox1;
        internal virtual PictureBox PictureBox1
		{
			[DebuggerNonUserCode()]
			get { return _PictureBox1; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set { _PictureBox1 = value; }
		}


		private Button _btnUnlock;

        internal virtual Button btnUnlock
		{
			[DebuggerNonUserCode()]
			get { return _btnUnlock; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set {
				EventHandler value_Click = btnUnlock_Click;
				if (_btnUnlock != null) {
					_btnUnlock.Click -= value_Click;
				}
				_btnUnlock = value;
				if (_btnUnlock != null) {
					_btnUnlock.Click += value_Click;
				}
			}
		}


		private Button _btnUserGuide;

        internal virtual Button btnUserGuide
		{
			[DebuggerNonUserCode()]
			get { return _btnUserGuide; }
			[MethodImpl(MethodImplOptions.Synchronized), DebuggerNonUserCode()]
			set {
				EventHandler value_Click = btnUserGuide_Click;
				if (_btnUserGuide != null) {
					_btnUserGuide.Click -= value_Click;
				}
				_btnUserGuide = value;
				if (_btnUserGuide != null) {
					_btnUserGuide.Click += value_Click;
				}
			}
		}
	}
}
