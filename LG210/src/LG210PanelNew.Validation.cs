/*
 * Checks the panel's settings fields as focus leaves each one, through Validating handlers plus
 * one Leave handler. Numeric fields are parsed as int and written back in normalized form. When a
 * value is out of range or can't be parsed, the field is replaced with a fixed default. Text
 * fields are only scanned for CJK ideographs, and the packet-content fields also for an even,
 * non-zero length; these log a trace but keep the text. None of these handlers sets e.Cancel, so a
 * bad entry is corrected in place or reported rather than holding focus. Every message is built
 * from LanguageManager keys and sent to logger.Trace as TraceType.Error.
 */
using ContentCore;
using ContentCore.Events;
using Localization;
using System;
using System.ComponentModel;
using System.Net;
using System.Runtime.InteropServices;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace LG210
{
	public partial class LG210PanelNew : BaseContent
	{
		/// <summary>
		/// Validating handler for the channel 1 rate: keeps whole numbers from 8600 to 9300 and
		/// otherwise puts back 8680, both through the range check and through the catch for
		/// unparsable text.
		/// </summary>
		private void txtChannel1Rate_Validating_1(object sender, CancelEventArgs e)
		{
			try
			{
				// int.Parse with default styles accepts surrounding whitespace and a leading sign.
				// It throws on empty, non-numeric or overflowing text, and the bare catch below
				// turns that into the default.
				int num = int.Parse(this.txtChannel1Rate.Text);
				// Writing the parsed number back normalizes the text before the range test, so "
				// 08700 " becomes "8700" and "+8700" becomes "8700".
				this.txtChannel1Rate.Text = num.ToString();
				// Both ends are inclusive: 8600 and 9300 are kept, while 8599 or 9400 are replaced
				// with 8680.
				if (num < 8600 || num > 9300)
				{
					// MSG_InputRange is formatted with three arguments in a fixed order: the
					// allowed range, the localized field label, then the default being restored.
					// Every range message in this file uses that order.
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "8600~9300", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CH1RATE"), "8680"), TraceType.Error);
					this.txtChannel1Rate.Text = 8680.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				// Reached for any exception other than SEHException, e.g. "abc" or "99999999999"
				// from int.Parse, and uses the same message and default as an out-of-range value.
				// An SEHException matches the empty clause above first and is dropped with no
				// message and no reset.
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "8600~9300", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CH1RATE"), "8680"), TraceType.Error);
				this.txtChannel1Rate.Text = 8680.ToString();
			}
		}

		/// <summary>
		/// Same pattern as channel 1, with 8750 as the default.
		/// </summary>
		private void txtChannel2Rate_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtChannel2Rate.Text);
				this.txtChannel2Rate.Text = num.ToString();
				// Same inclusive 8600 to 9300 window as channel 1; e.g. 9301 is replaced with
				// 8750.
				if (num < 8600 || num > 9300)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "8600~9300", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CH2RATE"), "8750"), TraceType.Error);
					this.txtChannel2Rate.Text = 8750.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "8600~9300", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CH2RATE"), "8750"), TraceType.Error);
				this.txtChannel2Rate.Text = 8750.ToString();
			}
		}

		/// <summary>
		/// Keeps any text IPAddress.Parse accepts exactly as typed, since the parsed value is
		/// discarded and nothing is written back. Empty or unparsable text is logged and replaced
		/// with 255.255.255.0. Unlike the numeric handlers, there is no separate SEHException
		/// clause here.
		/// </summary>
		private void txtSubnetMask_Validating(object sender, CancelEventArgs e)
		{
			if (!string.IsNullOrEmpty(this.txtSubnetMask.Text))
			{
				try
				{
					// IPAddress.Parse also reads IPv6 text and short IPv4 forms such as "10", so
					// the test here is only that the parser accepts the text.
					IPAddress.Parse(this.txtSubnetMask.Text);
					// Returning here skips the empty-text fallback at the end of the method.
					return;
				}
				catch
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0.0.0.0~255.255.255.255", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK"), "255.255.255.0"), TraceType.Error);
					this.txtSubnetMask.Text = "255.255.255.0";
					return;
				}
			}
			// Reached only for null or empty text, which is treated the same as unparsable text.
			this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0.0.0.0~255.255.255.255", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK"), "255.255.255.0"), TraceType.Error);
			this.txtSubnetMask.Text = "255.255.255.0";
		}

		/// <summary>
		/// Port field with an accepted range of 1 to 65535 and a default of 1883.
		/// </summary>
		private void txtServerPort_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtServerPort.Text);
				this.txtServerPort.Text = num.ToString();
				// Zero is rejected along with anything above 65535; e.g. 0 or 70000 becomes 1883,
				// while 1 and 65535 are kept.
				if (num > 65535 || num <= 0)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_PORT"), "1883"), TraceType.Error);
					this.txtServerPort.Text = 1883.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_PORT"), "1883"), TraceType.Error);
				this.txtServerPort.Text = 1883.ToString();
			}
		}

		/// <summary>
		/// Accepts 1 to 6000 inclusive; the range text carries an "s" unit, and bad or unparsable
		/// input falls back to 30.
		/// </summary>
		private void txtSockaHeartCycle_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtSockaHeartCycle.Text);
				this.txtSockaHeartCycle.Text = num.ToString();
				if (num < 1 || num > 6000)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"), "30"), TraceType.Error);
					this.txtSockaHeartCycle.Text = 30.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"), "30"), TraceType.Error);
				this.txtSockaHeartCycle.Text = 30.ToString();
			}
		}

		/// <summary>
		/// Resets to 1000 when the value is too large or cannot be parsed.
		/// </summary>
		private void txtResendTime_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtResendTime.Text);
				this.txtResendTime.Text = num.ToString();
				// Only values above 60000 trigger the reset: 60001 becomes 1000, and 60000 is
				// kept.
				if (num > 60000)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~60000ms", LanguageManager.Instance.getLocaltionStr("BASIC_SET_RESEND_TIME"), "1000"), TraceType.Error);
					this.txtResendTime.Text = 1000.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~60000ms", LanguageManager.Instance.getLocaltionStr("BASIC_SET_RESEND_TIME"), "1000"), TraceType.Error);
				this.txtResendTime.Text = 1000.ToString();
			}
		}

		/// <summary>
		/// Accepts 60 to 6000 inclusive and falls back to 180; e.g. 59 or 6001 becomes 180.
		/// </summary>
		private void txtNoDataReConnectTimeout_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtNoDataReConnectTimeout.Text);
				this.txtNoDataReConnectTimeout.Text = num.ToString();
				if (num < 60 || num > 6000)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.Error);
					this.txtNoDataReConnectTimeout.Text = 180.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.Error);
				this.txtNoDataReConnectTimeout.Text = 180.ToString();
			}
		}

		/// <summary>
		/// Same shape as the reconnect timeout, but with an upper bound ten times larger: 60 to
		/// 60000 inclusive, with a default of 1800.
		/// </summary>
		private void txtNoDataReStartTimeout_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtNoDataReStartTimeout.Text);
				this.txtNoDataReStartTimeout.Text = num.ToString();
				// e.g. 59 or 60001 becomes 1800, while 60 and 60000 are kept.
				if (num < 60 || num > 60000)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~60000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCK_NO_DATA_RESTART_TIMEOUT"), "1800"), TraceType.Error);
					this.txtNoDataReStartTimeout.Text = 1800.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~60000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCK_NO_DATA_RESTART_TIMEOUT"), "1800"), TraceType.Error);
				this.txtNoDataReStartTimeout.Text = 1800.ToString();
			}
		}

		/// <summary>
		/// Defaults to 1883 when the text cannot be parsed or is too large.
		/// </summary>
		private void txtSockBServerPort_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtSockBServerPort.Text);
				this.txtSockBServerPort.Text = num.ToString();
				// Only the upper limit is tested here, and 0 is inside the range named in the
				// message; e.g. 65536 becomes 1883.
				if (num > 65535)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_PORT"), "1883"), TraceType.Error);
					this.txtSockBServerPort.Text = 1883.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_PORT"), "1883"), TraceType.Error);
				this.txtSockBServerPort.Text = 1883.ToString();
			}
		}

		/// <summary>
		/// Same rules as txtSockaHeartCycle: 1 to 6000 inclusive, default 30, with the label key
		/// for socket B.
		/// </summary>
		private void txtSockbHeartCycle_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtSockbHeartCycle.Text);
				this.txtSockbHeartCycle.Text = num.ToString();
				if (num < 1 || num > 6000)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"), "30"), TraceType.Error);
					this.txtSockbHeartCycle.Text = 30.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"), "30"), TraceType.Error);
				this.txtSockbHeartCycle.Text = 30.ToString();
			}
		}

		/// <summary>
		/// Same rules as txtNoDataReConnectTimeout: 60 to 6000 inclusive, default 180, with the
		/// socket B label.
		/// </summary>
		private void txtSockBNoDataReConnectTimeout_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtSockBNoDataReConnectTimeout.Text);
				this.txtSockBNoDataReConnectTimeout.Text = num.ToString();
				if (num < 60 || num > 6000)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.Error);
					this.txtSockBNoDataReConnectTimeout.Text = 180.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.Error);
				this.txtSockBNoDataReConnectTimeout.Text = 180.ToString();
			}
		}

		/// <summary>
		/// Accepts 1 to 65535 inclusive and falls back to 1883; e.g. 0 becomes 1883.
		/// </summary>
		private void txtMqttServerPort_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtMqttServerPort.Text);
				this.txtMqttServerPort.Text = num.ToString();
				if (num < 1 || num > 65535)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SERVER_PORT"), "1883"), TraceType.Error);
					this.txtMqttServerPort.Text = 1883.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SERVER_PORT"), "1883"), TraceType.Error);
				this.txtMqttServerPort.Text = 1883.ToString();
			}
		}

		/// <summary>
		/// Accepts 1 to 65535 inclusive and falls back to 1234 for out-of-range or unparsable text.
		/// </summary>
		private void txtSockALocalPort_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = int.Parse(this.txtSockALocalPort.Text);
				this.txtSockALocalPort.Text = num.ToString();
				if (num < 1 || num > 65535)
				{
					this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.Error);
					this.txtSockALocalPort.Text = 1234.ToString();
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.Error);
				this.txtSockALocalPort.Text = 1234.ToString();
			}
		}

		/// <summary>
		/// Runs on Leave rather than Validating, so it receives plain EventArgs. Blank text and the
		/// two placeholder entries are left untouched. Anything else must parse as an int from 0 to
		/// 65536 inclusive, or it becomes 1234.
		/// </summary>
		private void cmbLocalPort_Leave(object sender, EventArgs e)
		{
			try
			{
				// The placeholder comparisons are exact and case-sensitive. So "random" or "
				// Random" goes on to int.Parse, throws, and is replaced with 1234 in the catch.
				if (!string.IsNullOrEmpty(this.cmbLocalPort.Text) && !(this.cmbLocalPort.Text == "随机") && !(this.cmbLocalPort.Text == "Random"))
				{
					int num = int.Parse(this.cmbLocalPort.Text);
					this.cmbLocalPort.Text = num.ToString();
					// Both ends are inclusive, matching the 0~65536 text in the message; e.g. -1
					// or 65537 is reset to 1234.
					if (num < 0 || num > 65536)
					{
						this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.Error);
						this.cmbLocalPort.Text = 1234.ToString();
					}
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				// Any parse failure lands here and restores the same default as an out-of-range
				// value.
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.Error);
				this.cmbLocalPort.Text = 1234.ToString();
			}
		}

		/// <summary>
		/// Uses the same placeholder and 0 to 65536 rules as cmbLocalPort_Leave, but runs as a
		/// Validating handler and uses the socket B label.
		/// </summary>
		private void cmbSockBLocalPort_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				if (!string.IsNullOrEmpty(this.cmbSockBLocalPort.Text) && !(this.cmbSockBLocalPort.Text == "随机") && !(this.cmbSockBLocalPort.Text == "Random"))
				{
					int num = int.Parse(this.cmbSockBLocalPort.Text);
					this.cmbSockBLocalPort.Text = num.ToString();
					if (num < 0 || num > 65536)
					{
						this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_LOCAL_PORT"), "1234"), TraceType.Error);
						this.cmbSockBLocalPort.Text = 1234.ToString();
					}
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_LOCAL_PORT"), "1234"), TraceType.Error);
				this.cmbSockBLocalPort.Text = 1234.ToString();
			}
		}

		/// <summary>
		/// Checks the text without ever changing it: logs when it contains CJK ideographs, and logs
		/// again when its length is zero or odd. The two checks run independently, so one input can
		/// produce two identical traces.
		/// </summary>
		private void txtRegInfo_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				// The character class covers U+4E00 to U+9FFF, the CJK Unified Ideographs block. A
				// new Regex is built on each call.
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtRegInfo.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_REG_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
				}
				// Length counts UTF-16 chars: "A1B2" (4) passes, while "A1B" (3) and "" (0) are
				// logged.
				int num = this.txtRegInfo.Text.Length;
				// The num <= 0 test catches empty text, which would otherwise pass the parity test
				// because zero is even.
				if (num <= 0 || num % 2 != 0)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_REG_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				// Any exception from the checks is logged with the same message; nothing in this
				// handler resets the field.
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_REG_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
			}
		}

		/// <summary>
		/// Runs the same two checks as txtRegInfo on txtHeartInfo. The length is read before the
		/// scan, which does not change the outcome.
		/// </summary>
		private void txtHeartInfo_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				int num = this.txtHeartInfo.Text.Length;
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtHeartInfo.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
				}
				// e.g. "ABC" logs here, and so does an empty box.
				if (num <= 0 || num % 2 != 0)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
			}
		}

		/// <summary>
		/// Runs the same CJK and even-length checks as txtRegInfo on the socket B field, with its
		/// own label.
		/// </summary>
		private void txtSockBRegInfo_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtSockBRegInfo.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_REG_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
				}
				int num = this.txtSockBRegInfo.Text.Length;
				if (num <= 0 || num % 2 != 0)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_REG_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_REG_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
			}
		}

		/// <summary>
		/// Runs the same CJK and even-length checks as txtRegInfo on the socket B field, with its
		/// own label.
		/// </summary>
		private void txtSockBHeartInfo_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtSockBHeartInfo.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
				}
				int num = this.txtSockBHeartInfo.Text.Length;
				if (num <= 0 || num % 2 != 0)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"), LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Error);
			}
		}

		/// <summary>
		/// Only scans for CJK ideographs and logs MSG_NUM_lET after the field label. No address
		/// format is checked and the text is never replaced, so any text without those characters
		/// passes silently.
		/// </summary>
		private void txtStaticIP_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtStaticIP.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
			}
		}

		/// <summary>
		/// Same CJK-only scan as txtStaticIP, labeled with the gateway address key.
		/// </summary>
		private void txtGateWayAddr_Validating_1(object sender, CancelEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtGateWayAddr.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
			}
		}

		/// <summary>
		/// Same CJK-only scan, labeled with the socket A server IP key.
		/// </summary>
		private void txtServerIp_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtServerIp.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_IP"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_IP"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
			}
		}

		/// <summary>
		/// Same CJK-only scan, labeled with the socket B server IP key.
		/// </summary>
		private void txtSockBServerIp_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtSockBServerIp.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_IP"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_IP"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
			}
		}

		/// <summary>
		/// Same CJK-only scan, labeled with the MQTT user name key.
		/// </summary>
		private void txtUserName_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtUserName.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_USERNAME"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_USERNAME"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
			}
		}

		/// <summary>
		/// Reads txtSubTopic1 whatever control raised the event, since sender is not used. So the
		/// result depends only on that box's text.
		/// </summary>
		private void txtSubTopic_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtSubTopic1.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SUBTOPIC"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SUBTOPIC"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
			}
		}

		/// <summary>
		/// Same CJK-only scan, labeled with the MQTT server IP key.
		/// </summary>
		private void txtMqttServerIp_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtMqttServerIp.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SERVER_IP"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SERVER_IP"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
			}
		}

		/// <summary>
		/// Same CJK-only scan on the password box. The text is kept as typed, and only the field
		/// label appears in the message, not the text itself.
		/// </summary>
		private void txtMqttPwd_Validating(object sender, CancelEventArgs e)
		{
			try
			{
				Regex regex = new Regex("[\\u4e00-\\u9fff]");
				if (regex.Match(this.txtMqttPwd.Text).Success)
				{
					this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_PASSWORD"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
				}
			}
			catch (SEHException)
			{
			}
			catch
			{
				this.logger.Trace(string.Format("{0}{1}", LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_PASSWORD"), LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Error);
			}
		}
	}
}
