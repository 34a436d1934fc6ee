/*
 * Checks the values typed into the panel's settings boxes and corrects or flags bad ones. Numeric
 * fields are read with int.Parse and written back in canonical form. When a number is out of range
 * or cannot be parsed, the box is overwritten with a fixed default. The subnet mask is checked
 * with IPAddress.Parse. Packet-content, address, MQTT and credential boxes are only scanned for
 * CJK ideographs (and, for packets, for an even non-zero length); they get a warning but their
 * text is never changed. No Validating handler sets e.Cancel, so none holds focus, and every
 * problem is reported through logger.Trace with TraceType.Warning.
 */
using System;
using System.Diagnostics;



using System.Windows.Forms;
using ContentCore;
using ContentCore.Events;
using System.Security.Policy;
using System.Windows;
using System.Diagnostics.Eventing.Reader;
using System.Net;
using Microsoft.Extensions.Logging;
using System.Text.RegularExpressions;
using Newtonsoft.Json.Serialization;
using System.Runtime.InteropServices;
using Localization;

namespace LG210_H
{
    public partial class LG210PanelNew : BaseContent
    {


        #region  事件

        //验证通道流量输入是否正确

        private void txtChannel1Rate_Validating_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // The parsed number is written back before the range test, so the box shows its
            // canonical form, e.g. "08700" becomes "8700". A non-numeric, empty or beyond-int
            // entry makes int.Parse throw, which is handled by the general catch below.
            try
            {
                int int_input = int.Parse(txtChannel1Rate.Text);

                txtChannel1Rate.Text = int_input.ToString();

                // Both bounds are inclusive: 8600 and 9300 are kept, while 8599 or 9301 is
                // replaced by the default 8680.
                if (int_input < 8600 || int_input > 9300)
                {
                    // The MSG_InputRange template is filled with three arguments in order: the
                    // allowed-range text, the field's localized label, and the default that is
                    // about to be written.
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "8600~9300",
                        LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CH1RATE"), "8680"), TraceType.Warning);
                    txtChannel1Rate.Text = 8680.ToString();
                }

            }
            catch (SEHException SEHex)
            {
                // SEHException is caught before the general handler, so this path returns without
                // logging and leaves the box as it is.
                return;


            }
            catch (Exception ex)
            {
                // Reached when int.Parse fails, e.g. "abc", "" or "99999999999" (too large for
                // int). The message and the reset to 8680 are the same as in the out-of-range
                // branch.
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "8600~9300",
                       LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CH1RATE"), "8680"), TraceType.Warning);
                txtChannel1Rate.Text = 8680.ToString();
            }
        }

        /// <summary>
        /// Same scheme and the same 8600–9300 range as channel 1, but with its own default of 8750.
        /// Both "9301" and "x" end up as 8750.
        /// </summary>
        private void txtChannel2Rate_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                int int_input = int.Parse(txtChannel2Rate.Text);

                txtChannel2Rate.Text = int_input.ToString();

