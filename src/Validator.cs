using System;
using System.Windows.Forms; 
using System.Net;
using System.Net.Sockets;
using System.Globalization;

namespace QCA
{
	/// <summary>
	/// Static helpers that read a form TextBox into a typed value; each returns false after showing
	/// an error box and selecting the field, and leaves Data untouched on failure.
	/// </summary>
	public class Validator
	{
		private const string HEX_PREFIX = "0x";

		/// <summary>
		/// A fixed culture keeps hex and integer parsing independent of the user's regional
		/// settings.
		/// </summary>
		private static CultureInfo GetCulture()
		{
			return new CultureInfo("en-US");
		}

		/// <summary>
		/// Accepts text whose length is within MinLen..MaxLen inclusive and that is not empty or
		/// all whitespace; the text is stored as typed, untrimmed.
		/// </summary>
		public static bool GetInpField(IWin32Window hWnd, TextBox Inp, int MinLen, int MaxLen, ref string Data)
		{
			string msg = string.Empty;

			if (string.IsNullOrWhiteSpace(Inp.Text) == false && Inp.Text.Length >= MinLen && Inp.Text.Length <= MaxLen)
			{
				Data = Inp.Text;
				return true;
			}

			msg = string.Format("The string value for the {0} field must not contain only whitespace characters, " + 
				"and must be longer than {1} characters and shorter than {2} characters.",
				Inp.Tag, MinLen, MaxLen);
			MessageBox.Show(hWnd, msg, "String Data Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Inp.SelectAll();
			Inp.Focus();

			return false;
		}  
		
		public static bool GetInpField(IWin32Window hWnd, TextBox Inp, int Min, int Max, ref int Data)
		{
			NumberStyles Style = NumberStyles.Integer;
			int Val = 0;
			string msg = string.Empty;
			string strData = Inp.Text;
			
			// Only a lowercase "0x" prefix switches to hex; "0X" falls through to decimal parsing
			// and fails.
			if (strData.StartsWith(HEX_PREFIX))
			{
				Style = NumberStyles.HexNumber;
				// Replace removes every "0x" in the string, not just the leading one.
				strData = strData.Replace(HEX_PREFIX, string.Empty);
			}
			// HexNumber reads the digits as a raw bit pattern, so "0xFFFFFFFF" parses to -1 and is
			// then range-checked as -1.
			if (int.TryParse(strData, Style, GetCulture(), out Val) && Val >= Min && Val <= Max)
			{
				Data = Val;
				return true;
			}

			string NumFormat = string.Empty;
			// Bounds are shown in hex only when the user typed hex, padded to 8 digits, e.g. 255
			// becomes 000000FF.
			if (Style == NumberStyles.HexNumber)
				NumFormat = "X8";

			// Inp.Tag supplies the field's display name in the message; a null Tag formats as
			// empty.
			msg = string.Format("Integer value must be {0} <= n <= {1} for the {2} input field.", Min.ToString(NumFormat), Max.ToString(NumFormat), Inp.Tag);
			MessageBox.Show(hWnd, msg, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Inp.Focus();
			Inp.SelectAll();
			return false;
		}

		/// <summary>
		/// Same rules as the int overload, for unsigned values.
		/// </summary>
		public static bool GetInpField(IWin32Window hWnd, TextBox Inp, uint Min, uint Max, ref uint Data)
		{
			NumberStyles Style = NumberStyles.Integer;
			uint Val = 0;
			string msg = string.Empty;
			string strData = Inp.Text;

			if (strData.StartsWith(HEX_PREFIX))
			{
				Style = NumberStyles.HexNumber;
				strData = strData.Replace(HEX_PREFIX, string.Empty);
			} 
			if (uint.TryParse(strData, Style, GetCulture(), out Val) && Val >= Min && Val <= Max)
			{
				Data = Val;
				return true;
			}

			string NumFormat = string.Empty;
			if (Style == NumberStyles.HexNumber)
				NumFormat = "X8";

			msg = string.Format(
				"Unsigned integer value must be {0} <= n <= {1} for the {2} input field.",
				Min.ToString(NumFormat), Max.ToString(NumFormat), Inp.Tag);
			MessageBox.Show(hWnd, msg, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Inp.Focus();
			Inp.SelectAll();
			return false;
		}

		/// <summary>
		/// Same rules as the int overload, for 64-bit unsigned values; hex bounds still pad to only
		/// 8 digits, so larger values simply print longer.
		/// </summary>
		public static bool GetInpField(IWin32Window hWnd, TextBox Inp, ulong Min, ulong Max, ref ulong Data)
		{
			NumberStyles Style = NumberStyles.Integer;
			ulong Val = 0;
			string msg = string.Empty;
			string strData = Inp.Text;

			if (strData.StartsWith(HEX_PREFIX))
			{
				Style = NumberStyles.HexNumber;
				strData = strData.Replace(HEX_PREFIX, string.Empty);
			}
			if (ulong.TryParse(strData, Style, GetCulture(), out Val) && Val >= Min && Val <= Max)
			{
				Data = Val;
				return true;
			}

			string NumFormat = string.Empty;
			if (Style == NumberStyles.HexNumber)
				NumFormat = "X8";

			msg = string.Format(
				"Unsigned long integer value must be {0} <= n <= {1} for the {2} input field.",
				Min.ToString(NumFormat), Max.ToString(NumFormat), Inp.Tag);
			MessageBox.Show(hWnd, msg, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Inp.Focus();
			Inp.SelectAll();
			return false;
		}

		/// <summary>
		/// Parses with the current culture, unlike the integer overloads, so the decimal separator
		/// follows the user's settings.
		/// </summary>
		public static bool GetInpField(IWin32Window hWnd, TextBox Inp, double Min, double Max, ref double Data, int digits)
		{
			double Val = 0;
			string msg = string.Empty;

			if (double.TryParse(Inp.Text, out Val))
			{
				// Rounding happens before the range test, e.g. with digits 1 the input 9.96
				// becomes 10.0 and is compared as 10.0.
				Val = Math.Round(Val, digits);
				if (Val >= Min && Val <= Max)
				{
					Data = Val;
					return true; 
				}
			}

			msg = string.Format("The number must be between {0} and {1}, inclusive, for the {2} input field.",
								Min.ToString(), Max.ToString(), Inp.Tag);
			MessageBox.Show(hWnd, msg, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Inp.Focus();
			Inp.SelectAll();
			return false;
		}

        /// <summary>
        /// Same rules as the int overload; hex bounds are padded to 2 digits, e.g. 10 shows as 0A.
        /// </summary>
        public static bool GetInpField(IWin32Window hWnd, TextBox Inp, byte Min, byte Max, ref byte Data)
        {
            byte Val;
            NumberStyles Style = NumberStyles.Integer;
            string msg = string.Empty;
            string strInp = Inp.Text;

            if (strInp.StartsWith(HEX_PREFIX))
            {
                Style = NumberStyles.HexNumber;
                strInp = strInp.Replace(HEX_PREFIX, string.Empty);
            }
            if (byte.TryParse(strInp, Style, GetCulture(), out Val) && Val >= Min && Val <= Max)
            {
                Data = Val;
                return true;
            }

            string NumFormat = string.Empty;
            if (Style == NumberStyles.HexNumber)
                NumFormat = "X2";

            msg = string.Format(
                "Byte value must be {0} <= n <= {1} for the {2} input field.",
                Min.ToString(NumFormat), Max.ToString(NumFormat), Inp.Tag);
            MessageBox.Show(hWnd, msg, "Input Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            Inp.Focus();
            Inp.SelectAll();
            return false;
        }

		/// <summary>
		/// Get user input for an address (IPAddress).
		/// </summary>
		/// <param name="hWnd">The parent window of any message popups</param>
		/// <param name="Inp">The TextBox containing the user's input</param>
		/// <param name="Data">(output) The IPAddress</param>
		/// <returns>False on error, True on success</returns>
		public static bool GetInpField(IWin32Window hWnd, TextBox Inp, ref IPAddress Data)
		{
			return GetInpField(hWnd, Inp, false, ref Data);
		}

		/// <summary>
		/// Get user input for an address (IPAddress).
		/// </summary>
		/// <param name="hWnd">The parent window of any message popups</param>
		/// <param name="Inp">The TextBox containing the user's input</param>
		/// <param name="Resolve">Whether or not to treat the input as a hostname and resolve it if it's not an IP address</param>
		/// <param name="Data">(output) The IPAddress</param>
		/// <returns>False on error, True on success</returns>
		public static bool GetInpField(IWin32Window hWnd, TextBox Inp, bool Resolve, ref IPAddress Data)
		{
		  // Defaults to IPv4 only.
		  return GetInpField(hWnd, Inp, Resolve, AddressFamily.InterNetwork, ref Data);
		}

		/// <summary>
		/// Get user input for an address (IPAddress). Accepts an IP address or a host name to resolve.
		/// </summary>
		/// <param name="hWnd">The parent window of any message popups</param>
		/// <param name="Inp">The TextBox containing the user's input</param>
		/// <param name="Resolve">Whether or not to treat the input as a hostname and resolve it if it's not an IP address</param>
		/// <param name="Family">The address family of the IP address, or unspecified to accept either one</param> 
		/// <param name="Data">(output) The IPAddress</param>
		/// <returns>False on error, True on success</returns>
		public static bool GetInpField(IWin32Window hWnd, TextBox Inp, bool Resolve, AddressFamily Family, ref IPAddress Data)
		{
			IPAddress ipAddr; // the discovered IP address (might be v4 or v6)
			string msg = string.Empty;
			string addrFamily = string.Empty;
			string addrType = string.Empty;


			// determine if the user typed an IP address or needs to be resolved (eg: a hostname)
			if (IPAddress.TryParse(Inp.Text, out ipAddr) == false)
			{
				// not a valid IPv4 or IPv6 address (dotted)
				if (Resolve)
				{
					// try to resolve the DNS name manually instead
					try
					{
						// Get all discovered IP addresses and filter by the specified address family, if one was selected
						IPAddress[] resolvedAddresses = Dns.GetHostAddresses(Inp.Text);

						// evaluate each IP address returned by the DNS server
						foreach (IPAddress currentIpAddress in resolvedAddresses)
						{
							// Resolved addresses are tried in DNS order and the first acceptable
							// one wins.
							if (Family == AddressFamily.Unspecified)
							{
								AddressFamily currentIpFamily = currentIpAddress.AddressFamily;

								// accept only IPv4 or IPv6 addresses
								if (currentIpFamily == AddressFamily.InterNetwork || currentIpFamily == AddressFamily.InterNetworkV6)
								{ 
									// clone the IP address to return as the output
									Data = new IPAddress(currentIpAddress.GetAddressBytes());
									// A copy is built from the address bytes so the caller gets
									// its own instance.
									return true;
								}
							}
							else
							{
								// the user specified a specific address family
								if (Family == currentIpAddress.AddressFamily)
								{ 
									// clone the IP address to return as the output
									Data = new IPAddress(currentIpAddress.GetAddressBytes());
									return true;
								}
							}
						} // end foreach resolved IP address
					}
					catch { /* ignore */ }
				}
			}
			else
			{
				// the parsed address matches the requested family, or any IPv4/IPv6 address is accepted
				if ((Family == AddressFamily.Unspecified &&
					(ipAddr.AddressFamily == AddressFamily.InterNetwork || ipAddr.AddressFamily == AddressFamily.InterNetworkV6))
					|| ipAddr.AddressFamily == Family)
				{ 
					// A typed address is returned as parsed, without copying.
					Data = ipAddr; // return the handle to the parsed IP address
					return true;
				}
			}

			#region Error handling for invalid var type specified

			// at this point, an invalid user choice has generated an error
			switch (Family)
			{ 
				case AddressFamily.Unspecified:
					addrFamily = "IPv4 or IPv6";
					break;
				case AddressFamily.InterNetwork:
					addrFamily = "IPv4";
					break;
				case AddressFamily.InterNetworkV6:
					addrFamily = "IPv6";
					break;
				default:
					addrFamily = Family.ToString();
					break;
			}

			// The message mentions host names only when resolution was allowed.
			addrType = "address";
			if (Resolve)
				addrType += " or host name";

			msg = string.Format("The address specified in the {0} field must be a valid {1} {2}.",
				Inp.Tag, addrFamily, addrType);
			MessageBox.Show(hWnd, msg, "Address Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
			Inp.SelectAll();
			Inp.Focus();

			return false;
			#endregion
		}
	}
}
