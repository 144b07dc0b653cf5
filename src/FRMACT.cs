/*
 * Sets up the main window of a register evaluation tool. The constructor hooks the Load and
 * FormClosing handlers, records each new instance in a static weak-reference list, and fills in
 * default strings, empty lists and counters before InitializeComponent builds the controls. The
 * public lists and counters are shared state for code that fills the tabs and controls at run
 * time. Dispose releases every component registered in the shared container.
 */
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Threading;
using System.Windows.Forms;

namespace WindowsApplication1
{
	[DesignerGenerated]
	public partial class FRMACT : Form
	{
		/// <summary>
		/// ToolTip1, both image lists, Timer3 and mnuRW are created with this container, so the
		/// single components.Dispose call in Dispose(bool) releases them all.
		/// </summary>
		private IContainer components;

		/// <summary>
		/// Each attribute links its backing field to the property of the same name;
		/// InitializeComponent assigns through those properties (this.lbname and so on), not
		/// through the fields directly.
		/// </summary>
		[AccessedThroughProperty("Lbstatus")]
		private Label _Lbstatus;

		[AccessedThroughProperty("lbname")]
		private Button _lbname;

		[AccessedThroughProperty("Btwrite1")]
		private Button _Btwrite1;

		[AccessedThroughProperty("ToolTip1")]
		private ToolTip _ToolTip1;

		[AccessedThroughProperty("btabout")]
		private Button _btabout;

		[AccessedThroughProperty("Bthelp")]
		private Button _Bthelp;

		[AccessedThroughProperty("Button33")]
		private Button _Button33;

		[AccessedThroughProperty("Btread")]
		private Button _Btread;

		[AccessedThroughProperty("Btwrite")]
		private Button _Btwrite;

		[AccessedThroughProperty("Imagedongle")]
		private ImageList _Imagedongle;

		[AccessedThroughProperty("Timer3")]
		private System.Windows.Forms.Timer _Timer3;

		[AccessedThroughProperty("ImageList1")]
		private ImageList _ImageList1;

		[AccessedThroughProperty("TabUser")]
		private UCtabcontrol _TabUser;

		[AccessedThroughProperty("pbstatus")]
		private ProgressBar _pbstatus;

		[AccessedThroughProperty("PictureBox2")]
		private PictureBox _PictureBox2;

		[AccessedThroughProperty("btnLoad")]
		private Button _btnLoad;

		[AccessedThroughProperty("btnOpen")]
		private Button _btnOpen;

		[AccessedThroughProperty("btnSave")]
		private Button _btnSave;

		[AccessedThroughProperty("btnProgram")]
		private Button _btnProgram;

		[AccessedThroughProperty("btnUnlock")]
		private Button _btnUnlock;

		[AccessedThroughProperty("mnuRW")]
		private ContextMenuStrip _mnuRW;

		[AccessedThroughProperty("mnuReadOneByte")]
		private ToolStripMenuItem _mnuReadOneByte;

		[AccessedThroughProperty("mnuWriteOneByte")]
		private ToolStripMenuItem _mnuWriteOneByte;

		[AccessedThroughProperty("btlock")]
		private Button _btlock;

		[AccessedThroughProperty("btResistor")]
		private Button _btResistor;

		public string BasicString;

		public string FactoryString;

		public string Revision;

		public ExecProgram program;

		public string DieName;

		public List<byte> register;

		public List<byte> address;

		public List<byte> defaultvalue;

		public List<byte> Level;

		public List<byte> mark;

		public List<byte> rwType;

		/// <summary>
		/// Both fields start at -1, which lies outside the byte range 0 to 255, so a stored -1 can
		/// be told apart from any real address or value.
		/// </summary>
		public int protectAddr;

		public int protectValue;

		public CAddress Addresscontrol;

		private Size basicsize;

		private Size advancesize;

		public Cgroup[] groupbo;

		/// <summary>
		/// This counter and the other number_ counters start at -1, one below the first array index
		/// 0.
		/// </summary>
		public int number_groupbox;

		public CButtontext[] Buttontext;

		public int number_buttontext;

		public List<CalText> cTexts;

		public List<varLabel> varLabels;

		public List<inputText> inTexts;

		public List<param> @params;

		public List<Cbutton> buttons;

		public TabPage[] tabpag;

		public int number_tabpage;

		public Ctextbox[] textbo;

		public int number_textbox;

