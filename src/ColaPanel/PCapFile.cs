using System;
using System.Collections.Generic;
using System.IO;

namespace ColaPanel
{
    /// <summary>
    /// Manages PCap files, which are a format defined in this page http://wiki.wireshark.org/Development/LibpcapFileFormat
    /// Magic number will be 0xa1b2c3d4
    /// version_major 2
    /// version_minor 4
    /// thiszone 0
    /// sigfigs 0
    /// snaplen 65535
    /// network 147
    /// </summary>
    public class PCapFile
    {
        private readonly List<CapturedPacket> _packets = new List<CapturedPacket>();
        private string _sourceFilename;

        public List<CapturedPacket> Packets { get { return _packets; } }

        public void SaveToPCap(string filename)
        {
            if (filename == null)
            {
                // With no name given, the loaded log's name is reused with a .pcap extension, so
                // LoadLogFile must be called first.
                filename = Path.ChangeExtension(_sourceFilename, "pcap");
            }

            using (var stream = File.Create(filename))
            {
                SaveToPCap(stream);
            }
        }

        private void SaveToPCap(FileStream stream)
        {
            var writer = new BinaryWriter(stream);

            writer.Write(0XA1B2C3D4);
            writer.Write((ushort)2); //version major
            writer.Write((ushort)4); //version minor
            // Write(0) writes an Int32, which keeps every field 4 bytes wide so the global header
            // is 24 bytes.
            writer.Write(0); //thiszone 
            writer.Write(0u); //sigfigs
            writer.Write(65535u); //snapLen
            writer.Write(147u); //DLT number, user defined

            // Packets are written in load order, without sorting.
            _packets.ForEach(packet => packet.SaveToPCap(writer));
        }

        public void LoadLogFile(string filename)
        {
            _sourceFilename = filename;

            //the creation time gives us the start of the timespan for the trace
            var fileInfo = new FileInfo(filename);
            var startTime = fileInfo.CreationTime;            
            var prevTimestamp = startTime;

            int lineNo = 1;
            try
            {
                foreach (var line in File.ReadLines(filename))
                {
                    var packet = CapturedPacket.FromLogLine(startTime, prevTimestamp, line);

                    if (packet != null)
                    {
                        _packets.Add(packet);
                        // Only accepted packets advance the reference used for wrap detection.
                        prevTimestamp = packet.Timestamp;
                    }

                    // Every line is counted, skipped ones too, so the reported number matches the
                    // file.
                    lineNo++;
                }
            }
            catch (Exception ex)
            {
                // Packets read before the failing line stay in Packets.
                throw new ApplicationException("Parsing problem on line: " + lineNo, ex);
            }
        }
    }
}
