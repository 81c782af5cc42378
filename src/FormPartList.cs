using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// Editor of the custom part number list (opened from Settings): for the model chosen at the
    /// top, a grid of part numbers with the output current each stands for. Save writes the model's
    /// parts into MainForm.OTPartList and the list to MainForm.OTCustomPartFileName.
    /// </summary>
    public partial class FormPartList : Form
    {
        MainForm formMain;
        /// <summary>
        /// The models a part list can be kept for: every model but ID 0 (no driver chosen).
        /// </summary>
        private List<OTModel> models;
        private int modelIndex = -1;
        /// <summary>
        /// The grid differs from the saved list.
        /// </summary>
        private bool changed;

        public FormPartList(MainForm owner)
        {
            InitializeComponent();
            formMain = owner;
            Text = StringRes.FormPartList_Title;
            ColumnPartNumber.HeaderText = StringRes.Grid_PartNumber;
            ColumnCurrent.HeaderText = StringRes.Grid_Current;
            btnSave.Text = StringRes.Save;
            btnClose.Text = StringRes.Close;

            models = formMain.OTList.Items.Where(m => m.IDValue != 0).ToList();
            foreach (OTModel model in models)
            {
                comboBoxModel.Items.Add(model.Name);
            }
            // The selected model comes first; with no model chosen, the first one.
            if (models.Count > 0)
                comboBoxModel.SelectedIndex = Math.Max(0, models.IndexOf(formMain.OTSelected));
        }

        /// <summary>
        /// True once the part list file has been saved.
        /// </summary>
        public bool Saved { get; private set; }

        /// <summary>
        /// Checks one cell's text: a part number must not be empty, a current must be a whole number
        /// within the model's CurrentMin..CurrentMax. Returns the message to show, or null when valid.
        /// </summary>
        private string CheckCell(int column, string text)
        {
            if (column == ColumnPartNumber.Index)
                return string.IsNullOrWhiteSpace(text) ? StringRes.Tip_NoEmptyPartNumbers : null;

            if (string.IsNullOrWhiteSpace(text))
                return StringRes.Tip_NoEmtpyValues;

            OTModel model = models[modelIndex];
            int current;
            if (!int.TryParse(text.Trim(), out current) || current < model.CurrentMin || current > model.CurrentMax)
                return string.Format(StringRes.Tip_ValueBetweenMinMax, model.CurrentMin, model.CurrentMax);
            return null;
        }

        private void FillGrid()
        {
            dataGridViewParts.Rows.Clear();
            OTCustomPart part = formMain.OTPartList.Items.Find(p => p.ID == models[modelIndex].IDValue);
            if (part != null)
            {
                for (int i = 0; i < part.PartNumbers.Count; i++)
                {
                    dataGridViewParts.Rows.Add(part.PartNumbers[i], part.Currents[i].ToString());
                }
            }
            changed = false;
        }

        /// <summary>
        /// Puts the grid's rows in place of the model's parts in the part list and saves the list file.
        /// An invalid cell is marked and nothing is saved; a failed save is reported. Returns true when
        /// saved.
        /// </summary>
        private bool SaveParts()
        {
            if (!dataGridViewParts.EndEdit())
                return false;

            OTCustomPart part = new OTCustomPart();
            part.ID = models[modelIndex].IDValue;
            foreach (DataGridViewRow row in dataGridViewParts.Rows)
            {
                if (row.IsNewRow)
                    continue;
                foreach (DataGridViewCell cell in row.Cells)
                {
                    row.ErrorText = CheckCell(cell.ColumnIndex, Convert.ToString(cell.Value)) ?? "";
                    if (row.ErrorText != "")
                    {
                        dataGridViewParts.CurrentCell = cell;
                        return false;
                    }
                }
                part.PartNumbers.Add(Convert.ToString(row.Cells[ColumnPartNumber.Index].Value).Trim());
                part.Currents.Add(int.Parse(Convert.ToString(row.Cells[ColumnCurrent.Index].Value).Trim()));
            }

            // A model left without parts is dropped from the list.
            formMain.OTPartList.Items.RemoveAll(p => p.ID == part.ID);
            if (part.PartNumbers.Count > 0)
                formMain.OTPartList.Items.Add(part);

            if (!formMain.OTPartList.SaveToXMLFile(formMain.OTCustomPartFileName))
            {
                MessageBox.Show(StringRes.Msg_PartListSaveError + " " + formMain.OTCustomPartFileName, StringRes.String_ProgramName, MessageBoxButtons.OK, MessageBoxIcon.Error);
                return false;
            }
            changed = false;
            Saved = true;
            return true;
        }

        private void comboBoxModel_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (comboBoxModel.SelectedIndex == modelIndex)
                return;

            // Unsaved changes of the previous model are saved or dropped; a failed save stays on it.
            if (changed && MessageBox.Show(StringRes.Msg_PartChangedAskSave, StringRes.String_ProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes
                && !SaveParts())
            {
                comboBoxModel.SelectedIndex = modelIndex;
                return;
            }
            modelIndex = comboBoxModel.SelectedIndex;
            FillGrid();
        }

        private void dataGridViewParts_CellValidating(object sender, DataGridViewCellValidatingEventArgs e)
        {
            // Leaving the empty new row is always allowed.
            if (dataGridViewParts.Rows[e.RowIndex].IsNewRow)
                return;
            dataGridViewParts.Rows[e.RowIndex].ErrorText = CheckCell(e.ColumnIndex, Convert.ToString(e.FormattedValue)) ?? "";
            e.Cancel = dataGridViewParts.Rows[e.RowIndex].ErrorText != "";
        }

        private void dataGridViewParts_CellValueChanged(object sender, DataGridViewCellEventArgs e)
        {
            changed = true;
        }

        private void dataGridViewParts_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Delete || dataGridViewParts.SelectedRows.Count == 0)
                return;

            e.Handled = true;
            if (MessageBox.Show(StringRes.Msg_DeleteRows, StringRes.String_ProgramName, MessageBoxButtons.YesNo, MessageBoxIcon.Question) != DialogResult.Yes)
                return;
            foreach (DataGridViewRow row in dataGridViewParts.SelectedRows.Cast<DataGridViewRow>().ToList())
            {
                if (!row.IsNewRow)
                    dataGridViewParts.Rows.Remove(row);
            }
            changed = true;
        }

        private void btnSave_Click(object sender, EventArgs e)
        {
            SaveParts();
        }

        private void FormPartList_FormClosing(object sender, FormClosingEventArgs e)
        {
            if (!changed)
                return;

            switch (MessageBox.Show(StringRes.Msg_PartChangedAskSave, StringRes.String_ProgramName, MessageBoxButtons.YesNoCancel, MessageBoxIcon.Question))
            {
                case DialogResult.Yes:
                    e.Cancel = !SaveParts();
                    break;
                case DialogResult.Cancel:
                    e.Cancel = true;
                    break;
            }
        }
    }
}
