/*
 * Logs each message the device sends back, then either hands it to a waiting remote command or
 * shows its signal readings, and it also starts a round of parameter queries.
 * Instance_ReceiveHandel stores a reply in receivedData according to sendData when IsRemoteSet is
 * true. Otherwise it reads RSSI and SNR from the reply on the UI thread and passes the reply on to
 * PerformParseOrder. RssiLevel turns the parsed RSSI into a localized rating whose thresholds
 * depend on the text in cmbPPRate. QueryParam resets the shared query state, queues the first
 * queries through orderBuilder and starts sending at once. It does nothing while queryFlag or
 * setFlag is set, and while setFlag is set the receive handler counts ERR replies in
 * SetErrParamNum.
 */
using ContentCore;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using Localization;
using System;
using System.Linq;
using System.Windows.Forms;
using static ContentCore.Util.publicFun;

namespace DR206_H
{
    public partial class DR206Panel : BaseContent
    {
        /// <summary>
        /// Returns one of three localized ratings for an RSSI value, using the pair of thresholds
        /// that belongs to the text in cmbPPRate. In every case the good band starts 15 below the
        /// excellent threshold. For example, with rate "8", -105 gives the excellent key, -120
        /// gives the good key and -126 gives the bad key. Comparisons use &gt;=, so a value exactly
        /// on a threshold takes the higher rating.
        /// </summary>
        private string RssiLevel(int rssi,bool chFlag=true)
        {
            // Stays empty when the switch reaches default, so callers get an empty string rather
            // than null.
            string ress = "";

            // The combo box text is compared as a string, so it must match exactly; text such as
            // "01" or " 1" falls through to default.
            switch (cmbPPRate.Text)
            {
                case "1":
                    // Rate 1 has the lowest thresholds in the table: -122 and above is excellent,
                    // -137 to -123 is good, and -138 and below is bad.
                    if (rssi >= -122)
                    {
                        // chFlag picks between the plain and DATA localization keys for the same
                        // rating, and every branch below repeats this pattern.
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -137 && rssi < -122)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "2":
                    // Rate 2's thresholds (-120 and -135) sit above rate 3's (-121 and -136), so
                    // the thresholds do not rise in step with the rate number here.
                    if (rssi >= -120)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -135 && rssi < -120)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "3":
                    if (rssi >= -121)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -136 && rssi < -121)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "4":
                    // Rates 4 and 5 use identical thresholds, -119 for excellent and -134 for
                    // good.
                    if (rssi >= -119)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -134 && rssi < -119)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "5":
                    if (rssi >= -119)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -134 && rssi < -119)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "6":
                    // From rate 6 upward the excellent threshold climbs with each step: -116,
                    // -113, -110, -107, -103, -97 and -91 for rate 12.
                    if (rssi >= -116)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -131 && rssi < -116)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "7":
                    if (rssi >= -113)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -128 && rssi < -113)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "8":
                    if (rssi >= -110)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -125 && rssi < -110)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "9":
                    if (rssi >= -107)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -122 && rssi < -107)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "10":
                    if (rssi >= -103)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -118 && rssi < -103)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "11":
                    // Rate 11: -97 and above is excellent, and -112 to -98 is good.
                    if(rssi >= - 97)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -112 && rssi < -97)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                case "12":
                    // Rate 12 needs the strongest signal: -91 or higher for excellent and -106 or
                    // higher for good.
                    if (rssi >= -91)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                    }
                    else
                         if (rssi >= -106 && rssi < -91)
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                    }
                    else
                    {
                        if (chFlag)
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        else
                            ress = LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                    }
                    break;
                // Unknown or empty rate text leaves ress empty, so the caller writes a blank into
                // the rating label rather than keeping an old rating.
                default:
                    break;
            }

            return ress;
        }

        /// <summary>
        /// Handles one received message. The whole body sits inside a catch that discards any
        /// exception, so a malformed reply is dropped without notice, and any work already queued
        /// with BeginInvoke before the failure still runs.
        /// </summary>
        private void Instance_ReceiveHandel(string obj)
        {
            try
            {
                // Null or empty input returns before conversion, so nothing is logged or counted
                // for it.
                if (string.IsNullOrEmpty(obj))
                    return;

                // All the checks below work on the converted text, including the ERR, OK and "a"
                // tests.
                obj = ConvertHexToString(obj, null);
                // A reply that contains ERR anywhere is logged as an error. While a set is in
                // progress, the reply also increments SetErrParamNum, which QueryParam resets to
                // 0.
                if (obj.Contains("ERR"))
                {
                    if (setFlag)
                        SetErrParamNum++;
                    logger.Trace(obj, TraceType.Error);
                }
                else
                    logger.Trace(obj, TraceType.RX);

                // In remote mode the reply is not parsed and the UI is not touched. The reply is
                // only stored, according to the command recorded in sendData.
                if (IsRemoteSet)
                {
                    switch (sendData)
                    {
                        // READCMD and SCANWORD replies replace receivedData whole, taken from a
                        // single message.
                        case "READCMD":
                            receivedData = obj;
                            break;
                        case "SCANWORD":
                            receivedData = obj;
                            break;
                        // Write replies can arrive in pieces. Each piece is appended to WRITEstr
                        // with no separator, and receivedData is set only when a piece contains OK
                        // or ERR. For example, "AB" followed by "C OK" gives "ABC OK". Nothing
                        // here resets WRITEstr.
                        case "WRITECMD":
                            {
                                if (obj.Contains("OK") || obj.Contains("ERR"))
                                {
                                    this.WRITEstr = this.WRITEstr + obj;
                                    receivedData = this.WRITEstr;
                                }
                                else
                                {
                                    // An intermediate piece is only buffered, and receivedData
                                    // keeps its earlier value.
                                    this.WRITEstr = this.WRITEstr + obj;
                                }
                            }
                            break;
                        // Follows the same accumulate-until-OK-or-ERR rule as WRITECMD, but builds
                        // the result in scanCommandText.
                        case "SCANCMD":
                            {
                                if (obj.Contains("OK") || obj.Contains("ERR"))
                                {
                                    this.scanCommandText = this.scanCommandText + obj;
                                    receivedData = this.scanCommandText;
                                }
                                else
                                {
                                    this.scanCommandText = this.scanCommandText + obj;
                                }
                            }
                            break;
                        // LORAPROT replies also replace receivedData whole.
                        case "LORAPROT":
                            receivedData = obj;
                            break;
                        // Any other sendData value discards the reply in remote mode.
                        default:
                            {
                                //some instruction i did not handle,like:CWUPDATE
                            }
                            break;
                    }
                }
                else
                {
                    // The RSSI and SNR extraction writes to text boxes and a label, so it runs on
                    // the UI thread. It is queued for every message, ahead of the
                    // PerformParseOrder call queued below.
                    BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            // The split is on CRLF only and drops empty entries, so a message can
                            // carry several lines. A line that ends with a bare LF stays joined to
                            // the next one.
                            string[] sr = obj.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                            foreach (string item in sr)
                            {
                                if (item.Contains("RSSI:") && item.Contains("SNR:"))
                                {
                                    // After DelRN the line is split on commas. RSSI is the second
                                    // colon-separated piece of the second field, and SNR is the
                                    // third colon-separated piece of the first field. A line with
                                    // fewer fields or colons throws an exception here and lands in
                                    // the catch.
                                    string[] src = DelRN(item).Split(',');
                                    string aa = src[1].Split(':')[1].Trim();
                                    txtRssi.Text = aa;
                                    string bb = src[0].Split(':')[2].Trim();
                                    txtSNR.Text = bb;
                                    if (!string.IsNullOrEmpty(txtRssi.Text))
                                    {
                                        // int.Parse throws on any text that is not a plain
                                        // integer, and the catch then empties the RSSI box.
                                        var rssi = int.Parse(txtRssi.Text);

                                        // ENVIR lines use the plain rating keys and TRANS lines
                                        // use the DATA keys. A line containing neither leaves the
                                        // label unchanged.
                                        if (item.Contains("ENVIR"))//接收环境噪声
                                            lblRSSIInten.Text = RssiLevel(rssi);
                                        else if (item.Contains("TRANS"))//接收发比对射频信号
                                            lblRSSIInten.Text = RssiLevel(rssi, false);
                                    }
                                    // Only the first line with both RSSI: and SNR: is used; later
                                    // matching lines in the same message are ignored.
                                    break;
                                }
                            }
                        }
                        catch
                        {
                            // Only the RSSI box is cleared on failure. txtSNR and lblRSSIInten
                            // keep whatever was already written to them.
                            txtRssi.Text = "";
                        }
                    }));
                    // A bare "a" is answered by writing "a" back through CommandSender and is
                    // never passed to PerformParseOrder. Any message containing "Firmware update"
                    // is also kept from the parser.
                    if (obj == "a")
                    {
                        if (BaseContent.SendManua)
                        {
                            // Clearing the static flag means only one "a" goes unanswered each
                            // time the flag is set. Because it is static, the flag is shared by
                            // every BaseContent instance.
                            BaseContent.SendManua = false;
                        }
                        else
                            CommandSender.Instance.Write("a", false, true);
                    }
                    else if (!obj.Contains("Firmware update"))
                        this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
                }
            }
            catch { }
        }

        /// <summary>
        /// Starts reading parameters from the device. It returns early if a query or a set is
        /// already in progress. Otherwise it clears what is left from an earlier run, marks the
        /// query as active and begins sending immediately.
        /// </summary>
        public override void QueryParam()
        {
            // Returning here keeps a second call from emptying the order lists of a query or set
            // that is still being worked through.
            if (queryFlag || setFlag)
                return;

            // Reset so that ERR replies counted during an earlier set do not carry over into this
            // run.
            SetErrParamNum = 0;
            // Orders still pending from an earlier run are dropped so they are not sent ahead of
            // the new queries.
            if (OrderCmd.lisSendOrders.Count > 0)
                OrderCmd.lisSendOrders.Clear();
            // Emptied along with the send list so this run starts with no query parameters left
            // from before.
            if (lisqueryParams.Count > 0)
                lisqueryParams.Clear();

            // Set before any order goes out. This method never clears the flag, so later calls
            // return at the check above for as long as it stays true.
            queryFlag = true;

            // Queries are added in this order: echo, node ID, protocol, version, then lock time.
            // The protocol reply queues the rest.
            orderBuilder.AddQuery(ContentCore.Models.Cmd.E);//回显
            orderBuilder.AddQuery(ContentCore.Models.Cmd.NID);//节点ID
            orderBuilder.AddQuery(ContentCore.Models.Cmd.LORAPROT);//查询协议
            orderBuilder.AddQuery(ContentCore.Models.Cmd.VER);//版本
            orderBuilder.AddQuery(ContentCore.Models.Cmd.PASSTIME);


            // Calls the send timer's tick handler directly, with null sender and arguments, so the
            // first queued query is sent without waiting for a timer tick.
            TmrSendTimer_Tick(null, null);
        }
    }
}
