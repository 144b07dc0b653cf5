using System;
using System.Drawing;
using System.Windows.Forms;

namespace WindowsApplication1
{
	/// <summary>
	/// The Physical Setting dialog: one ucInput per input of the .cpmu and the I2C address list.
	/// </summary>
	public partial class frmSetting : Form
	{
		private void frmSetting_Load(object sender, EventArgs e)
		{
			FRMACT fm = My.MyProject.Forms.FRMACT;
			// Load comes at the first ShowDialog on Windows but at every one under Mono, so the
			// input lines are built anew. setup keeps the inputText itself: an edit lands in
			// FRMACT.inTexts, from which saveSetting stores it.
			pnInputs.Controls.Clear();
			for (int i = 0; i <= fm.inTexts.Count - 1; i++)
			{
				inputText input = fm.inTexts[i];
				ucInput uc = new ucInput();
				uc.setup(ref input);
				pnInputs.Controls.Add(uc);
			}
			// The list is FRMACT's own; choosing an entry sets Mcalculator.I2cAddress. Closing the
			// dialog only hides it, so the list is not disposed with it.
			fm.Addresscontrol.Combo.Location = new Point(lblAddress.Right + 5, lblAddress.Top);
			fm.Addresscontrol.Combo.Size = new Size(82, 20);
			fm.Addresscontrol.Combo.TabIndex = 2;
			Controls.Add(fm.Addresscontrol.Combo);
		}
	}
}
