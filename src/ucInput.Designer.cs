#pragma warning disable 1591

namespace WindowsApplication1
{
    [global::Microsoft.VisualBasic.CompilerServices.DesignerGenerated()]
    public partial class ucInput : System.Windows.Forms.UserControl
    {
        
        //UserControl overrides dispose to clean up the component list.
        [global::System.Diagnostics.DebuggerNonUserCode()]
        protected override void Dispose(bool disposing)
        {
            try
            {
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

        private System.ComponentModel.IContainer components;
        
        // NOTE: The following procedure is required by the Windows Form Designer
        // It can be modified using the Windows Form Designer.  
        // Do not modify it using the code editor.
        [global::System.Diagnostics.DebuggerStepThrough()]
        private void InitializeComponent()
        {
            this.lblCaption = new System.Windows.Forms.Label();
            this.txtValue = new System.Windows.Forms.TextBox();
            this.lblUnit = new System.Windows.Forms.Label();
            this.SuspendLayout();
            //
            //lblCaption
            //
            this.lblCaption.Location = new System.Drawing.Point(3, 2);
            this.lblCaption.Name = "lblCaption";
            this.lblCaption.Size = new System.Drawing.Size(106, 20);
            this.lblCaption.TabIndex = 0;
            this.lblCaption.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            //
            //txtValue
            //
            this.txtValue.Location = new System.Drawing.Point(111, 1);
            this.txtValue.Name = "txtValue";
            this.txtValue.Size = new System.Drawing.Size(82, 20);
            this.txtValue.TabIndex = 1;
            //
            //lblUnit
            //
            this.lblUnit.Location = new System.Drawing.Point(198, 2);
            this.lblUnit.Name = "lblUnit";
            this.lblUnit.Size = new System.Drawing.Size(45, 20);
            this.lblUnit.TabIndex = 2;
            this.lblUnit.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            //
            //ucInput
            //
            this.AutoScaleDimensions = new System.Drawing.SizeF(6.0F, 13.0F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lblUnit);
            this.Controls.Add(this.txtValue);
            this.Controls.Add(this.lblCaption);
            this.Name = "ucInput";
            this.Size = new System.Drawing.Size(249, 23);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
        internal virtual System.Windows.Forms.Label lblCaption
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblCaption;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblCaption = value;
            }
        }
        internal virtual System.Windows.Forms.TextBox txtValue
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _txtValue;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                System.ComponentModel.CancelEventHandler txtValue_Validating_1 = this.txtValue_Validating;
                if (_txtValue != null)
                {
                    _txtValue.Validating -= txtValue_Validating_1;
                }
                _txtValue = value;
                if (_txtValue != null)
                {
                    _txtValue.Validating += txtValue_Validating_1;
                }
            }
        }
        internal virtual System.Windows.Forms.Label lblUnit
        {
            [global::System.Diagnostics.DebuggerNonUserCode()]
            get
            {
                return _lblUnit;
            }
            [global::System.Diagnostics.DebuggerNonUserCode(), global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            set
            {
                _lblUnit = value;
            }
        }
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblCaption")]
        private System.Windows.Forms.Label _lblCaption;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("txtValue")]
        private System.Windows.Forms.TextBox _txtValue;
        [global::System.Runtime.CompilerServices.AccessedThroughProperty("lblUnit")]
        private System.Windows.Forms.Label _lblUnit;
    }
}

#pragma warning restore 1591
