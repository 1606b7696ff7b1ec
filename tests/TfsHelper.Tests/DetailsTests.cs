/*
 * Drives the details dialog against a freshly built database. The constructor seeds time entries,
 * ShowDetail opens work item 1's dialog and runs a test's checks from its Shown handler, and a
 * timer closes every other form that appears, such as a message box, keeping its caption. Helpers
 * find controls by name and grid cells by column index, so renaming those controls or reordering
 * the columns breaks these tests.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.ExceptionServices;
using System.Windows.Forms;
using TfsHelper.Model;
using TfsHelper.WinFrontEnd;
using Xunit;

namespace TfsHelper.Tests
{
    public class DetailsTests
    {
        static readonly DateTime Today = DateTime.Today;
        static readonly DateTime OtherDay = DateTime.Today.AddDays(-3);

        /// <summary>
        /// Work item 1 gets today 08:00-09:38 (1:38), 10:00-11:53 (1:53) and an open entry from
        /// 14:00, plus 08:00-08:20 three days back; work item 2's hour must stay out of its dialog.
        /// </summary>
        public DetailsTests()
        {
            Database.Create();
            using (var context = new TfsModel())
            {
                context.Add(new Time { WorkitemId = 1, Start = Today.AddHours(8), Finish = Today.AddHours(9).AddMinutes(38) });
                context.Add(new Time { WorkitemId = 1, Start = Today.AddHours(10), Finish = Today.AddHours(11).AddMinutes(53) });
                context.Add(new Time { WorkitemId = 1, Start = Today.AddHours(14) });
                context.Add(new Time { WorkitemId = 2, Start = Today.AddHours(8), Finish = Today.AddHours(9) });
                context.Add(new Time { WorkitemId = 1, Start = OtherDay.AddHours(8), Finish = OtherDay.AddHours(8).AddMinutes(20) });
                context.SaveChanges();
            }
        }

        /// <summary>Captions of the message boxes shown, each closed as it opens.</summary>
        readonly List<string> messages = new List<string>();

        /// <summary>Shows work item 1's dialog as the program does, acts once it is shown, then closes it.</summary>
        void ShowDetail(Action<frmDetails> act)
        {
            var form = new frmDetails();
            Exception failure = null;
            // A message box is modal, so without this timer closing it the checks would wait
            // forever; its ticks run inside the dialog's message loop.
            var answer = new Timer { Interval = 100 };
            answer.Tick += (sender, e) =>
            {
                // Copied with ToList, because closing a form removes it from OpenForms while the
                // loop is walking it.
                foreach (var box in Application.OpenForms.Cast<Form>().Where(f => f != form).ToList())
                {
                    messages.Add(box.Text);
                    box.Close();
                }
            };
            answer.Start();
            form.Shown += (sender, e) =>
            {
                // Caught so the dialog still closes and the failure is rethrown, with its original
                // stack trace, after ShowDetail returns.
                try { act(form); }
                catch (Exception ex) { failure = ex; }
                form.Close();
            };
            form.ShowDetail(1, "Login");
            answer.Dispose();
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

        /// <summary>
        /// The Controls indexer searches only the form's direct children and gives null for a name
        /// it does not find.
        /// </summary>
        static DataGridView Grid(frmDetails form) => (DataGridView)form.Controls["gridTimes"];

        /// <summary>Each row's Start date, Time and TFS Time.</summary>
        static string[] Rows(frmDetails form) =>
            Grid(form).Rows.Cast<DataGridViewRow>()
                .Select(r => $"{r.Cells[3].Value:MM-dd} {r.Cells[5].Value} {r.Cells[6].Value}".TrimEnd()).ToArray();

        static string Total(frmDetails form) => form.Controls["lblTotalTime"].Text;

        static void Filter(frmDetails form, DateTime from, DateTime to)
        {
            ((DateTimePicker)form.Controls["dtpFrom"]).Value = from;
            ((DateTimePicker)form.Controls["dtpTo"]).Value = to;
            ((Button)form.Controls["btnFilter"]).PerformClick();
        }

        /// <summary>Types a Finish into the grid as a user does, in the column's format.</summary>
        static void EditFinish(frmDetails form, int row, DateTime finish)
        {
            var grid = Grid(form);
            grid.CurrentCell = grid.Rows[row].Cells[4];
            grid.BeginEdit(true);
            // BeginEdit(true) selects the cell's text, so this replaces it; EndEdit then commits
            // it as the new Finish.
            grid.EditingControl.Text = finish.ToString("MM/dd/yyyy hh:mm tt");
            grid.EndEdit();
        }

        static Button SaveChanges(frmDetails form) => (Button)form.Controls["btnSaveChanges"];

        [Fact]
        public void ShowsTodaysEntriesOfTheWorkitemWithTheirTimes()
        {
            ShowDetail(form =>
            {
                Assert.Equal("Login", form.Controls["lblTitle"].Text);
                string today = Today.ToString("MM-dd");
                // Durations of 1:38 and 1:53 show TFS Time 01.75 and 02.00. The open entry adds
                // nothing, so the total is 03:31.
                Assert.Equal(new[] { today + " 01:38 01.75", today + " 01:53 02.00", today }, Rows(form));
                Assert.Equal("TOTAL: 03:31", Total(form));
            });
        }

        [Fact]
        public void FilterShowsTheChosenRangeWithItsOwnTotal()
        {
            using (var context = new TfsModel())
            {
                context.Add(new Time { WorkitemId = 1, Start = OtherDay.AddDays(-2), Finish = OtherDay.AddDays(-2).AddHours(12) });
                context.Add(new Time { WorkitemId = 1, Start = OtherDay.AddDays(-1), Finish = OtherDay.AddDays(-1).AddHours(13) });
                context.SaveChanges();
            }
            ShowDetail(form =>
            {
                Filter(form, OtherDay.AddDays(1), OtherDay.AddDays(1));
                Assert.Empty(Rows(form));
                Assert.Equal("TOTAL: 00:00", Total(form));

                Filter(form, OtherDay, Today);
                string today = Today.ToString("MM-dd");
                // The earlier day's 0:20 entry (00.25) joins the range: 3:31 + 0:20 = 03:51.
                Assert.Equal(new[] { today + " 01:38 01.75", today + " 01:53 02.00", today, OtherDay.ToString("MM-dd") + " 00:20 00.25" }, Rows(form));
                Assert.Equal("TOTAL: 03:51", Total(form));

                Filter(form, OtherDay.AddDays(-2), OtherDay.AddDays(-1));
                // Entries of 12 and 13 hours add up to 25:00; the total does not wrap at a day.
                Assert.Equal("TOTAL: 25:00", Total(form));
            });
        }
    
        [Fact]
        public void SaveChangesWritesTheEditedFinish()
        {
            ShowDetail(form =>
            {
                EditFinish(form, 0, Today.AddHours(12).AddMinutes(15));
                SaveChanges(form).PerformClick();
                Assert.Equal(new[] { "Save" }, messages);
                Assert.True(form.ChangedData);
                Assert.False(SaveChanges(form).Enabled);

                // Row 0, the 08:00 entry, now ends at 12:15 and lasts 4:15 (04.25), so the total
                // is 4:15 + 1:53 = 06:08.
                Filter(form, Today, Today);
                string today = Today.ToString("MM-dd");
                Assert.Equal(new[] { today + " 04:15 04.25", today + " 01:53 02.00", today }, Rows(form));
                Assert.Equal("TOTAL: 06:08", Total(form));
            });
            using (var context = new TfsModel())
                Assert.Equal(Today.AddHours(12).AddMinutes(15), context.Time.First().Finish);
        }

        [Fact]
        public void SaveChangesRefusedShowsTheErrorAndMarksNothingSaved()
        {
            ShowDetail(form =>
            {
                using (var context = new TfsModel())
                {
                    // The table is dropped, and the drop is committed, from another context while
                    // the dialog is open, so the dialog's save then fails.
                    context.ExecuteNonQuery("DROP TABLE Times");
                    context.SaveChanges();
                }
                EditFinish(form, 0, Today.AddHours(12));
                SaveChanges(form).PerformClick();
                // The failure shows one box captioned Error, leaves the save button enabled and
                // reports no changed data.
                Assert.Equal(new[] { "Error" }, messages);
                Assert.False(form.ChangedData);
                Assert.True(SaveChanges(form).Enabled);
            });
        }
    }
}
