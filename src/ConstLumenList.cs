using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;

namespace OTProgramTool
{
    /// <summary>
    /// One change point of the constant-lumen table: from kHours on, the driver gives Percent of
    /// the set current.
    /// </summary>
    public class ConstLumen
    {
        public int kHours;
        public int Percent;

        public ConstLumen(int kHours, int percent)
        {
            this.kHours = kHours;
            this.Percent = percent;
        }
    }

    /// <summary>
    /// The constant-lumen table behind the edit grid, kept in kHours order. The first point is
    /// always at 0 kHours. In the profile the points are followed by ConstLumenEndkHours (255)
    /// entries that end the table; the grid adds points only while one such entry still fits.
    /// </summary>
    public class ConstLumenList
    {
        public List<ConstLumen> Items = new List<ConstLumen>();

        /// <summary>
        /// True while FillDataGrid writes the grid, so the grid's validation is skipped.
        /// </summary>
        public bool FillingGrid { get; private set; }

        public bool kHoursExist(int kHours)
        {
            return Items.Any(it => it.kHours == kHours);
        }

        /// <summary>
        /// Adds a point at kHours with the percent in force just before it, so the curve does not
        /// change until the user edits the new percent.
        /// </summary>
        public void Add(int kHours)
        {
            ConstLumen before = Items.Where(it => it.kHours < kHours).OrderBy(it => it.kHours).LastOrDefault();
            Items.Add(new ConstLumen(kHours, before != null ? before.Percent : 100));
            Sort();
        }

        private void Sort()
        {
            Items.Sort((a, b) => a.kHours.CompareTo(b.kHours));
        }

        #region Profile

        /// <summary>
        /// Writes the points in kHours order, then fills the remaining slots with the 255 end
        /// marker carrying the last percent.
        /// </summary>
        public void UpdateToProfile(OTConfigProfile p)
        {
            Sort();
            p.ConstLumenkHours = new int[OTConfigProfile.ConstLumenTableSize];
            p.ConstLumenPercent = new int[OTConfigProfile.ConstLumenTableSize];
            for (int i = 0; i < OTConfigProfile.ConstLumenTableSize; i++)
            {
                if (i < Items.Count)
                {
                    p.ConstLumenkHours[i] = Items[i].kHours;
                    p.ConstLumenPercent[i] = Items[i].Percent;
                }
                else
                {
                    p.ConstLumenkHours[i] = OTConfigProfile.ConstLumenEndkHours;
                    p.ConstLumenPercent[i] = Items.Count > 0 ? Items[Items.Count - 1].Percent : 100;
                }
            }
        }

        /// <summary>
        /// Reads the points up to the 255 end marker. A repeated kHours is dropped; an empty table
        /// becomes the single point 0 kHours at 100 %.
        /// </summary>
        public void UpdateFromProfile(OTConfigProfile p)
        {
            Items.Clear();
            for (int i = 0; i < p.ConstLumenkHours.Length && i < p.ConstLumenPercent.Length; i++)
            {
                if (p.ConstLumenkHours[i] >= OTConfigProfile.ConstLumenEndkHours)
                {
                    break;
                }
                if (!kHoursExist(p.ConstLumenkHours[i]))
                {
                    Items.Add(new ConstLumen(p.ConstLumenkHours[i], p.ConstLumenPercent[i]));
                }
            }
            if (Items.Count == 0)
            {
                Items.Add(new ConstLumen(OTConfigProfile.ConstLumenMinkHours, 100));
            }
            Sort();
        }

        #endregion

        #region Grid

        /// <summary>
        /// Row 0 = percent, row 1 = kHours, one column per point plus a trailing column whose
        /// kHours cell adds a new point. The first point's kHours and the unused cells are
        /// read-only and grey.
        /// </summary>
        public void FillDataGrid(DataGridView grid)
        {
            FillingGrid = true;
            try
            {
                Sort();
                grid.Rows[0].ReadOnly = false;
                grid.Rows[1].ReadOnly = false;
                for (int col = 0; col < grid.ColumnCount; col++)
                {
                    DataGridViewCell percentCell = grid.Rows[0].Cells[col];
                    DataGridViewCell kHoursCell = grid.Rows[1].Cells[col];
                    bool item = col < Items.Count;
                    bool newColumn = col == Items.Count && Items.Count < OTConfigProfile.ConstLumenTableSize - 1;

                    percentCell.Value = item ? (object)Items[col].Percent : null;
                    kHoursCell.Value = item ? (object)Items[col].kHours : null;

                    percentCell.ReadOnly = !item;
                    kHoursCell.ReadOnly = !(newColumn || (item && col > 0));
                    percentCell.Style.BackColor = percentCell.ReadOnly ? Color.LightGray : SystemColors.Window;
                    kHoursCell.Style.BackColor = kHoursCell.ReadOnly ? Color.LightGray : SystemColors.Window;
                }
            }
            finally
            {
                FillingGrid = false;
            }
        }

        #endregion
    }
}
