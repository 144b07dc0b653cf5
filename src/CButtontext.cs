/*
 * Shows one bit of a shared register as a read-only "0"/"1" text box next to a toggle button.
 * register indexes FRMACT.register and mark is the bit mask. A click flips those bits in the
 * shared array and calls FRMACT.upall, while tab_to_text copies the bit back into the text. "x,y"
 * layout strings place both controls relative to locate, and SetLevel shows or enables them by
 * access level.
 */
using System;

namespace WindowsApplication1
{
	public class CButtontext
	{
		public string name;
		public System.Drawing.Point locate;
		public System.Windows.Forms.TextBox textbo;
		public System.Windows.Forms.Button butto;
		public int register;
		public System.Byte mark;
		public System.Byte level;
		public System.Boolean isReadOnly;
		public System.Byte levelEnable;
		/// <summary>
		/// When levelEnable is non-zero, only the button's Enabled state changes: it is enabled
		/// when lev is at least levelEnable and the item is not read-only. Otherwise both controls
		/// are shown only when level &lt;= lev; for example level 2 with lev 1 hides them.
		/// </summary>
		public void SetLevel(System.Byte lev)
		{
			if (levelEnable > 0)
			{
				if (levelEnable <= lev)
				{
					butto.Enabled = isReadOnly == false;
				}
				else
				{
					butto.Enabled = false;
				}
			}
			else
			{
				textbo.Visible =(level > lev ?false:true);
				butto.Visible =(level > lev ?false:true);
			}
		}

		public CButtontext()
		{
			isReadOnly = false;
			textbo = new System.Windows.Forms.TextBox();
			textbo.MaxLength = 1;
			textbo.ReadOnly = true;
			textbo.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;

			butto = new System.Windows.Forms.Button();
			butto.Click += new System.EventHandler(clickbutton);
		}

		/// <summary>
		/// Shifts both controls by the difference between the new and old locate, keeping their
		/// offsets. For example, with locate (10,10) and the button at (15,12), "20,30" moves the
		/// button to (25,32).
		/// </summary>
		public void addnewlocate(string s)
		{
			System.Drawing.Point point;
			point = topoint(s);

			this.butto.Location = new System.Drawing.Point(butto.Location.X - this.locate.X + point.X, butto.Location.Y - this.locate.Y + point.Y);
			this.textbo.Location = new System.Drawing.Point(textbo.Location.X - this.locate.X + point.X, textbo.Location.Y - this.locate.Y + point.Y);


			this.locate = point;

		}

		public void addname(string value)
		{
			this.name = value;
		}
		public void locatebutton(string s)
		{
			System.Drawing.Point point;
			point = topoint(s);
			this.butto.Location = new System.Drawing.Point(point.X + this.locate.X, point.Y + this.locate.Y);
		}
		public void sizebutton(string s)
		{
			System.Drawing.Point point;
			point = topoint(s);
			this.butto.Size = new System.Drawing.Size(point.X, point.Y);

		}
		/// <summary>
		/// "false" in any case disables the button and whitens its text. Any other value re-enables
		/// it but does not restore the fore colour.
		/// </summary>
		public void visiblebutton(string visible)
		{
			if (visible.ToLower() == "false")
			{
				this.butto.ForeColor = System.Drawing.Color.White;
				this.butto.Enabled = false;
			}
			else
			{
				this.butto.Enabled = true;
			}
		}

		public void locatetext(string s)
		{
			System.Drawing.Point point;
			point = topoint(s);
			this.textbo.Location = new System.Drawing.Point(point.X + this.locate.X, point.Y + this.locate.Y);
		}
		public void sizetextbox(string s)
		{
			System.Drawing.Point point;
			point = topoint(s);
			this.textbo.Size = new System.Drawing.Size(point.X, point.Y);
		}
		/// <summary>
		/// Needs at least two comma parts, each read with Val and rounded; "5" or "" gives (0,0).
		/// </summary>
		private System.Drawing.Point topoint(string s)
		{
			string[] StringArray;

			StringArray = s.Split(',');
			if (StringArray.Length > 1)
			{
				return new System.Drawing.Point(((int)System.Math.Round(Microsoft.VisualBasic.Conversion.Val(StringArray[0]))), ((int)System.Math.Round(Microsoft.VisualBasic.Conversion.Val(StringArray[1]))));
			}
			else
			{

				return new System.Drawing.Point(0, 0);
			}
		}

		/// <summary>
		/// Text "0" ORs mark into the register. Any other text clears those bits with the inverted
		/// mark; for example mark 0x04 gives mask 0xFB.
		/// </summary>
		private void clickbutton(System.Object sender, System.EventArgs e)
		{
			if (textbo.Text == "0")
			{
				textbo.Text = "1";
				My.MyProject.Forms.FRMACT.register[register] = ((byte)(My.MyProject.Forms.FRMACT.register[register] | mark));
			}
			else
			{
				System.Byte mask;
				mask = ((byte)(mark ^ 0xFF));
				My.MyProject.Forms.FRMACT.register[register] = ((byte)(My.MyProject.Forms.FRMACT.register[register] & mask));
				textbo.Text = "0";

			}
			My.MyProject.Forms.FRMACT.upall();
		}

		public void tab_to_text()
		{

			System.Byte r;
			r = ((byte)(My.MyProject.Forms.FRMACT.register[register] & mark));
			if (r == 0)
			{
				textbo.Text = "0";
			}
			else
			{
				textbo.Text = "1";
			}


		}

		/// <summary>
		/// Lets a caller refresh every item after one register changes; only items bound to rindex
		/// update.
		/// </summary>
		public void tab_to_text(int rindex)
		{
			if (rindex == this.register)
			{
				tab_to_text();
			}

		}
	}
}
