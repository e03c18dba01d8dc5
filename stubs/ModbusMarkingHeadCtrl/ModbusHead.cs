/*
 * REPLACEMENT for the marking head's control library (outside code that can't be had here),
 * written for this example from its callers; it is not the maker's code.
 * ModbusHead talks Modbus TCP to the head at IPAddress, port 502 (register map in ModbusTcp.cs).
 * Its methods return 0 on success, or a positive number with LastError set: 1 not connected,
 * 2 communication failure (the connection is then closed), 3 refused by the head, 4 timeout.
 * ConnectToMarkingHead is the exception: nonzero on success, 0 on failure.
 * While connected, a background thread reads the head's status block every 100 ms and raises
 * EOMEvent (a mark has ended), InputChangeEvent (a watched input changed) and LogMessageEvent
 * (the head sent a message) on that thread.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Net.Sockets;
using System.Threading;

namespace ModbusMarkingHeadCtrl
{
    public class ModbusHead : Component
    {
        private const int NotConnected = 1, CommunicationError = 2, HeadError = 3, TimedOut = 4;
        private const int ConnectTimeout = 3000, AnswerTimeout = 3000, PollInterval = 100;
        private const byte Unit = 1;

        private class HeadException : Exception
        {
            public readonly int Code;

            public HeadException(int code, string message) : base(message)
            {
                Code = code;
            }
        }

        private readonly object sync = new object();
        private TcpClient client;
        private NetworkStream stream;
        private ushort transaction;

        public string IPAddress { get; set; }
        public string LastError { get; private set; }

        public event LogMessageHandler LogMessageEvent;
        public event InputChangeEventHandler InputChangeEvent;
        public event EOMEventHandler EOMEvent;

        public ModbusHead(IContainer container)
        {
            container.Add(this);
        }

        public int ConnectToMarkingHead(string ip)
        {
            IPAddress = ip;
            return ConnectToMarkingHead();
        }

        public int ConnectToMarkingHead()
        {
            Disconnect();
            TcpClient tcp = new TcpClient();
            try
            {
                if (!tcp.ConnectAsync(System.Net.IPAddress.Parse(IPAddress ?? ""), ModbusTcp.Port).Wait(ConnectTimeout))
                    throw new TimeoutException("No answer from " + IPAddress);
                lock (sync)
                {
                    client = tcp;
                    stream = tcp.GetStream();
                    stream.ReadTimeout = AnswerTimeout;
                }
                ushort[] status = Read(0, ModbusTcp.StatusBlockLength);
                NetworkStream polled = stream;
                Thread poller = new Thread(() => Poll(polled, status));
                poller.IsBackground = true;
                poller.Start();
                return 1;
            }
            catch (Exception ex)
            {
                tcp.Close();
                LastError = ex.GetBaseException().Message;
                return 0;
            }
        }

        public int GetHeadParameter(string name, ref string value)
        {
            return Request(ref value, ModbusTcp.CmdGetParameter, name);
        }

        public int SetHeadParameter(string name, string value)
        {
            return Call(() => Request(ModbusTcp.CmdSetParameter, name, value));
        }

        public int GetFileProperty(string objectName, string propertyName, ref string value)
        {
            return Request(ref value, ModbusTcp.CmdGetProperty, objectName, propertyName);
        }

        public int SetFileProperty(string objectName, string propertyName, string value)
        {
            return Call(() => Request(ModbusTcp.CmdSetProperty, objectName, propertyName, value));
        }

        public int GetDSTInfo(ref string dst)
        {
            return Request(ref dst, ModbusTcp.CmdGetDST);
        }

        public int SetDSTInfo(string dst)
        {
            return Call(() => Request(ModbusTcp.CmdSetDST, dst));
        }

        /// <summary>
        /// The names of the files that the head holds, for the FilestoreControl.
        /// </summary>
        internal int GetFileList(ref string[] files)
        {
            string reply = null;
            int ret = Request(ref reply, ModbusTcp.CmdListFiles);
            if (ret == 0)
                files = reply.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
            return ret;
        }

        public int GetHeadTemperature(ref MarkingHeadStructures.TemperatureInfo temps)
        {
            ushort[] regs = null;
            int ret = Call(() => regs = Read(ModbusTcp.RegCPUTemp, 2));
            if (ret == 0)
            {
                temps.CPUTemp = (short)regs[0] / 10f;
                temps.PowerAmpTemp = (short)regs[1] / 10f;
            }
            return ret;
        }

        public int GetMarkingHeadUptime(ref uint uptime)
        {
            ushort[] regs = null;
            int ret = Call(() => regs = Read(ModbusTcp.RegUptime, 2));
            if (ret == 0)
                uptime = ModbusTcp.GetUInt(regs, 0);
            return ret;
        }

        public int GetMarkingHeadStatus(ref MarkingHeadStructures.HeadStatus status)
        {
            ushort[] regs = null;
            int ret = Call(() => regs = Read(ModbusTcp.RegStatus, 1));
            if (ret == 0)
            {
                status.IsStandalone = (regs[0] & 1) != 0;
                status.IsShareMounted = (regs[0] & 2) != 0;
                status.IsMarking = (regs[0] & 4) != 0;
            }
            return ret;
        }

        public int GetUTCTime(ref DateTime time)
        {
            return GetTime(ModbusTcp.RegUTCTime, ref time);
        }

        public int GetLocalTime(ref DateTime time)
        {
            return GetTime(ModbusTcp.RegLocalTime, ref time);
        }

        public int SetUTCTime(DateTime time)
        {
            return SetTime(ModbusTcp.RegUTCTime, time);
        }

        public int SetLocalTime(DateTime time)
        {
            return SetTime(ModbusTcp.RegLocalTime, time);
        }

        private int GetTime(ushort register, ref DateTime time)
        {
            ushort[] regs = null;
            int ret = Call(() => regs = Read(register, 2));
            if (ret == 0)
                time = ModbusTcp.Epoch.AddSeconds(ModbusTcp.GetUInt(regs, 0));
            return ret;
        }

        private int SetTime(ushort register, DateTime time)
        {
            ushort[] regs = new ushort[2];
            ModbusTcp.PutUInt(regs, 0, (uint)(time - ModbusTcp.Epoch).TotalSeconds);
            return Call(() => Write(register, regs));
        }

        /// <summary>
        /// Starts a mark and returns at once; eom tells the piece that is marked. The end of the
        /// mark arrives as EOMEvent.
        /// </summary>
        public int Mark(ref MarkingHeadStructures.EndOfMark eom)
        {
            return MarkCommand(ModbusTcp.CmdMark, ref eom);
        }

        public int AbortMark(ref MarkingHeadStructures.EndOfMark eom)
        {
            return MarkCommand(ModbusTcp.CmdAbortMark, ref eom);
        }

        private int MarkCommand(ushort command, ref MarkingHeadStructures.EndOfMark eom)
        {
            ushort[] regs = null;
            int ret = Call(() =>
            {
                Request(command);
                regs = Read(0, ModbusTcp.StatusBlockLength);
            });
            if (ret == 0)
                eom = ToEndOfMark(regs);
            return ret;
        }

        public int SetOutputs(byte bits)
        {
            return Call(() => Write(ModbusTcp.RegOutputs, bits));
        }

        public int GetInputs(ref byte bits)
        {
            ushort[] regs = null;
            int ret = Call(() => regs = Read(ModbusTcp.RegInputs, 1));
            if (ret == 0)
                bits = (byte)regs[0];
            return ret;
        }

        public int ReadIO(ref MarkingHeadStructures.InputOutput io)
        {
            ushort[] regs = null;
            int ret = Call(() => regs = Read(ModbusTcp.RegInputs, 2));
            if (ret == 0)
            {
                io.Inputs = (byte)regs[0];
                io.Outputs = (byte)regs[1];
            }
            return ret;
        }

        /// <summary>
        /// Waits until the inputs equal ev.Bits on every bit outside ev.Mask, or ev.Timeout ms.
        /// </summary>
        public int WaitOnDigitalInputs(MarkingHeadStructures.DigitalEvent ev)
        {
            DateTime end = DateTime.Now.AddMilliseconds(ev.Timeout);
            byte wanted = (byte)~ev.Mask;
            byte inputs = 0;
            int ret;
            while ((ret = GetInputs(ref inputs)) == 0)
            {
                if ((inputs & wanted) == (ev.Bits & wanted))
                    return 0;
                if (DateTime.Now >= end)
                {
                    LastError = "Timeout waiting for the digital inputs";
                    return TimedOut;
                }
                Thread.Sleep(PollInterval / 2);
            }
            return ret;
        }

        /// <summary>
        /// The head counts the changes of the inputs in mask; each one raises InputChangeEvent.
        /// </summary>
        public int SetInputChangeEvent(byte mask)
        {
            return Call(() => Write(ModbusTcp.RegInputMask, mask));
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing)
                Disconnect();
            base.Dispose(disposing);
        }

        private void Poll(NetworkStream polled, ushort[] status)
        {
            try
            {
                while (true)
                {
                    Thread.Sleep(PollInterval);
                    ushort[] now;
                    string[] messages;
                    lock (sync)
                    {
                        if (stream != polled)
                            return;
                        now = Read(0, ModbusTcp.StatusBlockLength);
                        messages = new string[now[ModbusTcp.RegLogPending]];
                        for (int i = 0; i < messages.Length; i++)
                            messages[i] = Request(ModbusTcp.CmdNextLog);
                    }
                    if (now[ModbusTcp.RegInputChanges] != status[ModbusTcp.RegInputChanges] && InputChangeEvent != null)
                        InputChangeEvent(this, new MarkingHeadStructures.InputChangeEventArgs());
                    if (now[ModbusTcp.RegMarkEnds] != status[ModbusTcp.RegMarkEnds] && EOMEvent != null)
                        EOMEvent(this, new MarkingHeadStructures.EOMEventArgs { EOM = ToEndOfMark(now) });
                    foreach (string message in messages)
                        if (LogMessageEvent != null)
                            LogMessageEvent(this, new MarkingHeadStructures.LogEventArgs { LogMessage = message });
                    status = now;
                }
            }
            catch (Exception)
            {
                // The connection has ended, or the window that handles the events is gone.
            }
        }

        private static MarkingHeadStructures.EndOfMark ToEndOfMark(ushort[] status)
        {
            MarkingHeadStructures.EndOfMark eom = new MarkingHeadStructures.EndOfMark();
            eom.MarkStatus = status[ModbusTcp.RegMarkStatus];
            eom.CurrentPiece = status[ModbusTcp.RegCurrentPiece];
            eom.MarkCount = status[ModbusTcp.RegMarkCount];
            eom.fTotalTime = ModbusTcp.GetUInt(status, ModbusTcp.RegMarkTime) / 1000f;
            return eom;
        }

        private int Request(ref string reply, ushort command, params string[] args)
        {
            string text = null;
            int ret = Call(() => text = Request(command, args));
            if (ret == 0)
                reply = text;
            return ret;
        }

        private int Call(Action action)
        {
            try
            {
                action();
                return 0;
            }
            catch (HeadException ex)
            {
                LastError = ex.Message;
                return ex.Code;
            }
        }

        private void Disconnect()
        {
            lock (sync)
            {
                if (client != null)
                    client.Close();
                client = null;
                stream = null;
            }
        }

        private ushort[] Read(ushort start, ushort count)
        {
            byte[] pdu = new byte[5];
            pdu[0] = ModbusTcp.ReadHoldingRegisters;
            ModbusTcp.PutWord(pdu, 1, start);
            ModbusTcp.PutWord(pdu, 3, count);
            return Registers(Transact(pdu));
        }

        private void Write(ushort start, params ushort[] values)
        {
            byte[] pdu = new byte[6 + values.Length * 2];
            pdu[0] = ModbusTcp.WriteMultipleRegisters;
            ModbusTcp.PutWord(pdu, 1, start);
            ModbusTcp.PutWord(pdu, 3, values.Length);
            pdu[5] = (byte)(values.Length * 2);
            ModbusTcp.PutWords(pdu, 6, values);
            Transact(pdu);
        }

        /// <summary>
        /// Writes the request into the head's mailbox and reads its reply in one call.
        /// </summary>
        private string Request(ushort command, params string[] args)
        {
            ushort[] request;
            try
            {
                request = ModbusTcp.ToMailbox(command, string.Join("\0", args));
            }
            catch (ArgumentException ex)
            {
                throw new HeadException(HeadError, ex.Message);
            }
            byte[] pdu = new byte[10 + request.Length * 2];
            pdu[0] = ModbusTcp.ReadWriteMultipleRegisters;
            ModbusTcp.PutWord(pdu, 1, ModbusTcp.RegReply);
            ModbusTcp.PutWord(pdu, 3, ModbusTcp.MailboxLength);
            ModbusTcp.PutWord(pdu, 5, ModbusTcp.RegRequest);
            ModbusTcp.PutWord(pdu, 7, request.Length);
            pdu[9] = (byte)(request.Length * 2);
            ModbusTcp.PutWords(pdu, 10, request);
            int result;
            string reply = ModbusTcp.FromMailbox(Registers(Transact(pdu)), out result);
            if (result != 0)
                throw new HeadException(HeadError, reply);
            return reply;
        }

        private static ushort[] Registers(byte[] answer)
        {
            return ModbusTcp.GetWords(answer, 2, answer[1] / 2);
        }

        private byte[] Transact(byte[] pdu)
        {
            lock (sync)
            {
                if (stream == null)
                    throw new HeadException(NotConnected, "Not connected to a marking head");
                try
                {
                    ushort id = ++transaction;
                    ModbusTcp.WriteFrame(stream, id, Unit, pdu);
                    ushort answerId;
                    byte unit;
                    byte[] answer = ModbusTcp.ReadFrame(stream, out answerId, out unit);
                    if (answerId != id || (answer[0] & 0x7F) != pdu[0])
                        throw new IOException("The head answered another request");
                    if (answer[0] != pdu[0])
                        throw new HeadException(HeadError, "The head refused the request (Modbus exception " + answer[1] + ")");
                    return answer;
                }
                catch (Exception ex) when (ex is IOException || ex is SocketException || ex is ObjectDisposedException)
                {
                    Disconnect();
                    throw new HeadException(CommunicationError, ex.Message);
                }
            }
        }
    }
}
