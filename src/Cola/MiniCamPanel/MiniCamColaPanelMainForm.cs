using System;
using System.Net;
using System.Windows.Forms;
using MiniCamColaPanel.Properties;

namespace MiniCamColaPanel
{
    public partial class MiniCamColaPanelMainForm : Form
    {
        [Flags]
        public enum BasicFlags : uint
        {
            Bars = 0x01,
            Test = 0x02,
            K5600 = 0x04,
            AWen = 0x08,
            AWman = 0x10,
            HInvert = 0x20,
            VInvert = 0x40,
            AutoExpose = 0x80
        }

        [Flags]
        public enum MiniCamFlags : byte
        {
            SetAddress = 0x01 //address selection when no master
        }

        ColaComms comms = new ColaComms();
        PacketForm packetForm = new PacketForm();

        public MiniCamColaPanelMainForm()
        {
            InitializeComponent();
            SerialPort.Items.AddRange(System.IO.Ports.SerialPort.GetPortNames());
        }

        void Send(byte[] message)
        {
            comms.SendMessage(message, (byte)addressedCam.Value);
        }

        //the sliders run from 0 to 1000, the camera takes 0 to 4095
        int Scaled(TrackBar slider)
        {
            return packetForm.scale(slider.Value, 0, 4095);
        }

        private void Open_Click(object sender, EventArgs e)
        {
            try
            {
                IPAddress masterIp = CascadeIp.Checked ? IPAddress.Parse(CascadeAddress.Text) : null;
                comms._useIpComms = CascadeIp.Checked;
                comms._masterIp = masterIp;
                comms.OpenPort(SerialPort.Text);
                PortStatus.Text = comms.getPortStatus() ? "Open" : "Closed";
            }
            catch (Exception ex)
            {
                PortStatus.Text = ex.Message;
            }
        }

        private void IrisBlack_ValueChanged(object sender, EventArgs e)
        {
            Send(packetForm.BuildIrisBlackFilter(Scaled(Exposure), Scaled(Black)));
        }

        private void Saturation_ValueChanged(object sender, EventArgs e)
        {
            Send(packetForm.BuildSaturation(Scaled(Saturation)));
        }

        private void Detail_ValueChanged(object sender, EventArgs e)
        {
            Send(packetForm.BuildDetail(Scaled(detail)));
        }

        private void Gain_ValueChanged(object sender, EventArgs e)
        {
            Send(packetForm.BuildMasterGain((int)Gain.Value));
        }

        private void ColourGain_ValueChanged(object sender, EventArgs e)
        {
            Send(packetForm.BuildColourGain(Scaled(GainRed), Scaled(GainGreen), Scaled(GainBlue)));
        }

        private void ColourBlack_ValueChanged(object sender, EventArgs e)
        {
            Send(packetForm.BuildColourBlack(Scaled(BlackRed), Scaled(BlackGreen), Scaled(BlackBlue)));
        }

        private void Matrix1_ValueChanged(object sender, EventArgs e)
        {
            Send(packetForm.BuildMatrix1(Scaled(MatGR), Scaled(MatBR), Scaled(MatRG)));
        }

        private void Matrix2_ValueChanged(object sender, EventArgs e)
        {
            Send(packetForm.BuildMatrix2(Scaled(MatBG), Scaled(MatRB), Scaled(MatGB)));
        }

        private void Flags_CheckedChanged(object sender, EventArgs e)
        {
            if (Bars.Checked) packetForm.appendFlags(BasicFlags.Bars);
            if (Test.Checked) packetForm.appendFlags(BasicFlags.Test);
            if (K5600.Checked) packetForm.appendFlags(BasicFlags.K5600);
            if (AWen.Checked) packetForm.appendFlags(BasicFlags.AWen);
            if (AWman.Checked) packetForm.appendFlags(BasicFlags.AWman);
            if (HInvert.Checked) packetForm.appendFlags(BasicFlags.HInvert);
            if (VInvert.Checked) packetForm.appendFlags(BasicFlags.VInvert);
            if (AutoExposeChecked.Checked) packetForm.appendFlags(BasicFlags.AutoExpose);
            Send(packetForm.BuildFlags());
        }

        private void OutPutFormat_SelectedIndexChanged(object sender, EventArgs e)
        {
            Settings.Default.OutPutFormat = OutPutFormat.Text; //Mono raises no TextChanged for a drop-down list pick, so the binding alone misses it
            int fps = OutPutFormat.SelectedIndex < 0 ? 0 : int.Parse(OutPutFormat.Text);
            Send(packetForm.BuildMiniCam((int)SetCameraNo.Value, fps));
        }

        private void SetCamera_Click(object sender, EventArgs e)
        {
            packetForm.appendMiniCamFlags(MiniCamFlags.SetAddress);
            OutPutFormat_SelectedIndexChanged(sender, e);
        }

        private void Save_Click(object sender, EventArgs e)
        {
            Send(packetForm.BuildSave());
        }

        private void MiniCamColaPanelMainForm_FormClosing(object sender, FormClosingEventArgs e)
        {
            Settings.Default.Save();
        }
    }
}
