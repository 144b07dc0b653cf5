using System.Windows.Forms;

namespace WindowsApplication1
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
	public  class Test : System.Windows.Forms.Form
	{
       // Form overrides dispose to clean up the component list.
       [System.Diagnostics.DebuggerNonUserCode()]
		protected override void Dispose( bool disposing  )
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

       private System.ComponentModel.IContainer components;

       //NOTE: The following procedure is required by the Windows Form Designer
       //It can be modified using the Windows Form Designer.  
       //Do not modify it using the code editor.
       [System.Diagnostics.DebuggerStepThrough()]
		private void InitializeComponent()
		{
			_CustomTabControl1 = new CustomTabControl();
			_TabPage1 = new System.Windows.Forms.TabPage();
			TabPage2 = new System.Windows.Forms.TabPage();
			this.Button1 = new System.Windows.Forms.Button();
			CustomTabControl1.SuspendLayout();
			TabPage1.SuspendLayout();
			this.SuspendLayout();
			//
			//CustomTabControl1
			//
			CustomTabControl1.Alignment = System.Windows.Forms.TabAlignment.Left;
			CustomTabControl1.Controls.Add(TabPage1);
			CustomTabControl1.Controls.Add(TabPage2);
			CustomTabControl1.ItemSize = new System.Drawing.Size(25, 90);
			CustomTabControl1.Location = new System.Drawing.Point(12, 3);
			CustomTabControl1.Multiline = true;
			CustomTabControl1.Name = "CustomTabControl1";
			CustomTabControl1.Padding = new System.Drawing.Point(9, 0);
			CustomTabControl1.SelectedIndex = 0;
			CustomTabControl1.Size = new System.Drawing.Size(446, 295);
			CustomTabControl1.TabIndex = 0;
			//
			//TabPage1
			//
			TabPage1.AutoScroll = true;
			TabPage1.AutoScrollMargin = new System.Drawing.Size(10, 10);
			TabPage1.AutoScrollMinSize = new System.Drawing.Size(0, 10);
			TabPage1.Controls.Add(this.Button1);
			TabPage1.Location = new System.Drawing.Point(94, 4);
			TabPage1.Margin = new System.Windows.Forms.Padding(0);
			TabPage1.Name = "TabPage1";
			TabPage1.RightToLeft = System.Windows.Forms.RightToLeft.No;
			TabPage1.Size = new System.Drawing.Size(348, 287);
			TabPage1.TabIndex = 0;
			TabPage1.Text = "TabPage1";
			TabPage1.UseVisualStyleBackColor = true;
			//
			//TabPage2
			//
			TabPage2.Location = new System.Drawing.Point(19, 4);
			TabPage2.Name = "TabPage2";
			TabPage2.Padding = new System.Windows.Forms.Padding(3);
			TabPage2.Size = new System.Drawing.Size(237, 239);
			TabPage2.TabIndex = 1;
			TabPage2.Text = "TabPage2";
			TabPage2.UseVisualStyleBackColor = true;
			//
			//Button1
			//
			this.Button1.Location = new System.Drawing.Point(110, 289);
			this.Button1.Name = "Button1";
			this.Button1.Size = new System.Drawing.Size(75, 23);
			this.Button1.TabIndex = 0;
			this.Button1.Text = "Button1";
			this.Button1.UseVisualStyleBackColor = true;
			//
			//Test
			//
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			ClientSize = new System.Drawing.Size(470, 310);
			this.Controls.Add(CustomTabControl1);
			this.Name = "Test";
			this.Text = "Test";
			CustomTabControl1.ResumeLayout(false);
			TabPage1.ResumeLayout(false);
			this.ResumeLayout(false);
		}

        private CustomTabControl _CustomTabControl1;

		internal virtual CustomTabControl CustomTabControl1 {
			get { return _CustomTabControl1; }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _CustomTabControl1 = value; }
		}
        private TabPage _TabPage1;

		internal virtual TabPage TabPage1 {
			get { return _TabPage1; }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TabPage1 = value; }
		}
        private TabPage _TabPage2;

		internal virtual TabPage TabPage2 {
			get { return _TabPage2; }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _TabPage2 = value; }
		}
        private Button _Button1;

		internal virtual Button Button1 {
			get { return _Button1; }
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			set { _Button1 = value; }
		}

        public Test()
        {
            // This call is required by the Windows Form Designer.
            InitializeComponent();
        }
	}
}
