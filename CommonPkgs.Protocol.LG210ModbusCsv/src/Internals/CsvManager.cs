/*
 * Reads typed values from an already split CSV line, and defines CsvRow as a flat record of one
 * line's node, slave and point settings. Every getter applies the same cleanup before parsing.
 */
using System;
using System.Runtime.CompilerServices;
using Microsoft.Extensions.Logging;

namespace CommonPkgs.Protocol.LG210ModbusCsv.Internals;

public static class CsvExtension
{
    public static string GetFiled(this string[] fileds, int index)
    {
        // Strips double quotes from both ends, then any trailing single quotes and semicolons, so
        // a quoted "12" or a bare 12; both become 12; an index past the array end throws
        // IndexOutOfRangeException.
        return fileds[index].Trim('"').TrimEnd('\'',';');
    }

    public static int GetIntFiled(this string[] fileds, int index)
    {
        return int.Parse(fileds[index].Trim('"').TrimEnd('\'',';'));
    }

    public static float GetFloatFiled(this string[] fileds, int index)
    {
        // float.Parse uses the current culture, so the decimal separator it expects depends on the
        // machine's settings.
        return float.Parse(fileds[index].Trim('"').TrimEnd('\'',';'));
    }

    public static bool GetBoolFiled(this string[] fileds, int index)
    {
        // 문자열을 int로 변환하여 0이면 false, 1이면 true 반환
        int value = int.Parse(fileds[index].Trim('"').TrimEnd('\'', ';'));
        return value switch
        {
            0 => false,
            1 => true,
            _ => throw new ArgumentOutOfRangeException()
        };
    }
}

public class CsvRow
{
    public int LineNumber { get; set; }
    public string NodeId { get; set; }
    public string SlaveName { get; set; }
    public int SlaveAddress { get; set; }

    public string PointName { get; set; }
    public int FunctionCode { get; set; }
    public int RegisterAddress { get; set; }
    public int DataType { get; set; }
    public string ColumnFormat { get; set; }
    public int ReportType { get; set; }
    public string ChangeReportValue { get; set; }
    public string TimerReportValue { get; set; }
}
