using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Windows.Forms;
using MiniCamColaPanel;
using Xunit;

// Every test that binds port 1080 or shows a form is in this one class, so that none run in parallel.
// The serial test needs stubs/serial's library in LD_PRELOAD and socat on the PATH.
public class MainFormTests : IDisposable
{
    readonly MiniCamColaPanelMainForm form = new MiniCamColaPanelMainForm();
    readonly UdpClient cascade = new UdpClient(new IPEndPoint(IPAddress.Loopback, 1080));

    public MainFormTests()
    {
        form.Show();
        Get<NumericUpDown>("addressedCam").Value = 5;
    }

    public void Dispose()
    {
        form.Dispose();
        cascade.Close();
    }

    T Get<T>(string name) where T : Control
    {
        return (T)form.Controls.Find(name, true).Single();
    }

    void Open(bool cascadeIp, string address)
    {
        Get<CheckBox>("CascadeIp").Checked = cascadeIp;
        Get<TextBox>("CascadeAddress").Text = address;
        Get<Button>("Open").PerformClick();
    }

    // each datagram the Cascade master got while act ran, as hex
    string Sent(Action act)
    {
        IPEndPoint from = null;
        while (cascade.Available > 0)
            cascade.Receive(ref from);
        act();
        var datagrams = new List<string>();
        while (cascade.Client.Poll(200000, SelectMode.SelectRead))
            datagrams.Add(BitConverter.ToString(cascade.Receive(ref from)));
        return string.Join(" ", datagrams);
    }

    [Theory]
    [InlineData("Exposure", "02-05-82-07-FF-0F-FF-00-00")]
    [InlineData("Saturation", "02-05-52-07-FF")]
    [InlineData("detail", "02-05-46-07-FF")]
    [InlineData("GainGreen", "02-05-83-0F-FF-07-FF-0F-FF")]
    [InlineData("BlackBlue", "02-05-84-0F-FF-0F-FF-07-FF")]
    [InlineData("MatGR", "02-05-CC-07-FF-0F-FF-0F-FF-00-00")]
    [InlineData("MatGB", "02-05-8D-0F-FF-0F-FF-07-FF")]
    public void SliderSendsItsMessageScaledTo4095(string slider, string expected)
    {
        Open(true, "127.0.0.1");
        foreach (var name in new[] { "Exposure", "Black", "Saturation", "detail", "GainRed", "GainGreen", "GainBlue", "BlackRed", "BlackGreen", "BlackBlue", "MatGR", "MatBR", "MatRG", "MatBG", "MatRB", "MatGB" })
            Get<TrackBar>(name).Value = 1000;
        Get<TrackBar>(slider).Value = 0;
        Assert.Equal(expected, Sent(() => Get<TrackBar>(slider).Value = 500));
    }

    [Fact]
    public void MasterGainSendsItsValue()
    {
        Open(true, "127.0.0.1");
        Get<NumericUpDown>("Gain").Value = 0;
        Assert.Equal("02-05-4B-00-2A", Sent(() => Get<NumericUpDown>("Gain").Value = 42));
    }

    [Fact]
    public void FlagsSendTheTickedBoxesOnly()
    {
        Open(true, "127.0.0.1");
        foreach (var name in new[] { "AutoExposeChecked", "Bars", "Test", "K5600", "AWen", "AWman", "HInvert", "VInvert" })
            Get<CheckBox>(name).Checked = false;
        Assert.Equal("02-05-81-00-00-00-80-00-26 02-05-81-00-00-00-C0-00-26 02-05-81-00-00-00-80-00-26", Sent(() =>
        {
            Get<CheckBox>("AutoExposeChecked").Checked = true;
            Get<CheckBox>("VInvert").Checked = true;
            Get<CheckBox>("VInvert").Checked = false;
        }));
    }

    [Fact]
    public void MiniCamFormatSendsAndSetCameraNoAddsTheAddressFlagOnce()
    {
        Open(true, "127.0.0.1");
        Get<NumericUpDown>("SetCameraNo").Value = 7;
        Get<ComboBox>("OutPutFormat").SelectedIndex = -1;
        Assert.Equal("02-05-BE-07-32-00-00-00-00 02-05-BE-07-32-00-01-00-00 02-05-BE-07-3C-00-00-00-00", Sent(() =>
        {
            Get<ComboBox>("OutPutFormat").SelectedIndex = 2;
            Get<Button>("SetCamera").PerformClick();
            Get<ComboBox>("OutPutFormat").SelectedIndex = 3;
        }));
    }

    [Fact]
    public void SaveSendsTheSaveCommand()
    {
        Open(true, "127.0.0.1");
        Assert.Equal("02-05-7F-53-56", Sent(() => Get<Button>("Save").PerformClick()));
    }

    [Fact]
    public void PortThatFailsShowsItsErrorAndSendsNothing()
    {
        Open(true, "not an address");
        Assert.Equal(Assert.Throws<FormatException>(() => IPAddress.Parse("not an address")).Message, Get<Label>("PortStatus").Text);
        Assert.Equal("", Sent(() => Get<TrackBar>("Saturation").Value = Get<TrackBar>("Saturation").Value == 0 ? 1 : 0));

        Get<ComboBox>("SerialPort").Text = "/nonexistent/port";
        Open(false, "127.0.0.1");
        Assert.Equal("No such file or directory", Get<Label>("PortStatus").Text);
        Assert.Equal("", Sent(() => Get<Button>("Save").PerformClick()));
    }

    [Fact]
    public void SaveOverSerialReachesTheCameraFramedAndEscaped()
    {
        var dir = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Path.GetRandomFileName())).FullName;
        using (var cable = Process.Start("socat", string.Format("pty,raw,echo=0,link={0}/panel pty,raw,echo=0,link={0}/camera", dir)))
        {
            for (int wait = 0; wait < 100 && !File.Exists(dir + "/camera"); wait++)
                Thread.Sleep(50);
            Get<ComboBox>("SerialPort").Text = dir + "/panel";
            Open(false, "");
            Assert.Equal("Open", Get<Label>("PortStatus").Text);

            using (var camera = new FileStream(dir + "/camera", FileMode.Open, FileAccess.Read))
            {
                var received = new byte[8];
                var reading = new Thread(() =>
                {
                    for (int count = 0; count < received.Length;)
                        count += camera.Read(received, count, received.Length - count);
                }) { IsBackground = true };
                reading.Start();
                Get<NumericUpDown>("addressedCam").Value = 2;
                Get<Button>("Save").PerformClick();
                Assert.True(reading.Join(5000));
                Assert.Equal("02-1B-22-7F-53-56-D6-03", BitConverter.ToString(received));
            }
            cable.Kill();
        }
    }
}
