/*
 * Starts the stand-in head (stubs/MarkingHeadStandIn) and Form1 as Program starts it, on a UI
 * thread of its own, and lets the tests click the form's buttons, fill its boxes and read the
 * message viewer's rows. Probe is a second client of the head, to set and look at its state.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using ModbusAsyncControlExample;
using ModbusMarkingHeadCtrl;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ModbusAsyncControlExample.Tests
{
    [CollectionDefinition("Head")]
    public class HeadCollection : ICollectionFixture<HeadFixture>
    {
    }

    public sealed class HeadFixture : IDisposable
    {
        public static readonly string Folder = AppDomain.CurrentDomain.BaseDirectory;
        public readonly Process Head;
        /// <summary>The head's console lines, oldest first.</summary>
        public readonly List<string> HeadLines = new List<string>();
        public readonly ModbusHead Probe = new ModbusHead(new Container());
        public readonly Form1 Form;
        /// <summary>The viewer's rows, newest first, as the form showed them once loaded.</summary>
        public readonly List<ListViewItem> StartRows;

        public HeadFixture()
        {
            if (Directory.Exists(Path.Combine(Folder, "Logfiles")))
                Directory.Delete(Path.Combine(Folder, "Logfiles"), true);
            ProcessStartInfo start = new ProcessStartInfo("mono", Path.Combine(Folder, "MarkingHeadStandIn.exe"));
            start.UseShellExecute = false;
            start.RedirectStandardInput = true;
            start.RedirectStandardOutput = true;
            Head = Process.Start(start);
            Head.OutputDataReceived += (sender, e) => { lock (HeadLines) HeadLines.Add(e.Data); };
            Head.BeginOutputReadLine();
            WaitUntil(() => Probe.ConnectToMarkingHead("127.0.0.1") != 0, 20000);

            ManualResetEvent shown = new ManualResetEvent(false);
            Form1 form = null;
            Thread ui = new Thread(() =>
            {
                form = new Form1();
                form.Shown += (sender, e) => shown.Set();
                Application.Run(form);
            });
            ui.SetApartmentState(ApartmentState.STA);
            ui.IsBackground = true;
            ui.Start();
            Assert.True(shown.WaitOne(30000), "Form1 did not open");
            Form = form;
            StartRows = After(null);
        }

        public T Field<T>(string name)
        {
            return (T)typeof(Form1).GetField(name, BindingFlags.Instance | BindingFlags.NonPublic).GetValue(Form);
        }

        public T On<T>(Func<T> func)
        {
            return (T)Form.Invoke(func);
        }

        public void On(Action action)
        {
            Form.Invoke(action);
        }

        public T Get<T>(string name) where T : Control
        {
            return On(() => (T)Form.Controls.Find(name, true)[0]);
        }

        public void Click(string button)
        {
            On(() => Get<Button>(button).PerformClick());
        }

        public void Type(string box, string text)
        {
            On(() => Get<Control>(box).Text = text);
        }

        public string Text(string box)
        {
            return On(() => Get<Control>(box).Text);
        }

        public bool Checked(string box)
        {
            return On(() => Get<CheckBox>(box).Checked);
        }

        public void SetState(string box, CheckState state)
        {
            On(() => Get<CheckBox>(box).CheckState = state);
        }

        /// <summary>Sets the input boxes cbIn0 to cbIn7 from a string such as "CIUUUUUU".</summary>
        public void SetInputBoxes(string states)
        {
            for (int i = 0; i < 8; i++)
                SetState("cbIn" + i, states[i] == 'C' ? CheckState.Checked : states[i] == 'I' ? CheckState.Indeterminate : CheckState.Unchecked);
        }

        /// <summary>The boxes' checked bits, bit i for box prefix + i.</summary>
        public byte Bits(string prefix)
        {
            byte bits = 0;
            for (int i = 0; i < 8; i++)
                if (Checked(prefix + i))
                    bits |= (byte)(1 << i);
            return bits;
        }

        public ListViewItem Top()
        {
            return After(null).FirstOrDefault();
        }

        /// <summary>The rows that came after top, newest first.</summary>
        public List<ListViewItem> After(ListViewItem top)
        {
            ListView list = Get<ListView>("ListViewMessages");
            return On(() => list.Items.Cast<ListViewItem>().TakeWhile(item => item != top).ToList());
        }

        /// <summary>Waits for a row after top whose message starts with text; returns it.</summary>
        public ListViewItem WaitRow(ListViewItem top, string text, int timeout = 8000)
        {
            ListViewItem row = null;
            WaitUntil(() => (row = After(top).FirstOrDefault(item => On(() => item.ToolTipText).StartsWith(text))) != null, timeout);
            return row;
        }

        public void HeadCommand(string line)
        {
            Head.StandardInput.WriteLine(line);
        }

        public void SetHeadInputs(byte inputs)
        {
            HeadCommand("in " + inputs);
            byte now = 0;
            WaitUntil(() => Probe.GetInputs(ref now) == 0 && now == inputs, 5000);
        }

        public static void WaitUntil(Func<bool> condition, int timeout)
        {
            Stopwatch watch = Stopwatch.StartNew();
            while (!condition())
            {
                Assert.True(watch.ElapsedMilliseconds < timeout, "Timed out waiting");
                Thread.Sleep(50);
            }
        }

        public void Dispose()
        {
            On(() => Form.Close());
            Probe.Dispose();
            Head.Kill();
        }
    }
}
