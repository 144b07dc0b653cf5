/*
 * Binds one inputText to a caption, value box and unit label; setup copies its fields in and keeps
 * the object so edits are written back on validation.
 */
#pragma warning disable 1591

using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1
{
    public partial class ucInput : System.Windows.Forms.UserControl
    {
        [global::System.Diagnostics.DebuggerNonUserCode()]
        public ucInput()
        {
            InitializeComponent();
        }

        public void setup(ref inputText input)
        {
            txt = input;
            txtValue.Text = input.value;
            lblCaption.Text = input.caption;
            lblUnit.Text = input.unit;
        }

        private inputText txt;

        /// <summary>
        /// Never cancels, and does nothing before setup. Val reads the leading number, so "12abc"
        /// passes 12 and non-numeric text passes 0 to Varies.Update.
        /// </summary>
        private void txtValue_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            if (txt != null)
            {
                txt.value = txtValue.Text;
                Varies.Update(txt.name, Conversion.Val(txt.value));
            }
        }
    }
}

#pragma warning restore 1591
