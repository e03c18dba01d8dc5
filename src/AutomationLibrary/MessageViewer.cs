/*
 * Shows timestamped messages in a list, newest first, keeping at most 100 rows, and opens a log
 * file named after the date and an instance number. CreateMessageViewerInstance must run first: it
 * binds the delegate that InsertNewMessage sends to the UI thread through Invoke, and it opens the
 * log writer. AddMessageToViewer builds each row from the current time plus the text, and the
 * image index picks the row's icon. A timer handler replaces the log writer during the minute
 * after midnight. Two resize paths stretch the list and its single column.
 */
using System;
using System.IO;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Timers;
using Timer = System.Timers.Timer;
using System.Threading;


namespace AutomationLibrary {
    /// <summary>
    /// Matches AddMessageToViewer so that Invoke can call it.
    /// </summary>
    public delegate void InsertNewMessage1_Del(string text, int image);

    public class MessageViewer : UserControl {
        /// <summary>
        /// Stays null until CreateMessageViewerInstance runs, so that call must come before
        /// InsertNewMessage.
        /// </summary>
        private InsertNewMessage1_Del m_InsertMessage1;
        private ListView ListViewMessages;
        private ColumnHeader Ereignisse;
        private StreamWriter Log_writer;
        private Timer tmr_Logfiles;
        /// <summary>
        /// Set after the midnight switch and cleared once the time leaves 00:00, so the switch
        /// happens only once per night.
        /// </summary>
        private bool bln_NewLogWrite;
        private int msize = 100;
        /// <summary>
        /// Makes list updates in AddMessageToViewer run one at a time.
        /// </summary>
        private Mutex mut = new Mutex();
        private ImageList SmallImageList;
        /// <summary>
        /// When true, the timestamp gets ":" and the milliseconds appended.
        /// </summary>
        private bool milli = false;
        private IContainer components = null;

        public int instance;



        public MessageViewer() {
            InitializeComponent();
        }

        public void CreateMessageViewerInstance(int instance) {
            m_InsertMessage1 = new InsertNewMessage1_Del(AddMessageToViewer);
            this.instance = instance;

           string strInstance = instance.ToString ();

          string strLogPath;
          string strLogFile;

            strLogPath = Application.StartupPath + @"\Logfiles";

            bool blnFileExist = System.IO.Directory.Exists(strLogPath);
            if(blnFileExist == false)
                System.IO.Directory.CreateDirectory(strLogPath);

            strLogFile = DateTime.Now.ToShortDateString();

          
           // Replaces separators in the short date, so dd.mm.yyyy becomes dd_mm_yyyy; instance 2
           // then gives "dd_mm_yyyy2.txt".
           strLogFile = strLogFile.Replace("/", "_");
            strLogFile = strLogFile.Replace(".", "_");

            strLogFile = Application.StartupPath + @"\Logfiles\" + strLogFile + strInstance +
                       @".txt";
            blnFileExist = File.Exists(strLogFile);

            // Appends to an existing file, so a restart on the same day keeps the earlier lines.
            if(blnFileExist == false)
                Log_writer = File.CreateText(strLogFile);
            else
                Log_writer = File.AppendText(strLogFile);
            tmr_Logfiles.Start();

        }

        public void InsertNewMessage(string text, int image) {
            // Invoke blocks until the UI thread has run AddMessageToViewer, so worker threads can
            // call this once the control handle exists.
            this.Invoke(m_InsertMessage1, new object[] {text, image});
        }


        private void AddMessageToViewer(string text, int image) {
            mut.WaitOne();
            string strLine;
            DateTime t = DateTime.Now;




            if(milli) {
                strLine = "   " + t.ToShortDateString() + "   " + t.ToLongTimeString() +
                          ":" + t.Millisecond;
            }
            else {
                strLine = "   " + t.ToShortDateString() + "   " + t.ToLongTimeString();


            }



            strLine = strLine + "      " + text;
            Log_writer.WriteLine(strLine);
            Log_writer.Flush();


            // The image value indexes SmallImageList, which holds icons 0 to 2.
            ListViewItem item = new ListViewItem(strLine, image);
            item.ToolTipText = text;
            // The newest row goes in at index 0. When a 101st row arrives, RemoveAt(100) drops the
            // oldest, so the list never holds more than msize rows.
            ListViewMessages.Items.Insert(0, item);
            if(ListViewMessages.Items.Count > msize)
                ListViewMessages.Items.RemoveAt(msize);
            mut.ReleaseMutex();
        }


        private void OnSizeChanged(object sender, EventArgs e) {
            ListViewMessages.Size = new Size(Width, Height);
            Ereignisse.Width = Width - 20;
        }


