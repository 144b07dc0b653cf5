/*
 * A button whose click hands its ExecItems to FRMACT.run_exec, skipping the call when the list is
 * null or empty.
 */
using System;

namespace WindowsApplication1
{
	public class Cbutton
	{
		public  System.Windows.Forms.Button butto;
		public string name;
		public ExecItems execs;
		public Cbutton()
		{
			butto = new System.Windows.Forms.Button();

			execs = new ExecItems();

			butto.Click += new System.EventHandler(clickbutton);
		}
		private void clickbutton(System.Object sender, System.EventArgs e)
		{
			if (execs != null)
			{
				if (execs.items.Count > 0)
				{
					My.MyProject.Forms.FRMACT.run_exec(execs);
				}

			}
		}
	}
}
