using System;

namespace TfsHelper.Model.DTOs
{
    /// <summary>
    /// Carries one work item's time total for comparison reports, with the local total and the
    /// server total side by side.
    /// </summary>
    public class DTOTime
    {

        public int WorkitemId { get; set; }

        public TimeSpan Time { get; set; }

        /// <summary>
        /// za donosenje podakat od TFS za delta izvestai
        /// </summary>
        public double TFSTime { get; set; }


    }
}
