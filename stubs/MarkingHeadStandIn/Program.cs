/*
 * STAND-IN for the marking head, a device that is not rebuilt here: a console program that
 * serves Modbus TCP on 127.0.0.1 port 502 with the register map of
 * stubs/ModbusMarkingHeadCtrl/ModbusTcp.cs. Its state (parameters, drawing properties,
 * temperatures, flags, time zone, DST string, files) is read at start from head.txt beside it, or
 * from the file named as the first argument; clock, inputs, outputs, uptime and marks run from
 * there. A mark lasts MarkTime ms and marks piece n of MarkCount. Console commands:
 * "in <byte>" sets the inputs (5 or 0x05), "log <text>" sends a log message.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using ModbusMarkingHeadCtrl;

namespace MarkingHeadStandIn
{
    class Program
    {
        static void Main(string[] args)
        {
            string file = args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "head.txt");
            Head head = new Head(File.ReadAllLines(file));
            TcpListener listener = new TcpListener(IPAddress.Loopback, ModbusTcp.Port);
            listener.Start();
            Console.WriteLine("Stand-in marking head: Modbus TCP on 127.0.0.1:" + ModbusTcp.Port + ", state from " + file);
            Console.WriteLine(Head.Usage);
            Thread accept = new Thread(() =>
            {
                while (true)
                {
                    TcpClient client = listener.AcceptTcpClient();
                    Thread serve = new Thread(() => head.Serve(client));
                    serve.IsBackground = true;
                    serve.Start();
                }
            });
            accept.Start();
            string line;
            while ((line = Console.ReadLine()) != null)
                head.Command(line);
        }
    }

    class Head
    {
        public const string Usage = "Commands: in <byte>   (sets the inputs, e.g. in 5 or in 0x05)\n          log <text> (sends a log message)";

        private readonly object sync = new object();
        private readonly Dictionary<string, string> values = new Dictionary<string, string>();
        private readonly Dictionary<string, string> parameters = new Dictionary<string, string>();
        private readonly Dictionary<string, Dictionary<string, string>> drawing = new Dictionary<string, Dictionary<string, string>>();
        private readonly List<string> files = new List<string>();
        private readonly List<Queue<string>> logQueues = new List<Queue<string>>();
        private readonly DateTime started = DateTime.UtcNow;
        private TimeSpan clockOffset;
        private string dst;
        private byte inputs, outputs, inputMask;
        private ushort inputChanges;
        private int marksStarted, markEnds, markStatus, piece, markCount;
        private uint markTime;
        private DateTime markStart;
        private Timer markTimer;

        public Head(string[] lines)
        {
            foreach (string line in lines)
            {
                int eq = line.IndexOf('=');
                if (line.StartsWith("#") || eq < 0)
                    continue;
                string[] key = line.Substring(0, eq).Split('.');
                string value = line.Substring(eq + 1);
                if (key[0] == "Parameter")
                    parameters[key[1]] = value;
                else if (key[0] == "Drawing")
                {
                    if (!drawing.ContainsKey(key[1]))
                        drawing[key[1]] = new Dictionary<string, string>();
                    drawing[key[1]][key[2]] = value;
                }
                else if (key[0] == "File")
                    files.Add(value);
                else
                    values[key[0]] = value;
            }
            dst = values["DST"];
        }

        public void Serve(TcpClient client)
        {
            Queue<string> log = new Queue<string>();
            lock (sync)
                logQueues.Add(log);
            try
            {
                using (client)
                {
                    NetworkStream stream = client.GetStream();
                    while (true)
                    {
                        ushort transaction;
                        byte unit;
                        byte[] pdu = ModbusTcp.ReadFrame(stream, out transaction, out unit);
                        byte[] answer;
                        lock (sync)
                            answer = Answer(pdu, log);
                        ModbusTcp.WriteFrame(stream, transaction, unit, answer);
                    }
                }
            }
            catch (IOException)
            {
                // the client has gone
            }
            finally
            {
                lock (sync)
                    logQueues.Remove(log);
            }
        }

        public void Command(string line)
        {
            string[] words = line.Trim().Split(new[] { ' ' }, 2);
            lock (sync)
            {
                try
                {
                    if (words[0] == "in" && words.Length == 2)
                        SetInputs(Convert.ToByte(words[1], words[1].StartsWith("0x") ? 16 : 10));
                    else if (words[0] == "log" && words.Length == 2)
                        Log(words[1]);
                    else
                        Console.WriteLine(Usage);
                }
                catch (Exception ex) when (ex is FormatException || ex is OverflowException)
                {
                    Console.WriteLine(Usage);
                }
            }
        }

        private void SetInputs(byte value)
        {
            if (((inputs ^ value) & inputMask) != 0)
                inputChanges++;
            inputs = value;
            Console.WriteLine("inputs 0x" + inputs.ToString("X2"));
        }

        private void Log(string message)
        {
            Console.WriteLine("log: " + message);
            foreach (Queue<string> queue in logQueues)
                queue.Enqueue(message);
        }

        private byte[] Answer(byte[] pdu, Queue<string> log)
        {
            ushort[] regs;
            switch (pdu[0])
            {
                case ModbusTcp.ReadHoldingRegisters:
                    int start = ModbusTcp.GetWord(pdu, 1), count = ModbusTcp.GetWord(pdu, 3);
                    if (start + count > ModbusTcp.StatusBlockLength)
                        return Refuse(pdu[0], ModbusTcp.IllegalDataAddress);
                    regs = new ushort[count];
                    Array.Copy(Status(log), start, regs, 0, count);
                    return Registers(pdu[0], regs);
                case ModbusTcp.WriteMultipleRegisters:
                    if (!Write(ModbusTcp.GetWord(pdu, 1), ModbusTcp.GetWords(pdu, 6, ModbusTcp.GetWord(pdu, 3))))
                        return Refuse(pdu[0], ModbusTcp.IllegalDataAddress);
                    byte[] echo = new byte[5];
                    Array.Copy(pdu, echo, 5);
                    return echo;
                case ModbusTcp.ReadWriteMultipleRegisters:
                    if (ModbusTcp.GetWord(pdu, 1) != ModbusTcp.RegReply || ModbusTcp.GetWord(pdu, 5) != ModbusTcp.RegRequest)
                        return Refuse(pdu[0], ModbusTcp.IllegalDataAddress);
                    int command;
                    string text = ModbusTcp.FromMailbox(ModbusTcp.GetWords(pdu, 10, ModbusTcp.GetWord(pdu, 7)), out command);
                    ushort[] reply;
                    try
                    {
                        reply = ModbusTcp.ToMailbox(0, Execute(command, text.Split('\0'), log));
                    }
                    catch (Exception ex)
                    {
                        reply = ModbusTcp.ToMailbox(1, ex.Message);
                    }
                    regs = new ushort[ModbusTcp.GetWord(pdu, 3)];
                    Array.Copy(reply, regs, Math.Min(reply.Length, regs.Length));
                    return Registers(pdu[0], regs);
                default:
                    return Refuse(pdu[0], ModbusTcp.IllegalFunction);
            }
        }

        private static byte[] Refuse(byte function, byte exception)
        {
            return new byte[] { (byte)(function | 0x80), exception };
        }

        private static byte[] Registers(byte function, ushort[] regs)
        {
            byte[] answer = new byte[2 + regs.Length * 2];
            answer[0] = function;
            answer[1] = (byte)(regs.Length * 2);
            ModbusTcp.PutWords(answer, 2, regs);
            return answer;
        }

        private int UtcOffset
        {
            get { return int.Parse(values["UtcOffsetMinutes"]); }
        }

        private ushort[] Status(Queue<string> log)
        {
            DateTime utc = DateTime.UtcNow + clockOffset;
            ushort[] regs = new ushort[ModbusTcp.StatusBlockLength];
            regs[ModbusTcp.RegStatus] = (ushort)((values["Standalone"] == "1" ? 1 : 0) | (values["ShareMounted"] == "1" ? 2 : 0) | (markStatus == 1 ? 4 : 0));
            regs[ModbusTcp.RegCPUTemp] = Tenths(values["CPUTemp"]);
            regs[ModbusTcp.RegPowerAmpTemp] = Tenths(values["PowerAmpTemp"]);
            ModbusTcp.PutUInt(regs, ModbusTcp.RegUptime, (uint)(DateTime.UtcNow - started).TotalSeconds);
            ModbusTcp.PutUInt(regs, ModbusTcp.RegUTCTime, (uint)(utc - ModbusTcp.Epoch).TotalSeconds);
            ModbusTcp.PutUInt(regs, ModbusTcp.RegLocalTime, (uint)(utc.AddMinutes(UtcOffset) - ModbusTcp.Epoch).TotalSeconds);
            regs[ModbusTcp.RegInputs] = inputs;
            regs[ModbusTcp.RegOutputs] = outputs;
            regs[ModbusTcp.RegInputMask] = inputMask;
            regs[ModbusTcp.RegInputChanges] = inputChanges;
            regs[ModbusTcp.RegLogPending] = (ushort)log.Count;
            regs[ModbusTcp.RegMarkEnds] = (ushort)markEnds;
            regs[ModbusTcp.RegMarkStatus] = (ushort)markStatus;
            regs[ModbusTcp.RegCurrentPiece] = (ushort)piece;
            regs[ModbusTcp.RegMarkCount] = (ushort)markCount;
            ModbusTcp.PutUInt(regs, ModbusTcp.RegMarkTime, markStatus == 1 ? Elapsed() : markTime);
            return regs;
        }

        private static ushort Tenths(string value)
        {
            return (ushort)(short)Math.Round(float.Parse(value, CultureInfo.InvariantCulture) * 10);
        }

        private bool Write(int start, ushort[] regs)
        {
            DateTime time = regs.Length == 2 ? ModbusTcp.Epoch.AddSeconds(ModbusTcp.GetUInt(regs, 0)) : DateTime.MinValue;
            if (start == ModbusTcp.RegUTCTime && regs.Length == 2)
                clockOffset = time - DateTime.UtcNow;
            else if (start == ModbusTcp.RegLocalTime && regs.Length == 2)
                clockOffset = time.AddMinutes(-UtcOffset) - DateTime.UtcNow;
            else if (start == ModbusTcp.RegOutputs && regs.Length == 1)
            {
                outputs = (byte)regs[0];
                Console.WriteLine("outputs 0x" + outputs.ToString("X2"));
            }
            else if (start == ModbusTcp.RegInputMask && regs.Length == 1)
                inputMask = (byte)regs[0];
            else
                return false;
            return true;
        }

        /// <summary>
        /// Runs a mailbox command; an exception's message is the error reply.
        /// </summary>
        private string Execute(int command, string[] args, Queue<string> log)
        {
            switch (command)
            {
                case ModbusTcp.CmdGetParameter:
                    return Find(parameters, args[0], "parameter");
                case ModbusTcp.CmdSetParameter:
                    Find(parameters, args[0], "parameter");
                    parameters[args[0]] = args[1];
                    return "";
                case ModbusTcp.CmdGetProperty:
                    return Find(Find(drawing, args[0], "object"), args[1], "property of " + args[0]);
                case ModbusTcp.CmdSetProperty:
                    Find(Find(drawing, args[0], "object"), args[1], "property of " + args[0]);
                    drawing[args[0]][args[1]] = args[2];
                    return "";
                case ModbusTcp.CmdGetDST:
                    return dst;
                case ModbusTcp.CmdSetDST:
                    dst = args[0];
                    return "";
                case ModbusTcp.CmdListFiles:
                    return string.Join("\n", files);
                case ModbusTcp.CmdNextLog:
                    return log.Dequeue();
                case ModbusTcp.CmdMark:
                    StartMark();
                    return "";
                case ModbusTcp.CmdAbortMark:
                    if (markStatus != 1)
                        throw new InvalidOperationException("No mark in progress");
                    EndMark(2);
                    return "";
                default:
                    throw new ArgumentException("Unknown command " + command);
            }
        }

        private static T Find<T>(Dictionary<string, T> table, string name, string what)
        {
            T value;
            if (!table.TryGetValue(name, out value))
                throw new KeyNotFoundException("Unknown " + what + ": " + name);
            return value;
        }

        private void StartMark()
        {
            if (markStatus == 1)
                throw new InvalidOperationException("A mark is in progress");
            int time = int.Parse(parameters["MarkTime"]);
            markCount = int.Parse(parameters["MarkCount"]);
            piece = marksStarted % markCount + 1;
            int mark = ++marksStarted;
            markStatus = 1;
            markStart = DateTime.UtcNow;
            if (markTimer != null)
                markTimer.Dispose();
            markTimer = new Timer(state =>
            {
                lock (sync)
                    if (markStatus == 1 && marksStarted == mark)
                        EndMark(0);
            }, null, time, Timeout.Infinite);
            Log("Mark started: piece " + piece + " of " + markCount);
        }

        private void EndMark(int status)
        {
            markTime = Elapsed();
            markStatus = status;
            markEnds++;
            Log((status == 2 ? "Mark aborted" : "Mark done") + ": piece " + piece + " of " + markCount);
        }

        private uint Elapsed()
        {
            return (uint)(DateTime.UtcNow - markStart).TotalMilliseconds;
        }
    }
}
