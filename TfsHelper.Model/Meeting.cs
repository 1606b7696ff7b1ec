/*
 * Holds one meeting's key, title, place and optional start and finish times, queried through the
 * ORM context's Meetings set.
 */
using System;


namespace TfsHelper.Model
{
    public partial class Meeting
    {
        public virtual int MeetingId { get; set; }
        public virtual string Title { get; set; }
        public virtual string Place { get; set; }
        public virtual System.Nullable<System.DateTime> Start { get; set; }
        public virtual System.Nullable<System.DateTime> Finish { get; set; }
    }
}
