/*
 * One test a job of Form1 (../shared/JOBS.md 1 to 16), clicking the form's own buttons against
 * the stand-in head, with the rules and error paths that each job rests on.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Threading;
using System.Windows.Forms;
using AutomationLibrary;
using ModbusMarkingHeadCtrl;
using Xunit;

namespace ModbusAsyncControlExample.Tests
{
    /// <summary>
    /// Every class in the "Head" collection gets the same HeadFixture, so these tests share one
    /// head process and one open Form1 and run one after another. Several tests put back what they
    /// change (ObjectName, DST, the Text1 property, the clock) so later tests see the starting
    /// values.
    /// </summary>
    [Collection("Head")]
    public class FormTests
    {
        private readonly HeadFixture f;

        public FormTests(HeadFixture fixture)
        {
            f = fixture;
        }

        [Fact]
        public void Start_ConnectsToTheSettingsAddress()
        {
            // StartRows is newest first, so Last() is the oldest row, written while the form
            // loaded; the expected text keeps two spaces before the bracket.
            Assert.Equal("Connected to  [127.0.0.1]", f.StartRows.Last().ToolTipText);
            Assert.Equal(2, f.StartRows.Last().ImageIndex);
            Assert.Equal("127.0.0.1", f.Field<ModbusHead>("mh1").IPAddress);
            // Instance 1 is also the number in the day's log file name that MessageViewerTests
            // reads with Lines(1).
            Assert.Equal(1, f.Field<MessageViewer>("messageViewer1").instance);
        }

        [Fact]
        public void HeadInfo_FillsEveryBoxFromTheHead()
        {
            f.Type("tbIPAddress", "127.0.0.1");
            f.Click("btnConnect");
            string name = null, serial = null;
            DateTime local = new DateTime();
            // The expected name and serial number are read through the probe, so the test does not
            // depend on fixed values.
            f.Probe.GetHeadParameter("ObjectName", ref name);
            f.Probe.GetHeadParameter("FlySerialNumber", ref serial);
            f.Probe.GetLocalTime(ref local);
            Assert.Equal(name, f.Text("tbName"));
            Assert.Equal(serial, f.Text("tbSerialNumber"));
            Assert.Equal("42.5", f.Text("tbCPU"));
            Assert.Equal("37", f.Text("tbPowerAmp"));
            Assert.True(uint.Parse(f.Text("tbUptime")) > 0);
            Assert.True(f.Checked("cbStandalone"));
            Assert.False(f.Checked("cbShare"));
            Assert.False(f.Checked("cbMarking"));
            // The probe reads the head's time after the form has filled the picker, so local can
            // only be later; 3 seconds covers the time in between.
            Assert.InRange((local - f.On(() => f.Get<DateTimePicker>("dateTimePicker1").Value)).TotalSeconds, 0, 3);
            Assert.Equal(new[] { "Demo.xml", "Serial.xml", "Logo.xml" }, f.On(() => f.Get<ListBox>("lbFiles").Items.Cast<string>().ToArray()));
        }

        [Fact]
        public void Connect_ToATypedAddress_AndFailures()
        {
            ListViewItem top = f.Top();
            f.Type("tbIPAddress", "");
            f.Click("btnConnect");
            // Image index 0 marks an error row and 2 a success row, as asserted throughout.
            Assert.Equal(0, f.WaitRow(top, "Unable to connect to []").ImageIndex);
            // A failed connect adds exactly two rows, one of them the error.
            Assert.Equal(2, f.After(top).Count);

            top = f.Top();
            f.Click("btnHeadStats");
            // The failed connect leaves the form without a connection, even though it was
            // connected before.
            Assert.Equal(0, f.WaitRow(top, "Not connected to a marking head").ImageIndex);

            top = f.Top();
            f.Type("tbIPAddress", "127.0.0.2");
            f.Click("btnConnect");
            f.WaitRow(top, "Unable to connect to [127.0.0.2]");

            top = f.Top();
            // Reconnecting leaves the form connected for the tests that follow.
            f.Type("tbIPAddress", "127.0.0.1");
            f.Click("btnConnect");
            Assert.Equal(2, f.WaitRow(top, "Connected to  [127.0.0.1]").ImageIndex);
        }

        [Fact]
        public void HeadStats_ShowsAMarkInProgress()
        {
            MarkingHeadStructures.EndOfMark eom = new MarkingHeadStructures.EndOfMark();
            // MarkTime is in milliseconds (300 in the Mark test gives at least 0.3 s), so 20000
            // keeps the mark running while the stats are read.
            f.Probe.SetHeadParameter("MarkTime", "20000");
            f.Probe.Mark(ref eom);
            f.Click("btnHeadStats");
            Assert.True(f.Checked("cbMarking"));
            // Aborting through the probe ends the long mark so it does not carry into later tests.
            f.Probe.AbortMark(ref eom);
            f.Click("btnHeadStats");
            Assert.False(f.Checked("cbMarking"));
        }

        [Fact]
        public void Time_IsSetAndReadBack_LocalAndUTC()
        {
            DateTimePicker picker = f.Get<DateTimePicker>("dateTimePicker1");
            DateTime local = new DateTime(2031, 5, 6, 7, 8, 9);
            // With cbUTC cleared the picker's value is sent as the head's local time.
            f.On(() => f.Get<CheckBox>("cbUTC").Checked = false);
            f.On(() => picker.Value = local);
            f.Click("btnSetTime");
            Assert.InRange((f.On(() => picker.Value) - local).TotalSeconds, 0, 2);

            f.On(() => f.Get<CheckBox>("cbUTC").Checked = true);
            f.Click("btnGetTime");
            // The head's UTC is expected one hour behind local for this date: 07:08:09 local reads
            // back as 06:08:09.
            Assert.InRange((f.On(() => picker.Value) - local.AddMinutes(-60)).TotalSeconds, 0, 2);
            // Puts the head's clock back to the current time after the far-off test date.
            f.Probe.SetUTCTime(DateTime.UtcNow);
        }

        [Fact]
        public void DST_IsSetAndReadBack()
        {
            string before = null;
            f.Probe.GetDSTInfo(ref before);
            f.Type("tbDST", "EST5EDT,M3.2.0,M11.1.0");
            f.Click("btnSetDST");
            // Clearing the box first shows that the value after Get came from the head, not from
            // leftover text.
            f.Type("tbDST", "");
            f.Click("btnGetDST");
            Assert.Equal("EST5EDT,M3.2.0,M11.1.0", f.Text("tbDST"));
            f.Probe.SetDSTInfo(before);
        }

        [Fact]
        public void DrawingProperty_IsSetAndReadBack_UnknownOnesLogTheError()
        {
            f.Type("tbObjectName", "Text1");
            f.Type("tbPropertyName", "Text");
            f.Click("btnGetProperty");
            Assert.Equal("HELLO", f.Text("tbPropertyValue"));
            f.Type("tbPropertyValue", "WORLD");
            f.Click("btnSetProperty");
            f.Type("tbPropertyValue", "");
            f.Click("btnGetProperty");
            Assert.Equal("WORLD", f.Text("tbPropertyValue"));
            f.Probe.SetFileProperty("Text1", "Text", "HELLO");

            ListViewItem top = f.Top();
            f.Type("tbPropertyName", "Colour");
            f.Click("btnSetProperty");
            // tbObjectName still holds Text1, so the error names that object and the unknown
            // property.
            Assert.Equal(0, f.WaitRow(top, "Unknown property of Text1: Colour").ImageIndex);
            f.Type("tbObjectName", "Circle9");
            f.Click("btnGetProperty");
            // The property name is still Colour, but the error names the missing object. Both rows
            // are searched from the same top.
            Assert.Equal(0, f.WaitRow(top, "Unknown object: Circle9").ImageIndex);
        }

        [Fact]
        public void HeadParameter_IsSetAndShownOnConnect_UnknownOnesLogTheError()
        {
            f.Type("tbParameterName", "ObjectName");
            f.Type("tbParameterValue", "Renamed Head");
            f.Click("btnSetParameter");
            f.Type("tbParameterValue", "");
            f.Click("btnGetParameter");
            Assert.Equal("Renamed Head", f.Text("tbParameterValue"));
            f.Type("tbIPAddress", "127.0.0.1");
            // Reconnecting refills tbName from the ObjectName parameter, which shows the new name.
            f.Click("btnConnect");
            Assert.Equal("Renamed Head", f.Text("tbName"));
            f.Probe.SetHeadParameter("ObjectName", "Stand-in Head");

            ListViewItem top = f.Top();
            f.Type("tbParameterName", "NoSuchParameter");
            f.Click("btnSetParameter");
            f.Click("btnGetParameter");
            // The Set and Get clicks each log the same error, so exactly two error rows match.
            Assert.Equal(2, f.After(top).Count(row => row.ToolTipText == "Unknown parameter: NoSuchParameter" && row.ImageIndex == 0));
        }

        [Fact]
        public void Mark_RefreshesIO_StartsAndEndsWithEOM()
        {
            f.Probe.SetHeadParameter("MarkTime", "300");
            f.Probe.SetOutputs(0x05);
            ListViewItem top = f.Top();
            f.Click("btnMark");
            Assert.Equal(0x05, f.Bits("cbOut"));
            ListViewItem started = f.After(top).Single(row => row.ToolTipText.StartsWith("Mark: Piece"));
            Assert.Equal(2, started.ImageIndex);
            // piece is the start row's text up to " Time", for example "Mark: Piece 3 of 10". The
            // end row must begin with that text followed by " Time: ", and the start row itself is
            // excluded.
            string piece = started.ToolTipText.Split(new[] { " Time" }, StringSplitOptions.None)[0];
            Assert.EndsWith(" of 10", piece);

            ListViewItem ended = null;
            HeadFixture.WaitUntil(() => (ended = f.After(top).FirstOrDefault(row => row != started && row.ToolTipText.StartsWith(piece + " Time: "))) != null, 5000);
            Assert.Equal(2, ended.ImageIndex);
            // The last word is the mark time in seconds; with MarkTime 300 it must be at least
            // 0.3.
            Assert.InRange(float.Parse(ended.ToolTipText.Split(' ').Last()), 0.3f, 2f);
        }

        [Fact]
        public void Abort_EndsTheMarkAsAborted_WithoutAMarkItIsAnError()
        {
            f.Probe.SetHeadParameter("MarkTime", "20000");
            ListViewItem top = f.Top();
            f.Click("btnMark");
            f.Click("btnAbort");
            // An aborted mark is reported as a level 1 row, not as an error.
            Assert.Equal(1, f.WaitRow(top, "**ABORTED Mark**: Piece ").ImageIndex);

            top = f.Top();
            f.Click("btnAbort");
            // With no mark running, Abort logs an error row.
            Assert.Equal(0, f.WaitRow(top, "No mark in progress").ImageIndex);
        }

        [Fact]
        public void LogMessage_FromTheHead_IsShownAtLevel1()
        {
            ListViewItem top = f.Top();
            // The command goes to the head's standard input; the head then passes the text to
            // connected clients as a log message.
            f.HeadCommand("log Hello from the head");
            Assert.Equal(1, f.WaitRow(top, "Hello from the head").ImageIndex);
        }

        [Fact]
        public void GetIO_ShowsInputsAndOutputsBitByBit()
        {
            // SetHeadInputs waits until the probe reads 0x81 back, so the form cannot see an older
            // value.
            f.SetHeadInputs(0x81);
            f.Probe.SetOutputs(0x00);
            f.Click("btnGetIO");
            f.Probe.SetOutputs(0x06);
            f.Click("btnGetIO");
            Assert.Equal(0x81, f.Bits("cbIn"));
            Assert.Equal(0x06, f.Bits("cbOut"));

            // Reading writes nothing back, so the head's outputs never pass through 0x02.
            f.Probe.SetOutputs(0x07);
            string[] writes = null;
            // HeadLines is filled on the process output thread, hence the lock; a null line is
            // what OutputDataReceived gives when the stream ends.
            HeadFixture.WaitUntil(() => { lock (f.HeadLines) writes = f.HeadLines.Where(line => line != null && line.StartsWith("outputs")).ToArray(); return writes.Last() == "outputs 0x07"; }, 5000);
            Assert.Equal(new[] { "outputs 0x00", "outputs 0x06", "outputs 0x07" }, writes.Skip(writes.Length - 3));
        }

        [Fact]
        public void GetInputs_ShowsTheInputsBitByBit()
        {
            f.SetHeadInputs(0x24);
            f.Click("btnGetInputs");
            // 0x24 is bits 2 and 5, so only cbIn2 and cbIn5 should be checked.
            Assert.Equal(0x24, f.Bits("cbIn"));
        }

        [Fact]
        public void Outputs_CheckingABoxSendsTheWholeByte()
        {
            f.Probe.SetOutputs(0x01);
            f.Click("btnGetIO");
            // GetIO loaded 0x01 into the boxes; checking box 3 adds 0x08, and the head must hold
            // 0x09, so the whole byte is written, not just bit 3. The probe reads right after,
            // with no wait.
            f.On(() => f.Get<CheckBox>("cbOut3").Checked = true);
            MarkingHeadStructures.InputOutput io = new MarkingHeadStructures.InputOutput();
            f.Probe.ReadIO(ref io);
            Assert.Equal(0x09, io.Outputs);
        }

        [Fact]
        public void WaitDigital_WaitsForTheUnmaskedBits_ElseTimesOut()
        {
            f.SetHeadInputs(0x05);
            f.SetInputBoxes("CIICUUUU");
            ListViewItem top = f.Top();
            // The click blocks the UI thread until the wait ends, so it is posted with BeginInvoke
            // and the test can change the inputs meanwhile; the one-second sleep lets the wait
            // begin first.
            f.Form.BeginInvoke(new Action(() => f.Click("btnSetWaitDigital")));
            Thread.Sleep(1000);
            f.SetHeadInputs(0x0D);
            Assert.Equal(1, f.WaitRow(top, "WaitDigital Event Fired!").ImageIndex);

            f.SetHeadInputs(0x05);
            top = f.Top();
            Stopwatch watch = Stopwatch.StartNew();
            f.Click("btnSetWaitDigital");
            // Here the click runs synchronously, so its duration is the head's wait timeout,
            // expected between 4.5 and 8 seconds.
            Assert.InRange(watch.ElapsedMilliseconds, 4500, 8000);
            Assert.Equal(0, f.WaitRow(top, "Timeout waiting for the digital inputs").ImageIndex);
            Assert.DoesNotContain(f.After(top), row => row.ToolTipText == "WaitDigital Event Fired!");
        }

        [Fact]
        public void InputChange_FiresForTheMaskedInputsOnly()
        {
            f.SetHeadInputs(0x00);
            f.SetInputBoxes("UUUUIUUU");
            f.Click("btnSetInputChange");
            ListViewItem top = f.Top();
            // 0x20 changes only bit 5, whose box is U, so no event may come within 500 ms.
            f.SetHeadInputs(0x20);
            Thread.Sleep(500);
            Assert.Empty(f.After(top));
            f.SetHeadInputs(0x30);
            // 0x30 also sets bit 4, the one indeterminate box, which is the watched input.
            Assert.Equal(1, f.WaitRow(top, "Input Change Event Fired!").ImageIndex);
        }
    }
}
