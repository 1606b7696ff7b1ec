/*
 * Shows the time entries of one work item inside a date range, with each entry's duration and a
 * quarter-hour decimal form of it, and writes edited start and finish times back to the database.
 * ShowDetail stores the work item id, resets both date pickers to today, loads the grid and opens
 * the form modally. Binding the grid fires DataBindingComplete, which fills the two computed
 * columns and the total. Editing a cell enables saving, and a successful save sets ChangedData for
 * the caller to read once the dialog closes.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using TfsHelper.Model;

namespace TfsHelper.WinFrontEnd
{
    public partial class frmDetails : ComponentFactory.Krypton.Toolkit.KryptonForm
    {
        BindingSource source = new BindingSource();
        
        public frmDetails()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Kept so the Filter button can reload the same work item.
        /// </summary>
        int workitemId;
        /// <summary>
        /// Running sum for one binding pass; it is reset to zero at the end of each pass so reloads
        /// do not add up.
        /// </summary>
        long totalTicks;
        public bool ChangedData { get; set; }

        private void gridTimes_DataBindingComplete(object sender, DataGridViewBindingCompleteEventArgs e)
        {
            foreach (DataGridViewRow r in gridTimes.Rows)
            {
                // Rows with no Finish are left out of the durations and the total.
                if (r.Cells[4].Value != null)
                {
                    var t = (DateTime)r.Cells[4].Value - (DateTime)r.Cells[3].Value;
                    totalTicks += t.Ticks;

                    r.Cells[5].Value = t.ToString(@"hh\:mm");

                    // Rounds the minute part to the nearest quarter hour as hundredths, e.g. 37
                    // min gives 61.7, /25 is 2.47, rounds to 2, so ".50"; 53 min rounds to 100.
                    int minutes = t.Minutes;
                    var div = minutes / 60.0 * 100;
                    minutes = Convert.ToInt32(Math.Round(div / 25, MidpointRounding.ToEven) * 25);

                    // A round-up to a full hour carries into the hour part, e.g. 1h53m shows
                    // "02.00".
                    if(minutes == 100)
                    {
                        r.Cells[6].Value = (t.Hours + 1).ToString().PadLeft(2, '0') + ".00";
                    }
                    else
                        r.Cells[6].Value = t.Hours.ToString().PadLeft(2, '0') + "." + minutes.ToString().PadLeft(2, '0');    
                }
            }

            gridTimes.Columns[0].Visible = false;

            // Whole hours come from the tick count, so totals over 24 hours stay in hours, e.g.
            // 26h05m shows "TOTAL: 26:05".
            lblTotalTime.Text = "TOTAL: " + (totalTicks / TimeSpan.TicksPerHour).ToString().PadLeft(2, '0') + new TimeSpan(totalTicks).ToString(@"\:mm");
            totalTicks = 0;
        }

        private void btnFilter_Click(object sender, EventArgs e)
        {
            // Clears the binding first so that LoadGrid's reassignment of the same source is a
            // change and the grid binds again.
            gridTimes.DataSource = null;
            LoadGrid(workitemId);
        }

        public void ShowDetail(int workitemId, string title)
        {
            lblTitle.Text = title;
            dtpFrom.Value = DateTime.Today;
            dtpTo.Value = DateTime.Today;
            this.workitemId = workitemId;
            ChangedData = false;

            LoadGrid(workitemId);
            this.ShowDialog();
        }

		void LoadGrid(int workitemId)
		{
			using (TfsModel context = new TfsModel())
			{
				// The upper bound is 23:59:59 of dtpTo's day, so entries starting on the "To" day
				// are included.
				var time = from t in context.Time
						   where t.WorkitemId == workitemId && t.Start >= dtpFrom.Value && t.Start <= dtpTo.Value.AddDays(1).AddSeconds(-1)
						   select t;

				// The query runs while the context is still open inside the using block.
				source.DataSource = time;
				gridTimes.DataSource = source;
			}
		}

        private void frmDetails_Load(object sender, EventArgs e)
        {

        }

        private void gridTimes_CellEndEdit(object sender, DataGridViewCellEventArgs e)
        {
            btnSaveChanges.Enabled = true;
        }

        private void btnSaveChanges_Click(object sender, EventArgs e)
        {
            using (TfsModel context = new TfsModel())
            {
                try
                {
                    foreach (DataGridViewRow row in gridTimes.Rows)
                    {
                        string sql = "UPDATE Times SET Start = @start, Finish = @finish WHERE TimeId = @id";
                        // Cell 3 is Start, cell 4 is Finish (empty becomes a database null) and
                        // cell 0 is the hidden TimeId that picks the row.
                        context.ExecuteNonQuery(sql,
                                                            new Telerik.OpenAccess.Data.Common.OAParameter("@start", Convert.ToDateTime(row.Cells[3].Value)), 
                                                            new Telerik.OpenAccess.Data.Common.OAParameter("@finish", row.Cells[4].Value ?? DBNull.Value),
                                                            new Telerik.OpenAccess.Data.Common.OAParameter("@id", Convert.ToInt32(row.Cells[0].Value)));
                    }

                    context.SaveChanges();
                }
                catch (Exception ex)
                {
                    ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("There was an error trying to update the information.\n" + ex, "Error", MessageBoxButtons.OK, MessageBoxIcon.Warning);    
                    // On failure the save button stays enabled and ChangedData keeps its value, so
                    // the user can try again.
                    return;
                }
            }

            ComponentFactory.Krypton.Toolkit.KryptonMessageBox.Show("The information was saved correctly", "Save", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);   

            btnSaveChanges.Enabled = false;
            ChangedData = true;
        }
    }
}
