/*
 * Tests for gateway mode, where each send line names a communication channel and goes out on that
 * channel's port with that channel's protocol. They also check that the graph window's gateway
 * dialog sizes its channel list to the configured line count. The tests share static settings, so
 * each one puts the defaults back at its end.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using ComSetFunction;
using InitSetFunction;
using MainCntFunction;
using Xunit;

namespace ComSamp4.Tests
{
    public class GateWayTests
    {
        [Fact]
        public void EachLineGoesOutOnItsChannelsPortWithItsProtocol()
        {
            // Channel saves GateWay as 0, so gateway mode has to be switched on after that call
            // and not before.
            SendTests.Channel(PROTOCOL.TYPE1);
            INITSET.Exp.GateWay.Save(1);
            COMSET.Lines[0].Channel.Save(CHANNEL.CH1);
            COMSET.Lines[1].Channel.Save(CHANNEL.CH2);
            COMSET.ComCh[CHANNEL.CH1].Port.Save("COM1");
            COMSET.ComCh[CHANNEL.CH1].Protocol.Save(PROTOCOL.MODBUS1);
            COMSET.ComCh[CHANNEL.CH2].Port.Save("COM2");
            COMSET.ComCh[CHANNEL.CH2].Protocol.Save(PROTOCOL.TYPE1);
            COMSET.ComCh[CHANNEL.CH2].BaudRate.Save(BAUDRATE._19200);
            COMSET.ComCh[CHANNEL.CH2].TimeOutTimer.Save(300);
            MAINCNT.Reset();
            SendTests.Line(0, "0103020064");
            SendTests.Line(1, "250");

            MAINCNT.OneLoop();
            Assert.True(Program.WaitFor(() => MAINCNT.Mode == SENDMODE.WAIT));

            Assert.Equal("0103020064B9AF", MAINCNT.RxData[0]);
            Assert.Equal("AFB9", MAINCNT.RxSum[0]);
            Assert.Equal("250[CR][LF]", MAINCNT.RxData[1]);
            Assert.Equal("", MAINCNT.RxSum[1]);
            Assert.Equal("AFB9", MAINCNT.TxSum[0]);
            Assert.Equal("", MAINCNT.TxSum[1]);
            var COM2 = MAINCNT.ComPort.SioPort.Single(PORT => PORT.PortName == "COM2");
            Assert.True(COM2.IsOpen);
            Assert.Equal(19200, COM2.BaudRate);
            Assert.True(MAINCNT.ComPort.SioPort.Single(PORT => PORT.PortName == "COM1").IsOpen);

            COMSET.ComCh[CHANNEL.CH2].Port.Save("---");
            MAINCNT.OneLoop();
            Assert.True(Program.WaitFor(() => MAINCNT.Mode == SENDMODE.WAIT));
            Assert.Equal(Color.Red, MAINCNT.Lamp[1]);
            COMSET.Default();
            INITSET.Default();
            MAINCNT.Reset();
        }

        [Fact]
        public void GraphWindowsGateWayDialogFollowsARaisedLineCount()
        {
            // LineSize is raised to 40 and the window is rebuilt, so the gateway window must now
            // list 40 channels.
            var GRAPH = Program.Graph();
            INITSET.Disp.LineSize.Save(40);
            GRAPH.Reconstruction();

            var MENU = Program.Part<GraphWindow.MenuGroupClass>(GRAPH, "MenuBar");
            var WINDOW = Program.Part<GateWay.Window.WindowClass>(MENU.Setup.ComSetWindow, "GateWayWindow");
            Assert.Equal(40, WINDOW.Selecting.DataSet.Channel.Length);
            // The private Read method is called by reflection, and the test passes only if it
            // throws nothing with the larger list.
            typeof(GateWay.Window.WindowClass).GetMethod("Read", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(WINDOW, null);
            INITSET.Default();
        }
    }
}
