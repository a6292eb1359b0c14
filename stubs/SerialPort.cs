// Stand-in for System.IO.Ports.SerialPort, compiled in off Windows only: Mono's port cannot open a
// pseudo-terminal and never raises DataReceived, and there is no serial hardware here. It offers
// two ports, COM1 and COM2, each with a loopback plug on it: every byte written is read back after
// the time it takes on the line at the baud rate, and DataReceived is raised on another thread as
// the real port does. Only the members that SIOPORT and PORTLIST call are here. Being in namespace
// SioPortFunction, it takes the place of the framework class for those two files without a change
// to their code.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.IO;
using System.IO.Ports;
using System.Text;
using System.Threading;

namespace SioPortFunction
{
    public class SerialPort : Component
    {
        /// <summary>
        /// The device behind one port name: the bytes that came back through the loopback plug.
        /// </summary>
        private class Device
        {
            public readonly Queue<byte> Buffer = new Queue<byte>();
            public SerialPort Owner;
        }

        private static readonly Dictionary<string, Device> Devices = new Dictionary<string, Device>
        {
            { "COM1", new Device() },
            { "COM2", new Device() },
        };

        private string portName = "COM1";
        private Device device;

        public int BaudRate = 9600;
        public int DataBits = 8;
        public Parity Parity = Parity.None;
        public StopBits StopBits = StopBits.One;
        public Encoding Encoding = Encoding.ASCII;

        public event SerialDataReceivedEventHandler DataReceived;
        public event SerialErrorReceivedEventHandler ErrorReceived;

        public static string[] GetPortNames()
        {
            return new List<string>(Devices.Keys).ToArray();
        }

        public string PortName
        {
            get { return portName; }
            set
            {
                if (IsOpen)
                {
                    throw new InvalidOperationException("The port is open.");
                }
                portName = value;
            }
        }

        public bool IsOpen
        {
            get { return device != null; }
        }

        public void Open()
        {
            Device DEVICE;
            if (IsOpen)
            {
                throw new InvalidOperationException("The port is already open.");
            }
            if ((portName == null) || !Devices.TryGetValue(portName, out DEVICE))
            {
                throw new IOException("The port '" + portName + "' does not exist.");
            }
            lock (DEVICE)
            {
                if (DEVICE.Owner != null)
                {
                    throw new UnauthorizedAccessException("Access to the port '" + portName + "' is denied.");
                }
                DEVICE.Owner = this;
                DEVICE.Buffer.Clear();
            }
            device = DEVICE;
        }

        public void Close()
        {
            Device DEVICE = device;
            if (DEVICE != null)
            {
                lock (DEVICE)
                {
                    DEVICE.Owner = null;
                    DEVICE.Buffer.Clear();
                }
                device = null;
            }
        }

        protected override void Dispose(bool disposing)
        {
            Close();
            base.Dispose(disposing);
        }

        public Stream BaseStream
        {
            get
            {
                if (!IsOpen)
                {
                    throw new InvalidOperationException("The port is closed.");
                }
                return new PortStream(this);
            }
        }

        /// <summary>
        /// The loopback plug sends every written byte back.
        /// </summary>
        public void Write(byte[] buffer, int offset, int count)
        {
            Device DEVICE = device;
            if (DEVICE == null)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            byte[] DATA = new byte[count];
            Array.Copy(buffer, offset, DATA, 0, count);
            // The bytes come back after the time they take on the line: 10 bits each.
            int TIME = Math.Max(1, count * 10 * 1000 / Math.Max(1, BaudRate));
            ThreadPool.QueueUserWorkItem(_ =>
            {
                Thread.Sleep(TIME);
                lock (DEVICE)
                {
                    if (DEVICE.Owner != this)
                    {
                        return;
                    }
                    foreach (byte B in DATA)
                    {
                        DEVICE.Buffer.Enqueue(B);
                    }
                }
                DataReceived?.Invoke(this, null);
            });
        }

        public int BytesToWrite
        {
            get { return 0; }
        }

        public int BytesToRead
        {
            get
            {
                Device DEVICE = device;
                if (DEVICE == null)
                {
                    throw new InvalidOperationException("The port is closed.");
                }
                lock (DEVICE)
                {
                    return DEVICE.Buffer.Count;
                }
            }
        }

        public int ReadByte()
        {
            Device DEVICE = device;
            if (DEVICE == null)
            {
                throw new InvalidOperationException("The port is closed.");
            }
            lock (DEVICE)
            {
                return (DEVICE.Buffer.Count > 0) ? DEVICE.Buffer.Dequeue() : -1;
            }
        }

        /// <summary>
        /// The port's stream; closing it closes the port.
        /// </summary>
        private class PortStream : Stream
        {
            private readonly SerialPort Port;

            public PortStream(SerialPort PORT)
            {
                Port = PORT;
            }

            public override bool CanRead { get { return true; } }
            public override bool CanSeek { get { return false; } }
            public override bool CanWrite { get { return true; } }
            public override long Length { get { throw new NotSupportedException(); } }
            public override long Position { get { throw new NotSupportedException(); } set { throw new NotSupportedException(); } }
            public override void Flush() { }
            public override long Seek(long offset, SeekOrigin origin) { throw new NotSupportedException(); }
            public override void SetLength(long value) { throw new NotSupportedException(); }

            public override int Read(byte[] buffer, int offset, int count)
            {
                int READ = 0;
                while ((READ < count) && (Port.BytesToRead > 0))
                {
                    buffer[offset + READ++] = (byte)Port.ReadByte();
                }
                return READ;
            }

            public override void Write(byte[] buffer, int offset, int count)
            {
                Port.Write(buffer, offset, count);
            }

            public override void Close()
            {
                Port.Close();
                base.Close();
            }
        }
    }
}
