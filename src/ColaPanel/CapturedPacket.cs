using System;
using System.Linq;
using System.Collections.Generic;
using System.IO;

namespace ColaPanel
{
    public class CapturedPacket
    {
        private List<byte> _bytes = new List<byte>();
        private DateTime _timestamp;
        private bool _direction;

        public DateTime Timestamp { get { return _timestamp; } }

        /// <summary>
        /// Parses "&lt;ms&gt;: &lt;dir&gt; &lt;hex-hex-...&gt;". Lines without a colon give null,
        /// and a bad number or hex byte throws.
        /// </summary>
        public static CapturedPacket FromLogLine(DateTime startTime, DateTime previousTimestamp, string line)
        {
            var index = line.IndexOf(':');
            if (index == -1)
            {
                return null;
            }

            var result = new CapturedPacket();

            //use the timestamp to work out the time of the packet
            var time = int.Parse(line.Substring(0, index));            
            result._timestamp = startTime.AddMilliseconds(time);
            
            //Is this timestamp earlier than the previous timestamp? If so the clock has wrapped 
            while (result._timestamp < previousTimestamp)
            {
                // The millisecond counter wraps at 65536, so whole periods are added until the
                // packet is not before its predecessor. For example, if the previous packet is at
                // start+65000 and this line logs 200, it lands at start+65736.
                result._timestamp = result._timestamp.AddMilliseconds(65536);
            }            

            //extract the direction
            result._direction = line.Substring(index + 2, 3) == "1>2";

            //extract the hex literal codes and parse them
            var hexValues = line.Substring(index + 6).Split('-');
            result._bytes.AddRange(hexValues.Select(hex=> byte.Parse(hex, System.Globalization.NumberStyles.HexNumber)));            

            return result;
        }

        public void SaveToPCap(BinaryWriter writer)
        {
            /* Each packet in the file also has a header associated with it. These details are:

            ts_sec = seconds value of timestamp
            ts_usec = microseconds value of timestamp

            incl_len = Number of octets of packet saved in file
            orig_len = Actual length of packet

            This header preceeds each saved packet.
            */

            //A comparison between .NET DateTimes and UNIX time stamps is that
            //.NET uses the number of ticks since 1/1/0001, each tick being 100 ns
            //but unix time stamps are simply the number of seconds past 1 Jan 1970.
            var timestamp = (_timestamp - new DateTime(1970, 1, 1)).TotalSeconds;
            var time = (int)timestamp;
            // For example, 10.25 s gives 10 and 250000. Times before 1970 give a negative
            // fraction, which is rejected below.
            var microseconds = (int)(1000000 * (timestamp - time));

            if(microseconds > 999999 || microseconds < 0)
            {
                throw new ApplicationException("Bad microseconds: " + microseconds);
            }

            // BinaryWriter writes little-endian, matching the byte order of the file header's
            // magic number.
            writer.Write((UInt32)time);
            writer.Write((UInt32)microseconds);

            // incl_len and orig_len are both the full byte count, each written as a 4-byte Int32.
            writer.Write(_bytes.Count);
            writer.Write(_bytes.Count);

            writer.Write(_bytes.ToArray());
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", _timestamp.ToString("HH:mm:ss.fff"), BitConverter.ToString(_bytes.ToArray()));
        }
    }
}