                if (int_input < 8600 || int_input > 9300)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "8600~9300"
                         , LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CH2RATE"), "8750"), TraceType.Warning);
                    txtChannel2Rate.Text = 8750.ToString();
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "8600~9300"
                         , LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_CH2RATE"), "8750"), TraceType.Warning);
                txtChannel2Rate.Text = 8750.ToString();
            }
        }

        //验证子网掩码输入是否正确
        private void txtSubnetMask_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            // Empty text is treated like unparseable text: it logs the warning and writes
            // 255.255.255.0.
            if (!String.IsNullOrEmpty(txtSubnetMask.Text))
            {
                try
                {
                    IPAddress obj = IPAddress.Parse(txtSubnetMask.Text);
                }
                catch (Exception Ex)
                {
                    // There is no separate SEHException branch here, so any exception from Parse,
                    // of whatever type, logs the warning and resets the mask.
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0.0.0.0~255.255.255.255"
                         , LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK"), "255.255.255.0"), TraceType.Warning);
                    txtSubnetMask.Text = "255.255.255.0";
                }
            }
            else
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0.0.0.0~255.255.255.255"
                    , LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_SUBNET_MASK"), "255.255.255.0"), TraceType.Warning);
                txtSubnetMask.Text = "255.255.255.0";
            }
        }

        //验证服务器端口输入是否正确
        private void txtServerPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The allowed range is 1–65535 inclusive; 0, negative numbers and anything above
                // 65535 become 1883.
                int int_input = int.Parse(txtServerPort.Text);
                // The value is normalized before the range test, so an out-of-range entry is first
                // rewritten in canonical form and then overwritten by 1883.
                txtServerPort.Text = int_input.ToString();

                if (int_input > 65535 || int_input <= 0)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535"
                        , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_PORT"), "1883"), TraceType.Warning);
                    txtServerPort.Text = 1883.ToString();
                }

            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535"
                    , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_PORT"), "1883"), TraceType.Warning);
                txtServerPort.Text = 1883.ToString();
            }
        }
        //验证心跳包时间的的输入是否正确  
        private void txtSockaHeartCycle_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The heartbeat cycle must lie in 1–6000 (the range text gives it in seconds); for
                // example, 0 or 6001 becomes 30, while 6000 is kept.
                int int_input = int.Parse(txtSockaHeartCycle.Text);

                txtSockaHeartCycle.Text = int_input.ToString();

                if (int_input < 1 || int_input > 6000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s"
                         , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"), "30"), TraceType.Warning);
                    txtSockaHeartCycle.Text = 30.ToString();
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s"
                    , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"), "30"), TraceType.Warning);
                txtSockaHeartCycle.Text = 30.ToString();
            }
        }
        //重发时间的判断
        private void txtResendTime_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Only values above 60000 are replaced by 1000. For example, 60000 stays, and
                // 60001 becomes 1000. The warning shows the range as 0~60000ms.
                int int_input = int.Parse(txtResendTime.Text);

                txtResendTime.Text = int_input.ToString();

                if (int_input > 60000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~60000ms"
                        , LanguageManager.Instance.getLocaltionStr("BASIC_SET_RESEND_TIME"), "1000"), TraceType.Warning);
                    txtResendTime.Text = 1000.ToString();
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~60000ms"
                    , LanguageManager.Instance.getLocaltionStr("BASIC_SET_RESEND_TIME"), "1000"), TraceType.Warning);
                txtResendTime.Text = 1000.ToString();


            }
        }
        //SOCK A 无数据重连超时判断
        private void txtNoDataReConnectTimeout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The no-data reconnect timeout must lie in 60–6000: 59 becomes 180, and 6000 is
                // kept.
                int int_input = int.Parse(txtNoDataReConnectTimeout.Text);

                txtNoDataReConnectTimeout.Text = int_input.ToString();

                if (int_input < 60 || int_input > 6000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s"
                         , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.Warning);
                    txtNoDataReConnectTimeout.Text = 180.ToString();
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s"
                    , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.Warning);
                txtNoDataReConnectTimeout.Text = 180.ToString();
            }
        }

        //SOCK A 无数据重起超时判断

        private void txtNoDataReStartTimeout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The restart timeout allows a wider range, 60–60000, and defaults to 1800. A
                // value such as 7000 is accepted here, although the reconnect-timeout check would
                // reject it.
                int int_input = int.Parse(txtNoDataReStartTimeout.Text);

                txtNoDataReStartTimeout.Text = int_input.ToString();

                if (int_input < 60 || int_input > 60000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~60000s",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCK_NO_DATA_RESTART_TIMEOUT"), "1800"), TraceType.Warning);
                    txtNoDataReStartTimeout.Text = 1800.ToString();
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~60000s"
                    , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCK_NO_DATA_RESTART_TIMEOUT"), "1800"), TraceType.Warning);
                txtNoDataReStartTimeout.Text = 1800.ToString();


            }
        }

        //验证SockB服务器端口输入是否正确
        private void txtSockBServerPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Unlike the SockA server port check, only the upper bound is tested here. So 0 is
                // kept, which matches the "0~65535" range text, while 70000 becomes 1883.
                int int_input = int.Parse(txtSockBServerPort.Text);
                txtSockBServerPort.Text = int_input.ToString();

                if (int_input > 65535)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65535",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_PORT"), "1883"), TraceType.Warning);
                    txtSockBServerPort.Text = 1883.ToString();
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65535",
                    LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_PORT"), "1883"), TraceType.Warning);
                txtSockBServerPort.Text = 1883.ToString();
            }
        }

        //验证SockB心跳包输入是否正确
        private void txtSockbHeartCycle_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // This uses the same 1–6000 range and default of 30 as the SockA heartbeat check,
                // but names the SockB label in the warning.
                int int_input = int.Parse(txtSockbHeartCycle.Text);

                txtSockbHeartCycle.Text = int_input.ToString();

                if (int_input < 1 || int_input > 6000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s"
                        , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"), "30"), TraceType.Warning);
                    txtSockbHeartCycle.Text = 30.ToString();

                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~6000s"
                    , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"), "30"), TraceType.Warning);
                txtSockbHeartCycle.Text = 30.ToString();
            }
        }

        //验证SockB无数据重连超时输入是否正确
        private void txtSockBNoDataReConnectTimeout_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // This uses the same 60–6000 range and default of 180 as the SockA
                // reconnect-timeout check, but names the SockB label.
                int int_input = int.Parse(txtSockBNoDataReConnectTimeout.Text);

                txtSockBNoDataReConnectTimeout.Text = int_input.ToString();

                if (int_input < 60 || int_input > 6000)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.Warning);
                    txtSockBNoDataReConnectTimeout.Text = 180.ToString();

                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "60~6000s"
                    , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_NO_DATA_RECONNECT_TIMEOUT"), "180"), TraceType.Warning);
                txtSockBNoDataReConnectTimeout.Text = 180.ToString();
            }
        }

        //验证MQTT服务器端口输入是否正确
        private void txtMqttServerPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The MQTT port uses the same inclusive 1–65535 range and default of 1883 as the
                // SockA server port.
                int int_input = int.Parse(txtMqttServerPort.Text);
                txtMqttServerPort.Text = int_input.ToString();

                if (int_input < 1 || int_input > 65535)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535"
                         , LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SERVER_PORT"), "1883"), TraceType.Warning);
                    txtMqttServerPort.Text = 1883.ToString();
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535"
                    , LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SERVER_PORT"), "1883"), TraceType.Warning);
                txtMqttServerPort.Text = 1883.ToString();

            }
        }

        private void txtSockALocalPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The SockA local port must lie in 1–65535; otherwise it is reset to 1234. For
                // example, "0" becomes 1234.
                int int_input = int.Parse(txtSockALocalPort.Text);
                txtSockALocalPort.Text = int_input.ToString();

                if (int_input < 1 || int_input > 65535)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535"
                         , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.Warning);
                    txtSockALocalPort.Text = 1234.ToString();
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "1~65535"
                    , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.Warning);
                txtSockALocalPort.Text = 1234.ToString();

            }

        }

        /// <summary>
        /// This handler is wired to Leave rather than Validating, so it receives plain EventArgs
        /// and has no Cancel flag. Its warning uses the same SERVER_SET_SOCKA_LOCAL_PORT label as
        /// the text-box check above.
        /// </summary>
        private void cmbLocalPort_Leave(object sender, System.EventArgs e)
        {
            try
            {
                // An empty box, or either random-port entry (the Chinese text or "Random"), is
                // accepted as it is. These values return before int.Parse, so they are never
                // logged or reset.
                if (string.IsNullOrEmpty(cmbLocalPort.Text) || cmbLocalPort.Text == "随机" || cmbLocalPort.Text == "Random")
                {
                    return;
                }
                int int_input = int.Parse(cmbLocalPort.Text);

                cmbLocalPort.Text = int_input.ToString();

                // The bounds follow the "0~65536" range text, both inclusive; for example, -1
                // becomes 1234.
                if (int_input < 0 || int_input > 65536)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536"
                         , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.Warning);
                    cmbLocalPort.Text = 1234.ToString();
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536"
                    , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_LOCAL_PORT"), "1234"), TraceType.Warning);
                cmbLocalPort.Text = 1234.ToString();
            }

        }

        private void cmbSockBLocalPort_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {

                // The rules are the same as for cmbLocalPort: empty or random entries are skipped,
                // and the range is 0–65536 with default 1234. The difference is that this handler
                // runs from Validating and names the SockB label.
                if (string.IsNullOrEmpty(cmbSockBLocalPort.Text) || cmbSockBLocalPort.Text == "随机" || cmbSockBLocalPort.Text == "Random")
                {
                    return;
                }
                int int_input = int.Parse(cmbSockBLocalPort.Text);

                cmbSockBLocalPort.Text = int_input.ToString();

                if (int_input < 0 || int_input > 65536)
                {
                    logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536"
                        , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_LOCAL_PORT"), "1234"), TraceType.Warning);
                    cmbSockBLocalPort.Text = 1234.ToString();
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception ex)
            {
                logger.Trace(string.Format(LanguageManager.Instance.getLocaltionStr("MSG_InputRange"), "0~65536"
                    , LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_LOCAL_PORT"), "1234"), TraceType.Warning);
                cmbSockBLocalPort.Text = 1234.ToString();
            }

        }
        //验证SockA注册包输入是否査正确
        private void txtRegInfo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtRegInfo.Text).Success)
                {
                    // This branch only warns. The text is not altered and the length check below
                    // still runs, so one input can log the same message twice; for example, a lone
                    // ideograph matches the regex and also has odd length 1.
                    logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_REG_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);
                }
                // Length counts UTF-16 characters. An empty or odd-length entry warns: for
                // example, "A1B" (length 3) warns while "A1B2" (length 4) passes. Both checks
                // append MSG_EVEN after the field label.
                int input_LenByte = txtRegInfo.Text.Length;
                if (input_LenByte <= 0 || (input_LenByte % 2) != 0)
                {
                    logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_REG_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);
                }
            }
            catch (SEHException SEHex)
            {
                return;
            }
            catch (Exception Ex)
            {
                // Any exception other than SEHException logs the same warning; the text is left
                // unchanged.
                logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_REG_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);
            }
        }

        //验证SockA心跳包输入是否正确
        private void txtHeartInfo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // Here the length is read before the regex test, unlike the registration-packet
                // handler. Neither step changes the text, so this order does not affect which
                // warnings appear.
                int input_LenByte = txtHeartInfo.Text.Length;

                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtHeartInfo.Text).Success)
                {
                    logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);
                }

                if (input_LenByte <= 0 || (input_LenByte % 2) != 0)
                {
                    logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);

                }
            }
            catch (SEHException SEHex)
            {
                return;
            }
            catch (Exception Ex)
            {
                logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_HEART_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);
            }
        }

        //验证SockB注册包输入是否正确
        private void txtSockBRegInfo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // This applies the same two warnings as the SockA registration packet: a CJK
                // ideograph anywhere in the text, and a length that is zero or odd. The SockB
                // registration label is used in both.
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtSockBRegInfo.Text).Success)
                {
                    logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_REG_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);

                }
                // Both branches here only log; the box keeps whatever was typed.
                int input_LenByte = txtSockBRegInfo.Text.Length;
                if (input_LenByte <= 0 || (input_LenByte % 2) != 0)
                {
                    logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_REG_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);

                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception Ex)
            {
                logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_REG_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);
            }
        }

        //验证SockB心跳包输入是否正确
        private void txtSockBHeartInfo_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // This applies the same ideograph and even-length checks as the SockA heartbeat
                // packet, but names the SockB heartbeat label.
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtSockBHeartInfo.Text).Success)
                {
                    logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);

                }
                // For example, "AB" passes, while "ABC" or an empty box logs the warning.
                int input_LenByte = txtSockBHeartInfo.Text.Length;

                if (input_LenByte <= 0 || (input_LenByte % 2) != 0)
                {
                    logger.Trace(string.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);

                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception Ex)
            {
                logger.Trace(string.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_HEART_PACK_CONTENT"),
                        LanguageManager.Instance.getLocaltionStr("MSG_EVEN")), TraceType.Warning);
            }
        }

        #endregion


        #region 正则表达式验证

        /// <summary>
        /// The only test is for a CJK ideograph; no IP syntax is checked and the text is never
        /// changed. So "1.2.3" or "abc" passes silently, while any ideograph logs the label
        /// followed by MSG_NUM_lET.
        /// </summary>
        private void txtStaticIP_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtStaticIP.Text).Success)
                {

                    logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP"),
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);


                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception Ex)
            {
                logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_STATICIP"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);
            }
        }

        /// <summary>
        /// This is the same single ideograph test as for the static IP, applied to the gateway box;
        /// a match only logs a warning.
        /// </summary>
        private void txtGateWayAddr_Validating_1(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtGateWayAddr.Text).Success)
                {
                    logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);

                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception Ex)
            {
                logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("INTERFACE_SET_GATEWAY_ADDRESS"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);
            }
        }

        /// <summary>
        /// This is the same ideograph-only check, applied to the SockA server IP box; address
        /// format is not examined.
        /// </summary>
        private void txtServerIp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtServerIp.Text).Success)
                {
                    logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_IP"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);

                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception Ex)
            {
                logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKA_SERVER_IP"),
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);
            }
        }

        /// <summary>
        /// This is the same ideograph-only check, applied to the SockB server IP box and naming its
        /// label.
        /// </summary>
        private void txtSockBServerIp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtSockBServerIp.Text).Success)
                {
                    logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_IP"),
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);

                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception Ex)
            {
                logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_SOCKB_SERVER_IP"),
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);
            }
        }

        private void txtUserName_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The MQTT user name is only checked for CJK ideographs; a match logs a warning,
                // and the name is kept as it is.
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtUserName.Text).Success)
                {
                    logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_USERNAME"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);
                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception Ex)
            {
                logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_USERNAME"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);
            }
        }

        private void txtSubTopic_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // This handler reads txtSubTopic1, and its warning uses the
                // SERVER_SET_MQTT_SUBTOPIC label.
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtSubTopic1.Text).Success)
                {
                    logger.Trace(String.Format("{0}{1}",
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SUBTOPIC"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);

                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception Ex)
            {
                logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SUBTOPIC"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);
            }
        }

        private void txtMqttServerIp_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // This is the same ideograph-only check for the MQTT server IP; addresses and host
                // names without ideographs pass unchecked.
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtMqttServerIp.Text).Success)
                {
                    logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SERVER_IP"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);

                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception Ex)
            {
                logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_SERVER_IP"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);
            }
        }

        private void txtMqttPwd_Validating(object sender, System.ComponentModel.CancelEventArgs e)
        {
            try
            {
                // The warning consists of the field label and the MSG_NUM_lET text only; the
                // password itself is not written into the message.
                Regex reg = new Regex(@"[\u4e00-\u9fff]");
                if (reg.Match(txtMqttPwd.Text).Success)
                {
                    logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_PASSWORD"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);

                }
            }
            catch (SEHException SEHex)
            {
                return;


            }
            catch (Exception Ex)
            {
                logger.Trace(String.Format("{0}{1}", 
                        LanguageManager.Instance.getLocaltionStr("SERVER_SET_MQTT_PASSWORD"), 
                        LanguageManager.Instance.getLocaltionStr("MSG_NUM_lET")), TraceType.Warning);
            }
        }

        #endregion

    }
}
