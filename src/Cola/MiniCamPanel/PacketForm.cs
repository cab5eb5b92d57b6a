/*
 * Builds the payloads that ColaComms.SendMessage wraps in a frame. Each payload starts with a
 * command byte whose top two bits give the data length the receiver expects, followed by
 * big-endian 16-bit values or fixed bytes. Flag bits are gathered across calls with appendFlags
 * and appendMiniCamFlags, and BuildFlags and BuildMiniCam emit and then clear them, so the append
 * calls must come first. SendOneshotCommand builds and sends its own message, stamping it with a
 * rising sequence number.
 */
using System;
using System.Threading;
using MiniCamColaPanel.Properties;

namespace MiniCamColaPanel
{
    class PacketForm
    {
        /// <summary>
        /// Accumulated by appendFlags and reset to zero after each BuildFlags.
        /// </summary>
        MiniCamColaPanelMainForm.BasicFlags flags;
        /// <summary>
        /// Accumulated by appendMiniCamFlags and reset after each BuildMiniCam; only its low byte
        /// is sent.
        /// </summary>
        MiniCamColaPanelMainForm.MiniCamFlags MiniCamFlags;
        /// <summary>
        /// Incremented before each one-shot send, so the first one carries 2; as a ushort it wraps
        /// from 65535 to 0.
        /// </summary>
        ushort _commandSequence = 1;

        public int scale(int val, int in_min, int in_max, int out_min, int out_max)
        {
            // Integer linear map with truncating division, so in_min and in_max must differ.
            // Example: scale(500, 0, 1000, 0, 255) gives 127500 / 1000 = 127.
            return (val - in_min) * (out_max - out_min) / (in_max - in_min) + out_min;
        }
        //In this version the input range is 0 to 1000.
        public int scale(int val, int out_min, int out_max)
        {
            // Example: scale(250, 0, 4095) gives 1023750 / 1000 = 1023; values outside 0 to 1000
            // map outside the output range.
            return (val) * (out_max - out_min) / (1000) + out_min;
        }

        public byte[] BuildIrisBlackFilter(int iris, int black)
        {
            // Command 0x82 has length bits 10, so six data bytes follow: iris and black as
            // big-endian 16-bit values, then two zero bytes. Only the low 16 bits of each argument
            // are sent, so 1000 becomes 0x03, 0xE8.
            byte[] message = new byte[] { 
                    0x82, //command
                    (byte)(iris >>8), 
                    (byte)(iris & 0xff), 
                    (byte)(black >>8),
                    (byte)(black & 0xff), 
                    0x00,
                    0x00, 
                };
            return message;
        }

        public byte[] BuildSaturation(int sat)
        {
            // 0x52 has length bits 01, so exactly two data bytes follow.
            byte[] message =
            {
                0x52, //command
                (byte)((sat >> 8) & 0xff), 
                (byte)(sat & 0xff)
            };
            return message;
        }
        public byte[] BuildSave()
        {
            // 0x7f also carries two data bytes, and an incoming 0x7f record is what ColaComms
            // reports as acknowledged.
            byte[] message =
            {
                0x7f, //command
                0x53, //cam_select
                0x56 //Save
            };
            return message;
        }
        public byte[] BuildColourGain(int red, int green, int blue)
        {
            byte[] message =
            {
                0x83, //command
                (byte)((red >> 8) & 0xff), 
                (byte)(red & 0xff),
                (byte)((green >> 8) & 0xff), 
                (byte)(green & 0xff),
                (byte)((blue >> 8) & 0xff), 
                (byte)(blue & 0xff)
            };
            return message;
        }

        public byte[] BuildColourBlack(int red, int green, int blue)
        {
            byte[] message =
            {
                0x84, //command
                (byte)((red >> 8) & 0xff), 
                (byte)(red & 0xff),
                (byte)((green >> 8) & 0xff), 
                (byte)(green & 0xff),
                (byte)((blue >> 8) & 0xff), 
                (byte)(blue & 0xff)
            };
            return message;
        }

        public byte[] BuildMasterGain(int gain)
        {
            byte[] message =
            {
                0x4B, //command
                (byte)((gain >> 8) & 0xff), 
                (byte)(gain & 0xff)
            };
            return message;
        }
        public byte[] BuildMatrix1(int gr, int br, int rg)
        {
            // 0xcc has length bits 11, so eight data bytes follow, and the last two are zero.
            byte[] message =
            {
                0xcc, //command
                (byte)((gr >> 8) & 0xff), 
                (byte)(gr & 0xff),
                (byte)((br >> 8) & 0xff), 
                (byte)(br & 0xff),
                (byte)((rg >> 8) & 0xff), 
                (byte)(rg & 0xff),
                0x00,0x00
            };
            return message;
        }
        public byte[] BuildMatrix2(int bg, int rb, int gb)
        {
            byte[] message =
            {
                0x8d, //command
                (byte)((bg >> 8) & 0xff), 
                (byte)(bg & 0xff),
                (byte)((rb >> 8) & 0xff), 
                (byte)(rb & 0xff),
                (byte)((gb >> 8) & 0xff), 
                (byte)(gb & 0xff)
            };
            return message;
        }
        public byte[] BuildMiniCam(int cam_no, int fps)
        {
            // cam_no and fps are cast to byte, keeping only their low eight bits. The MiniCam flag
            // byte is reset afterwards, so each appended flag is sent once.
            byte[] message =
            {  
                0xbe, //command
                (byte)cam_no,
                (byte)fps,
                 0x00,//dont care
                (byte)this.MiniCamFlags,     //address selection when no master     
                 0x00,//dont care
                 0x00 //dont care
            };
            MiniCamFlags = 0;
            return message;
        }

        public byte[] BuildDetail(int detail)
        {
            byte[] message =
            {
                0x46, //command
                (byte)((detail >> 8) & 0xff), 
                (byte)(detail & 0xff)
            };
            return message;
        }
        public void appendMiniCamFlags(MiniCamColaPanelMainForm.MiniCamFlags MiniCamFlag)
        {
            this.MiniCamFlags |= MiniCamFlag;
        }

        public void appendFlags(MiniCamColaPanelMainForm.BasicFlags flag)
        {
            flags |= flag;
        }
        public byte[] BuildFlags()
        {
            // The 32-bit flag set is split into four data bytes, most significant first. Then
            // flags is cleared, so bits appended before the next call start fresh.
            byte[] message =
            {
                0x81, //command            
                (byte)(((UInt32)flags) >> 24),
                (byte)(((UInt32)flags) >> 16),
                (byte)(((UInt32)flags) >> 8),
                (byte)(((UInt32)flags) >> 0),
                0x00, //calibrate
                0x26  //tungsten 1500
            };
            flags = 0; //clear flags
            return message;
        }

        void SendOneshotCommand(byte command, ColaComms cc, byte camera_no)
        {
            _commandSequence++;
            // 0x89 uses the six-byte length class: a zero, the command, the sequence number
            // big-endian and two zeros.
            byte[] message =
            {
                0x89, //command
                0x00, //no data
                command,
                (byte)(_commandSequence >> 8),
                (byte)(_commandSequence & 0xff),
                0,
                0
            };
            // The same message, with the same sequence number, goes out three times 500 ms apart,
            // so the calling thread blocks for about 1.5 seconds.
            for(int repeat = 0; repeat < 3; repeat++)
            {
                cc.SendMessage(message, camera_no);
                Thread.Sleep(500);
            }
        }
    }
}
