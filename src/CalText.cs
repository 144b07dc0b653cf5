/*
 * Shows the result of globalfunction.Calculate(expr) in a borderless, read-only, centred text box;
 * update must be called again whenever expr or its inputs change.
 */
namespace WindowsApplication1
{
	public class CalText
	{
		public string name;
		public System.Windows.Forms.TextBox textbo;
		public string expr;
		public CalText()
		{
			textbo = new System.Windows.Forms.TextBox();
			textbo.BackColor = System.Drawing.Color.White;
			textbo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
			textbo.BorderStyle = System.Windows.Forms.BorderStyle.None;

			textbo.ReadOnly = true;
			textbo.Visible = true;
		}

		public void update()
		{
			textbo.Text = Microsoft.VisualBasic.CompilerServices.Conversions.ToString(globalfunction.Calculate(expr));
		}
	}
}
