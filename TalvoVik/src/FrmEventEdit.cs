/*
 * Shows the non-empty notes of a series of time points in a three-column grid and writes edits
 * back into the shared note array, which has one slot per point. Column 0 holds the array index,
 * column 1 the point's time and column 2 the note. The array is changed in place by several paths:
 * import from a tab-separated file, grid edits, row deletion and form closing. After each change,
 * Import_Ready is raised so the subscriber can react, and FrmMainMed.bDirty is set whenever a note
 * is known to have changed.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Threading;

namespace TalvoVik
{
    public partial class FrmEventEdit : Form
    {
        private DateTime[] xVal;
        private double[] yVal;
        private string[] astrText;
        private bool mbMenuChecked;

        /// <summary>
        /// True from Load until FormClosing starts, so callers can tell whether the editor is open.
        /// </summary>
        internal bool MenuChecked
        {
            get { return mbMenuChecked; }
        }

        public event EventHandler Import_Ready;

        /// <summary>
        /// The three arrays are kept by reference, not copied, so edits to astrText are seen by the
        /// caller.
        /// </summary>
        public FrmEventEdit(DateTime[] x, double[] y, string[] t)
        {
            try
            {
                xVal = x;
                yVal = y;
                astrText = t;
                InitializeComponent();
                this.DialogResult = DialogResult.None;
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        
        private void FrmEventEdit_Load(object sender, EventArgs e)
        {
            try
            {
                mbMenuChecked = true;
                // With no time points there is nothing to list, so the grid stays empty.
                if (xVal == null) return;
                this.refresh();
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        private void mnuImport_Click(object sender, EventArgs e)
        {
            try
            {
                string line;
                char[] delimiters = new char[1];
                string[] split = new string[2];
                int index;
                int lelements = 0;
                DateTime dtDate; 
                
                if (this.dlgOpenImport.ShowDialog() != DialogResult.OK) return;
                if (this.dlgOpenImport.FileName == "") return;

                // Each line is split at its first tab: the date is before it, the note after it.
                delimiters[0] = Char.Parse("\t");
                // The index arithmetic below assumes evenly spaced points and at least two of
                // them.
                TimeSpan tsPeriode = xVal[1] - xVal[0];
                StreamReader FILE = new StreamReader(this.dlgOpenImport.FileName);

                while ((line = FILE.ReadLine()) != null)
                {
                    // A limit of two parts keeps any further tabs inside the note text.
                    split = line.Split(delimiters, 2);
                    try
                    {
                        // The date field carries no seconds, so ":00" is appended before parsing.
                        dtDate = DateTime.Parse(split[0] + ":00");
                    }
                    catch (Exception err)
                    {
                        // OK skips this line and goes on; Cancel stops the import. Notes assigned
                        // from earlier lines stay in the array, but the grid is not rebuilt.
                        if (MessageBox.Show(RM.Msg("InputFormatError", split[0], line.ToString()), "Import Error: " + err.Message, MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK) continue;
                        else { FILE.Close(); return; }
                    }
                                
                    // Integer division truncates, so the date maps to the next point after it.
                    // Example: with xVal[0]=08:00 and a 10-minute period, 08:25 gives 25/10=2,
                    // plus 1 makes 3, which is 08:30. checked makes an oversized quotient throw
                    // instead of wrapping.
                    index = checked((int)((dtDate.Ticks - xVal[0].Ticks) / tsPeriode.Ticks) + 1);
                    if (index < 1 || index >= xVal.Length)
                    {
                        if (MessageBox.Show(RM.Msg("DateOutOfRange", dtDate.ToString()), "Import error: Out of Range", MessageBoxButtons.OKCancel, MessageBoxIcon.Error) == DialogResult.OK) continue;
                        else { FILE.Close(); return; }
                    }
                    else
                    {
                        // A line with no tab stores an empty note rather than null, so the row
                        // still appears.
                        astrText[index] = split.Length > 1 ? split[1] : "";
                        lelements++;
                    }
                }

                // refresh only appends rows, so the old rows are removed first to avoid
                // duplicates.
                this.lstNotiz.Rows.Clear();
                this.refresh();

                FILE.Close();

                if (lelements > 0)
                    MessageBox.Show(RM.Msg("EventsImported", lelements.ToString()), "Import: OK", MessageBoxButtons.OK, MessageBoxIcon.Information);
                this.DialogResult = DialogResult.None;
                FrmMainMed.bDirty = true;
                Import_Ready(this, new EventArgs());

            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        private void mnuFileExit_Click(object sender, EventArgs e)
        {
            try
            {
                // Close runs FormClosing synchronously, before the DialogResult is set.
                this.Close();                   // FormClosing writes the rows back
                this.DialogResult = DialogResult.OK;
                Import_Ready(this, new EventArgs());
            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        private void FrmEventEdit_FormClosing(object sender, FormClosingEventArgs e)
        {
            try
            {
                e.Cancel = false;
                mbMenuChecked = false;

                // Column 0 holds the array index, column 2 the note text. Rows without an index
                // are not written back. The notes are the rows alone: Mono's grid removes a row
                // on Delete without UserDeletingRow, so a note without its row goes here.
                string[] before = (string[])astrText.Clone();
                // The array is rebuilt from scratch, so any slot without a grid row ends up null.
                Array.Clear(astrText, 0, astrText.Length);
                foreach (DataGridViewRow Zeile in lstNotiz.Rows)
                    if (Zeile.Cells[0].Value != null)
                        astrText[(int)Zeile.Cells[0].Value] = (string)Zeile.Cells[2].Value;
                // Comparing against the snapshot keeps an unchanged close from marking the data
                // dirty.
                if (!System.Linq.Enumerable.SequenceEqual(before, astrText))
                    FrmMainMed.bDirty = true;
                Import_Ready(this, null);

            }
            catch (Exception ex)
            {
                MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }

        /// <summary>
        /// Adds one row per non-null note, walking from the last index down so the latest points
        /// come first. It does not clear existing rows.
        /// </summary>
        internal void refresh()
        {
            try
            {
                DataGridViewRow DGrow;
                for (int i = xVal.Length-1; i >= 0; i--)
                    if (astrText[i] != null)
                    {
                        DGrow = new DataGridViewRow();
                        DGrow.CreateCells(this.lstNotiz);
                        DGrow.Cells[0].Value = i;
                        DGrow.Cells[1].Value = xVal[i];
                        DGrow.Cells[2].Value = astrText[i];
                        this.lstNotiz.Rows.Add(DGrow);

                    }

            }
            catch (Exception ex)
            { DebugHandler.Write("refresh3: " + ex.Message, ex); }
            // Repaints the form even when building the rows failed; such failures are logged
            // without a message box.
            this.Refresh();
        }

        /// <summary>
        /// Only rows without an index are handled here, which means rows the user has just typed.
        /// Existing rows are re-mapped in CellValidated.
        /// </summary>
        private void lstNotiz_RowValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                if (lstNotiz.Rows[e.RowIndex].Cells[0].Value == null)
                {
                    DateTime datum;
                    // The cell value is cast to string, so this path expects text typed into the
                    // cell.
                    if (DateTime.TryParse((string)lstNotiz.Rows[e.RowIndex].Cells[1].Value, out datum))
                    {
                        // Picks the first point strictly later than the typed time. If the time is
                        // after every point, the row gets no index and its note is not stored.
                        for (int i = 0; i < xVal.Length; i++)
                            if (datum < xVal[i])
                            {
                                lstNotiz.Rows[e.RowIndex].Cells[0].Value = i;
                                astrText[i] = (string)lstNotiz.Rows[e.RowIndex].Cells[2].Value;
                                FrmMainMed.bDirty = true;
                                break;
                            }
                        Import_Ready(this, null);
                    }
                    else if (lstNotiz.Rows[e.RowIndex].Cells[1].Value != null)
                        MessageBox.Show(RM.Msg("DateFormatError", Thread.CurrentThread.CurrentCulture.DateTimeFormat.FullDateTimePattern),
                        "TalvoVik Date Format Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                        
                }
            }
            catch (Exception ex)
            { MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        /// <summary>
        /// Only notifies the subscriber. The array is reconciled with the rows in FormClosing.
        /// </summary>
        private void lstNotiz_RowsRemoved(object sender, DataGridViewRowsRemovedEventArgs e)
        {
            Import_Ready(this, null);
        }

        private void lstNotiz_UserDeletingRow(object sender, DataGridViewRowCancelEventArgs e)
        {
            try
            {
                if (e.Row.Cells[0].Value != null)
                {
                    // Clears the note before the row disappears, so the array matches the grid at
                    // once.
                    astrText[(int)e.Row.Cells[0].Value] = null;
                    FrmMainMed.bDirty = true;
                    Import_Ready(this, null);
                }
            }
            catch (Exception ex)
            { MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

        private void lstNotiz_CellValidated(object sender, DataGridViewCellEventArgs e)
        {
            try
            {
                DateTime datum;
                // All rows are re-mapped after each edited cell. Each row goes to the first point
                // at or after its time, so 08:05 maps to index 1 as on add, and a row showing a
                // point's time stays on it. The note leaves the row's old point.
                foreach (DataGridViewRow Zeile in lstNotiz.Rows)
                    if (Zeile.Cells[1].Value != null && DateTime.TryParse(Zeile.Cells[1].Value.ToString(), out datum))
                        for (int i = 0; i < xVal.Length; i++)
                            if (datum <= xVal[i])
                            {
                                // Clears the old slot first, then writes the note into the new
                                // one. Each row is handled in grid order, so when two rows map to
                                // the same point, the later row's note wins.
                                if (Zeile.Cells[0].Value != null) astrText[(int)Zeile.Cells[0].Value] = null;
                                Zeile.Cells[0].Value = i;
                                astrText[i] = (string)Zeile.Cells[2].Value;
                                // Setting i past the end leaves the point search after the first
                                // match.
                                i = xVal.Length;
                            }
                Import_Ready(this, null);
                    
            }
            catch (Exception ex)
            { MessageBox.Show(RM.Msg("Error", DebugHandler.Write(ex)), " TalvoVik Error", MessageBoxButtons.OK, MessageBoxIcon.Error); }
        }

    }
}
