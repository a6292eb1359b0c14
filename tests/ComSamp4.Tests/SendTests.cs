/*
 * Tests for sending lines. They check each protocol's reply framing, checksum and decoded value on
 * COM1, one pass over the ticked lines, and repeat until stopped. They also cover the refusal to
 * start while a send is on the line, a missing port, a timeout, and the receive converters'
 * frame-length and double-byte handling. Channel and Line are helpers that other test classes use
 * to put channel 0 and the send lines into a known state.
 */
using System.Collections.Generic;
using System.Drawing;
using ComSetFunction;
using MainCntFunction;
using SetDataFunction;
using Xunit;

namespace ComSamp4.Tests
{
    public class SendTests
    {
        /// <summary>
        /// Channel 0 on the port and protocol, every line cleared, as the port menus leave it.
        /// </summary>
        public static void Channel(int PROTOCOL, string PORT = "COM1")
        {
            Program.Start();
            InitSetFunction.INITSET.Exp.GateWay.Save(0);
            COMSET.ComCh[0].Port.Save(PORT);
            COMSET.ComCh[0].Protocol.Save(PROTOCOL);
            COMSET.ComCh[0].BccFunc.Save(1);
            COMSET.ComCh[0].TimeOutTimer.Save(300);
            COMSET.Common.IntervalTimer.Save(100);
            MAINCNT.Reset();
            for (int LINE = 0; LINE < 500; LINE++)
            {
                SETDATA.Lines[LINE].Default();
            }
            MAINCNT.ReadData.ReceiveClear();
        }

        /// <summary>
        /// Saves the line's send text and sets its tick switch to 1 when ON and to 0 otherwise.
        /// </summary>
        public static void Line(int LINE, string TEXT, bool ON = true)
        {
            SETDATA.Lines[LINE].TxData.Save(TEXT);
            SETDATA.Lines[LINE].Switch.Save(ON ? 1 : 0);
        }

        /// <summary>
        /// Each row gives the protocol, the text sent, the expected RxData with control codes in
        /// brackets, the reply checksum (empty when the protocol has none) and the decoded value.
        /// </summary>
        [Theory]
        [InlineData(PROTOCOL.ALRELIA, "ABC", "[STX]ABC[ETX]41", "41", "0")]
        [InlineData(PROTOCOL.MODBUS1, "0103020064", "0103020064B9AF", "AFB9", "100")]
        [InlineData(PROTOCOL.MODBUS2, "0103020064", ":010302006496[CR][LF]", "96", "100")]
        [InlineData(PROTOCOL.TYPE1, "250", "250[CR][LF]", "", "250")]
        [InlineData(PROTOCOL.TYPE2, "250", "250[CR]", "", "250")]
        public void LineSentOnCom1ComesBackFramedAndDecoded(int PROTOCOL, string TEXT, string RXDATA, string SUM, string VALUE)
        {
            Channel(PROTOCOL);
            Line(0, TEXT);

            // Send runs the one line and returns RXEND for a complete reply, and the lamp must
            // turn lime.
            Assert.Equal(ComPortFunction.COMPORT.RXEND, MAINCNT.Send(0));
            Assert.Equal(RXDATA, MAINCNT.RxData[0]);
            Assert.Equal(SUM, MAINCNT.RxSum[0]);
            Assert.Equal(Color.Lime, MAINCNT.Lamp[0]);
            Assert.Equal(VALUE, MAINCNT.Value[0]);
            // The sent checksum is compared only where the protocol has one.
            if (SUM != "") Assert.Equal(SUM, MAINCNT.TxSum[0]);
        }

        [Fact]
        public void AlreliaReplyWithAckGivesTheValueAfterTheCommand()
        {
            Channel(PROTOCOL.ALRELIA);
            Line(0, "R01");
            // The reply has a block, then ACK, then a second block, and the expected value 1234
            // comes from the block after ACK.
            MAINCNT.RxData[0] = "[STX]R[ETX][ACK][STX]01234[ETX]";
            MAINCNT.ReadData.Converter(0, 0);
            Assert.Equal("1234", MAINCNT.Value[0]);
        }

        [Fact]
        public void SendRunsEveryTickedLineOnceInOrderAndReturnsToIdle()
        {
            Channel(PROTOCOL.TYPE1);
            Line(0, "A");
            Line(1, "B", false);
            Line(2, "C");

            MAINCNT.OneLoop();
            Assert.True(Program.WaitFor(() => MAINCNT.Mode == SENDMODE.WAIT));

            Assert.Equal("A[CR][LF]", MAINCNT.RxData[0]);
            Assert.Equal("", MAINCNT.RxData[1]);
            Assert.Equal("C[CR][LF]", MAINCNT.RxData[2]);
        }

        [Fact]
        public void RepeatRunsPassesAtTheIntervalUntilStopped()
        {
            Channel(PROTOCOL.TYPE2);
            Line(0, "1");

            MAINCNT.Repeat();
            Assert.Equal(SENDMODE.REPEAT, MAINCNT.Mode);
            // Waiting for Timer to pass 0.2 gives the repeat time to run passes at the 100
            // interval that Channel saved.
            Assert.True(Program.WaitFor(() => MAINCNT.Timer >= 0.2));
            MAINCNT.Stop();
            Assert.True(Program.WaitFor(() => MAINCNT.Mode == SENDMODE.WAIT));
            Assert.Equal("1", MAINCNT.Value[0]);
        }

