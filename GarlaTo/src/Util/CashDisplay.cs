/*
 * Drives a two-line display over a serial port, with all state static: one SerialPort, the last
 * text given for each line, and one 24-byte buffer that every command is built in. The static
 * constructor sets the framing, the code page 866 text encoding and a writable copy of the current
 * number format. Callers set PortName and BaudRate, then call Open, which also sends the init
 * sequence. Setting Line1 or Line2 truncates the text to 20 characters and stores it, and writes
 * it only while the port is open. Close clears the display before closing.
 */
using System;
using System.IO.Ports;
using System.Text;
using System.Globalization;
using GarlaTo.Properties;

namespace GarlaTo.Util
{
	public static class CashDisplay
	{
		#region Constants & Enums

		public const int LineMaxLength = 20;

		#endregion


		private static SerialPort port = new SerialPort();

		private static string line1 = string.Empty;
		private static string line2 = string.Empty;
		
		/// <summary>
		/// Sized for 3 header bytes, up to 20 single-byte characters and 1 terminator, which makes
		/// 24.
		/// </summary>
		private static byte[] bytes = new byte[24];
		/// <summary>
		/// Cloned so that the changes made in the static constructor go to a writable copy and
		/// leave the culture's own format as it is.
		/// </summary>
		private static NumberFormatInfo numberFormat = (NumberFormatInfo) CultureInfo.CurrentCulture.NumberFormat.Clone();

		
		public static NumberFormatInfo NumberFormat
		{
			get { return numberFormat; }
		}

		public static bool IsOpen
		{
			get { return port.IsOpen; }
		}

		public static string PortName
		{
			get { return port.PortName; }
			set { port.PortName = value.ToUpper(); }
		}

		public static int BaudRate
		{
			get { return port.BaudRate; }
			set
			{
				switch (value)
				{
					case 9600:
					case 19200:		port.BaudRate = value; break;
					// Only 9600 and 19200 are accepted, and any other value throws without
					// touching the port.
					default:		throw new Exception(Resources.strIncorrectBaudRateValue);
				}
			}
		}

		public static string Line1
		{
			get { return line1; }
			// The getter returns the stored text even when the port was closed at write time, and
			// Open does not resend it.
			set { PutLine(1, line1 = TruncateString(value)); }
		}

		public static string Line2
		{
			get { return line2; }
			set { PutLine(2, line2 = TruncateString(value)); }
		}



		private static string TruncateString(string value)
		{		
			if (value == null) 
				value = string.Empty;
			else 
				if (value.Length > LineMaxLength) value = value.Remove(LineMaxLength);
			
			return value;
		}

		private static void PutLine(int number, string value)
		{
			if (port.IsOpen)
			{
				bytes[0] = 0x1B;
				bytes[1] = 0x51;
				bytes[2] = (byte) (0x40 + number);

				// n counts the 3 header bytes plus the encoded text, so "ABC" gives n = 6, the
				// terminator goes at index 6 and 7 bytes are written.
				int n = port.Encoding.GetBytes(value, 0, value.Length, bytes, 3) + 3;

				bytes[n] = 0x0D; port.Write(bytes, 0, n + 1);
			}
		}
		
		
		static CashDisplay()
		{
			port.Parity   = Parity.None;
			port.DataBits = 8;
			port.StopBits = StopBits.One;
			port.Encoding = Encoding.GetEncoding(866);

			// With no group separator and two digits, 1234.5 formatted as currency or number comes
			// out as 1234.50, with no culture symbols added.
			numberFormat.CurrencyGroupSeparator = string.Empty;
			numberFormat.CurrencyDecimalSeparator = ".";
			numberFormat.CurrencyDecimalDigits = 2;

			numberFormat.NumberGroupSeparator = string.Empty;
			numberFormat.NumberDecimalSeparator = ".";
			numberFormat.NumberDecimalDigits = 2;
		}

		
		public static void Open()
		{
			port.Open(); Init();
		}

		public static void Close()
		{
			if (port.IsOpen)
			{
				Clear(); port.Close();
			}
		}

		
		public static void Init()
		{
			if (port.IsOpen)
			{
				bytes[0] = 0x1B; bytes[1] = 0x40;
				port.Write(bytes, 0, 2);
			}
		}

		public static void Clear()
		{
			if (port.IsOpen)
			{
				bytes[0] = 0x0C;
				port.Write(bytes, 0, 1);
			}
		}
	}
}
