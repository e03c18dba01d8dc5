/*
 * REPLACEMENT for the marking head's control library (outside code that can't be had here),
 * written for this example from its callers; it is not the maker's code.
 * FilestoreControl lists the files that the attached head holds.
 */
using System.Windows.Forms;

namespace ModbusMarkingHeadCtrl
{
    public class FilestoreControl : UserControl
    {
        private ListBox lbFiles;
        private ModbusHead head;

        public FilestoreControl()
        {
            lbFiles = new ListBox();
            lbFiles.Name = "lbFiles";
            lbFiles.Dock = DockStyle.Fill;
            lbFiles.IntegralHeight = false;
            Controls.Add(lbFiles);
        }

        public void AttachMarkingHead(ModbusHead head)
        {
            this.head = head;
        }

        /// <summary>
        /// Reads the file list from the head; the view is left empty when that fails.
        /// </summary>
        public void RefreshFilestoreView()
        {
            string[] files = null;
            lbFiles.Items.Clear();
            if (head != null && head.GetFileList(ref files) == 0)
                lbFiles.Items.AddRange(files);
        }
    }
}
