#pragma warning disable 8618
using System;
using System.Collections.Generic;
using System.Text.Json.Serialization;

namespace CommonPkgs.Protocol.LG210ModbusCsv.Internals;

public class NodeConfig
{
    [JsonPropertyName("total")] public int Total { get; set; }
    [JsonPropertyName("beginIndex")] public int BeginIndex { get; set; }
    [JsonPropertyName("endIndex")] public int EndIndex { get; set; }
    [JsonPropertyName("version")] public string Version { get; set; }
    [JsonPropertyName("stamp")] public long Stamp { get; set; }
    [JsonPropertyName("ctable")] public List<SlaveConfig> Ctable { get; set; }
    [JsonPropertyName("rtable")] public RTableConfig Rtable { get; set; }
}

public class SlaveConfig
{
    [JsonPropertyName("key")] public int Key { get; set; }
    [JsonPropertyName("name")] public string Name { get; set; }
    [JsonPropertyName("prot")] public string Prot { get; set; } = "mbrtu";
    /// <summary>
    /// Port mixes a string and numbers, so its items are typed as object; after System.Text.Json
    /// deserializes it, each item is a JsonElement, not a string or int.
    /// </summary>
    [JsonPropertyName("port")] public List<object> Port { get; set; } = new List<object> { "uart", 1, 3 };
    [JsonPropertyName("group")] public int Group { get; set; }
    [JsonPropertyName("datas")] public List<PointConfig> Datas { get; set; }    
}

public class PointConfig
{
    [JsonPropertyName("key")] public int Key { get; set; }
    [JsonPropertyName("name")] public string Name { get; set; }
    [JsonPropertyName("type")] public int Type { get; set; }
    /// <summary>
    /// Range, Defv and ExReport accept any JSON shape; after deserialization they hold JsonElement
    /// values that callers must inspect themselves.
    /// </summary>
    [JsonPropertyName("range")] public object Range { get; set; }
    [JsonPropertyName("defv")] public object Defv { get; set; }
    [JsonPropertyName("addr")] public string Addr { get; set; }
    [JsonPropertyName("colf")] public string Colf { get; set; }
    [JsonPropertyName("precision")] public int Precision { get; set; }
    [JsonPropertyName("exReport")] public object ExReport { get; set; }
    [JsonPropertyName("rw")] public int Rw { get; set; } = 1;
    [JsonPropertyName("ct")] public int Ct { get; set; }
    [JsonPropertyName("to")] public int To { get; set; }
}

public class RTableConfig
{
    [JsonPropertyName("server")] public List<string> Server { get; set; } = new List<string> { "usrcloud" };
    [JsonPropertyName("format")] public List<ReportFormat> Format { get; set; }
    [JsonPropertyName("rules")] public List<ReportRule> Rules { get; set; }
    [JsonPropertyName("datas")] public List<RTableData> Datas { get; set; }
}

public class ReportFormat
{
    [JsonPropertyName("type")] public int Type { get; set; } = 3;
}

public class ReportRule
{
    [JsonPropertyName("type")] public int Type { get; set; }
    [JsonPropertyName("period")] public int Period { get; set; }
    [JsonPropertyName("change")] public string Change { get; set; }
    [JsonPropertyName("nature")] public string Nature { get; set; }
}

public class RTableData
{
    [JsonPropertyName("key")] public int Key { get; set; }
    [JsonPropertyName("name")] public string Name { get; set; }
    [JsonPropertyName("rid")] public List<int> Rid { get; set; }
    [JsonPropertyName("sid")] public int Sid { get; set; } = 1;
    [JsonPropertyName("fid")] public int Fid { get; set; } = 1;
}
