using System;
using System.ComponentModel;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Wraps a ComboBox so that a new selection is first offered to SelectedIndex_Changing. A
    /// handler that sets Cancel makes the combo go back to Previous_SelectedIndex without raising
    /// SelectedIndex_Changed; otherwise SelectedIndex_Changed follows.
    /// </summary>
    class ComboBoxChanging
    {
        private ComboBox comboBox;
        /// <summary>
        /// True while the previous index is being restored, so that change is not offered again.
        /// </summary>
        private bool restoring = false;

        public event EventHandler SelectedIndex_Changed;
        public event CancelEventHandler SelectedIndex_Changing;

        /// <summary>
        /// The selection before the change being offered; -1 when nothing was selected.
        /// </summary>
        public int Previous_SelectedIndex { get; private set; }

        public ComboBoxChanging(ComboBox cb)
        {
            comboBox = cb;
            Previous_SelectedIndex = cb.SelectedIndex;
            cb.SelectedIndexChanged += new EventHandler(ComboBox_SelectedIndexChanged);
        }

        private void ComboBox_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (restoring)
            {
                return;
            }

            CancelEventArgs args = new CancelEventArgs();
            SelectedIndex_Changing?.Invoke(comboBox, args);
            // The old index can only come back while the combo still holds it (not after a refill
            // with fewer items).
            if (args.Cancel && Previous_SelectedIndex < comboBox.Items.Count)
            {
                restoring = true;
                try
                {
                    comboBox.SelectedIndex = Previous_SelectedIndex;
                }
                finally
                {
                    restoring = false;
                }
                return;
            }

            Previous_SelectedIndex = comboBox.SelectedIndex;
            SelectedIndex_Changed?.Invoke(comboBox, e);
        }
    }
}
