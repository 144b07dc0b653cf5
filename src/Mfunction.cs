/*
 * Parses hex text into a byte or uint and returns the XML declaration line, alongside the shared
 * USBDEVICE and is400Khz fields.
 */
using System;
using Microsoft.VisualBasic;
using Microsoft.VisualBasic.CompilerServices;

namespace WindowsApplication1;

[StandardModule]
internal sealed class Mfunction
{
	public static CUSB USBDEVICE;

	public static bool is400Khz = false;

	/// <summary>
	/// Lowercases the text, drops a "0x" and parses the rest as hex, so "0x1F" gives 31. Any
	/// failure returns 0, including "100", which overflows a byte.
	/// </summary>
	public static byte HexToByte(string value)
	{
		try
		{
			value = Strings.LCase(value);
			if (Strings.InStr(value, "0x", CompareMethod.Binary) > 0)
			{
				// Taking Mid from position 3 assumes the "0x" starts the string.
				value = Strings.Mid(value, 3, checked(Strings.Len(value) - 2));
			}
			return byte.Parse(value, System.Globalization.NumberStyles.HexNumber);
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			byte result = 0;
			ProjectData.ClearProjectError();
			return result;
		}
	}

	/// <summary>
	/// Works like HexToByte but accepts up to eight hex digits.
	/// </summary>
	public static uint HexToUint32(string value)
	{
		try
		{
			value = Strings.LCase(value);
			if (Strings.InStr(value, "0x", CompareMethod.Binary) > 0)
			{
				value = Strings.Mid(value, 3, checked(Strings.Len(value) - 2));
			}
			return uint.Parse(value, System.Globalization.NumberStyles.HexNumber);
		}
		catch (Exception ex)
		{
			ProjectData.SetProjectError(ex);
			uint result = 0u;
			ProjectData.ClearProjectError();
			return result;
		}
	}

	public static string XMLHeader()
	{
		return "<?xml version=\"1.0\" encoding=\"utf-8\"?>";
	}
}
