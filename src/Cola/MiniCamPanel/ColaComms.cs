/*
 * Carries camera control messages either over a serial port, framed with STX/ETX bytes, ESC
 * escaping and a checksum, or over UDP as a bare STX, camera number and message. OpenPort picks
 * the transport from _useIpComms and must run before SendMessage; in IP mode _masterIp must also
 * be set first. Received serial bytes flow from the DataReceived handler through
 * ProcessReceivedByte, which unescapes and checks each frame, into ProcessReceivedPacket, which
 * walks the command records. Receive state lives in fields kept across calls, and _txChecksum is
 * shared by SendSerialMessage and AddTxByte.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.IO.Ports;
using System.Net;
using System.Windows.Forms;
using System.Net.Sockets;

namespace MiniCamColaPanel
{
    public class ColaComms
    {
        /// <summary>
        /// Read by OpenPort, getPortStatus and SendMessage; set it before calling OpenPort so that
        /// the matching transport object gets created.
        /// </summary>
        public bool _useIpComms;
        UdpClient _udpClient;
        public IPAddress _masterIp;
        SerialPort _serialPort;
        /// <summary>
        /// True after an ESC byte, until the next data byte has been restored.
        /// </summary>
        bool _escapeActive;
        /// <summary>
        /// Running sum of the unescaped bytes in the current frame, wrapping modulo 256.
        /// </summary>
        byte _checkByte;
        byte _txChecksum;

        /// <summary>
        /// Raw bytes of the current frame since the last STX, with escape bytes included.
        /// </summary>
        List<byte> _rawRxBytes = new List<byte>();
        List<byte> _currentPacket = new List<byte>();

        public void OpenPort(string selected_port)
        {
            // Releases any earlier port or client first, so calling OpenPort again switches
            // transports without holding the old one open.
            ClosePort();
            if (_useIpComms)
            {
                _udpClient = new UdpClient();
            }
            else
            {
                // The serial link runs at 9600 baud, 8 data bits, no parity and one stop bit.
                _serialPort = new SerialPort(selected_port, 9600, Parity.None, 8, StopBits.One);
                _serialPort.ReadBufferSize = 5000;
                _serialPort.DataReceived += _serialPort_DataReceived;
                _serialPort.Open();
            }
        }
        // returns true if the port is open;
        public bool getPortStatus()
        {
            if (_useIpComms)
                return true;

            // Only valid after OpenPort has run in serial mode, since _serialPort is read here
            // without a null check.
            if (_serialPort.IsOpen)
                return true;
            else
                return false;
        }

        void ClosePort()
        {
            if (_serialPort != null)
            {
                _serialPort.Dispose();
                _serialPort = null;
            }
            if (_udpClient != null)
            {
                _udpClient.Close();
                _udpClient = null;
            }
        }

        void _serialPort_DataReceived(object sender, SerialDataReceivedEventArgs e)
        {
            switch (e.EventType)
            {
                case SerialData.Chars:
                    // DataReceived fires on a worker thread, not the UI thread; reading until
                    // BytesToRead is zero handles several bytes arriving in one event.
                    while (_serialPort.BytesToRead > 0)
                    {
                        ProcessReceivedByte((byte)_serialPort.ReadByte());
                    }
                    break;
                case SerialData.Eof:
                    break;
                default:
                    throw new ArgumentOutOfRangeException();
            }
        }

        void ProcessReceivedByte(byte readByte)
        {
            _rawRxBytes.Add(readByte);
            switch (readByte)
            {
                // A start byte discards any partial frame, so a lost ETX costs only the frame it
                // belonged to.
                case 2: //STX
                    _currentPacket.Clear();
                    _rawRxBytes.Clear();
                    _rawRxBytes.Add(readByte);
                    _escapeActive = false;
                    _checkByte = 0;
                    break;
                case 3: //ETX
                    // The sum of camera, data and checksum bytes must wrap to zero, and at least
                    // two bytes means a camera byte plus a checksum; the final byte is the
                    // checksum and is dropped before parsing.
                    if (_currentPacket.Count >= 2 && _checkByte == 0)
                    {
                        _currentPacket.RemoveAt(_currentPacket.Count - 1);
                        ProcessReceivedPacket(_currentPacket);
                    }
                    _currentPacket.Clear();
                    _escapeActive = false;
                    _checkByte = 0;
                    break;
                case 27: //ESC
                    _escapeActive = true;
                    break;
                default:
                    if (_escapeActive)
                    {
                        // An escaped byte arrives XORed with 32, so 0x22 becomes STX 0x02 again;
                        // the checksum uses this restored value.
                        readByte ^= 32;
                        _escapeActive = false;
                    }
                    _currentPacket.Add(readByte);
                    _checkByte += readByte;
                    break;
            }
        }

        void ProcessReceivedPacket(IList<byte> currentPacket)
        {
            byte camera = currentPacket[0];
            int index = 1;
            // After the camera byte the packet holds records, each a command byte followed by its
            // data.
            while (index < currentPacket.Count - 1)
            {
                byte command = currentPacket[index++];
                // The top two bits of the command give the data length: 00 means an explicit
                // length byte follows, 01 two bytes, 10 six and 11 eight. For example, 0x7f has
                // bits 01, so two data bytes are skipped. The default case cannot be reached, as
                // the mask leaves only these four values.
                byte length_code = (byte)(command & 0xC0);
                byte data_length;
                switch (length_code)
                {
                    case 0x00:
                        data_length = currentPacket[index++];
                        break;
                    case 0x40:
                        data_length = 2;
                        break;
                    case 0x80:
                        data_length = 6;
                        break;
                    case 0xC0:
                        data_length = 8;
                        break;
                    default:
                        throw new ApplicationException("Invalid message length code");
                }
                if (command == 0x7f)
                {
                    MessageBox.Show("Camera save data acknowledged");
                }


                index += data_length;
            }

        }

        public void SendMessage(IEnumerable<byte> message, byte camera_no)
        {
            if (_useIpComms)
            {
                SendUdpMessage(message, camera_no);
            }
            else
            {
                // Serial sends are dropped without error when the port is closed or was never
                // opened.
                if (_serialPort != null && _serialPort.IsOpen)
                {
                    SendSerialMessage(message, camera_no);
                }
            }
        }

        void SendUdpMessage(IEnumerable<byte> message, byte camera_no)
        {
            List<byte> packet = new List<byte>(10);
            packet.Add(0x02); //STX
            packet.Add(camera_no);
            packet.AddRange(message);
            // UDP datagrams carry no checksum, ETX or escaping, and go to port 1080 on _masterIp.
            _udpClient.Send(packet.ToArray(), packet.Count, new IPEndPoint(_masterIp, 1080));
        }

        void SendSerialMessage(IEnumerable<byte> message, byte camera_no)
        {
            List<byte> packet = new List<byte>(10);
            _txChecksum = 0;
            packet.Add(0x02);
            AddTxByte(packet, camera_no);
            foreach (byte b in message)
            {
                AddTxByte(packet, b);
            }
            // The checksum is zero minus the sum of the camera and message bytes before escaping.
            // Example: camera 1 with 0x4B, 0x01, 0xF4 sums to 321, which is 0x41 modulo 256, so
            // the checksum is 0xBF and the receiver's total wraps to 0.
            AddTxByte(packet, _txChecksum);
            packet.Add(0x03);
            _serialPort.Write(packet.ToArray(), 0, packet.Count);
        }

        /// <summary>
        /// add data to TX buffer and does any required escape and checksum processing
        /// </summary>
        void AddTxByte(List<byte> packet, byte data)
        {
            // Subtracts the unescaped value, which matches the receiver, since it sums bytes after
            // unescaping them.
            _txChecksum -= data;
            switch (data)
            {
                // Bytes equal to STX, ETX or ESC are sent as ESC followed by the byte XORed with
                // 32, so 0x03 becomes 0x1B 0x23 and framing bytes never appear inside a frame.
                case 2:
                case 3:
                case 27:
                    packet.Add(27);
                    data ^= 32;
                    break;
            }
            packet.Add(data);
        }
    }
}