        [Fact]
        public void NothingStartsWhileASendIsStillOnTheLine()
        {
            Channel(PROTOCOL.TYPE1);
            // Baud index 0, which the last test shows as 1200, and a zero interval keep the
            // 26-letter line on the wire. OneLoop is therefore called while OneLine is still
            // sending, and it must leave the mode at WAIT.
            COMSET.ComCh[0].BaudRate.Save(0);
            COMSET.Common.IntervalTimer.Save(0);
            Line(0, "ABCDEFGHIJKLMNOPQRSTUVWXYZ");

            MAINCNT.OneLine(0);
            MAINCNT.OneLoop();
            Assert.Equal(SENDMODE.WAIT, MAINCNT.Mode);
            Assert.True(Program.WaitFor(() => MAINCNT.Lamp[0] == Color.Lime));
            Assert.Equal("ABCDEFGHIJKLMNOPQRSTUVWXYZ[CR][LF]", MAINCNT.RxData[0]);

            // A repeat stopped in the middle of a send cannot be started again until it has ended.
            MAINCNT.Repeat();
            Assert.True(Program.WaitFor(() => MAINCNT.Timer > 0));
            MAINCNT.Stop();
            MAINCNT.Repeat();
            // The second Repeat is refused while the stopped one's send is still running, and
            // Sending completes afterwards.
            Assert.Equal(SENDMODE.WAIT, MAINCNT.Mode);
            Assert.True(Program.WaitFor(() => MAINCNT.Sending.IsCompleted));
        }

        [Fact]
        public void LineWithNoPortEndsRedAndTheToolReturnsToIdle()
        {
            // Port "---" gives channel 0 no port, so the pass must end with a red lamp and no
            // reply.
            Channel(PROTOCOL.TYPE1, "---");
            Line(0, "A");

            MAINCNT.OneLoop();
            Assert.True(Program.WaitFor(() => MAINCNT.Mode == SENDMODE.WAIT));
            Assert.Equal(Color.Red, MAINCNT.Lamp[0]);
            Assert.Equal("", MAINCNT.RxData[0]);
        }

        [Fact]
        public void ReplyThatNeverCompletesTimesOut()
        {
            Channel(PROTOCOL.MODBUS1);
            // One data byte and the CRC: fewer than the four bytes that fix the length.
            Line(0, "01");

            // The reply never completes, so Send returns TIMEOUT and stores "Time Out[]" with a
            // red lamp.
            Assert.Equal(ComPortFunction.COMPORT.TIMEOUT, MAINCNT.Send(0));
            Assert.Equal("Time Out[]", MAINCNT.RxData[0]);
            Assert.Equal(Color.Red, MAINCNT.Lamp[0]);
        }

        [Fact]
        public void FifoReplyLengthIsTheSixteenBitCountPlusSix()
        {
            var RXD = new Protocol.Modbus1.RxdClass();
            RXD.Reset();
            // Bytes 2 and 3 give the count 0x0006, and 6 + 6 is 12 bytes. These 11 bytes are one
            // short, so only the next byte completes the frame.
            var FRAME = new List<byte> { 0x01, 0x18, 0x00, 0x06, 0x00, 0x02, 0x00, 0x01, 0x00, 0x02, 0xAA };
            Assert.False(RXD.Converter(FRAME));
            Assert.True(RXD.Converter(new List<byte> { 0xBB }));

            // A count of 0x0100 is 256 data bytes, so the frame is 262 bytes long.
            RXD.Reset();
            var LONG = new List<byte> { 0x01, 0x18, 0x01, 0x00 };
            LONG.AddRange(new byte[257]);
            // Four header bytes plus 257 zeros make 261 bytes, one short of 262.
            Assert.False(RXD.Converter(LONG));
            Assert.True(RXD.Converter(new List<byte> { 0xBB }));
        }

        [Fact]
        public void DoubleByteCharacterSplitAcrossChunksIsDecodedWhole()
        {
            var RXD = new Protocol.Alrelia.RxdClass();
            RXD.Reset();
            // 0x82 alone is held as a lead byte until 0xA0 arrives, and the pair then decodes as
            // あ. The Bcc is the XOR of both bytes.
            Assert.False(RXD.Converter(new List<byte> { 0x82 }));
            Assert.False(RXD.Converter(new List<byte> { 0xA0 }));
            Assert.Equal("あ", RXD.Data);
            Assert.Equal(0x82 ^ 0xA0, RXD.Bcc);
        }

        [Fact]
        public void FirstRequestForIndexZeroIsAppliedToANewPort()
        {
            Program.Start();
            var PORT = new SioPortFunction.SIOPORT();
            PORT.Req.Port = "COM2";
            PORT.Req.Bps = 0;
            PORT.Req.Data = 0;
            PORT.Req.Pari = 0;
            PORT.Req.Stop = 0;
            // Index 0 is requested for speed, data bits, parity and stop, and the first Setup must
            // apply it: 1200 baud and 7 data bits.
            PORT.Setup();
            try
            {
                Assert.Equal(1200, PORT.BaudRate);
                Assert.Equal(7, PORT.DataBits);
            }
            finally
            {
                // The port is closed in finally, so COM2 is released even when an assert fails.
                PORT.Close();
            }
        }
    }
}
