using System;
using System.IO;
using System.Text;
using ContentCore.Util;
using Xunit;

public class UtilTests
{
    // A reply as CommandSender hands it over: hex of the UTF-8 bytes.
    static string Hex(string s) => publicFun.byteToHexStr(Encoding.UTF8.GetBytes(s));

    [Fact]
    public void QueryReplyGivesTheValue()
    {
        // The serial panels: decode, drop CR/LF, take the text between "+NAME:" and "OK".
        string rcv = publicFun.ConvertHexToString(Hex("+VER:V1.0\r\nOK\r\n"), null);
        Assert.Equal("V1.0", publicFun.MidStrEx_New(publicFun.DelRN(rcv), "\\" + "+VER:", "OK"));
        // Names sent as UTF-8 come back the same way.
        string zh = publicFun.DelRN(publicFun.ConvertHexToString(Hex("+加密:1234\r\nOK\r\n")));
        Assert.Equal("1234", publicFun.MidStrEx_New(zh, "\\" + "+加密:", "OK"));
        // The network panel: GetString drops the status line, then the text after "+VER:" is the value.
        Assert.Equal("+VER:V1.0", rcv.GetString("\r\n", false));
        Assert.Equal("", publicFun.MidStrEx_New("ERR:2\r\n", "\\+VER:", "OK"));
    }

    [Fact]
    public void GetStringKeepsTheLinesOfAMultiLineValue()
    {
        var sb = new StringBuilder("+MQTTSUB:10");
        for (int i = 1; i <= 10; i++) sb.Append("\r\n" + i + ",topic" + i);
        string v = publicFun.GetString(sb + "\r\nOK\r\n", "\r\n", false).Split(new[] { "+MQTTSUB:" }, StringSplitOptions.None)[1];
        Assert.Equal(11, v.Replace("\r\n", "|").Split('|').Length);
        Assert.Equal("#VER:V1.0#UART:9600#", publicFun.GetString("#VER:V1.0#UART:9600#", "\r\n", false));
    }

    [Fact]
    public void IniValueWrittenIsReadBack()
    {
        string path = Path.Combine(Path.GetTempPath(), "utiltests-" + Guid.NewGuid().ToString("N") + ".ini");
        try
        {
            var ini = new IniFiles(path);
            Assert.Equal("", ini.IniReadValue("DR124", "NID"));
            ini.IniWriteValue("DR124", "NID", "0001");
            ini.IniWriteValue("DR124", "UART", "115200,8,1,NONE");
            ini.IniWriteValue("LG207", "NID", "0002");
            ini.IniWriteValue("DR124", "NID", "0003");
            Assert.Equal("0003", new IniFiles(path).IniReadValue("DR124", "NID"));
            Assert.Equal("115200,8,1,NONE", ini.IniReadValue("dr124", "uart"));
            Assert.Equal("0002", ini.IniReadValue("LG207", "NID"));
            Assert.Equal("", ini.IniReadValue("DR124", "WMOD"));
            Assert.Equal("", ini.IniReadValue("DR206", "NID"));
            Assert.Single(File.ReadAllLines(path), l => l.StartsWith("NID=0003"));
        }
        finally { File.Delete(path); }
    }

    [Fact]
    public void AddressAndByteHelpers()
    {
        Assert.True(publicFun.judge2IP("127.0.0.1", "127.0.0.1"));
        Assert.True(publicFun.judge2IP("192.168.1.7", "192.168.1.200"));
        Assert.False(publicFun.judge2IP("192.168.1.7", "192.168.2.7"));
        // 0-based: the file name of an RRQ packet "00 01 name 00 octet 00" starts at index 2.
        byte[] rrq = Encoding.ASCII.GetBytes("\0\u0001fw.bin\0octet\0");
        Assert.Equal("fw.bin", Encoding.ASCII.GetString(publicFun.subBytes(rrq, 2, rrq.Length - 9)));
        Assert.Equal(new byte[] { 0x01, 0xAB }, publicFun.strToToHexByte("01 ab"));
    }
}
