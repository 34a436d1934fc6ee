using System.Linq;
using System.Text;
using ContentCore.Models;
using Xunit;

public class OrderCmdTests
{
    [Fact]
    public void QueuesQuerySaveAndCommandTexts()
    {
        var oc = new OrderCmd();
        // The queue is static and shared, so it is cleared before and after use.
        OrderCmd.lisSendOrders.Clear();
        oc.AddQuery(Cmd.VER);
        oc.AddSave(Cmd.E, "ON");
        oc.AddCommand(Cmd.Z);
        oc.AddQuery(Cmd.VER);
        // Query appends "?", save "=value", a command nothing, and each ends in CRLF. A repeated
        // query is queued again.
        Assert.Equal(new[] { "AT+VER?\r\n", "AT+E=ON\r\n", "AT+Z\r\n", "AT+VER?\r\n" }, OrderCmd.lisSendOrders.Select(o => o.SentText));
        Assert.Equal(new[] { orderType.QueryOrder, orderType.SaveOrder, orderType.CommandOrder, orderType.QueryOrder }, OrderCmd.lisSendOrders.Select(o => o.ordertype).ToArray());

        // Removes every queued VER query, both copies.
        oc.RemoveQuery(Cmd.VER);
        Assert.Equal(new[] { Cmd.E, Cmd.Z }, OrderCmd.lisSendOrders.Select(o => o.ordercmd).ToArray());
        OrderCmd.lisSendOrders.Clear();
    }

    [Theory]
    [InlineData("+VER:V1.0\r\nOK\r\n", orderStatus.osSuccess)]
    [InlineData("+VER:V1", orderStatus.osWaitResult)]
    [InlineData("+ok", orderStatus.osWaitResult)]
    [InlineData("ERR0\r\n", orderStatus.osERR0)]
    [InlineData("+ERR:0\r\n", orderStatus.osERR0)]
    [InlineData("ERR-0\r\n", orderStatus.osERR0)]
    [InlineData("ERROR:0\r\n", orderStatus.osERR0)]
    [InlineData("+ERR:2\r\n", orderStatus.osERR2)]
    [InlineData("+ERR:5\r\n", orderStatus.osFailure)]
    public void ClassifiesReplies(string reply, orderStatus expected)
    {
        var oc = new OrderCmd();
        Assert.Equal(expected, oc.GetQueryOrder(reply, "VER"));
        Assert.Equal(expected, oc.GetSaveOrder(reply, "VER"));
    }

    [Fact]
    public void NetworkQueryCarriesTheCommandAndItsReplyGivesTheValue()
    {
        var oc = new OrderCmd();
        string sent = Encoding.UTF8.GetString(oc.NetQuery(Cmd.VER, "AABBCCDDEEFF"));
        // Network frames start with FENRINIX1566. A reply also ends with it, and the AT text rides
        // JSON-escaped in CMD.
        Assert.StartsWith("FENRINIX1566{", sent);
        Assert.Contains("\"MSG\":\"GETPARA\"", sent);
        Assert.Contains("\"CMD\":\"AT+VER?\\r\\n\"", sent);
        Assert.Contains("\"MAC\":\"AABBCCDDEEFF\"", sent);

        var reply = Encoding.UTF8.GetBytes("FENRINIX1566{\"VER\":\"1.0\",\"MSG\":\"OK\",\"TYPE\":\"AT\",\"CMD\":\"+VER:V1.0\\r\\nOK\\r\\n\"}FENRINIX1566");
        var rcv = oc.ParseQueryRcvData(reply, Cmd.VER);
        Assert.Equal(orderStatus.osSuccess, rcv.orderStatus);
        // The value is what follows "+VER:", without the OK.
        Assert.Equal("V1.0", rcv.paramData);
        // No reply at all counts as a timeout.
        Assert.Equal(orderStatus.osRequestTimeout, oc.ParseSetRcvData(null).orderStatus);
    }
}
