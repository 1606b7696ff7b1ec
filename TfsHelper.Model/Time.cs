/*
 * Stores one time record as plain get/set properties: its own id, a work item id, a meeting id,
 * and optional start and finish moments. No setter checks its value, so a Finish before Start is
 * kept as given.
 */
namespace TfsHelper.Model
{
    using System;

    public class Time
    {
        private int _timeId;
        private int _workitemId;
        private int _meetingId;
        private Nullable<DateTime> _start;
        private Nullable<DateTime> _finish;

        public virtual int TimeId
        {
            get { return _timeId; }
            set { _timeId = value; }
        }

        public virtual int WorkitemId
        {
            get { return _workitemId; }
            set { _workitemId = value; }
        }

        public virtual int MeetingId
        {
            get { return _meetingId; }
            set { _meetingId = value; }
        }

        /// <summary>
        /// Start and Finish are nullable, so a record can lack either moment, and a missing one
        /// reads back as null.
        /// </summary>
        public virtual Nullable<DateTime> Start
        {
            get { return _start; }
            set { _start = value; }
        }

        public virtual Nullable<DateTime> Finish
        {
            get { return _finish; }
            set { _finish = value; }
        }
    }
}
