/*
 * Decodes device replies from the serial link and starts parameter queries. Each hex payload is
 * decoded and logged. In remote mode it is collected into receivedData for the command named by
 * sendData. Otherwise it is parsed on the UI thread for RSSI and SNR, then passed to
 * PerformParseOrder. QueryParam refuses to run while queryFlag or setFlag is set, clears the
 * shared order lists, queues five queries and fires the send timer handler once.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using System.IO.Ports;
using System.Diagnostics;
using Localization;
using ContentCore.Events;
using ContentCore;
using UserControls;
using ContentCore.Util;
using ContentCore.Models;
using ContentCore.Communication;


namespace LG207_H
{
    public partial class LG207Panel : ContentCore.BaseContent
    {
        #region 事件

        /// <summary>
        /// obj arrives as hex text. The body sits in a try with an empty catch, so any exception
        /// drops that payload.
        /// </summary>
        private void Instance_ReceiveHandel(string obj)
        {
            try
            {
                if (string.IsNullOrEmpty(obj))
                    return;
                // From here on obj is decoded text, so every check below compares readable
                // strings.
                obj = ContentCore.Util.publicFun.ConvertHexToString(obj, null);
                if (obj.Contains("ERR"))
                {
                    // ERR replies count toward SetErrParamNum only while setFlag is set, but they
                    // are logged as errors either way.
                    if (setFlag)
                    {
                        SetErrParamNum++;
                    }
                    logger.Trace(obj, TraceType.Error);
                }
                else
                {
                    logger.Trace(obj, TraceType.RX);
                }

                if (IsRemoteSet)
                {
                    // Any sendData value not listed here leaves receivedData unchanged.
                    switch (sendData)
                    {
                        case "READCMD":
                        case "SCANWORD":
                            receivedData = obj;
                            break;
                        // Fragments build up in WRITEstr, and receivedData is set only once a
                        // piece containing OK or ERR arrives, so it then holds the whole reply.
                        case "WRITECMD":
                            if (obj.Contains("OK")||obj.Contains("ERR"))
                            {
                                WRITEstr += obj;
                                receivedData = WRITEstr;
                            }
                            else
                            {
                                WRITEstr += obj;
                            }
                            break;
                        // Same accumulation as WRITECMD, using SCANCMDstr.
                        case "SCANCMD":
                            if (obj.Contains("OK")||obj.Contains("ERR"))
                            {
                                SCANCMDstr += obj;
                                receivedData = SCANCMDstr;
                            }
                            else
                            {
                                SCANCMDstr += obj;
                            }
                            break;
                    } 
                }
                else
                {
                    BeginInvoke(new Action(() =>
                    {
                        try
                        {
                            string[] s = obj.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);

                            foreach (var item in s)
                            {
                                // Only the first line with both RSSI: and SNR: is used. For the
                                // line A:B:7,RSSI:-80, the third colon part of field 0 gives SNR
                                // 7, and the text after the colon in field 1 gives RSSI -80.
                                if (item.Contains("RSSI:") && item.Contains("SNR:"))
                                {
                                    string[] st = ContentCore.Util.publicFun.DelRN(item).Split(new char[] { ',' });
                                    string rssi = st[1].Split(new char[] { ':' })[1].Trim();
                                    txtRssi.Text = rssi;

                                    string snr = st[0].Split(new char[] { ':' })[2].Trim();
                                    txtSNR.Text = snr;

                                    if (string.IsNullOrEmpty(txtRssi.Text))
                                        break;
                                    int rssiVal = int.Parse(txtRssi.Text);
                                    // ENVIR or TRANS picks the RssiLevel scale; a line with
                                    // neither leaves lblRSSIInten unchanged.
                                    if (item.Contains("ENVIR"))
                                        lblRSSIInten.Text = RssiLevel(rssiVal, true);
                                    else if (item.Contains("TRANS"))
                                        lblRSSIInten.Text = RssiLevel(rssiVal, false);
                                    break;
                                }
                            }
                        }
                        catch
                        {
                            // Missing fields or a non-numeric RSSI end here and clear the RSSI
                            // box.
                            txtRssi.Text = "";
                        }
                    }));

                    // A bare a is consumed once when SendManua is set; otherwise it is written
                    // back to the device.
                    if (obj == "a")
                    {
                        if (SendManua)
                            SendManua = false;
                        else
                            CommandSender.Instance.Write("a", false, true);
                    }
                    else if (!obj.Contains("Firmware update"))
                    {
                        this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
                    }
                } 
            }
            catch
            {

            }
        }
        #endregion


        public override void QueryParam()
        {
            // A query or set already running blocks a new query.
            if (queryFlag || setFlag)
                return;
            SetErrParamNum = 0;
            // These static lists are shared, so old entries are cleared before the new queries are
            // queued.
            if (ContentCore.Models.OrderCmd.lisSendOrders.Count > 0)
                ContentCore.Models.OrderCmd.lisSendOrders.Clear();
            if (ContentCore.Util.publicFun.lisqueryParams.Count > 0)
                ContentCore.Util.publicFun.lisqueryParams.Clear();
            queryFlag = true;
            oc.AddQuery(ContentCore.Models.Cmd.E);
            oc.AddQuery(ContentCore.Models.Cmd.NID);
            oc.AddQuery(ContentCore.Models.Cmd.VER);
            oc.AddQuery(ContentCore.Models.Cmd.LORAPROT);
            oc.AddQuery(ContentCore.Models.Cmd.PASSTIME);
            // Calling the tick handler directly starts sending now rather than after the first
            // timer interval.
            TmrSendTimer_Tick(null, null);
        }
    }
}
