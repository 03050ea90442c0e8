// A port name is held across stand-ins, so no two tests may run at once.
[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace SPortLib.Tests
{
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Text;
    using System.Windows.Forms;
    using AxSPortLib;
    using SPortStandIn;
    using Xunit;

    /// <summary>
    /// xUnit makes a new instance per test, so each test starts with its own AxSPort attached to a
    /// closed LoopbackPort and an empty seen list.
    /// </summary>
    public class AxSPortTests : IDisposable
    {
        readonly AxSPort port = new AxSPort();
        readonly LoopbackPort control = new LoopbackPort();
        readonly List<string> seen = new List<string>();

        public AxSPortTests()
        {
            HostSteps.Attach(port, control);
        }

        public void Dispose()
        {
            control.Close();
        }

        /// <summary>
        /// Logs every event in the order raised; codes print in decimal, so CE_BREAK 0x10 shows as
        /// "CommError 16".
        /// </summary>
        void Record()
        {
            port.OnRxChar += (s, e) => seen.Add("RxChar " + e.count);
            port.OnCTS += (s, e) => seen.Add("CTS " + e.on);
            port.OnDSR += (s, e) => seen.Add("DSR " + e.on);
            port.OnDCD += (s, e) => seen.Add("DCD " + e.on);
            port.OnRing += (s, e) => seen.Add("Ring");
            port.OnBreak += (s, e) => seen.Add("Break");
            port.OnTxEmpty += (s, e) => seen.Add("TxEmpty");
            port.OnRxFlag += (s, e) => seen.Add("RxFlag");
            port.OnCommEvent += (s, e) => seen.Add("CommEvent " + e.@event);
            port.OnCommError += (s, e) => seen.Add("CommError " + e.err);
        }

        [Fact]
        public void EveryAccessWithoutAControlNamesTheMemberAndTheKind()
        {
            var bare = new AxSPort();
            // With no control attached, the exception's text is the kind of access, a colon and
            // the member.
            Assert.Equal("PropertyGet:BaudRate", Assert.Throws<AxHost.InvalidActiveXStateException>(() => bare.BaudRate).ToString());
            Assert.Equal("PropertySet:DTR", Assert.Throws<AxHost.InvalidActiveXStateException>(() => bare.DTR = true).ToString());
            Assert.Equal("Invoke:Open", Assert.Throws<AxHost.InvalidActiveXStateException>(() => bare.Open("COM1")).ToString());
        }

        [Fact]
        public void OpenHoldsTheNameUntilClose()
        {
            var other = new AxSPort();
            HostSteps.Attach(other, new LoopbackPort());
            Assert.True(port.Open("TEST1"));
            Assert.True(port.IsOpened);
            Assert.NotEqual(0, port.CtlHandle);
            Assert.False(other.Open("TEST1"));
            Assert.False(other.Open(""));
            Assert.True(port.Close());
            Assert.False(port.IsOpened);
            Assert.Equal(0, port.CtlHandle);
            Assert.False(port.Close());
            Assert.True(other.Open("TEST1"));
            other.Close();
        }

        [Fact]
        public void LineAndFlowSettingsReachTheControl()
        {
            Assert.Equal(9600, port.BaudRate);
            port.BaudRate = 115200;
            port.Databits = 7;
            port.Parity = 2;
            port.StopBits = 1;
            port.HandShake = 1;
            port.CharXOn = 0x11;
            port.XOffLimit = 512;
            // The byte casts matter: a boxed byte 7 and a boxed int 7 are not equal.
            Assert.Equal(new object[] { 115200, (byte)7, (byte)2, (byte)1, 1, (byte)0x11, 512 },
                new object[] { control.BaudRate, control.Databits, control.Parity, control.StopBits, control.HandShake, control.CharXOn, control.XOffLimit });
            Assert.Equal(115200, port.BaudRate);
            Assert.Equal((byte)0x11, port.CharXOn);
        }

        [Fact]
        public void WhatIsWrittenIsReadBackInOnRxChar()
        {
            byte[] sent = Encoding.ASCII.GetBytes("xhello");
            var read = new byte[16];
            int reported = 0, got = 0;
            port.OnRxChar += (s, e) => { reported = e.count; got = port.Read(ref read[0], e.count); };
            port.Open("TEST1");
            // Starting at sent[1] sends "hello". With no handshake it loops straight back, and the
            // OnRxChar handler reads it before Write returns, which leaves InCount at 0.
            Assert.Equal(5, port.Write(ref sent[1], 5));
            Assert.Equal(5, reported);
            Assert.Equal(5, got);
            Assert.Equal("hello", Encoding.ASCII.GetString(read, 0, got));
            Assert.Equal(0, port.InCount);
            port.Close();
            // Once closed, Write and Read return 0.
            Assert.Equal(0, port.Write(ref sent[0], 1));
            Assert.Equal(0, port.Read(ref read[0], 1));
        }

        [Fact]
        public void OutputWaitsForCtsUnderHandshake()
        {
            byte[] data = Encoding.ASCII.GetBytes("abcdef");
            Record();
            port.Open("TEST1");
            port.HandShake = 2;
            port.OutBufferSize = 4;
            // CTS follows RTS, which is off, so the bytes wait: min(6, 4 - 0) = 4 are taken.
            Assert.Equal(4, port.Write(ref data[0], 6));
            Assert.Equal(4, port.OutCount);
            Assert.True(port.PurgeQueue());
            Assert.Equal(0, port.OutCount);
            Assert.Equal(3, port.Write(ref data[0], 3));
            Assert.Empty(seen);
            port.RTS = true;
            // Raising RTS fires CTS, then sends the 3 waiting bytes. CharEvent is 0, which is not
            // in "abc", so no RxFlag.
            Assert.Equal(new[] { "CTS True", "RxChar 3", "TxEmpty" }, seen);
            Assert.Equal(0, port.OutCount);
            Assert.Equal(3, port.InCount);
            port.Close();
            Assert.False(port.PurgeQueue());
        }

        [Fact]
        public void ModemLinesFollowTheLoopbackPlug()
        {
            Record();
            port.RTS = true;
            Assert.Empty(seen);
            // Events before Open are dropped. RTS goes back to false because Open does not reset
            // it; otherwise RTS = true below would be no change and raise nothing.
            port.RTS = false;
            port.Open("TEST1");
            port.RTS = true;
            port.RTS = true;
            port.DTR = true;
            port.Break = true;
            Assert.True(port.CTS);
            Assert.True(port.DSR);
            port.DTR = false;
            Assert.False(port.DSR);
            // DTR rising gives DSR, DCD and Ring, and falling gives only DSR and DCD. The repeated
            // RTS = true raised nothing, and MonitorEvents is 0, so there is no CommEvent.
            Assert.Equal(new[] { "CTS True", "DSR True", "DCD True", "Ring", "Break", "CommError 16", "DSR False", "DCD False" }, seen);
        }

        [Fact]
        public void ReceiveEventsAndMonitoredCommEvents()
        {
            byte[] data = Encoding.ASCII.GetBytes("ab\ncd");
            Record();
            port.Open("TEST1");
            port.CharEvent = (byte)'\n';
            port.InBufferSize = 4;
            port.MonitorEvents = 0x2 | 0x80;
            port.Write(ref data[0], 5);
            // Only 4 of the 5 bytes fit, so CE_RXOVER (1) comes first with CommEvent 128 for
            // EV_ERR. Then comes RxChar 4, and the newline among the 4 bytes gives RxFlag and
            // CommEvent 2. RxChar and TxEmpty are not monitored.
            Assert.Equal(new[] { "CommError 1", "CommEvent 128", "RxChar 4", "RxFlag", "CommEvent 2", "TxEmpty" }, seen);
        }

        [Fact]
        public void AboutBoxShowsTheControlsVersion()
        {
            var text = new StringWriter();
            TextWriter console = Console.Out;
            Console.SetOut(text);
            try
            {
                port.ShowAboutBox();
            }
            finally
            {
                // Restored in finally so a throwing call does not leave later tests writing into
                // this StringWriter.
                Console.SetOut(console);
            }
            // Only the prefix is fixed; the version after it comes from the assembly.
            Assert.StartsWith("Loopback serial-port stand-in ", text.ToString());
        }
    }
}
