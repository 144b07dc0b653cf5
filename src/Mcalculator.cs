/*
 * Turns register contents into numbers and back, and parses small pieces of text. cellpost walks
 * an int script of records and reads each operand through FRMACT.register_value_datagrid. It packs
 * the outcomes into one integer, using comparearray and valuearray for records with several
 * operands. depost0 goes the other way and writes the bits of an index into FRMACT.register.
 * topoint, STR_TAB and decode turn strings or bytes into a Point, a trimmed line and text.
 */
using System;
using System.Drawing;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1;

[StandardModule]
internal sealed class Mcalculator
{
	public static byte I2cAddress;

	public static string pass = "PASSWORD_PLACEHOLDER";

	/// <summary>
	/// Reads arr as back-to-back records and builds result one field at a time. bit is the next
	/// free position, and each record adds its value times 2^bit, then moves bit and pos past
	/// itself. Operands are pairs stored second argument first, so a pair (a, b) is read as
	/// register_value_datagrid((byte)b, a). A record with a nonzero first entry is a bare pair; a
	/// leading 0 makes arr[pos+1] choose kind 1, 2 or 3. A leading -1 gives 0.
	/// </summary>
	public static int cellpost(int[] arr)
	{
		int length = arr.Length;
		int pos = 0;
		int result = 0;
		int bit = 0;
		if (arr[0] != -1)
		{
			checked
			{
				while (pos < length)
				{
					if (arr[pos] == 0)
					{
						switch (arr[pos + 1] - 1)
						{
						// Kind 1: arr[pos+2] and arr[pos+3] are the pair counts of two lists. When
						// the second count is nonzero, one bit is set only if comparearray finds
						// the two lists equal.
						case 0:
							if (arr[pos + 3] != 0)
							{
								int last1 = arr[pos + 2] - 1;
								int last2 = arr[pos + 3] - 1;
								int[] values1 = new int[last1 + 1];
								int[] values2 = new int[last2 + 1];
								for (int i = 0; i <= last1; i++)
								{
									values1[i] = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 5 + i * 2], arr[pos + 4 + 2 * i]);
								}
								// The second list begins right after the first. With counts 2 and
								// 1 at pos 0, list one is 4..7, list two is 8..9, and the next
								// record starts at 10.
								int start = last1 * 2 + 6 + pos;
								for (int i = 0; i <= last2; i++)
								{
									values2[i] = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[start + 1 + i * 2], arr[start + 2 * i]);
								}
								result = (int)Math.Round(result + comparearray(values1, values2) * Math.Pow(2.0, bit));
								bit++;
								pos = start + 2 * last2 + 2;
							}
							else
							{
								// With a second count of 0, valuearray of the single list is
								// compared with the literal just after it at pos+4+2*count. That
								// makes the record 5+2*count entries long.
								int last = arr[pos + 2] - 1;
								int[] values = new int[last + 1];
								for (int i = 0; i <= last; i++)
								{
									values[i] = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 5 + i * 2], arr[pos + 4 + 2 * i]);
								}
								if (valuearray(values) == arr[pos + 6 + last * 2])
								{
									result = (int)Math.Round(result + Math.Pow(2.0, bit));
								}
								bit++;
								pos += 7 + 2 * last;
							}
							break;
						// Kind 2 is a conditional. The 0/1 flags at pos+3..5 say whether the right
						// side of the comparison, the true value and the false value are register
						// pairs (1) or literals (0). The left side is the pair at pos+6, a
						// register takes two slots and a literal one, so the record is 11 plus the
						// sum of the flags long. For example, flags 1,0,1 give selector 5 and a
						// length of 13.
						case 1:
						{
							bool match;
							switch (arr[pos + 3] + 2 * arr[pos + 4] + 4 * arr[pos + 5])
							{
							case 0:
								match = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == arr[pos + 8];
								if (match)
								{
									result = (int)Math.Round(result + arr[pos + 9] * Math.Pow(2.0, bit));
								}
								else
								{
									result = (int)Math.Round(result + arr[pos + 10] * Math.Pow(2.0, bit));
								}
								bit++;
								pos += 11;
								break;
							case 1:
								match = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 9], arr[pos + 8]);
								if (match)
								{
									result = (int)Math.Round(result + arr[pos + 10] * Math.Pow(2.0, bit));
								}
								else
								{
									result = (int)Math.Round(result + arr[pos + 11] * Math.Pow(2.0, bit));
								}
								bit++;
								pos += 12;
								break;
							case 2:
								match = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == arr[pos + 8];
								if (match)
								{
									result = (int)Math.Round(result + My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 10], arr[pos + 9]) * Math.Pow(2.0, bit));
								}
								else
								{
									result = (int)Math.Round(result + arr[pos + 11] * Math.Pow(2.0, bit));
								}
								bit++;
								pos += 12;
								break;
							case 3:
								match = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 9], arr[pos + 8]);
								if (match)
								{
									result = (int)Math.Round(result + My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 11], arr[pos + 10]) * Math.Pow(2.0, bit));
								}
								else
								{
									result = (int)Math.Round(result + arr[pos + 12] * Math.Pow(2.0, bit));
								}
								bit++;
								pos += 13;
								break;
							case 4:
								match = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == arr[pos + 8];
								if (match)
								{
									result = (int)Math.Round(result + arr[pos + 9] * Math.Pow(2.0, bit));
								}
								else
								{
									result = (int)Math.Round(result + My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 11], arr[pos + 10]) * Math.Pow(2.0, bit));
								}
								bit++;
								pos += 12;
								break;
							case 5:
								match = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 9], arr[pos + 8]);
								if (match)
								{
									result = (int)Math.Round(result + arr[pos + 10] * Math.Pow(2.0, bit));
								}
								else
								{
									result = (int)Math.Round(result + My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 12], arr[pos + 11]) * Math.Pow(2.0, bit));
								}
								bit++;
								pos += 13;
								break;
							case 6:
								match = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == arr[pos + 8];
								if (match)
								{
									result = (int)Math.Round(result + My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 10], arr[pos + 9]) * Math.Pow(2.0, bit));
								}
								else
								{
									result = (int)Math.Round(result + My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 12], arr[pos + 11]) * Math.Pow(2.0, bit));
								}
								bit++;
								pos += 13;
								break;
							case 7:
								match = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 9], arr[pos + 8]);
								if (match)
								{
									result = (int)Math.Round(result + My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 11], arr[pos + 10]) * Math.Pow(2.0, bit));
								}
								else
								{
									result = (int)Math.Round(result + My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 13], arr[pos + 12]) * Math.Pow(2.0, bit));
								}
								bit++;
								pos += 14;
								break;
							}
							break;
						}
						// Kind 3 picks one of two lists and adds its valuearray result as a
						// multi-bit field, moving bit on by that list's length. arr[pos+3] is 0
						// for a literal right side at pos+8, or 1 for a register pair at pos+8..9,
						// which shifts every later slot by one. arr[pos+4] and arr[pos+5] are the
						// list counts.
						case 2:
							switch (arr[pos + 3])
							{
							case 0:
								if (arr[pos + 4] != 0)
								{
									int last1 = arr[pos + 4] - 1;
									int last2 = arr[pos + 5] - 1;
									if (My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == arr[pos + 8])
									{
										int[] values = new int[last1 + 1];
										for (int i = 0; i <= last1; i++)
										{
											values[i] = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 10 + i * 2], arr[pos + 9 + 2 * i]);
										}
										result = (int)Math.Round(result + valuearray(values) * Math.Pow(2.0, bit));
										bit += last1 + 1;
									}
									else
									{
										// With counts 1 and 2 at pos 0, list one is 9..10, list
										// two is 11..14, and the next record starts at 15.
										int start = pos + 11 + 2 * last1;
										int[] values = new int[last2 + 1];
										for (int i = 0; i <= last2; i++)
										{
											values[i] = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[start + 1 + i * 2], arr[start + 2 * i]);
										}
										result = (int)Math.Round(result + valuearray(values) * Math.Pow(2.0, bit));
										bit += last2 + 1;
									}
									pos += 13 + last1 * 2 + last2 * 2;
								}
								else
								{
									// A first count of 0 puts a single value at pos+9 in place of
									// the first list, so the second list starts at pos+10 and the
									// record is 10+2*count2 long.
									int last2 = arr[pos + 5] - 1;
									if (My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == arr[pos + 8])
									{
										result += arr[pos + 9];
									}
									else
									{
										int start = pos + 10;
										int[] values = new int[last2 + 1];
										for (int i = 0; i <= last2; i++)
										{
											values[i] = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[start + 1 + i * 2], arr[start + 2 * i]);
										}
										result = (int)Math.Round(result + valuearray(values) * Math.Pow(2.0, bit));
										bit += last2 + 1;
									}
									pos += 12 + last2 * 2;
								}
								break;
							case 1:
								if (arr[pos + 4] != 0)
								{
									int last1 = arr[pos + 4] - 1;
									int last2 = arr[pos + 5] - 1;
									if (My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 9], arr[pos + 8]))
									{
										int[] values = new int[last1 + 1];
										for (int i = 0; i <= last1; i++)
										{
											values[i] = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 11 + i * 2], arr[pos + 10 + 2 * i]);
										}
										result = (int)Math.Round(result + valuearray(values) * Math.Pow(2.0, bit));
										bit += last1 + 1;
									}
									else
									{
										int start = pos + 12 + 2 * last1;
										int[] values = new int[last2 + 1];
										for (int i = 0; i <= last2; i++)
										{
											values[i] = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[start + 1 + i * 2], arr[start + 2 * i]);
										}
										result = (int)Math.Round(result + valuearray(values) * Math.Pow(2.0, bit));
										bit += last2 + 1;
									}
									pos += 14 + last1 * 2 + last2 * 2;
								}
								else
								{
									int last2 = arr[pos + 5] - 1;
									if (My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 7], arr[pos + 6]) == My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 9], arr[pos + 8]))
									{
										result += arr[pos + 10];
									}
									else
									{
										int start = pos + 11;
										int[] values = new int[last2 + 1];
										for (int i = 0; i <= last2; i++)
										{
											values[i] = My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[start + 1 + i * 2], arr[start + 2 * i]);
										}
										result = (int)Math.Round(result + valuearray(values) * Math.Pow(2.0, bit));
										bit += last2 + 1;
									}
									pos += 13 + last2 * 2;
								}
								break;
							}
							break;
						}
					}
					else
					{
						// Register values are added, not ORed, so a value above 1 carries into
						// higher bit positions.
						result = (int)Math.Round(result + My.MyProject.Forms.FRMACT.register_value_datagrid((byte)arr[pos + 1], arr[pos]) * Math.Pow(2.0, bit));
						bit++;
						pos += 2;
					}
				}
			}
		}
		else
		{
			result = 0;
		}
		return result;
	}

	/// <summary>
	/// Returns 1 when both arrays hold the same values, with missing trailing entries of the
	/// shorter array counted as 0. {1,0,0} against {1} gives 1, {1,0,1} against {1} gives 0, and
	/// two empty arrays give 1.
	/// </summary>
	private static byte comparearray(int[] arr1, int[] arr2)
	{
		byte result = 1;
		int last1 = checked(arr1.Length - 1);
		int last2 = checked(arr2.Length - 1);
		checked
		{
			if (last1 == last2)
			{
				for (int i = 0; i <= last1; i++)
				{
					if (arr1[i] != arr2[i])
					{
						result = 0;
						break;
					}
				}
			}
			else if (last1 > last2)
			{
				for (int i = 0; i <= last2; i++)
				{
					if (arr1[i] != arr2[i])
					{
						result = 0;
						break;
					}
				}
				if (result == 1)
				{
					for (int i = last2 + 1; i <= last1; i++)
					{
						if (arr1[i] != 0)
						{
							result = 0;
							break;
						}
					}
				}
			}
			else
			{
				for (int i = 0; i <= last1; i++)
				{
					if (arr1[i] != arr2[i])
					{
						result = 0;
						break;
					}
				}
				if (result == 1)
				{
					for (int i = last1 + 1; i <= last2; i++)
					{
						if (arr2[i] != 0)
						{
							result = 0;
							break;
						}
					}
				}
			}
		}
		return result;
	}

	/// <summary>
	/// Sums arr[i]*2^i, so 0/1 entries read as a binary number with the lowest bit first: {1,0,1}
	/// gives 5. An empty array gives 0, and the checked cast throws OverflowException once the sum
	/// passes int.MaxValue.
	/// </summary>
	public static int valuearray(int[] arr)
	{
		int result = 0;
		for (int i = 0; i < arr.Length; i = checked(i + 1))
		{
			if (arr[i] != 0)
			{
				result = checked((int)Math.Round(result + arr[i] * Math.Pow(2.0, i)));
			}
		}
		return result;
	}

	/// <summary>
	/// post holds (register index, bit position) pairs, and pair i receives bit i of index, lowest
	/// bit first. For post {5,3, 5,4} and index 2, bit 3 of register[5] is cleared and bit 4 is
	/// set. Bit positions must be 0 to 7, because 2^8 fails the checked byte cast and throws
	/// OverflowException.
	/// </summary>
	public static void depost0(int[] post, int index)
	{
		checked
		{
			int last = (int)Math.Round(post.Length / 2.0 - 1.0);
			int value = index;
			for (int i = 0; i <= last; i++)
			{
				byte mask = (byte)Math.Round(Math.Pow(2.0, post[i * 2 + 1]));
				byte bitValue = (byte)(value % 2 * mask);
				// The inverted mask makes the &= clear only the target bit before |= writes the
				// new value, so the register's other bits are kept.
				mask = (byte)(mask ^ 0xFF);
				My.MyProject.Forms.FRMACT.register[post[i * 2]] &= mask;
				My.MyProject.Forms.FRMACT.register[post[i * 2]] |= bitValue;
				value = (int)Math.Round(Conversion.Int(value / 2.0));
			}
		}
	}

	/// <summary>
	/// Parses "x,y" by running Val on the text before and after the first comma, so "12, 34" gives
	/// (12, 34). With no comma, Mid receives a negative length and throws. That error, or any
	/// overflow, is swallowed and leaves (0, 0).
	/// </summary>
	public static Point topoint(string s)
	{
		Point result = default(Point);
		int length = Strings.Len(s);
		int comma = 1;
		while (comma <= length)
		{
			if (Operators.CompareString(Strings.Mid(s, comma, 1), ",", TextCompare: false) == 0)
			{
				break;
			}
			comma = checked(comma + 1);
		}
		try
		{
			result = checked(new Point((int)Math.Round(Conversion.Val(Strings.Mid(s, 1, comma - 1))), (int)Math.Round(Conversion.Val(Strings.Mid(s, comma + 1, length - comma)))));
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			ProjectData.ClearProjectError();
		}
		return result;
	}

	/// <summary>
	/// Computes (2i² + 3vi + 5i + 3v) mod 256. For example, index 1 with value 2 gives 2+6+5+6 =
	/// 19.
	/// </summary>
	private static byte f(int index, byte value)
	{
		long v = value;
		long i = index;
		long sum = checked(2L * i * i + 3L * v * i + 5L * i + 3L * v);
		return checked((byte)(sum % 256L));
	}

	/// <summary>
	/// XORs each byte with f of its 1-based position and value, giving one char per byte. An empty
	/// buffer returns a single space.
	/// </summary>
	public static string decode(byte[] buf, byte value)
	{
		int length = buf.Length;
		string text = "";
		if (length > 0)
		{
			for (int i = 0; i <= length - 1; i = checked(i + 1))
			{
				text = text + Conversions.ToString(Strings.Chr(buf[i] ^ f(checked(i + 1), value)));
			}
		}
		else
		{
			text = " ";
		}
		return text;
	}

	/// <summary>
	/// Drops leading tabs and spaces, cuts the line at the first ';' and trims spaces, so "\t mov a
	/// ; note" becomes "mov a". A line made only of blanks gives an empty string.
	/// </summary>
	public static string STR_TAB(string s)
	{
		string text = "";
		int length = Strings.Len(s);
		checked
		{
			for (int i = 1; i <= length; i++)
			{
				if (Strings.Asc(Strings.Mid(s, i, 1)) != 9 && Operators.CompareString(Strings.Mid(s, i, 1), " ", TextCompare: false) != 0)
				{
					text = Strings.Mid(s, i, Strings.Len(s) - i + 1);
					break;
				}
			}
			int len = Strings.Len(text);
			for (int i = 1; i <= len; i++)
			{
				if (Operators.CompareString(Strings.Mid(text, i, 1), ";", TextCompare: false) == 0)
				{
					text = Strings.Mid(text, 1, i - 1);
					break;
				}
			}
			return Strings.LTrim(Strings.RTrim(text));
		}
	}
}
