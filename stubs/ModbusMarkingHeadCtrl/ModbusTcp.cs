/*
 * REPLACEMENT for the marking head's control library (outside code that can't be had here),
 * written for this example from its callers; it is not the maker's code.
 * Modbus TCP framing (MBAP header over a TCP stream) and the register map that ModbusHead and the
 * stand-in head in stubs/MarkingHeadStandIn share; the stand-in links this file into its build.
 * Registers are 16-bit holding registers, big-endian on the wire; text is UTF-8, two bytes a
 * register, high byte first. Named values (parameters, drawing properties, DST, files, log
 * messages) go through a mailbox: one Read/Write Multiple Registers call writes a request
 * (command, byte length, text) at RegRequest and reads the head's reply (result, byte length,
 * text) from RegReply; result 0 is success, otherwise the text tells the error.
 */
using System;
using System.IO;
using System.Text;

namespace ModbusMarkingHeadCtrl
{
    internal static class ModbusTcp
    {
        public const int Port = 502;

        public const byte ReadHoldingRegisters = 0x03;
        public const byte WriteMultipleRegisters = 0x10;
        public const byte ReadWriteMultipleRegisters = 0x17;
        public const byte IllegalFunction = 0x01;
        public const byte IllegalDataAddress = 0x02;

        // Status block, registers 0 to StatusBlockLength - 1, read in one call
        public const ushort RegStatus = 0;        // bit 0 standalone, bit 1 share mounted, bit 2 marking
        public const ushort RegCPUTemp = 1;       // tenths of a degree
        public const ushort RegPowerAmpTemp = 2;  // tenths of a degree
        public const ushort RegUptime = 3;        // 2 registers, seconds
        public const ushort RegUTCTime = 5;       // 2 registers, seconds since 1970 (writable)
        public const ushort RegLocalTime = 7;     // 2 registers, seconds since 1970 (writable)
        public const ushort RegInputs = 9;
        public const ushort RegOutputs = 10;      // writable
        public const ushort RegInputMask = 11;    // writable: inputs watched for changes
        public const ushort RegInputChanges = 12; // counts changes of the watched inputs
        public const ushort RegLogPending = 13;   // log messages waiting for this connection
        public const ushort RegMarkEnds = 14;     // counts the marks that have ended
        public const ushort RegMarkStatus = 15;   // 0 done, 1 marking, 2 aborted
        public const ushort RegCurrentPiece = 16;
        public const ushort RegMarkCount = 17;
        public const ushort RegMarkTime = 18;     // 2 registers, milliseconds
        public const ushort StatusBlockLength = 20;

        public const ushort RegRequest = 100;
        public const ushort RegReply = 200;
        public const ushort MailboxLength = 120;  // registers of each mailbox, 2 of them header

        // Mailbox commands; arguments are separated by '\0'
        public const ushort CmdGetParameter = 1;  // name
        public const ushort CmdSetParameter = 2;  // name, value
        public const ushort CmdGetProperty = 3;   // object, property
        public const ushort CmdSetProperty = 4;   // object, property, value
        public const ushort CmdGetDST = 5;
        public const ushort CmdSetDST = 6;        // DST string
        public const ushort CmdListFiles = 7;     // reply: names separated by '\n'
        public const ushort CmdNextLog = 8;       // reply: the oldest waiting log message
        public const ushort CmdMark = 9;
        public const ushort CmdAbortMark = 10;

        public static readonly DateTime Epoch = new DateTime(1970, 1, 1);

        /// <summary>
        /// Reads one frame; returns its PDU (function code and data).
        /// </summary>
        public static byte[] ReadFrame(Stream stream, out ushort transaction, out byte unit)
        {
            byte[] header = ReadExactly(stream, 7);
            transaction = (ushort)(header[0] << 8 | header[1]);
            unit = header[6];
            return ReadExactly(stream, (header[4] << 8 | header[5]) - 1);
        }

        public static void WriteFrame(Stream stream, ushort transaction, byte unit, byte[] pdu)
        {
            byte[] frame = new byte[7 + pdu.Length];
            frame[0] = (byte)(transaction >> 8);
            frame[1] = (byte)transaction;
            frame[4] = (byte)((pdu.Length + 1) >> 8);
            frame[5] = (byte)(pdu.Length + 1);
            frame[6] = unit;
            pdu.CopyTo(frame, 7);
            stream.Write(frame, 0, frame.Length);
        }

        private static byte[] ReadExactly(Stream stream, int count)
        {
            byte[] data = new byte[count];
            for (int done = 0, n; done < count; done += n)
            {
                n = stream.Read(data, done, count - done);
                if (n == 0)
                    throw new EndOfStreamException("Connection closed by the other side");
            }
            return data;
        }

        public static ushort GetWord(byte[] data, int offset)
        {
            return (ushort)(data[offset] << 8 | data[offset + 1]);
        }

        public static void PutWord(byte[] data, int offset, int value)
        {
            data[offset] = (byte)(value >> 8);
            data[offset + 1] = (byte)value;
        }

        /// <summary>
        /// A 32-bit value in two registers, high word first.
        /// </summary>
        public static uint GetUInt(ushort[] regs, int index)
        {
            return (uint)(regs[index] << 16 | regs[index + 1]);
        }

        public static void PutUInt(ushort[] regs, int index, uint value)
        {
            regs[index] = (ushort)(value >> 16);
            regs[index + 1] = (ushort)value;
        }

        public static ushort[] GetWords(byte[] data, int offset, int count)
        {
            ushort[] words = new ushort[count];
            for (int i = 0; i < count; i++)
                words[i] = GetWord(data, offset + i * 2);
            return words;
        }

        public static void PutWords(byte[] data, int offset, ushort[] words)
        {
            for (int i = 0; i < words.Length; i++)
                PutWord(data, offset + i * 2, words[i]);
        }

        /// <summary>
        /// Mailbox registers: code, byte length, then the text.
        /// </summary>
        public static ushort[] ToMailbox(int code, string text)
        {
            byte[] bytes = Encoding.UTF8.GetBytes(text);
            if (bytes.Length > (MailboxLength - 2) * 2)
                throw new ArgumentException("Text too long for the mailbox");
            ushort[] regs = new ushort[2 + (bytes.Length + 1) / 2];
            regs[0] = (ushort)code;
            regs[1] = (ushort)bytes.Length;
            for (int i = 0; i < bytes.Length; i++)
                regs[2 + i / 2] |= (ushort)(i % 2 == 0 ? bytes[i] << 8 : bytes[i]);
            return regs;
        }

        public static string FromMailbox(ushort[] regs, out int code)
        {
            code = regs[0];
            byte[] bytes = new byte[Math.Min((int)regs[1], (regs.Length - 2) * 2)];
            for (int i = 0; i < bytes.Length; i++)
                bytes[i] = (byte)(i % 2 == 0 ? regs[2 + i / 2] >> 8 : regs[2 + i / 2]);
            return Encoding.UTF8.GetString(bytes);
        }
    }
}