        private void OnTimer(object sender, ElapsedEventArgs e) {
            string strDate;
            // The 2000 ms timer fires about 30 times in the 00:00 minute, and bln_NewLogWrite
            // limits the switch to the first tick.
            if(DateTime.Now.Hour == 0 && DateTime.Now.Minute == 0) { // beginnt ein neuer Tag???
                if(! bln_NewLogWrite) // wenn am Muster nach null Uhr noch nicht umgehangt wurde
                    {
                    Log_writer.Close(); // Datei schließen und neue Datei anlegen
                    strDate = DateTime.Now.ToShortDateString();
                    strDate = strDate.Replace("/", "_");
                    strDate = strDate.Replace(".", "_");
                    // The new file is named as in CreateMessageViewerInstance, beside the program.
                    Log_writer = File.AppendText(Application.StartupPath + @"\Logfiles\" + strDate + instance.ToString() + ".txt");
                    bln_NewLogWrite = true;
                    }
            }
            else
                bln_NewLogWrite = false;
        }

        protected override void Dispose(bool disposing) {
            if (disposing && (components != null)) {
                components.Dispose();
            }
            if (disposing && (Log_writer != null)) {
                tmr_Logfiles.Dispose();
                Log_writer.Close();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// base.OnSizeChanged raises SizeChanged, which runs the handler above afterwards, so the
        /// column ends at Width - 20.
        /// </summary>
        protected override void OnSizeChanged(EventArgs e) {

            ListViewMessages.Width = this.Width;
            ListViewMessages.Height = this.Height;
            ListViewMessages.Columns[0].Width = ListViewMessages.Width - 5;
            base.OnSizeChanged(e);
        }

        #region Component Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent() {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(MessageViewer));
            this.ListViewMessages = new System.Windows.Forms.ListView();
            this.Ereignisse = new System.Windows.Forms.ColumnHeader();
            this.SmallImageList = new System.Windows.Forms.ImageList(this.components);
            this.tmr_Logfiles = new System.Timers.Timer();
            ((System.ComponentModel.ISupportInitialize)(this.tmr_Logfiles)).BeginInit();
            this.SuspendLayout();
            // 
            // ListViewMessages
            // 
            this.ListViewMessages.BackColor = System.Drawing.SystemColors.Info;
            this.ListViewMessages.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.Ereignisse});
            this.ListViewMessages.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ListViewMessages.ForeColor = System.Drawing.SystemColors.HotTrack;
            this.ListViewMessages.FullRowSelect = true;
            this.ListViewMessages.HeaderStyle = System.Windows.Forms.ColumnHeaderStyle.None;
            this.ListViewMessages.Location = new System.Drawing.Point(0, 0);
            this.ListViewMessages.Margin = new System.Windows.Forms.Padding(3, 3, 3, 2);
            this.ListViewMessages.Name = "ListViewMessages";
            this.ListViewMessages.ShowItemToolTips = true;
            this.ListViewMessages.Size = new System.Drawing.Size(776, 116);
            this.ListViewMessages.SmallImageList = this.SmallImageList;
            this.ListViewMessages.TabIndex = 64;
            this.ListViewMessages.UseCompatibleStateImageBehavior = false;
            this.ListViewMessages.View = System.Windows.Forms.View.Details;
            // 
            // Ereignisse
            // 
            this.Ereignisse.Text = "Ereigniss";
            this.Ereignisse.Width = 756;
            // 
            // SmallImageList
            // 
            this.SmallImageList.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("SmallImageList.ImageStream")));
            this.SmallImageList.TransparentColor = System.Drawing.Color.Transparent;
            this.SmallImageList.Images.SetKeyName(0, "W95MBX01.ICO");
            this.SmallImageList.Images.SetKeyName(1, "W95MBX03.ICO");
            this.SmallImageList.Images.SetKeyName(2, "W95MBX04.ICO");
            // 
            // tmr_Logfiles
            // 
            this.tmr_Logfiles.Interval = 2000;
            this.tmr_Logfiles.SynchronizingObject = this;
            this.tmr_Logfiles.Elapsed += new System.Timers.ElapsedEventHandler(this.OnTimer);
            // 
            // MessageViewer
            // 
            this.Controls.Add(this.ListViewMessages);
            this.Name = "MessageViewer";
            this.Size = new System.Drawing.Size(776, 116);
            this.SizeChanged += new System.EventHandler(this.OnSizeChanged);
            ((System.ComponentModel.ISupportInitialize)(this.tmr_Logfiles)).EndInit();
            this.ResumeLayout(false);

        }
        #endregion
    }
}
