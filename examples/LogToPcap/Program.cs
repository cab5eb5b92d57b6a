using System;
using ColaPanel;

namespace LogToPcap
{
    /// <summary>
    /// Turns a serial log into a pcap file: LogToPcap.exe LOGFILE [PCAPFILE]
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            var file = new PCapFile();
            file.LoadLogFile(args[0]);
            file.Packets.ForEach(Console.WriteLine);
            file.SaveToPCap(args.Length > 1 ? args[1] : null);
        }
    }
}
