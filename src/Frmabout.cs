/*
 * Fades the about form in and fills its captions from FRMACT. Load calls Setup, which sets opacity
 * to 1% and starts Timer1, and each tick raises opacity one percent until it reaches 100. Paint
 * draws a line joining the bars Picb and Pico. Unlock runs FRMACT's login, then UpdateLevel sets
 * the button caption from FRMACT's access level.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;
using System.Drawing.Drawing2D;

namespace WindowsApplication1
{
	public partial class Frmabout : Form
	{
		int degree;

		public void Setup()
		{
			degree = 1;
			// degree is a percent, so 1 gives opacity 0.01.
			this.Opacity = degree / 100.0;
			Timer1.Enabled = true;
			Timer1.Interval = 10;
		}
		private void Frmabout_Paint(object sender, PaintEventArgs e)
		{
			using Pen pen = new Pen(Color.Blue, 1);
			e.Graphics.SmoothingMode = SmoothingMode.HighQuality;
			// Both lines start at Picb's right end. The second ends one pixel further right at
			// Pico, which thickens the joint.
			e.Graphics.DrawLine(pen, (Picb.Location.X + Picb.Size.Width - 1), Picb.Location.Y, Pico.Location.X, Pico.Location.Y);
			e.Graphics.DrawLine(pen, (Picb.Location.X - 1 + Picb.Size.Width), Picb.Location.Y, Pico.Location.X + 1, Pico.Location.Y);
		}
        private void Timer1_Tick(object sender, EventArgs e)
        {
            // Starting from 1, it takes 99 ticks to reach full opacity.
            if (degree < 100)
            {
                degree += 1;
                this.Opacity = degree / 100.0;
            }
            else
            {
                Timer1.Enabled = false;
            }
            
        }
		private void Frmabout_Load(object sender, EventArgs e)
		{
			Setup();
			UpdateLevel();

			Lbname.Text = My.MyProject.Forms.FRMACT.Revision;
			Text = My.MyProject.Forms.FRMACT.lbname.Text;
		}
		private void btnUserGuide_Click(object sender, EventArgs e)
		{
			My.MyProject.Forms.FRMACT.UserGuide();
		}

		private void btnUnlock_Click(object sender, EventArgs e)
		{
			My.MyProject.Forms.FRMACT.Button_Login();
			UpdateLevel();
		}
		public void UpdateLevel()
		{
			// Any level above zero shows FactoryString. Zero or below shows BasicString.
			if (My.MyProject.Forms.FRMACT.LevelAccess > 0)
			{
				btnUnlock.Text = My.MyProject.Forms.FRMACT.FactoryString;
			}
			else
			{
				btnUnlock.Text = My.MyProject.Forms.FRMACT.BasicString;
			}
        }


    }
}
