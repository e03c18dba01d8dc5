/*
 * Job 17: the MessageViewer as Form1 uses it, its rows and its daily log file.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using AutomationLibrary;
using Xunit;

namespace ModbusAsyncControlExample.Tests
{
    [Collection("Head")]
    public class MessageViewerTests
    {
        private readonly HeadFixture f;

        public MessageViewerTests(HeadFixture fixture)
        {
            f = fixture;
        }

        private static string LogFile(int instance)
        {
            // '/' and '.' in the short date become '_', so any date format gives a valid file
            // name; the instance number follows the date directly.
            string date = DateTime.Now.ToShortDateString().Replace("/", "_").Replace(".", "_");
            return Path.Combine(HeadFixture.Folder, "Logfiles", date + instance + ".txt");
        }

        private static string[] Lines(int instance)
        {
            // ReadWrite sharing lets the read succeed even if the file is still open for writing.
            using (StreamReader reader = new StreamReader(new FileStream(LogFile(instance), FileMode.Open, FileAccess.Read, FileShare.ReadWrite)))
                return reader.ReadToEnd().Split('\n');
        }

        [Fact]
        public void Rows_NewestFirstAtMost100_EachWrittenToTheDaysFile()
        {
            MessageViewer viewer = f.Field<MessageViewer>("messageViewer1");
            for (int i = 0; i < 105; i++)
                viewer.InsertNewMessage("Message " + i, i % 3);
            // After(null) returns every row; 105 inserts push out all earlier rows along with
            // Messages 0 to 4.
            ListViewItem[] rows = f.After(null).ToArray();
            Assert.Equal(100, rows.Length);
            Assert.Equal("Message 104", rows[0].ToolTipText);
            // 104 % 3 gives level 2, shown as image index 2.
            Assert.Equal(2, rows[0].ImageIndex);
            Assert.Equal("Message 5", rows[99].ToolTipText);
            // Three images, one each for levels 0, 1 and 2.
            Assert.Equal(3, f.On(() => f.Get<ListView>("ListViewMessages").SmallImageList.Images.Count));
            // The timer that switches the file after midnight runs.
            Assert.True(((System.Timers.Timer)typeof(MessageViewer).GetField("tmr_Logfiles", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(viewer)).Enabled);
            string[] lines = Lines(1);
            // Rows dropped from the list are still in the file, including the connect row from
            // when the form loaded.
            Assert.Contains(lines, line => line.EndsWith("      Connected to  [127.0.0.1]"));
            for (int i = 0; i < 105; i++)
                Assert.Single(lines, line => line.EndsWith("      Message " + i));
        }

        [Fact]
        public void SecondInstance_AppendsToItsOwnFile()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(LogFile(2)));
            // A line written before the viewer opens the file.
            File.AppendAllText(LogFile(2), "earlier line\n");
            f.On(() =>
            {
                MessageViewer viewer = new MessageViewer();
                // CreateControl creates the control before use, on the UI thread through On.
                viewer.CreateControl();
                viewer.CreateMessageViewerInstance(2);
                viewer.InsertNewMessage("second instance", 1);
            });
            // The earlier line survives, so the viewer appends to an existing file rather than
            // replacing it.
            Assert.Contains("earlier line", Lines(2));
            Assert.Contains(Lines(2), line => line.EndsWith("      second instance"));
            // Instance 2 writes only to its own file; instance 1's file gets nothing.
            Assert.DoesNotContain(Lines(1), line => line.EndsWith("      second instance"));
        }
    }
}
