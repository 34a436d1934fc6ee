/*
 * Translates between numeric codes used by different parts of the protocol, and between
 * five-character point addresses and a function code plus a zero-based register.
 * ConvertDataAddrToCode and FuncodeAddToAddr share one leading-digit table ('0' to 1, '1' to 2,
 * '4' to 3, '3' to 4), and DataTypeToInt and JsonToDataType are exact inverses over nine values.
 * Unknown inputs throw rather than fall back to a default.
 */
using System;
using System.Linq;

namespace CommonPkgs.Protocol.LG210ModbusCsv.Internals;

public static class ConvertExtensions
{
    public static int ConvertProtocolToTarget(int intprotocol)
    {
        switch (intprotocol)
        {
            case 1:
                return 13;
            case 2:
                return 12;
            default:
                throw new NotImplementedException();
        }
    }

    public static int ConvertDataAddrToCode(this string dataaddr)
    {
        // Only the first character is read, and an empty string throws IndexOutOfRangeException
        // here.
        char firstaddr = dataaddr[0];
        switch (firstaddr)
        {
            case '0':
                return 1; 
            case '1':
                return 2;
            case '4':
                return 3;
            case '3':
                return 4;
            default:
                throw new NotImplementedException();
        }
    }

    public static int ConvertDataAddrToAddr(this string dataaddr)
    {
        if (dataaddr.Length < 5)
        {
            throw new ArgumentException("Invalid data address format");
        }
        // The leading code digit is dropped and the rest is taken as one-based, so "40001" yields
        // 0 and "30010" yields 9; non-digit text makes int.Parse throw FormatException.
        return int.Parse(dataaddr.Substring(1, dataaddr.Length - 1)) - 1;    
    }

    public static string FuncodeAddToAddr(int funcode, int addr)
    {
        // Reverses ConvertDataAddrToAddr: FuncodeAddToAddr(3, 0) formats 1 as "0001" and returns
        // "40001". D4 and D5 set only a minimum width, so larger numbers keep all their digits.
        string addrStr = (addr.ToString().Length == 5) ? (addr + 1).ToString("D5") : (addr + 1).ToString("D4");

        switch (funcode)
        {
            case 1:
                return string.Concat("0", addrStr);
            case 2:
                return string.Concat("1", addrStr);
            case 3:
                return string.Concat("4", addrStr);
            case 4:
                return string.Concat("3", addrStr);
            default:
                throw new ArgumentException($"Unsupported funcode: {funcode}", nameof(funcode));
        }
    }

    public static int DataTypeToInt(this int datatype)
    {
        switch (datatype)
        {
            case 0:
                return 4;
            case 1:
                return 5;
            case 2:
                return 8;
            case 3:
                return 9;
            case 4:
                return 6;
            case 5:
                return 7;
            case 6:
                return 10;
            case 7:
                return 11;
            case 8:
                return 1;
            default:
                throw new ArgumentException($"Unsupported datatype: {datatype}", nameof(datatype));
        }
    }

    /// <summary>
    /// Inverse of DataTypeToInt, so JsonToDataType(DataTypeToInt(x)) returns x for every x from 0
    /// to 8.
    /// </summary>
    public static int JsonToDataType(this int jsondatatype)
    {
        switch (jsondatatype)
        {
            case 4:
                return 0;
            case 5:
                return 1;
            case 8:
                return 2;
            case 9:
                return 3;
            case 6:
                return 4;
            case 7:
                return 5;
            case 10:
                return 6;
            case 11:
                return 7;
            case 1:
                return 8;
            default:
                throw new ArgumentException($"Unsupported datatype: {jsondatatype}", nameof(jsondatatype));
        }
    }
}
