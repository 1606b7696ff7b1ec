/*
 * Defines a work item record whose values sit in plain fields behind virtual get/set properties,
 * and a unit-of-work contract, extending the Telerik OpenAccess IUnitOfWork, that exposes work
 * items, meetings and time entries as IQueryable sets for LINQ queries. The setters do no checks,
 * so any value, including null strings, is stored as given.
 */
using System;
using System.Linq;
using Telerik.OpenAccess;
using Telerik.OpenAccess.Metadata;

namespace TfsHelper.Model
{
    #region Workitem

    public class Workitem
    {
        private int _workitemId;
        private string _title;
        /// <summary>
        /// Nullable, so a work item can have no estimate at all, which is distinct from an estimate
        /// of zero.
        /// </summary>
        private System.Nullable<double> _estimated;
        private string _subtype;
        private string _scope;
        private string _iterationPath;

        public virtual int WorkitemId
        {
            get { return this._workitemId; }
            set { this._workitemId = value; }
        }
        
        public virtual string Title
        {
            get { return this._title; }
            set { this._title = value; }
        }
        
        public virtual System.Nullable<double> Estimated
        {
            get { return this._estimated; }
            set { this._estimated = value; }
        }
        
        public virtual string Subtype
        {
            get { return this._subtype; }
            set { this._subtype = value; }
        }
        
        public virtual string Scope
        {
            get { return this._scope; }
            set { this._scope = value; }
        }
        
        public virtual string IterationPath
        {
            get { return this._iterationPath; }
            set { this._iterationPath = value; }
        }
        
    }

    #endregion

    #region ITfsModelUnitOfWork
    public interface ITfsModelUnitOfWork : IUnitOfWork
    {
        /// <summary>
        /// Returns a query rather than loaded data, so LINQ filters added by callers stay deferred
        /// until the result is enumerated.
        /// </summary>
        IQueryable<Workitem> Workitems { get; }
        
        IQueryable<Meeting> Meetings { get; }
        
        IQueryable<Time> Time { get; }
        
    }
    #endregion

}
