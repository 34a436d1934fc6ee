// Stand-in for the external flasher LoraFwUp\STMFlashLoader.exe that DR206_H.frmFwUp runs (the
// vendor's serial flash loader is not available here). It checks the arguments the form passes,
// the port and the firmware file, reads the file and prints the lines the form reads: success, or
// the failure line for a bad argument, a missing/unreadable file or a port that is not there.
// If STMFLASHLOADER_LOG is set, the argument line and the result are appended to that file.
using System;
using System.Collections.Generic;
using System.IO;

static class STMFlashLoader
{
    static int Main(string[] args)
    {
        var opts = new Dictionary<string, string>();
        string[] withValue = { "--pn", "--br", "--db", "--pr", "--sb", "--ec", "--to", "-i", "--fn", "--a" };
        for (int i = 0; i < args.Length; i++)
        {
            if (Array.IndexOf(withValue, args[i]) >= 0)
            {
                // "-i" may come without a device name (the form passes an empty INI value): the
                // device is then taken from the target's answer.
                bool hasValue = i + 1 < args.Length && !args[i + 1].StartsWith("-");
                opts[args[i]] = hasValue ? args[++i] : "";
            }
            else if (args[i].StartsWith("-"))
                opts[args[i]] = "";
            else
                return Done(args, "Error: bad parameter " + args[i], 1);
        }
        int baud;
        if (!opts.ContainsKey("-c") || !opts.ContainsKey("-d") || string.IsNullOrEmpty(Get(opts, "--pn"))
            || !int.TryParse(Get(opts, "--br"), out baud) || string.IsNullOrEmpty(Get(opts, "--fn")))
            return Done(args, "Error: bad parameter", 1);

        string port = Get(opts, "--pn");
        if (port.IndexOf('/') >= 0 && !File.Exists(port))
            return Done(args, "Cannot open the com port, the port may be used by another application", 2);
        Console.WriteLine("Opening Port                             [OK]");

        string file = Get(opts, "--fn");
        if (!File.Exists(file))
            return Done(args, "Error: file does not exist " + file, 3);
        byte[] data;
        try { data = File.ReadAllBytes(file); }
        catch (Exception) { return Done(args, "Error: cannot open file " + file, 3); }

        Console.WriteLine("Activating device                        [OK]");
        Console.WriteLine(string.Format("ERASING ... DOWNLOADING {0} bytes at {1} ... [OK]", data.Length, Get(opts, "--a")));
        if (opts.ContainsKey("--v"))
            Console.WriteLine("VERIFYING ...                            [OK]");
        return Done(args, "Your code is running...", 0);
    }

    static string Get(Dictionary<string, string> opts, string key)
    {
        string v;
        return opts.TryGetValue(key, out v) ? v : null;
    }

    static int Done(string[] args, string line, int code)
    {
        Console.WriteLine(line);
        string log = Environment.GetEnvironmentVariable("STMFLASHLOADER_LOG");
        if (!string.IsNullOrEmpty(log))
            File.AppendAllText(log, string.Join(" ", args) + Environment.NewLine + line + Environment.NewLine);
        return code;
    }
}
