/*
 * Checks the model's unit of work against a freshly built database: a full add, read-back and
 * delete, that queued changes are dropped unless they are saved, and that raw statements last only
 * once SaveChanges commits them.
 */
using System;
using System.Linq;
using Telerik.OpenAccess;
using Telerik.OpenAccess.Data.Common;
using TfsHelper.Model;
using Xunit;

namespace TfsHelper.Tests
{
    public class ModelTests
    {
        public ModelTests() => Database.Create();

        [Fact]
        public void UnitOfWorkAddsReadsBackAndDeletes()
        {
            var start = new DateTime(2026, 3, 4, 10, 0, 0);
            // TimeId is left at 0, so the insert lets the database choose it and writes it back,
            // as checked below.
            var time = new Time { WorkitemId = 7, Start = start, Finish = start.AddMinutes(90) };
            using (var model = new TfsModel())
            {
                ITfsModelUnitOfWork context = model;
                context.Add(new Workitem { WorkitemId = 7, Title = "Login", Estimated = 2.5 });
                // No Finish is set, so it is stored as NULL and reads back as null.
                context.Add(new Meeting { Title = "Daily", Start = start });
                context.Add(time);
                context.SaveChanges();
            }
            Assert.NotEqual(0, time.TimeId);

            using (var model = new TfsModel())
            {
                ITfsModelUnitOfWork context = model;
                var workitem = context.Workitems.Single();
                // Scope was never set, so it reads back as null.
                Assert.Equal(new object[] { 7, "Login", 2.5, null }, new object[] { workitem.WorkitemId, workitem.Title, workitem.Estimated, workitem.Scope });
                var meeting = context.Meetings.Single();
                Assert.Equal(start, meeting.Start);
                Assert.Null(meeting.Finish);
                var read = context.GetObjectByKey<Time>(new ObjectKey(typeof(Time).FullName, time.TimeId));
                // MeetingId was never set, so it reads back as 0.
                Assert.Equal(new object[] { 7, 0, start, start.AddMinutes(90) }, new object[] { read.WorkitemId, read.MeetingId, read.Start, read.Finish });
                Assert.Equal(time.TimeId, context.Time.Where(t => t.WorkitemId == 7).First().TimeId);

                // The delete waits for SaveChanges, after which the table is empty.
                context.Delete(read);
                context.SaveChanges();
                Assert.Empty(context.Time);
            }
        }

        [Fact]
        public void ChangesNotSavedAreDropped()
        {
            using (var context = new TfsModel())
            {
                // The first add is cleared before saving, and the second is never saved before the
                // context is disposed, so neither reaches the table.
                context.Add(new Workitem { WorkitemId = 1 });
                context.ClearChanges();
                context.SaveChanges();
                context.Add(new Workitem { WorkitemId = 2 });
            }
            using (var context = new TfsModel())
                Assert.Empty(context.Workitems);
        }

        [Fact]
        public void ExecuteNonQueryLastsOnlyAfterSaveChanges()
        {
            const string insert = "INSERT INTO Workitems (WorkitemId, Title) VALUES (@id, @title)";
            // The context is disposed without SaveChanges, so this insert is not kept.
            using (var context = new TfsModel())
                context.ExecuteNonQuery(insert, new OAParameter("@id", 1), new OAParameter("@title", "Lost"));
            using (var context = new TfsModel())
            {
                context.ExecuteNonQuery(insert, new OAParameter("@id", 2), new OAParameter("@title", "Kept"));
                context.SaveChanges();
            }
            using (var context = new TfsModel())
                Assert.Equal(new[] { "Kept" }, context.Workitems.Select(w => w.Title).ToArray());
        }
    }
}
