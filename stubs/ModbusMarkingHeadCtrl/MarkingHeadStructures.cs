/*
 * REPLACEMENT for the marking head's control library (outside code that can't be had here),
 * written for this example from its callers; it is not the maker's code.
 * The structures and event arguments that ModbusHead fills, with the fields the example reads,
 * and the delegates of ModbusHead's events.
 */
using System;

namespace ModbusMarkingHeadCtrl
{
    public delegate void LogMessageHandler(object sender, MarkingHeadStructures.LogEventArgs ea);
    public delegate void InputChangeEventHandler(object sender, MarkingHeadStructures.InputChangeEventArgs ea);
    public delegate void EOMEventHandler(object sender, MarkingHeadStructures.EOMEventArgs ea);

    public static class MarkingHeadStructures
    {
        public struct TemperatureInfo
        {
            public float CPUTemp;
            public float PowerAmpTemp;
        }

        public struct HeadStatus
        {
            public bool IsStandalone;
            public bool IsShareMounted;
            public bool IsMarking;
        }

        public struct EndOfMark
        {
            public int CurrentPiece;
            public int MarkCount;
            /// <summary>Seconds</summary>
            public float fTotalTime;
            /// <summary>0 done, 1 marking, 2 aborted</summary>
            public int MarkStatus;
        }

        public struct InputOutput
        {
            public byte Inputs;
            public byte Outputs;
        }

        public struct DigitalEvent
        {
            /// <summary>Wanted input values</summary>
            public byte Bits;
            /// <summary>Inputs whose value does not matter</summary>
            public byte Mask;
            /// <summary>Milliseconds</summary>
            public int Timeout;
        }

        public class LogEventArgs : EventArgs
        {
            public string LogMessage;
        }

        public class InputChangeEventArgs : EventArgs
        {
        }

        public class EOMEventArgs : EventArgs
        {
            public EndOfMark EOM;
        }
    }
}
