using System.Collections.Generic;
using System.Text;
using ContentCore.Abstracts;
using Newtonsoft.Json;

namespace ContentCore.Models
{
    /// <summary>
    /// Builds the AT orders a panel sends and judges the device's replies. The wire name of a
    /// command is its Cmd member name: a query is "AT+NAME?", a save "AT+NAME=value", a command
    /// "AT+NAME"; the device answers "+NAME:value" and "OK". Over the network the same text goes
    /// in the CMD field of a JSON envelope framed by FENRINIX1566.
    /// </summary>
    public class OrderCmd
    {
        /// <summary>
        /// The orders waiting to be sent; the head is the one in progress.
        /// </summary>
        public static List<orderObject> lisSendOrders = new List<orderObject>();

        private const string Frame = "FENRINIX1566";

        /// <summary>
        /// Sends before an order counts as unanswered.
        /// </summary>
        private const int SendTimes = 3;

        private readonly ISimpleLogger logger;

        public OrderCmd()
        {
        }

        public OrderCmd(ISimpleLogger logger)
        {
            this.logger = logger;
        }

        public void AddQuery(Cmd cmd)
        {
            Add(cmd, $"AT+{cmd}?\r\n", orderType.QueryOrder);
        }

        public void AddSave(Cmd cmd, string value)
        {
            Add(cmd, $"AT+{cmd}={value}\r\n", orderType.SaveOrder);
        }

        public void AddCommand(Cmd cmd)
        {
            Add(cmd, $"AT+{cmd}\r\n", orderType.CommandOrder);
        }

        private void Add(Cmd cmd, string text, orderType type)
        {
            lisSendOrders.Add(new orderObject { ordercmd = cmd, SentText = text, ordertype = type, orderstatus = orderStatus.osUnExcuted, SentNum = SendTimes });
        }

        /// <summary>
        /// Drops the queries of cmd that are still queued.
        /// </summary>
        public void RemoveQuery(Cmd cmd)
        {
            lisSendOrders.RemoveAll(o => o.ordercmd == cmd && o.ordertype == orderType.QueryOrder);
        }

        public orderStatus GetQueryOrder(string reply, string cmdName)
        {
            return Judge(reply);
        }

        public orderStatus GetSaveOrder(string reply, string cmdName)
        {
            return Judge(reply);
        }

        /// <summary>
        /// ERR0 (also written ERR:0, ERR-0, ERROR:0): a password is needed. ERR2 (ERR:2, ERR-2,
        /// ERROR:2): the device does not know the command. Any other ERR: the order failed. OK (in
        /// capitals; "+ok" answers the config handshake): done. Anything else is part of a reply
        /// still coming.
        /// </summary>
        private static orderStatus Judge(string reply)
        {
            if (reply == null)
                return orderStatus.osWaitResult;
            if (reply.Contains("ERR0") || reply.Contains("ERR:0") || reply.Contains("ERR-0") || reply.Contains("ERROR:0"))
                return orderStatus.osERR0;
            if (reply.Contains("ERR2") || reply.Contains("ERR:2") || reply.Contains("ERR-2") || reply.Contains("ERROR:2"))
                return orderStatus.osERR2;
            if (reply.Contains("ERR"))
                return orderStatus.osFailure;
            if (reply.Contains("OK"))
                return orderStatus.osSuccess;
            return orderStatus.osWaitResult;
        }

        public byte[] NetQuery(Cmd cmd, string mac)
        {
            return Envelope("GETPARA", $"AT+{cmd}?\r\n", mac);
        }

        public byte[] NetSet(Cmd cmd, string value, string mac)
        {
            return Envelope("SETPARA", $"AT+{cmd}={value}\r\n", mac);
        }

        private static byte[] Envelope(string msg, string text, string mac)
        {
            var cmd = new CommonCmd { Ver = "1.0", Msg = msg, ParamType = "AT", Cmd = text, User = "admin", Pwd = "admin", Mac = mac };
            return Encoding.UTF8.GetBytes(Frame + JsonConvert.SerializeObject(cmd) + Frame);
        }

        /// <summary>
        /// The status of the reply and the value after "+NAME:" up to the closing OK (or the end
        /// of the text), without the line break and "+" before the OK; a reply without "+NAME:"
        /// keeps its whole AT text.
        /// </summary>
        public NetRcv ParseQueryRcvData(byte[] data, Cmd cmd)
        {
            var rcv = ParseSetRcvData(data);
            string text = rcv.paramData;
            string marker = "+" + cmd + ":";
            int start = text.IndexOf(marker);
            if (start < 0)
                return rcv;
            start += marker.Length;
            int end = text.IndexOf("OK", start);
            string value = end < 0 ? text.Substring(start) : text.Substring(start, end - start);
            if (value.EndsWith("+"))
                value = value.Substring(0, value.Length - 1);
            rcv.paramData = value.EndsWith("\r\n") ? value.Substring(0, value.Length - 2) : value;
            return rcv;
        }

        /// <summary>
        /// The status of the reply and its whole AT text; no reply reads as a timeout.
        /// </summary>
        public NetRcv ParseSetRcvData(byte[] data)
        {
            if (data == null || data.Length == 0)
                return new NetRcv { orderStatus = orderStatus.osRequestTimeout };
            string json = Encoding.UTF8.GetString(data).Replace(Frame, "");
            CommonCmd reply;
            try
            {
                reply = JsonConvert.DeserializeObject<CommonCmd>(json);
            }
            catch (JsonException ex)
            {
                logger?.Error(ex, json);
                return new NetRcv { orderStatus = orderStatus.osFailure };
            }
            string text = reply?.Cmd ?? "";
            var status = Judge(text);
            if (reply?.Msg == "ERR" && status == orderStatus.osSuccess)
                status = orderStatus.osFailure;
            return new NetRcv { orderStatus = status, paramData = text };
        }
    }
}
