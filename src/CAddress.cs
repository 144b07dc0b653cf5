/*
 * Keeps a list of candidate I2C addresses parsed from a comma-separated string, shows them in an
 * owner-drawn drop-down, and writes the chosen one to Mcalculator.I2cAddress. It also probes over
 * the shared Mfunction.USBDEVICE. DetectAt sends one address; DetectI2C tries the current address
 * first and then the whole list. A reply that Functions.GetMessageDongle reads as "I2CPlug" counts
 * as success. addvalue must run before SetDefault, DetectI2C or a selection change can use
 * address.
 */
using System;

namespace WindowsApplication1
{
	public class CAddress
	{
			
		public System.Byte[] address;
		public int Naddress;
		public System.Windows.Forms.ComboBox Combo;

		public CAddress()
		{
			Combo = new System.Windows.Forms.ComboBox();
			Combo.SelectedIndexChanged += new System.EventHandler(ComboBox_SelectedIndexChanged);
			Combo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			Combo.DrawMode = System.Windows.Forms.DrawMode.OwnerDrawFixed;
			Combo.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.combo_drawitem);
		}

		/// <summary>
		/// Rebuilds address and the combo items together, so index i refers to the same value in
		/// both; for example "0x50,81" yields bytes 80 and 81. Setting SelectedIndex to 0 after
		/// Items.Clear changes the selection, so the change handler pushes the first address to
		/// Mcalculator.I2cAddress.
		/// </summary>
		public void addvalue(string value)
		{
			string[] addressary;
			addressary = value.Split(',');
			address = new System.Byte[addressary.Length - 1 + 1];
			Combo.Items.Clear();
			for (int i = 0; i <= addressary.Length - 1; i++)
			{
				address[i] = To_Byte(addressary[i]);
				Combo.Items.Add("0x" + Functions.Hexval(address[i]));
			}
			try
			{
				Combo.SelectedIndex = 0;
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// Selects the first entry equal to v as parsed by To_Byte and leaves the selection
		/// unchanged when nothing matches. If addvalue has not run, address is null and the
		/// exception is swallowed.
		/// </summary>
		public void SetDefault(string v)
		{
			try
			{
				int addr;
				addr = To_Byte(v);
				for (int i = 0; i <= address.Length - 1; i++)
				{
					if (address[i] == addr)
					{
						Combo.SelectedIndex = i;
						break;
					}
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}

		/// <summary>
		/// The range check keeps an index of -1 (no selection) from reaching address.
		/// </summary>
		void ComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			try
			{
				if ((Combo.SelectedIndex >= 0) & (Combo.SelectedIndex < address.Length))
				{
					Mcalculator.I2cAddress = address[Combo.SelectedIndex];
				}
			}
			catch (Exception ex)
			{
				ex.ToString();
			}
		}
		/// <summary>
		/// A selected list row, as opposed to the edit portion, gets a light blue fill and a blue
		/// border on the bounds shrunk by one pixel per side. Other rows are filled white, and text
		/// is centred in black. An invalid e.Index such as -1 makes the lookup throw, so an empty
		/// string is drawn.
		/// </summary>
		void combo_drawitem(System.Object sender, System.Windows.Forms.DrawItemEventArgs e)
		{
			System.Drawing.Graphics g = e.Graphics;
			bool Selected = false;
			bool forEdit = false;
			Selected = (e.State & System.Windows.Forms.DrawItemState.Selected) != 0;
			forEdit = (e.State & System.Windows.Forms.DrawItemState.ComboBoxEdit) != 0;
			System.Drawing.Rectangle R = e.Bounds;
			R.Inflate(-1, -1);
			System.Drawing.Brush Bc;
			if (Selected & !forEdit)
			{
				Bc = System.Drawing.Brushes.LightBlue;
				g.FillRectangle(System.Drawing.Brushes.LightBlue, R);
				g.DrawRectangle(System.Drawing.Pens.Blue, R);
			}
			else
			{
				Bc = System.Drawing.Brushes.White;
				g.FillRectangle(Bc, e.Bounds);
			}
			String S;
			try
			{
				S = Combo.Items[e.Index].ToString();
			}
			catch (Exception ex)
			{
				S = "";
				ex.ToString();
			}
			using System.Drawing.StringFormat format1 = new System.Drawing.StringFormat();

			format1.Alignment = System.Drawing.StringAlignment.Center;
			g.DrawString(S, Combo.Font, System.Drawing.Brushes.Black, e.Bounds, format1);

		}

		/// <summary>
		/// Every probe checks this first: the shared device must exist and report Connected.
		/// </summary>
		public System.Boolean OpenDeviceUSB()
		{
			if (Mfunction.USBDEVICE == null)
			{
				return false;
			}
			else
			{
				return Mfunction.USBDEVICE.Connected;
			}
		}
		/// <summary>
		/// Sends the three-byte packet 34, count 1, addr, then reads the 64-byte reply.
		/// </summary>
		public System.Boolean DetectAt(System.Byte addr)
		{
			if (OpenDeviceUSB())
			{
				Byte[] sendpackage;
				sendpackage = new System.Byte[3];
				sendpackage[0] = 34;
				sendpackage[1] = 1;
				sendpackage[2] = addr;
				WriteControl(sendpackage);
				Byte[] readbuf;
				readbuf = new System.Byte[64];
				ReadNormal(ref readbuf);
				if (Functions.GetMessageDongle(readbuf) == "I2CPlug")
				{
					return true;
				}
				else
				{
					return false;
				}
			}
			else
			{
				return false;
			}
		}

		/// <summary>
		/// Fallback packet is 34, the address count, then every address; for example {0x50,0x51}
		/// sends {34,2,0x50,0x51}. On success, the first reply byte is stored as the detected
		/// address.
		/// </summary>
		public System.Boolean DetectI2C()
		{
			if (DetectAt(Mcalculator.I2cAddress))
			{
				return true;
			}
			else
			{
				if (OpenDeviceUSB())
				{
					Byte[] sendpackage;
					sendpackage = new System.Byte[address.Length + 1 + 1];
					sendpackage[0] = 34;
					sendpackage[1] = (Byte)address.Length;
					for (int i = 0; i <= address.Length - 1; i++)
					{
						sendpackage[i + 2] = address[i];
					}
					WriteControl(sendpackage);

					Byte[] _readbuffer = new byte[64];
					ReadNormal(ref _readbuffer);

					if (Functions.GetMessageDongle(_readbuffer) == "I2CPlug")
					{
						Mcalculator.I2cAddress = _readbuffer[0];
						return true;
					}
					else
					{
						return false;
					}
				}
				else
				{
					return false;
				}
			}

		}
		/// <summary>
		/// Replaces the caller's array with a new 64-byte one and reads into it twice, so the
		/// caller gets what the second read leaves. DoEvents then lets pending UI messages run.
		/// </summary>
		public void ReadNormal(ref Byte[] bufr)
		{
			bufr = new System.Byte[64];
			READ(ref bufr, 64);
			READ(ref bufr, 64);

			System.Windows.Forms.Application.DoEvents();
		}
		public System.Boolean READ(ref Byte[] ReadBuf, System.Int32 nByteRead)
		{
			if (Mfunction.USBDEVICE == null)
			{
				return false;
			}
			else
			{
				return Mfunction.USBDEVICE.ReadBulk(ref ReadBuf, nByteRead);
			}
		}

		/// <summary>
		/// Has no null check on the device; the callers in this class reach it only after
		/// OpenDeviceUSB returned true.
		/// </summary>
		public void WriteControl(byte[] arr)
		{
			Mfunction.USBDEVICE.WriteToBulk(arr);
		}

		/// <summary>
		/// Empty input gives 0, and a "0x" or "0X" prefix goes to HEX_TO_DEC. Otherwise Val reads
		/// the leading number, for example "12abc" gives 12, and the checked cast throws
		/// OverflowException outside 0..255, for example "300".
		/// </summary>
		public System.Byte To_Byte(string s)
		{
			if (s.Length > 0)
			{
				s = s.ToUpper();
				if (s.Length >= 2 && s.Substring(0, 2) == "0X")
				{
					s = s.Substring(2, s.Length - 2);
					return HEX_TO_DEC(s);
				}
				else
				{
					return checked((System.Byte)System.Math.Round(Microsoft.VisualBasic.Conversion.Val(s)));
				}
			}
			else
			{
				return 0;
			}
		}

		/// <summary>
		/// Longer strings keep only their last two hex digits: "1A5" gives 0xA5 = 165, and "7"
		/// gives 7.
		/// </summary>
		public System.Byte HEX_TO_DEC(string S)
		{
			switch (S.Length)
			{
				case 0:
					return 0;
				case 1:
					return hex_value(S);
				case 2:
					return (System.Byte)(hex_value(S.Substring(0, 1)) * 16 + hex_value(S.Substring(1, 1)));
				default:
					return (System.Byte)(hex_value(S.Substring(S.Length - 2, 1)) * 16 + hex_value(S.Substring(S.Length - 1, 1)));
			}
		}
		/// <summary>
		/// Expects one character. Digits 0-9 go through Val, and A-F in either case give 10-15. Any
		/// other character falls through to 0.
		/// </summary>
		public System.Byte hex_value(string s)
		{
			if ((s[0] < 48) | (s[0] > 57))
			{
				string upper;
				upper = s.ToUpper();
				if ((upper == "A"))
				{
					return 10;
				}
				else if ((upper == "B"))
				{
					return 11;
				}
				else if ((upper == "C"))
				{
					return 12;
				}
				else if ((upper == "D"))
				{
					return 13;
				}
				else if ((upper == "E"))
				{
					return 14;
				}
				else if ((upper == "F"))
				{
					return 15;
				}
			}
			else
			{
				return checked((System.Byte)System.Math.Round(Microsoft.VisualBasic.Conversion.Val(s)));
			}

            return 0;
		}
	}
}
