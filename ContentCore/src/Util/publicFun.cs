using System;
using System.Collections.Generic;
using System.Data;
using System.Text;
using System.Text.RegularExpressions;
using System.Windows.Forms;
using ContentCore.Communication;
using ContentCore.Models;

namespace ContentCore.Util
{
    /// <summary>
    /// Helpers shared by the panels: reply text, hex and CRC, IP addresses, and the tables the
    /// panels keep between a query and a save.
    /// </summary>
    public class publicFun
    {
        /// <summary>
        /// Values read from the device, one per command; a save compares against them.
        /// </summary>
        public static List<QueryParam> lisqueryParams = new List<QueryParam>();

        /// <summary>
        /// Node list of the gateway and the table shown from it.
        /// </summary>
        public static List<NodeListInfo> lisNli = new List<NodeListInfo>();
        public static DataTable dtNodeListInfo = new DataTable();

        /// <summary>
        /// Model name of the panel shown last.
        /// </summary>
        public static string produModel;

        /// <summary>
        /// Fills a combo box with the numbers min..max, in order.
        /// </summary>
        public void cmbInit(int min, int max, ComboBox cmb)
        {
            cmb.Items.Clear();
            for (int i = min; i <= max; i++)
            {
                cmb.Items.Add(i.ToString());
            }
        }

        /// <summary>
        /// Text between the first match of the pattern start and the next match of the pattern
        /// end; "" when there is none. Both are regular expressions (callers escape the '+').
        /// </summary>
        public static string MidStrEx_New(string source, string start, string end)
        {
            Regex rg = new Regex("(?<=(" + start + "))[\\s\\S]*?(?=(" + end + "))", RegexOptions.Multiline | RegexOptions.Singleline);
            return rg.Match(source).Value;
        }

        /// <summary>
        /// The text without CR and LF.
        /// </summary>
        public static string DelRN(string s)
        {
            return s.Replace("\r", "").Replace("\n", "");
        }

        /// <summary>
        /// Hex text (as byteToHexStr gives it) to a string; UTF-8 unless another encoding is given.
        /// </summary>
        public static string ConvertHexToString(string hex, Encoding enc = null)
        {
            return (enc ?? Encoding.UTF8).GetString(strToToHexByte(hex));
        }

        public static string ByteToHexStr(byte[] b)
        {
            return byteToHexStr(b);
        }

        /// <summary>
        /// Bytes as upper-case hex text, two characters a byte, no separators.
        /// </summary>
        public static string byteToHexStr(byte[] b)
        {
            StringBuilder sb = new StringBuilder(b.Length * 2);
            foreach (byte x in b)
            {
                sb.Append(x.ToString("X2"));
            }
            return sb.ToString();
        }

        /// <summary>
        /// Hex text to bytes; white space is ignored. Text that is not hex throws FormatException.
        /// </summary>
        public static byte[] strToToHexByte(string hex)
        {
            hex = Regex.Replace(hex, "\\s", "");
            if (hex.Length % 2 != 0)
                throw new FormatException("odd number of hex digits");
            byte[] bytes = new byte[hex.Length / 2];
            for (int i = 0; i < bytes.Length; i++)
            {
                bytes[i] = Convert.ToByte(hex.Substring(i * 2, 2), 16);
            }
            return bytes;
        }

        /// <summary>
        /// length bytes of src from the 0-based index start.
        /// </summary>
        public static byte[] subBytes(byte[] src, int start, int length)
        {
            byte[] res = new byte[length];
            Array.Copy(src, start, res, 0, length);
            return res;
        }

        /// <summary>
        /// Whether two IPv4 addresses are in the same /24 network (first three parts equal).
        /// </summary>
        public static bool judge2IP(string ip1, string ip2)
        {
            string[] a = ip1.Split('.');
            string[] b = ip2.Split('.');
            if (a.Length != 4 || b.Length != 4)
                return false;
            return a[0] == b[0] && a[1] == b[1] && a[2] == b[2];
        }

        /// <summary>
        /// CRC-16/MODBUS of the bytes given as hex text, as four hex digits, low byte first.
        /// </summary>
        public static string CRCCalc(string s)
        {
            byte[] data = strToToHexByte(s);
            ushort crc = 0xFFFF;
            foreach (byte b in data)
            {
                crc ^= b;
                for (int i = 0; i < 8; i++)
                {
                    crc = (crc & 1) != 0 ? (ushort)((crc >> 1) ^ 0xA001) : (ushort)(crc >> 1);
                }
            }
            return (crc & 0xFF).ToString("X2") + (crc >> 8).ToString("X2");
        }

        /// <summary>
        /// A reply without its last line: trailing separators are dropped, then the text before
        /// the last separator is returned (before the first one when first is true). Text without
        /// a separator is returned as is.
        /// </summary>
        public static string GetString(string s, string sep, bool first)
        {
            while (s.EndsWith(sep))
            {
                s = s.Substring(0, s.Length - sep.Length);
            }
            int i = first ? s.IndexOf(sep) : s.LastIndexOf(sep);
            return i < 0 ? s : s.Substring(0, i);
        }

        /// <summary>
        /// The text without the character c at its start and end.
        /// </summary>
        public static string TrimStartEndChars(string s, char c)
        {
            return s.Trim(c);
        }

        /// <summary>
        /// Unix time in seconds to local time.
        /// </summary>
        public static DateTime StampToDateTime(string stamp)
        {
            return DateTimeOffset.FromUnixTimeSeconds(long.Parse(stamp)).LocalDateTime;
        }

        /// <summary>
        /// Adds one row of dtNodeListInfo per node, in the column order the node form sets up.
        /// </summary>
        public static void ToDataTable(List<NodeListInfo> list)
        {
            foreach (NodeListInfo node in list)
            {
                dtNodeListInfo.Rows.Add(node.NodeIndex, node.NodeID, node.Remarks, node.Channel, node.OnlineStatus, node.CommuTime, node.RcvNum, node.Rssi, node.Snr, node.OnlineTime, node.OfflineTime, node.OfflineNum);
            }
        }
    }
}
