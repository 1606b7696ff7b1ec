/*
 * Seeds the database from the command line and echoes what it holds. Everything is queued on one
 * model through its unit-of-work interface and written by a single SaveChanges, and only after
 * that are the three sets read, so the new rows are among those printed.
 */
using System;
using TfsHelper.Model;

namespace TfsHelper.Examples
{
    /// <summary>
    /// AddWorkitem.exe workitemId title: stores the work item, a meeting and two time entries of
    /// today through the unit of work, then prints what the three sets hold.
    /// </summary>
    static class Program
    {
        static void Main(string[] args)
        {
            // A missing argument or a non-numeric id throws here, before any model is opened.
            int workitemId = int.Parse(args[0]);
            DateTime today = DateTime.Today;

            using (var model = new TfsModel())
            {
                ITfsModelUnitOfWork context = model;
                context.Add(new Workitem { WorkitemId = workitemId, Title = args[1] });
                // 9.25 hours past midnight is 09:15, so the meeting lasts 15 minutes; it is tied
                // to no work item.
                context.Add(new Meeting { Title = "Daily", Place = "Team room", Start = today.AddHours(9), Finish = today.AddHours(9.25) });
                context.Add(new Time { WorkitemId = workitemId, Start = today.AddHours(10), Finish = today.AddHours(11).AddMinutes(38) });
                context.Add(new Time { WorkitemId = workitemId, Start = today.AddHours(13), Finish = today.AddHours(13).AddMinutes(53) });
                context.SaveChanges();

                foreach (var workitem in context.Workitems)
                    Console.WriteLine("Workitem {0}: {1}", workitem.WorkitemId, workitem.Title);
                foreach (var meeting in context.Meetings)
                    Console.WriteLine("Meeting {0}: {1} at {2}, {3} - {4}", meeting.MeetingId, meeting.Title, meeting.Place, meeting.Start, meeting.Finish);
                foreach (var time in context.Time)
                    Console.WriteLine("Time {0}: workitem {1}, {2} - {3}", time.TimeId, time.WorkitemId, time.Start, time.Finish);
            }
        }
    }
}
