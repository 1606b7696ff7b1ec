using System;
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

        /// <summary>Shows work item 1's dialog as the program does, acts once it is shown, then closes it.</summary>
        static void ShowDetail(Action<frmDetails> act)
        {
            var form = new frmDetails();
            Exception failure = null;
            form.Shown += (sender, e) =>
            {
                try { act(form); }
                catch (Exception ex) { failure = ex; }
                form.Close();
            };
            form.ShowDetail(1, "Login");
            if (failure != null)
                ExceptionDispatchInfo.Capture(failure).Throw();
        }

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

        [Fact]
        public void ShowsTodaysEntriesOfTheWorkitemWithTheirTimes()
        {
            ShowDetail(form =>
            {
                Assert.Equal("Login", form.Controls["lblTitle"].Text);
                string today = Today.ToString("MM-dd");
                Assert.Equal(new[] { today + " 01:38 01.75", today + " 01:53 02.00", today }, Rows(form));
                Assert.Equal("TOTAL: 03:31", Total(form));
            });
        }

        [Fact]
        public void FilterShowsTheChosenRangeWithItsOwnTotal()
        {
            ShowDetail(form =>
            {
                Filter(form, OtherDay.AddDays(1), OtherDay.AddDays(1));
                Assert.Empty(Rows(form));
                Assert.Equal("TOTAL: 00:00", Total(form));

                Filter(form, OtherDay, Today);
                string today = Today.ToString("MM-dd");
                Assert.Equal(new[] { today + " 01:38 01.75", today + " 01:53 02.00", today, OtherDay.ToString("MM-dd") + " 00:20 00.25" }, Rows(form));
                Assert.Equal("TOTAL: 03:51", Total(form));
            });
        }
    }
}