		public Ccombo[] combobo;

		public int number_combobox;

		public Ccheckbox[] checkbo;

		public int number_checkbox;

		public List<CLabel> ListLabel;

		public ComboBox cbxI2CAddress;

		public string WarningMessage;

		public bool DebugMode;

		public string password1;

		public string password2;

		public string password3;

		public string protectEnableSMS;

		public string protectDisableSMS;

		public string smsI2CDisconnect;

		public byte _level;

		private bool protectEnable;

		/// <summary>
		/// Holds weak references, so an entry never keeps a closed form alive; __ENCAddToList drops
		/// dead entries from it.
		/// </summary>
		private static List<WeakReference> __ENCList = new List<WeakReference>();

		[DllImport("kernel32", EntryPoint = "GetWindowsDirectoryA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int GetWinDir([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, int nSize);

		[DllImport("kernel32", EntryPoint = "GetSystemDirectoryA", ExactSpelling = true, CharSet = CharSet.Ansi, SetLastError = true)]
		private static extern int GetSystemDirectory([MarshalAs(UnmanagedType.VBByRefStr)] ref string lpBuffer, int nSize);

		public FRMACT()
		{
			base.FormClosing += new FormClosingEventHandler(FRMACT_FormClosing);
			// Load is raised only when the form is first shown, after the constructor returns, so
			// InitializeComponent has already run by the time the handler executes.
			base.Load += new EventHandler(FRMACT_Load);
			__ENCAddToList(this);
			BasicString = "UnLock";
			FactoryString = "Lock";
			Revision = "EldeRex Evaluation Platform(05Jun2017)";
			program = new ExecProgram();
			DieName = "AA";
			register = new List<byte>();
			address = new List<byte>();
			defaultvalue = new List<byte>();
			Level = new List<byte>();
			mark = new List<byte>();
			rwType = new List<byte>();
			protectAddr = -1;
			protectValue = -1;
			number_groupbox = -1;
			number_buttontext = -1;
			cTexts = new List<CalText>();
			varLabels = new List<varLabel>();
			inTexts = new List<inputText>();
			@params = new List<param>();
			buttons = new List<Cbutton>();
			number_tabpage = -1;
			number_textbox = -1;
			number_combobox = -1;
			number_checkbox = -1;
			ListLabel = new List<CLabel>();
			cbxI2CAddress = new ComboBox();
			DebugMode = false;
			password1 = "PASSWORD_PLACEHOLDER";
			protectEnableSMS = "To Disable Write Protect Key";
			protectDisableSMS = "To Enable Write Protect Key";
			smsI2CDisconnect = "No  ACK response!";
			// Starts true, which matches btlock's initial tooltip set in InitializeComponent; that
			// tooltip has the same text as protectEnableSMS.
			protectEnable = true;
			// Runs last, so every field default above is already set before any control exists.
			InitializeComponent();
		}

		[DebuggerNonUserCode]
		private static void __ENCAddToList(object value)
		{
			// The lock serialises compaction and Add when forms are constructed on different
			// threads.
			lock (__ENCList)
			{
				// Compaction runs only when the list is full. For example, with Capacity 4, Count
				// 4 and only entries 0 and 2 alive, entry 2 moves to index 1, ValueCanBeRemoved
				// ends at 2, RemoveRange(2, 2) drops the tail, and Capacity becomes 2 before the
				// new Add.
				if (__ENCList.Count == __ENCList.Capacity)
				{
					int ValueCanBeRemoved = 0;
					int LastIndex = checked(__ENCList.Count - 1);
					int i = ValueCanBeRemoved;
					while (true)
					{
						if (i <= LastIndex)
						{
							if (__ENCList[i].IsAlive)
							{
								// Live entries are packed toward the front; ValueCanBeRemoved is
								// always at or behind i, so no live entry is overwritten before it
								// is read.
								if (i != ValueCanBeRemoved)
								{
									__ENCList[ValueCanBeRemoved] = __ENCList[i];
								}
								ValueCanBeRemoved = checked(ValueCanBeRemoved + 1);
							}
							i = checked(i + 1);
							continue;
						}
						break;
					}
					__ENCList.RemoveRange(ValueCanBeRemoved, checked(__ENCList.Count - ValueCanBeRemoved));
					__ENCList.Capacity = __ENCList.Count;
				}
				// For a reference type such as this form, GetObjectValue returns the same
				// reference unchanged.
				__ENCList.Add(new WeakReference(RuntimeHelpers.GetObjectValue(value)));
			}
		}

		[DebuggerNonUserCode]
		protected override void Dispose(bool disposing)
		{
			// The finally block makes sure base.Dispose still runs if components.Dispose throws.
			try
			{
				// On the finalizer path disposing is false, so managed components are left alone.
				if (disposing && components != null)
				{
					components.Dispose();
				}
			}
			finally
			{
				base.Dispose(disposing);
			}
		}

		/// <summary>
		/// Creates every control first, then sets their properties while layout is suspended, so
		/// layout runs only once at PerformLayout. Toolbar buttons sit about 36 to 38 pixels apart
		/// from x = 2 to 338; btnUnlock, Button33 and pbstatus start hidden.
		/// </summary>
		[DebuggerStepThrough]
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			ComponentResourceManager resources = new ComponentResourceManager(typeof(WindowsApplication1.FRMACT));
			this.lbname = new System.Windows.Forms.Button();
			this.Lbstatus = new System.Windows.Forms.Label();
			this.Btwrite1 = new System.Windows.Forms.Button();
			this.btabout = new System.Windows.Forms.Button();
			this.Bthelp = new System.Windows.Forms.Button();
			this.ToolTip1 = new System.Windows.Forms.ToolTip(this.components);
			this.Btread = new System.Windows.Forms.Button();
			this.Btwrite = new System.Windows.Forms.Button();
			this.btnLoad = new System.Windows.Forms.Button();
			this.btnOpen = new System.Windows.Forms.Button();
			this.btnSave = new System.Windows.Forms.Button();
			this.btnProgram = new System.Windows.Forms.Button();
			this.btnUnlock = new System.Windows.Forms.Button();
			this.btlock = new System.Windows.Forms.Button();
			this.btResistor = new System.Windows.Forms.Button();
			this.Button33 = new System.Windows.Forms.Button();
			this.Imagedongle = new System.Windows.Forms.ImageList(this.components);
			this.Timer3 = new System.Windows.Forms.Timer(this.components);
			this.ImageList1 = new System.Windows.Forms.ImageList(this.components);
			this.pbstatus = new System.Windows.Forms.ProgressBar();
			this.PictureBox2 = new System.Windows.Forms.PictureBox();
			this.mnuRW = new System.Windows.Forms.ContextMenuStrip(this.components);
			this.mnuReadOneByte = new System.Windows.Forms.ToolStripMenuItem();
			this.mnuWriteOneByte = new System.Windows.Forms.ToolStripMenuItem();
			this.TabUser = new WindowsApplication1.UCtabcontrol();
			((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).BeginInit();
			this.mnuRW.SuspendLayout();
			base.SuspendLayout();
			this.lbname.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.lbname.FlatAppearance.BorderColor = System.Drawing.SystemColors.ControlDark;
			this.lbname.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.lbname.Font = new System.Drawing.Font("Arial", 12f, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, 0);
			this.lbname.Location = new System.Drawing.Point(-3, -1);
			this.lbname.Name = "lbname";
			this.lbname.Size = new System.Drawing.Size(746, 39);
			this.lbname.TabIndex = 4;
			this.lbname.UseVisualStyleBackColor = true;
			this.Lbstatus.AutoSize = true;
			this.Lbstatus.Location = new System.Drawing.Point(344, 476);
			this.Lbstatus.Name = "Lbstatus";
			this.Lbstatus.Size = new System.Drawing.Size(109, 13);
			this.Lbstatus.TabIndex = 2;
			this.Lbstatus.Text = "Read/Write progress:";
			this.Btwrite1.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.Btwrite1.BackgroundImage = (System.Drawing.Image)resources.GetObject("Btwrite1.BackgroundImage");
			this.Btwrite1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Btwrite1.FlatAppearance.BorderSize = 0;
			this.Btwrite1.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btwrite1.Location = new System.Drawing.Point(697, 4);
			this.Btwrite1.Name = "Btwrite1";
			this.Btwrite1.Size = new System.Drawing.Size(42, 30);
			this.Btwrite1.TabIndex = 12;
			this.ToolTip1.SetToolTip(this.Btwrite1, "Write");
			this.Btwrite1.UseVisualStyleBackColor = true;
			this.btabout.BackColor = System.Drawing.Color.DodgerBlue;
			this.btabout.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btabout.FlatAppearance.BorderSize = 0;
			this.btabout.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btabout.Location = new System.Drawing.Point(262, 2);
			this.btabout.Name = "btabout";
			this.btabout.Size = new System.Drawing.Size(32, 32);
			this.btabout.TabIndex = 14;
			this.ToolTip1.SetToolTip(this.btabout, "About");
			this.btabout.UseVisualStyleBackColor = false;
			this.Bthelp.BackColor = System.Drawing.Color.DodgerBlue;
			this.Bthelp.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Bthelp.FlatAppearance.BorderSize = 0;
			this.Bthelp.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Bthelp.Location = new System.Drawing.Point(224, 2);
			this.Bthelp.Name = "Bthelp";
			this.Bthelp.Size = new System.Drawing.Size(32, 32);
			this.Bthelp.TabIndex = 13;
			this.ToolTip1.SetToolTip(this.Bthelp, "Help");
			this.Bthelp.UseVisualStyleBackColor = false;
			this.Btread.BackColor = System.Drawing.Color.DodgerBlue;
			this.Btread.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Btread.FlatAppearance.BorderSize = 0;
			this.Btread.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btread.Location = new System.Drawing.Point(75, 2);
			this.Btread.Name = "Btread";
			this.Btread.Size = new System.Drawing.Size(32, 32);
			this.Btread.TabIndex = 16;
			this.ToolTip1.SetToolTip(this.Btread, "Read");
			this.Btread.UseVisualStyleBackColor = false;
			this.Btwrite.BackColor = System.Drawing.Color.DodgerBlue;
			this.Btwrite.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.Btwrite.FlatAppearance.BorderSize = 0;
			this.Btwrite.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.Btwrite.Location = new System.Drawing.Point(113, 2);
			this.Btwrite.Name = "Btwrite";
			this.Btwrite.Size = new System.Drawing.Size(32, 32);
			this.Btwrite.TabIndex = 17;
			this.ToolTip1.SetToolTip(this.Btwrite, "Write");
			this.Btwrite.UseVisualStyleBackColor = false;
			this.btnLoad.BackColor = System.Drawing.Color.Transparent;
			this.btnLoad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnLoad.FlatAppearance.BorderSize = 0;
			this.btnLoad.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnLoad.Location = new System.Drawing.Point(150, 2);
			this.btnLoad.Margin = new System.Windows.Forms.Padding(0);
			this.btnLoad.Name = "btnLoad";
			this.btnLoad.Size = new System.Drawing.Size(32, 32);
			this.btnLoad.TabIndex = 25;
			this.ToolTip1.SetToolTip(this.btnLoad, "Load");
			this.btnLoad.UseVisualStyleBackColor = false;
			this.btnOpen.BackColor = System.Drawing.Color.DodgerBlue;
			this.btnOpen.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnOpen.FlatAppearance.BorderSize = 0;
			this.btnOpen.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnOpen.Location = new System.Drawing.Point(2, 2);
			this.btnOpen.Name = "btnOpen";
			this.btnOpen.Size = new System.Drawing.Size(32, 32);
			this.btnOpen.TabIndex = 27;
			this.ToolTip1.SetToolTip(this.btnOpen, "Open");
			this.btnOpen.UseVisualStyleBackColor = false;
			this.btnSave.BackColor = System.Drawing.Color.DodgerBlue;
			this.btnSave.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnSave.FlatAppearance.BorderSize = 0;
			this.btnSave.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnSave.Location = new System.Drawing.Point(38, 2);
			this.btnSave.Name = "btnSave";
			this.btnSave.Size = new System.Drawing.Size(32, 32);
			this.btnSave.TabIndex = 26;
			this.ToolTip1.SetToolTip(this.btnSave, "Save");
			this.btnSave.UseVisualStyleBackColor = false;
			this.btnProgram.BackColor = System.Drawing.Color.Transparent;
			this.btnProgram.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnProgram.FlatAppearance.BorderSize = 0;
			this.btnProgram.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnProgram.Location = new System.Drawing.Point(187, 2);
			this.btnProgram.Margin = new System.Windows.Forms.Padding(0);
			this.btnProgram.Name = "btnProgram";
			this.btnProgram.Size = new System.Drawing.Size(32, 32);
			this.btnProgram.TabIndex = 28;
			this.ToolTip1.SetToolTip(this.btnProgram, "Program");
			this.btnProgram.UseVisualStyleBackColor = false;
			this.btnUnlock.BackColor = System.Drawing.Color.Transparent;
			this.btnUnlock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btnUnlock.FlatAppearance.BorderSize = 0;
			this.btnUnlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btnUnlock.Location = new System.Drawing.Point(338, 2);
			this.btnUnlock.Name = "btnUnlock";
			this.btnUnlock.Size = new System.Drawing.Size(32, 32);
			this.btnUnlock.TabIndex = 29;
			this.ToolTip1.SetToolTip(this.btnUnlock, "About");
			this.btnUnlock.UseVisualStyleBackColor = false;
			this.btnUnlock.Visible = false;
			this.btlock.BackgroundImage = (System.Drawing.Image)resources.GetObject("btlock.BackgroundImage");
			this.btlock.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btlock.FlatAppearance.BorderSize = 0;
			this.btlock.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btlock.Location = new System.Drawing.Point(300, 2);
			this.btlock.Name = "btlock";
			this.btlock.Size = new System.Drawing.Size(32, 32);
			this.btlock.TabIndex = 30;
			this.ToolTip1.SetToolTip(this.btlock, "To Disable Write Protect Key");
			this.btlock.UseVisualStyleBackColor = true;
			this.btResistor.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right));
			this.btResistor.BackColor = System.Drawing.Color.Transparent;
			this.btResistor.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.btResistor.FlatAppearance.BorderSize = 0;
			this.btResistor.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.btResistor.Location = new System.Drawing.Point(663, 4);
			this.btResistor.Name = "btResistor";
			this.btResistor.Size = new System.Drawing.Size(32, 32);
			this.btResistor.TabIndex = 31;
			this.ToolTip1.SetToolTip(this.btResistor, "Physical Setting");
			this.btResistor.UseVisualStyleBackColor = false;
			this.Button33.Location = new System.Drawing.Point(258, 479);
			this.Button33.Name = "Button33";
			this.Button33.Size = new System.Drawing.Size(64, 30);
			this.Button33.TabIndex = 15;
			this.Button33.Text = "Open";
			this.Button33.UseVisualStyleBackColor = true;
			this.Button33.Visible = false;
			this.Imagedongle.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("Imagedongle.ImageStream");
			this.Imagedongle.TransparentColor = System.Drawing.Color.Transparent;
			this.Imagedongle.Images.SetKeyName(0, "unplug1.bmp");
			this.Imagedongle.Images.SetKeyName(1, "plug.bmp");
			this.ImageList1.ImageStream = (System.Windows.Forms.ImageListStreamer)resources.GetObject("ImageList1.ImageStream");
			this.ImageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.ImageList1.Images.SetKeyName(0, "4.bmp");
			this.ImageList1.Images.SetKeyName(1, "4'.bmp");
			this.ImageList1.Images.SetKeyName(2, "3.bmp");
			this.ImageList1.Images.SetKeyName(3, "3'.bmp");
			this.ImageList1.Images.SetKeyName(4, "6.bmp");
			this.ImageList1.Images.SetKeyName(5, "6'.bmp");
			this.ImageList1.Images.SetKeyName(6, "5.bmp");
			this.ImageList1.Images.SetKeyName(7, "5'.bmp");
			this.ImageList1.Images.SetKeyName(8, "card_chip_silver.png");
			this.ImageList1.Images.SetKeyName(9, "pro_over.png");
			this.ImageList1.Images.SetKeyName(10, "Save_Normal.png");
			this.ImageList1.Images.SetKeyName(11, "Save_Over.png");
			this.ImageList1.Images.SetKeyName(12, "OpenNew1.png");
			this.ImageList1.Images.SetKeyName(13, "OpenNew_Over.png");
			this.ImageList1.Images.SetKeyName(14, "1408079511_flash-power-icon.png");
			this.ImageList1.Images.SetKeyName(15, "Flash_Over2.png");
			this.ImageList1.Images.SetKeyName(16, "key-icon.png");
			this.ImageList1.Images.SetKeyName(17, "key-icon_over.png");
			this.ImageList1.Images.SetKeyName(18, "Padlock-icon.png");
			this.ImageList1.Images.SetKeyName(19, "Padlock-icon_over.png");
			this.ImageList1.Images.SetKeyName(20, "Nen.jpg");
			this.ImageList1.Images.SetKeyName(21, "program1.png");
			this.ImageList1.Images.SetKeyName(22, "chip_Over1.bmp");
			this.ImageList1.Images.SetKeyName(23, "flash.png");
			this.ImageList1.Images.SetKeyName(24, "Flash_Over.png");
			this.ImageList1.Images.SetKeyName(25, "program_normal3.png");
			this.ImageList1.Images.SetKeyName(26, "KEY_EN.png");
			this.ImageList1.Images.SetKeyName(27, "lock.png");
			this.ImageList1.Images.SetKeyName(28, "cog_edit.png");
			this.pbstatus.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.pbstatus.Location = new System.Drawing.Point(-2, 37);
			this.pbstatus.Name = "pbstatus";
			this.pbstatus.Size = new System.Drawing.Size(744, 10);
			this.pbstatus.TabIndex = 24;
			this.pbstatus.Visible = false;
			this.PictureBox2.Anchor = ((System.Windows.Forms.AnchorStyles)(System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
			this.PictureBox2.BackColor = System.Drawing.Color.White;
			this.PictureBox2.BackgroundImage = (System.Drawing.Image)resources.GetObject("PictureBox2.BackgroundImage");
			this.PictureBox2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Zoom;
			this.PictureBox2.Location = new System.Drawing.Point(0, 457);
			this.PictureBox2.Name = "PictureBox2";
			this.PictureBox2.Size = new System.Drawing.Size(120, 40);
			this.PictureBox2.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
			this.PictureBox2.TabIndex = 23;
			this.PictureBox2.TabStop = false;
			this.mnuRW.Items.AddRange(new System.Windows.Forms.ToolStripItem[2]
			{
				this.mnuReadOneByte,
				this.mnuWriteOneByte
			});
			this.mnuRW.Name = "mnuRW";
			this.mnuRW.Size = new System.Drawing.Size(103, 48);
			this.mnuReadOneByte.Name = "mnuReadOneByte";
			this.mnuReadOneByte.Size = new System.Drawing.Size(102, 22);
			this.mnuReadOneByte.Text = "Read";
			this.mnuWriteOneByte.Name = "mnuWriteOneByte";
			this.mnuWriteOneByte.Size = new System.Drawing.Size(102, 22);
			this.mnuWriteOneByte.Text = "Write";
			this.TabUser.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) | System.Windows.Forms.AnchorStyles.Left) | System.Windows.Forms.AnchorStyles.Right));
			this.TabUser.BackColor = System.Drawing.Color.White;
			this.TabUser.Location = new System.Drawing.Point(2, 40);
			this.TabUser.Name = "TabUser";
			this.TabUser.Size = new System.Drawing.Size(735, 459);
			this.TabUser.TabIndex = 22;
			base.AutoScaleDimensions = new System.Drawing.SizeF(6f, 13f);
			base.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.BackColor = System.Drawing.Color.White;
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			base.ClientSize = new System.Drawing.Size(740, 498);
			base.Controls.Add(this.btResistor);
			base.Controls.Add(this.btlock);
			base.Controls.Add(this.btnUnlock);
			base.Controls.Add(this.btnProgram);
			base.Controls.Add(this.btnOpen);
			base.Controls.Add(this.btnSave);
			base.Controls.Add(this.btnLoad);
			base.Controls.Add(this.pbstatus);
			base.Controls.Add(this.PictureBox2);
			base.Controls.Add(this.TabUser);
			base.Controls.Add(this.Btwrite);
			base.Controls.Add(this.Btread);
			base.Controls.Add(this.Button33);
			base.Controls.Add(this.btabout);
			base.Controls.Add(this.Bthelp);
			base.Controls.Add(this.Btwrite1);
			base.Controls.Add(this.Lbstatus);
			base.Controls.Add(this.lbname);
			base.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			base.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
			base.MaximizeBox = false;
			base.Name = "FRMACT";
			this.RightToLeft = System.Windows.Forms.RightToLeft.No;
			base.RightToLeftLayout = true;
			base.SizeGripStyle = System.Windows.Forms.SizeGripStyle.Hide;
			this.Text = "EldeRex Evaluation Platform";
			((System.ComponentModel.ISupportInitialize)(this.PictureBox2)).EndInit();
			this.mnuRW.ResumeLayout(false);
			base.ResumeLayout(false);
			base.PerformLayout();
		}
	}
}
