/*
 * Drives a marking head through the mh1 component from a form, logging every failure (level 0)
 * with mh1.LastError in messageViewer1. Connecting, on load or on demand, fills the info,
 * temperature, uptime, clock and filestore views through GetHeadInfo. Two lists, Inputs and
 * Outputs, map bit index i to checkbox cbIn i or cbOut i, and every I/O method converts between
 * those checkboxes and a byte by shifting 0x01 left by i. Input boxes are three-state: Checked and
 * Unchecked give wanted bit values for a digital wait, and Indeterminate marks a bit for the event
 * mask. Head events for end of mark, log messages and input changes arrive in the mh1_ handlers.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;
using System.Collections;
using System.Configuration;
using ModbusMarkingHeadCtrl;

namespace ModbusAsyncControlExample
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Index i holds the checkbox for input bit i, so the Add order in the constructor must run
        /// from cbIn0 to cbIn7 for the shifts elsewhere to line up.
        /// </summary>
        System.Collections.ArrayList Inputs;
        /// <summary>
        /// Index i holds the checkbox for output bit i; OutputChanged builds the output byte from
        /// this order.
        /// </summary>
        System.Collections.ArrayList Outputs;
        /// <summary>
        /// True while GetIO copies the head's outputs into the boxes, so OutputChanged writes
        /// nothing back.
        /// </summary>
        bool readingOutputs;

        public Form1()
        {
            InitializeComponent();
            // The lists are filled only after InitializeComponent, because the checkboxes do not
            // exist before it runs.
            Inputs = new System.Collections.ArrayList(8);
            Outputs = new System.Collections.ArrayList(8);

            Inputs.Add(cbIn0);
            Inputs.Add(cbIn1);
            Inputs.Add(cbIn2);
            Inputs.Add(cbIn3);
            Inputs.Add(cbIn4);
            Inputs.Add(cbIn5);
            Inputs.Add(cbIn6);
            Inputs.Add(cbIn7);

            Outputs.Add(cbOut0);
            Outputs.Add(cbOut1);
            Outputs.Add(cbOut2);
            Outputs.Add(cbOut3);
            Outputs.Add(cbOut4);
            Outputs.Add(cbOut5);
            Outputs.Add(cbOut6);
            Outputs.Add(cbOut7);
        }

        private void Form1_Load(object sender, EventArgs e)
        {
            // The viewer instance is created before anything logs, since the connect attempt below
            // writes to it at once.
            messageViewer1.CreateMessageViewerInstance(1);
            // The filestore control is given the head before connecting, so the
            // RefreshFilestoreView call in GetHeadInfo has a head to use.
            filestoreControl1.AttachMarkingHead(mh1);

            // The head's address is the App.config setting IPAddress, not the designer's.
            mh1.IPAddress = ConfigurationManager.AppSettings["IPAddress"];

            // This first connect takes no argument and reports mh1.IPAddress as set on the
            // component; a return of 0 means failure here, the opposite of the other mh1 calls,
            // where 0 means success.
            if (mh1.ConnectToMarkingHead() == 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
                messageViewer1.InsertNewMessage("Unable to connect to [" + mh1.IPAddress + "]", 0);
                
            }
            else
            {
                messageViewer1.InsertNewMessage("Connected to  [" + mh1.IPAddress + "]", 2);
                // Refresh repaints the form now, so the connection message shows before the series
                // of head queries in GetHeadInfo starts.
                this.Refresh();
                GetHeadInfo();
            }
            
        }

        private void btnConnect_Click(object sender, EventArgs e)
        {
            // Connects to whatever the user typed; the messages then report mh1.IPAddress, which
            // is what mh1 holds after this call.
            if (mh1.ConnectToMarkingHead(tbIPAddress.Text) == 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
                messageViewer1.InsertNewMessage("Unable to connect to [" + mh1.IPAddress + "]", 0);

            }
            else
            {
                messageViewer1.InsertNewMessage("Connected to  [" + mh1.IPAddress + "]", 2);
                this.Refresh();
                GetHeadInfo();
            }
        }

        /// <summary>
        /// Used to get the head information in one call
        /// </summary>
        private void GetHeadInfo()
        {
            // strTemp is reused for both parameter reads, and each text box is updated only when
            // its own read returns 0, so a failed read leaves the old text in place.
            string strTemp = "";
            
            // The status read comes first, so the Standalone, Share and Marking boxes are updated
            // before the name and serial fields.
            GetHeadStats();
            if (GetHeadParameter("ObjectName", ref strTemp) == 0)
                tbName.Text = strTemp;

            if (GetHeadParameter("FlySerialNumber", ref strTemp) == 0)
                tbSerialNumber.Text = strTemp;

            GetTemps();
            GetUptime();
            // The clock is always read as local time here, whatever the UTC box shows.
            GetHeadTime(false);
            filestoreControl1.RefreshFilestoreView();
        }

        /// <summary>
        /// Get a Head Parameter 
        /// </summary>
        /// <param name="strParamName"></param>
        /// <param name="strValue"></param>
        /// <returns></returns>
        private int GetHeadParameter(string strParamName, ref string strValue)
        {
            // The wrapper logs a nonzero result and still copies whatever mh1 left in strTemp into
            // strValue, so callers must test the return value before they use the text.
            int ret = 0;
            string strTemp = "";

            ret = mh1.GetHeadParameter(strParamName, ref strTemp);
            if (ret != 0)
                messageViewer1.InsertNewMessage(mh1.LastError, 0);

            strValue = strTemp;
            return ret;
        }

        /// <summary>
        /// Gets temperatures
        /// </summary>
        private void GetTemps()
        {
            MarkingHeadStructures.TemperatureInfo temps = new MarkingHeadStructures.TemperatureInfo();
            int ret = 0;
            // The CPU and power amp fields are written only on success; on failure they keep their
            // previous values.
            ret = mh1.GetHeadTemperature(ref temps);

            if (ret != 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
            }
            else
            {
                tbCPU.Text = temps.CPUTemp.ToString();
                tbPowerAmp.Text = temps.PowerAmpTemp.ToString();
            }
        }

        /// <summary>
        /// Get Uptime
        /// </summary>
        private void GetUptime()
        {
            int ret = 0;
            uint uptime = 0;

            // The uptime is shown as the raw unsigned number, with no unit conversion.
            ret = mh1.GetMarkingHeadUptime(ref uptime);
            if (ret != 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
            }
            else
                tbUptime.Text = uptime.ToString();
        }

        /// <summary>
        /// Get Head time
        /// </summary>
        /// <param name="isUTC">Local, or UTC</param>
        private void GetHeadTime(bool isUTC)
        {
            int ret = 0;
            DateTime dt = new DateTime();

            // isUTC chooses between the head's UTC clock and its local clock; btnGetTime passes
            // the UTC box state.
            if (isUTC == true)
                ret = mh1.GetUTCTime(ref dt);
            else
                ret = mh1.GetLocalTime(ref dt);

            if (ret != 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
            }
            else
                dateTimePicker1.Value = dt;
        }

        /// <summary>
        /// Set Head time
        /// </summary>
        /// <param name="dt">Data time object</param>
        /// <param name="isUTC">Local or UTC</param>
        private void SetHeadTime(DateTime dt, bool isUTC)
        {
            int ret = 0;

            // After a successful set, the time is read back in the same mode, so the picker shows
            // the head's clock rather than the value sent.
            if (isUTC == true)
                ret = mh1.SetUTCTime(dt);
            else
                ret = mh1.SetLocalTime(dt);

            if (ret != 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
            }
            else
                GetHeadTime(isUTC);
        }

        /// <summary>
        /// Get head stats
        /// </summary>
        /// <returns>True if we are Marking</returns>
        private bool GetHeadStats()
        {
            int ret = 0;
            MarkingHeadStructures.HeadStatus headStatus = new MarkingHeadStructures.HeadStatus();
            ret = mh1.GetMarkingHeadStatus(ref headStatus);

            if (ret != 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
                return false;
            }
            else
            {
                cbStandalone.Checked = headStatus.IsStandalone;
                cbShare.Checked = headStatus.IsShareMounted;
                cbMarking.Checked = headStatus.IsMarking;
                // Returns the marking flag, or false if the read failed, so false cannot tell "not
                // marking" apart from "no answer".
                return headStatus.IsMarking;
            }   
        }


        /// <summary>
        /// Get DST Info
        /// </summary>
        private void GetDSTString()
        {
            int ret = 0;
            string strDST = "";
            ret = mh1.GetDSTInfo(ref strDST);

            if (ret != 0)
                messageViewer1.InsertNewMessage(mh1.LastError, 0);

            // The text box is overwritten even on failure, so it then shows whatever GetDSTInfo
            // left in strDST.
            tbDST.Text = strDST;
        }

        /// <summary>
        /// Set DST Info
        /// </summary>
        /// <param name="strDST">DST string</param>
        private void SetDSTString(string strDST)
        {
            int ret = 0;
            ret = mh1.SetDSTInfo(strDST);

            if (ret != 0)
                messageViewer1.InsertNewMessage(mh1.LastError, 0);

            // The DST string is read back after every set, whether or not it worked, so the box
            // shows what the head now holds.
            GetDSTString();
        }

        private void btnGetDST_Click(object sender, EventArgs e)
        {
            GetDSTString();
        }

        private void btnGetTime_Click(object sender, EventArgs e)
        {
            GetHeadTime(cbUTC.Checked);
        }

        private void btnSetTime_Click(object sender, EventArgs e)
        {
            SetHeadTime(dateTimePicker1.Value, cbUTC.Checked);
        }

        private void btnSetDST_Click(object sender, EventArgs e)
        {
            SetDSTString(tbDST.Text);
        }

        private void btnGetProperty_Click(object sender, EventArgs e)
        {
            int ret = 0;
            string strValue="";
            // The object and property names are passed as typed; the value box is then overwritten
            // with the result, even when the call fails.
            ret = mh1.GetFileProperty(tbObjectName.Text, tbPropertyName.Text, ref strValue);

            if (ret != 0)
                messageViewer1.InsertNewMessage(mh1.LastError, 0);

            tbPropertyValue.Text = strValue;

        }

        private void btnMark_Click(object sender, EventArgs e)
        {
            int ret = 0;
            MarkingHeadStructures.EndOfMark eom = new MarkingHeadStructures.EndOfMark();

            // GetIO refreshes the input and output checkboxes just before marking starts.
            GetIO();
            ret = mh1.Mark(ref eom);
            // Only a positive result counts as an error here; any other result logs the piece
            // number, mark count and total time from eom.
            if (ret > 0)
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
            else
                messageViewer1.InsertNewMessage("Mark: Piece " + eom.CurrentPiece.ToString() + " of " + eom.MarkCount.ToString() + " Time: " + eom.fTotalTime, 2);
        }

        private void btnAbort_Click(object sender, EventArgs e)
        {
             int ret = 0;
            MarkingHeadStructures.EndOfMark eom = new MarkingHeadStructures.EndOfMark();
            // The eom structure filled by the abort is not shown; only a positive result is
            // logged, as an error.
            ret = mh1.AbortMark(ref eom);

            if (ret > 0)
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
        }

        private void mh1_EOMEvent(object sender, MarkingHeadStructures.EOMEventArgs ea)
        {
            // A MarkStatus of 2 is logged as an aborted mark at level 1; every other status is
            // logged as a normal mark at level 2.
            if (ea.EOM.MarkStatus == 2)
                messageViewer1.InsertNewMessage("**ABORTED Mark**: Piece " + ea.EOM.CurrentPiece.ToString() + " of " + ea.EOM.MarkCount.ToString() + " Time: " + ea.EOM.fTotalTime, 1);
            else
                messageViewer1.InsertNewMessage("Mark: Piece " + ea.EOM.CurrentPiece.ToString() + " of " + ea.EOM.MarkCount.ToString() + " Time: " + ea.EOM.fTotalTime, 2); 
        }


        private void mh1_LogMessageEvent(object sender, MarkingHeadStructures.LogEventArgs ea)
        {
            // Messages from the head component are passed straight to the viewer at level 1.
            messageViewer1.InsertNewMessage(ea.LogMessage, 1);
        }

        private void btnSetProperty_Click(object sender, EventArgs e)
        {
            int ret = 0;
            // All three text boxes are sent as they are, and only a nonzero result is reported.
            ret = mh1.SetFileProperty(tbObjectName.Text, tbPropertyName.Text, tbPropertyValue.Text);

            if (ret != 0)
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
        }


        private void btnGetParameter_Click(object sender, EventArgs e)
        {
            string strValue = "";
            // The value box is updated only on success, as in GetHeadInfo.
            if (GetHeadParameter(tbParameterName.Text, ref strValue) == 0)
                tbParameterValue.Text = strValue;
        }

        private void btnSetParameter_Click(object sender, EventArgs e)
        {
            int ret = 0;
            ret = mh1.SetHeadParameter(tbParameterName.Text, tbParameterValue.Text);

            if (ret != 0)
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
        }


        private void btnHeadStats_Click(object sender, EventArgs e)
        {
            GetHeadStats();
        }


        /// <summary>
        /// Set Outputs for controller board.
        /// </summary>
        /// <param name="bits">Output Bits to set</param>
        private void SetOutputs(byte bits)
        {
            int ret = 0;
            
            // The byte sets all eight outputs at once, with bit i for cbOut i.
            ret = mh1.SetOutputs(bits);
            if (ret != 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
            }
        }


        /// <summary>
        /// goes into a pause loop until the DigitalEvent event is hit.
        /// </summary>
        /// <param name="bits">Change event</param>
        private void WaitDigital(MarkingHeadStructures.DigitalEvent bits)
        {
            int ret = 0;

            // The DigitalEvent carries the wanted bits, the mask and the timeout built by
            // GetDigitalEventData; a 0 result is logged as the event firing.
            ret = mh1.WaitOnDigitalInputs(bits);

            if (ret != 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
            }
            else
                messageViewer1.InsertNewMessage("WaitDigital Event Fired!", 1);
        }


        /// <summary>
        /// SetInputChangeEvent: Calls when the input bits have changed.
        /// </summary>
        /// <param name="mask">Bits to set</param>
        private void SetInputChangeEvent(byte mask)
        {
            int ret = 0;

            // Only the mask byte is passed, meaning the input boxes left Indeterminate.
            ret = mh1.SetInputChangeEvent(mask);

            if (ret != 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
            }
        }


        private ushort GetInputs()
        {
            int ret = 0;
            byte bits=0;

            byte bitmask=0x01;
            
            // On failure, bits is returned as the head left it and the checkboxes stay unchanged.
            ret = mh1.GetInputs(ref bits);
            if (ret != 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
                return bits;
            }

            // Example: bits 0x05 checks cbIn0 and cbIn2 and unchecks the rest. Setting Checked
            // also changes CheckState, which raises CheckStateChanged and sets the colour back to
            // Teal, and it clears any Indeterminate state.
            for (byte i = 0 ; i < 8 ; i++)
            {
                byte sb = (byte)(bitmask << i);
                if ((bits & sb) >= 1)
                    ((CheckBox)Inputs[i]).Checked = true;
                else
                    ((CheckBox)Inputs[i]).Checked = false;
            }

            // The byte is widened to ushort on return; both callers shown ignore the value.
            return bits;
        }

        private MarkingHeadStructures.InputOutput GetIO()
        {
            int ret = 0;
            byte bitmask = 0x01;
            byte bits;
            MarkingHeadStructures.InputOutput pInputOutput = new MarkingHeadStructures.InputOutput();
            
            ret = mh1.ReadIO(ref pInputOutput);
            if (ret != 0)
            {
                messageViewer1.InsertNewMessage(mh1.LastError, 0);
                return pInputOutput;
            }

            // One loop handles both sides, because input bit i and output bit i use the same mask.
            readingOutputs = true;
            for (byte i = 0 ; i < 8 ; i++)
            {
                bits = (byte)(bitmask << i);
                
                if ((pInputOutput.Inputs & bits) >= 1)
                    ((CheckBox)Inputs[i]).Checked = true;
                else
                    ((CheckBox)Inputs[i]).Checked = false;
                
                // The boxes only show the head's outputs here, so OutputChanged sends nothing back.
                if ((pInputOutput.Outputs & bits) >= 1)
                    ((CheckBox)Outputs[i]).Checked = true;
                else
                    ((CheckBox)Outputs[i]).Checked = false;
            }
            readingOutputs = false;
            return pInputOutput;
        }

        private void OutputChanged(object sender, EventArgs e)
        {
            // The byte is rebuilt from all eight boxes on every change, not just the sender, so
            // the head always gets the whole output state. Example: cbOut0 and cbOut3 checked
            // gives 0x09.
            byte Output = 0;
            byte bitmask = 0x01;

            if (readingOutputs)
                return;
            for (byte i = 0 ; i < 8 ; i++)
            {
                if (((CheckBox)Outputs[i]).Checked == true)
                    Output |= (byte)(bitmask << i);
                else
                    Output &= (byte)~(bitmask << i);
            }
            SetOutputs(Output);
        }


        private void btnGetInputs_Click(object sender, EventArgs e)
        {
            GetInputs();
        }

        private void btnGetIO_Click(object sender, EventArgs e)
        {
            GetIO();
        }

        /// <summary>
        /// Change color of the background when CheckState = Indeterminate
        /// </summary>
        /// <param name="sender">CheckBox "InX" control</param>
        /// <param name="e">EventArgs</param>
        private void CheckStateChanged(object sender, EventArgs e)
        {
            CheckBox cb = ((CheckBox)sender);
            
            // strip off the number
            string s1 = cb.Name.Remove(0, 4);
            // Example: the name "cbIn6" with its first four characters removed gives "6", so n is
            // 6 and Inputs[6] is the sender itself; this depends on the cbInN naming and the list
            // order.
            int n = Convert.ToInt32(s1);

            // Indeterminate boxes use LightSlateGray as their checked colour, so a masked bit
            // looks different from a set bit.
            if (((CheckBox)Inputs[n]).CheckState == CheckState.Indeterminate)
                ((CheckBox)Inputs[n]).FlatAppearance.CheckedBackColor = Color.LightSlateGray;
            else
                ((CheckBox)Inputs[n]).FlatAppearance.CheckedBackColor = Color.Teal;
        }


        /// <summary>
        /// Interpret the Checkbox data into a DigitalEvent structure object
        /// Use the ThreeState to set the Mask bits
        /// </summary>
        /// <returns></returns>
        private MarkingHeadStructures.DigitalEvent GetDigitalEventData(int timeout)
        {

            // For each input i, Checked sets bit i in Bits, Unchecked clears it, and Indeterminate
            // sets bit i in Mask instead. Example: cbIn0 Checked, cbIn1 Indeterminate and the rest
            // Unchecked give Bits 0x01 and Mask 0x02.
            MarkingHeadStructures.DigitalEvent DigitalEvent = new MarkingHeadStructures.DigitalEvent();
            byte bitmask;

            byte bitword = 0x01;
            DigitalEvent.Timeout = timeout;
            for (byte i = 0 ; i < 8 ; i++)
            {

                bitmask = (byte)(bitword << i);

                if (((CheckBox)Inputs[i]).CheckState == CheckState.Checked)
                    DigitalEvent.Bits |= bitmask;

                else if (((CheckBox)Inputs[i]).CheckState == CheckState.Unchecked)
                    DigitalEvent.Bits &= (byte)~(bitword << i);
                else
                    DigitalEvent.Mask |= bitmask;
            }
            return DigitalEvent;
        }


        /// <summary>
        /// Wrapper method for WaitDigital using the IO Control Checkboxes
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void btnSetWaitDigital_Click(object sender, EventArgs e)
        {
            // Uses the current input boxes as the wait pattern, with a timeout value of 5000.
            WaitDigital(GetDigitalEventData(5000));
        }

        /// <summary>
        /// Wrapper method for SetInputChangeEvent using the IO Control Checkboxes
        /// </summary>
        /// <param name="sender">Button</param>
        /// <param name="e">EventArgs</param>
        private void btnSetInputChange_Click(object sender, EventArgs e)
        {
            // A full DigitalEvent is built here, but only its Mask reaches the head; the Bits and
            // Timeout values are dropped.
            SetInputChangeEvent(GetDigitalEventData(5000).Mask);
        }

        private void mh1_InputChangeEvent(object sender, MarkingHeadStructures.InputChangeEventArgs ea)
        {
            // The event arguments are not read, so the log shows that an input changed but not
            // which one.
            messageViewer1.InsertNewMessage("Input Change Event Fired!", 1);
        }




    }
}
