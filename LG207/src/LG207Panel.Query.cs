/*
 * Handles decoded device replies for the panel and starts a parameter query. Received hex text is
 * decoded and logged, then either captured into receivedData for remote configuration according to
 * sendData, or passed to the UI thread for signal display and order parsing. QueryParam clears the
 * shared order and parameter lists, queues four queries and starts sending at once by calling the
 * timer handler.
 */
using ContentCore;
using ContentCore.Communication;
using ContentCore.Events;
using ContentCore.Models;
using ContentCore.Util;
using System;
using System.Windows.Forms;

namespace LG207
{
    public partial class LG207Panel : BaseContent
    {
        private void Instance_ReceiveHandel(string obj)
        {
            try
            {
                if(string.IsNullOrEmpty(obj)) return;

                obj = publicFun.ConvertHexToString(obj, null);//将接收到的16进制字符，按ASCII值转换为字符。

                if(obj.Contains("ERR"))
                {
                    // While a set is running, each reply containing ERR is counted in
                    // SetErrParamNum, which QueryParam resets to zero.
                    if(setFlag) SetErrParamNum++;
                    this.logger.Trace(obj, TraceType.Error);//TraceType.Error为接收到ERR的颜色字符
                }
                else this.logger.Trace(obj, TraceType.RX);

                if(IsRemoteSet)//远程配置参数时
                {
                    // In remote mode receivedData is the hand-off value, and the method returns
                    // before any UI parsing or echo.
                    switch(sendData)
                    {
                        case "READCMD":
                            receivedData=obj;
                            break;

                        case "SCANWORD":
                            receivedData = obj;
                            break;

                        // A write reply can arrive in several fragments, so fragments accumulate
                        // in WRITEstr and are published only once one contains OK or ERR; WRITEstr
                        // is not reset here.
                        case "WRITECMD":
                            if(obj.Contains("OK")||obj.Contains("ERR"))
                            {
                                WRITEstr+=obj;
                                receivedData=WRITEstr;                                
                            }
                            else WRITEstr+=obj;    
                            break;

                        case "SCANCMD":
                            if(obj.Contains("OK")||obj.Contains("ERR"))
                            {
                                SCANCMDstr+=obj;
                                receivedData=SCANCMDstr; 
                            }
                            else SCANCMDstr+=obj;
                           break;

                        default:
                            break;
                    } 
                    return;
                }

                // Marshalled with BeginInvoke because the text boxes belong to the UI thread.
                this.BeginInvoke(new Action(() =>
                {
                    try
                    {
                        var str = obj.Split(new string[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries);
                        foreach (var item in str)
                        {
                            if (item.Contains("RSSI:") && item.Contains("SNR:"))
                            {
                                var args = publicFun.DelRN(item).Split(',');

                                string rssi = args[1].Split(':')[1].Trim();
                                txtRssi.Text = rssi;

                                // For a line such as "X:SNR:7,RSSI:-90", args[0] splits into X,
                                // SNR and 7, so snr is 7, and args[1] yields an rssi of -90.
                                string snr = args[0].Split(':')[2].Trim();
                                txtSNR.Text = snr;

                              if(!string.IsNullOrEmpty(txtRssi.Text))
                                {
                                    int rs = int.Parse(txtRssi.Text);

                                    if (item.Contains("ENVIR"))
                                    {
                                        lblRSSIInten.Text = this.RssiLevel(rs,true);
                                        // Both this break and the one below stop at the first line
                                        // that has RSSI and SNR.
                                        break;
                                    }

                                    if (item.Contains("TRANS"))
                                    {
                                        lblRSSIInten.Text = this.RssiLevel(rs,false);
                                    }
                                }
                                break;
                            }
                        }
                    }
                    catch
                    {
                        // A malformed line, through a missing field or int.Parse failing, only
                        // clears the RSSI box.
                        this.txtRssi.Text = ""; 
                    }
                }));      

                // Only an exact "a" is answered with "a"; if SendManua is set, the flag is
                // consumed once instead of replying.
                if(obj =="a")
                {
                    if(SendManua)
                    {
                        SendManua = false;
                        return;
                    }
 
                    CommandSender.Instance.Write("a", false, true);
                    
                    return;
                }
                       
                if (obj.Contains("Firmware update"))//两次a相同时，会收到Firmware update，此处需判断并处理掉
                { 
                    return;
                }

                // Any other reply goes to order parsing on the UI thread.
                this.BeginInvoke(new Action(() => PerformParseOrder(obj)));
            }
            catch { }

        }

        public override void QueryParam()
        {
            // Does nothing while a query or set is already in progress.
            if(queryFlag||setFlag) return;
            SetErrParamNum=0;

            if (OrderCmd.lisSendOrders.Count > 0) OrderCmd.lisSendOrders.Clear(); 
            if (publicFun.lisqueryParams.Count > 0) publicFun.lisqueryParams.Clear();

            queryFlag =true;

            oc.AddQuery(Cmd.E);
            oc.AddQuery(Cmd.NID);
            oc.AddQuery(Cmd.VER);
            oc.AddQuery(Cmd.LORAPROT);

            // Called directly so the first queued command goes out without waiting for the timer.
            TmrSendTimer_Tick(null, null);
        }
    }
}
