using System.Drawing;
using ComSetFunction;
using MainCntFunction;
using SetDataFunction;
using Xunit;

namespace ComSamp4.Tests
{
    public class SendTests
    {
        private static void Channel(int PROTOCOL, string PORT = "COM1")
        {
            Program.Start();
            COMSET.ComCh[0].Port.Save(PORT);
            COMSET.ComCh[0].Protocol.Save(PROTOCOL);
            COMSET.ComCh[0].TimeOutTimer.Save(300);
            MAINCNT.Reset();
        }

        [Theory]
        [InlineData(ComSetFunction.PROTOCOL.MODBUS1, "0103020064", "0103020064B9AF", "AFB9", "100")]
        [InlineData(ComSetFunction.PROTOCOL.MODBUS2, "0103020064", ":010302006496[CR][LF]", "96", "100")]
        public void LineSentOnCom1ComesBackDecoded(int PROTOCOL, string TEXT, string RXDATA, string SUM, string VALUE)
        {
            Channel(PROTOCOL);
            SETDATA.Lines[0].TxData.Save(TEXT);

            Assert.Equal(ComPortFunction.COMPORT.RXEND, MAINCNT.Send(0));
            Assert.Equal(RXDATA, MAINCNT.RxData[0]);
            Assert.Equal(SUM, MAINCNT.TxSum[0]);
            Assert.Equal(SUM, MAINCNT.RxSum[0]);
            Assert.Equal(Color.Lime, MAINCNT.Lamp[0]);
            Assert.Equal(VALUE, MAINCNT.Value[0]);
        }
    }
}
