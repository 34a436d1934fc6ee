/*
 * Turns device replies into panel updates and starts a parameter query. Instance_ReceiveHandel
 * takes a hex-encoded reply, converts it to text, logs it, and counts replies containing ERR in
 * SetErrParamNum. It then uses BeginInvoke to run work on the control's thread: one step fills the
 * RSSI and SNR boxes from the first line carrying both fields, and RssiLevel labels the RSSI using
 * bands that depend on the rate chosen in cmbPPRate. A bare "a" reply is answered with "a" unless
 * SendManua is set, and every other reply except firmware-update text goes to PerformParseOrder.
 * QueryParam resets that error count and the shared order lists, sets queryFlag and sends the
 * first query at once.
 */
using System;
using System.Windows.Forms;

namespace L101_L_H20
{
    public partial class WH_L101_LPanel : ContentCore.BaseContent
    {
        /// <summary>
        /// 获取RSSI表示什么信号
        /// </summary>
        string RssiLevel(int rssi, bool chFlag = true)
        {
            // Starts empty, so any rate text outside "1" to "12", such as an empty combo, falls
            // through the switch and yields an empty label. Each case compares rssi with two
            // cut-offs: an upper one that begins the excellent band and a lower one exactly 15
            // below it that begins the good band; anything below the lower cut-off is bad.
            string str = "";
            // The excellent cut-off rises with the rate: -122 for "1", -120 for "2", -121 for "3",
            // -119 for "4" and "5", then -116, -113, -110, -107, -103 and -97 for "6" to "11", and
            // -91 for "12".
            switch (cmbPPRate.Text)
            {
                // Worked case for rate "1": an rssi of -130 is below -122 but not below -137, so
                // it reads good; -122 itself reads excellent and -138 reads bad.
                case "1":
                    if (rssi >= -122)
                    {
                        // chFlag true picks the plain signal key and false picks the key ending in
                        // DATA; every case below pairs the keys the same way.
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -137 && rssi < -122)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }

                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                // Rate "2": -120 and above is excellent, -135 to -121 is good, and -136 and below
                // is bad.
                case "2":
                    if (rssi >= -120)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -135 && rssi < -120)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                // Rate "3": -121 and above is excellent, -136 to -122 is good, and -137 and below
                // is bad.
                case "3":
                    if (rssi >= -121)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -136 && rssi < -121)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                // Rates "4" and "5" share the same cut-offs: -119 and above is excellent, -134 to
                // -120 is good, and -135 and below is bad.
                case "4":
                    if (rssi >= -119)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -134 && rssi < -119)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                // Same bands as rate "4", so switching between these two rates never changes the
                // label for the same rssi.
                case "5":
                    if (rssi >= -119)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -134 && rssi < -119)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }

                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                // Rate "6": -116 and above is excellent, -131 to -117 is good.
                case "6":
                    if (rssi >= -116)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -131 && rssi < -116)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                // Rate "7": -113 and above is excellent, -128 to -114 is good.
                case "7":
                    if (rssi >= -113)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -128 && rssi < -113)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                case "8":
                    if (rssi >= -110)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -125 && rssi < -110)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                // Rate "9": -107 and above is excellent, -122 to -108 is good.
                case "9":
                    if (rssi >= -107)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -122 && rssi < -107)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                // Rate "10": -103 and above is excellent, -118 to -104 is good.
                case "10":
                    if (rssi >= -103)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -118 && rssi < -103)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                // Rate "11": -97 and above is excellent, -112 to -98 is good.
                case "11":
                    if (rssi >= -97)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }
                    }
                    else if (rssi >= -112 && rssi < -97)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
                // Rate "12" has the strictest bands: -91 and above is excellent, -106 to -92 is
                // good. For example, -100 reads good here, while the same value reads excellent at
                // rate "1".
                case "12":
                    if (rssi >= -91)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellen");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalExcellenDATA");
                        }

                    }
                    else if (rssi >= -106 && rssi < -91)
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGood");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalGoodDATA");
                        }
                    }
                    else
                    {
                        if (chFlag == true)
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBad");
                        }
                        else
                        {
                            str = Localization.LanguageManager.Instance.getLocaltionStr("INFO_SignalBadDATA");
                        }
                    }
                    break;
            }
            // Returns the localized text chosen by the matching band, or the empty string when
            // cmbPPRate.Text matched no case.
            return str;
        }


        /// <summary>
        /// Handles one incoming reply given as a hex string. Decoding, logging, the error count and
        /// the answer to "a" happen on the calling thread. The control updates and order parsing
        /// are posted with BeginInvoke, so they run later on the control's thread in the order they
        /// were posted.
        /// </summary>
        void Instance_ReceiveHandel(string obj)
        {
            // Any exception from decoding, logging or sending is caught here, so a malformed reply
            // ends only the handling of that reply.
            try
            {

                // Null or empty input returns before decoding and is neither logged nor counted.
                if (string.IsNullOrEmpty(obj))
                {
                    return;
                }
                // From here on, obj holds the decoded text. Every later check, and the copy
                // captured by both posted actions, sees this text rather than the hex.
                obj = ContentCore.Util.publicFun.ConvertHexToString(obj, null);
                if (obj.Contains("ERR"))
                {
                    // Each reply that contains ERR anywhere adds one to SetErrParamNum, and
                    // QueryParam resets the count to zero at the start of each query round.
                    SetErrParamNum++;
                    logger.Trace(obj, ContentCore.Events.TraceType.Error);
                }
                else
                {
                    logger.Trace(obj);
                }

                // Posted to the control's thread because this step writes text boxes and a label.
                BeginInvoke(new Action(() =>
                {
                    try
                    {
                        // One reply may hold several CRLF-separated lines, and empty pieces are
                        // dropped.
                        var strArr = obj.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var str in strArr)
                        {
                            // Only the first line with both RSSI: and SNR: is used. The break
                            // below ends the loop after it, so any later such lines in the same
                            // reply are ignored.
                            if (str.Contains("RSSI:") && str.Contains("SNR:"))
                            {
                                // After DelRN the line is split on commas. RSSI is the part after
                                // the first colon of the second field, and SNR is the third
                                // colon-separated part of the first field; for example, fields
                                // "A:SNR:7" and "RSSI:-115" give SNR 7 and RSSI -115. A line with
                                // too few parts throws at the first missing index, so a box
                                // already written keeps its new value and the rest keep their old
                                // ones.
                                var sArr = ContentCore.Util.publicFun.DelRN(str).Split(',');
                                var rssi = sArr[1].Split(':')[1].Trim();
                                txtRssi.Text = rssi;

                                var snr = sArr[0].Split(':')[2].Trim();
                                txtSNR.Text = snr;

                                // The label is derived from the box text just written. int.Parse
                                // throws on non-integer text such as a decimal, the inner catch
                                // absorbs it, and the label is left unchanged.
                                if (!string.IsNullOrEmpty(txtRssi.Text))
                                {
                                    var ir = int.Parse(txtRssi.Text);
                                    // ENVIR lines use the plain signal wording and TRANS lines the
                                    // DATA wording. A line with neither leaves the previous label
                                    // text, and a line with both gets the plain wording because
                                    // ENVIR is checked first.
                                    if (str.Contains("ENVIR"))
                                    {
                                        lblRSSIInten.Text = RssiLevel(ir);

                                    }
                                    else if (str.Contains("TRANS"))
                                    {
                                        lblRSSIInten.Text = RssiLevel(ir, false);
                                    }
                                }
                                break;
                            }
                        }
                    }
                    catch { }
                }));

                // A reply that decodes to exactly "a" is answered with "a" unless SendManua is
                // set. When it is set, the flag is cleared and nothing is sent, so one set flag
                // suppresses exactly one answer.
                if (obj == "a")
                {
                    if (SendManua)
                    {
                        SendManua = false;
                    }
                    else
                    {
                        // The answer goes out through the shared CommandSender instance, and an
                        // "a" reply is never passed to PerformParseOrder.
                        ContentCore.Communication.CommandSender.Instance.Write("a", false, true);
                    }
                }
                else if (!obj.Contains("Firmware update"))
                {

                    // Every other reply, except one containing Firmware update, is posted to
                    // PerformParseOrder. Because BeginInvoke runs posted work in order, this runs
                    // after the RSSI step queued above for the same reply.
                    this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
                }
            }
            catch { }

        }

        /// <summary>
        /// Starts a query round unless a query or a set is already running. It clears the shared
        /// send and query lists, sets queryFlag, calls AddQuery on oc for NID, VER and LORAPROT in
        /// that order, then fires the send timer's tick handler once by hand.
        /// </summary>
        public override void QueryParam()
        {
            // While either flag is set, a call returns at once without touching the lists or the
            // error count.
            if (queryFlag || setFlag)
                return;

            // Resets the count of ERR replies kept by Instance_ReceiveHandel, so it reflects only
            // this round.
            SetErrParamNum = 0;
            // Both lists are reached through their type names and shared. Clearing them drops
            // anything left from an earlier round before new queries are added; the Count checks
            // only skip clearing a list that is already empty.
            if (ContentCore.Models.OrderCmd.lisSendOrders.Count > 0)
            {
                ContentCore.Models.OrderCmd.lisSendOrders.Clear();
            }
            if (ContentCore.Util.publicFun.lisqueryParams.Count > 0)
            {
                ContentCore.Util.publicFun.lisqueryParams.Clear();
            }

            // Set before any query is added, so any later QueryParam call returns at the guard
            // above until the flag is cleared.
            queryFlag = true;

            // 单选按钮
            oc.AddQuery(ContentCore.Models.Cmd.NID);

            // 版本号
            oc.AddQuery(ContentCore.Models.Cmd.VER);

            // AUX下拉
            oc.AddQuery(ContentCore.Models.Cmd.LORAPROT);

            // Calls the tick handler directly with a null sender and null arguments, so sending
            // starts now instead of at the next tick; the handler must therefore accept both being
            // null.
            TmrSendTimer_Tick(null, null);

        }

    }
}
