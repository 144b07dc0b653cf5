/*
 * Ties a transparent Label to an Sbits field and a list of caption choices. tab_to_text shows the
 * choice whose index is the current value of bits.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1;

public class varLabel
{
	public string name;

	public Label lb;

	public Sbits bits;

	public string[] arr;

	public int numpost;

	public int numarr;

	public byte level;

	public varLabel()
	{
		bits = new Sbits();
		lb = new Label();
		lb.BackColor = Color.Transparent;
		lb.BorderStyle = BorderStyle.None;
		lb.Font = new Font(lb.Font.Name, lb.Font.Size, FontStyle.Regular);
		numpost = -1;
		numarr = -1;
	}

	/// <summary>
	/// Appends, untrimmed, each comma-separated part that Trimall does not reduce to empty, growing
	/// arr by one each time. numarr is the last index and stays -1 while the list is empty.
	/// </summary>
	public void addarr(string value)
	{
		string[] parts = Strings.Split(value, ",", -1, CompareMethod.Binary);
		try
		{
			int last = checked(parts.Length - 1);
			for (int i = 0; i <= last; i = checked(i + 1))
			{
				if (Operators.CompareString(Functions.Trimall(parts[i]), "", TextCompare: false) != 0)
				{
					checked
					{
						numarr++;
						arr = (string[])Utils.CopyArray(arr, new string[numarr + 1]);
						arr[numarr] = parts[i];
					}
				}
			}
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ProjectData.ClearProjectError();
		}
	}

	public void tab_to_text()
	{
		lb.Text = arr[bits.GetBitsvalue()];
	}

	/// <summary>
	/// Updates the label only when bits.InRegister accepts RegisterIndex.
	/// </summary>
	public void tab_to_text(int RegisterIndex)
	{
		if (bits.InRegister(RegisterIndex))
		{
			lb.Text = arr[bits.GetBitsvalue()];
		}
	}
}
