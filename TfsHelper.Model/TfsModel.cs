/*
 * Sets up the OpenAccess ORM context over a SQLite database, exposing work items, meetings and
 * time records as queryable sets and acting as the unit of work. Static settings (connection
 * string name, SQLite backend, mappings from an embedded rlinq resource) are built once and passed
 * to the base constructor unless a caller supplies its own. Callers query, stage changes with Add
 * or Delete, then commit with SaveChanges or discard with ClearChanges.
 */
namespace TfsHelper.Model {
    using System.Linq;
    using Telerik.OpenAccess;
    using Telerik.OpenAccess.Metadata;
    using Telerik.OpenAccess.Data.Common;
    
    
    /// <summary>
    /// OpenAccess ORM context class <see cref="http://www.telerik.com/help/openaccess/html/T_Telerik_OpenAccess_OpenAccessContext.htm"/>
    /// </summary>
    public partial class TfsModel : OpenAccessContext, ITfsModelUnitOfWork {
        private static string connectionStringName = @"Connection";
        /// <summary>
        /// Static fields initialize in textual order on first use of the type, so this is ready
        /// before any constructor runs.
        /// </summary>
        private static BackendConfiguration backend = GetBackendConfiguration();
        private static MetadataSource metadataSource = XmlMetadataSource.FromAssemblyResource("TfsModel.rlinq");

        /// <summary>
        /// Constructor.
        /// </summary>
        public TfsModel() : 
                base(connectionStringName, backend, metadataSource) {
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public TfsModel(string connection) : 
                base(connection, backend, metadataSource) {
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public TfsModel(BackendConfiguration backendConfiguration) : 
                base(connectionStringName, backendConfiguration, metadataSource) {
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public TfsModel(string connection, MetadataSource metadataSource) : 
                base(connection, backend, metadataSource) {
        }
        
        /// <summary>
        /// Constructor.
        /// </summary>
        public TfsModel(string connection, BackendConfiguration backendConfiguration, MetadataSource metadataSource) : 
                base(connection, backendConfiguration, metadataSource) {
        }
        
        /// <summary>
        /// Each access builds a new query over all stored work items; nothing loads until the query
        /// is enumerated, so filters added first become part of it.
        /// </summary>
        public IQueryable<TfsHelper.Model.Workitem> Workitems {
            get {
                return this.GetAll<TfsHelper.Model.Workitem>();
            }
        }
        
        public IQueryable<TfsHelper.Model.Meeting> Meetings {
            get {
                return this.GetAll<TfsHelper.Model.Meeting>();
            }
        }
        
        public IQueryable<TfsHelper.Model.Time> Time {
            get {
                return this.GetAll<TfsHelper.Model.Time>();
            }
        }
        
        /// <summary>
        /// The new modifier hides the base class's static method of the same name; the result names
        /// the SQLite backend and its ADO.NET provider.
        /// </summary>
        public static new BackendConfiguration GetBackendConfiguration() {
            BackendConfiguration backend = new BackendConfiguration();
            backend.Backend = "SQLite";
            backend.ProviderName = "System.Data.SQLite";
            return backend;
        }

        // Implemented methods from the IUnitOfWork interface
        void IUnitOfWork.Delete(object item) {
            // Explicit implementations are not reachable by name through this, so each such call
            // binds to the public context method rather than recursing.
            this.Delete(item);
        }
        
        void IUnitOfWork.SaveChanges() {
            // Commits pending additions, deletions and edits to tracked objects.
            this.SaveChanges();
        }
        
        void IUnitOfWork.ClearChanges() {
            this.ClearChanges();
        }
        
        void IUnitOfWork.Add(object item) {
            this.Add(item);
        }
        
        IQueryable<T> IUnitOfWork.GetAll<T>() {
            return this.GetAll<T>();
        }
        
        T IUnitOfWork.GetObjectByKey<T>(ObjectKey objectKey) {
            return this.GetObjectByKey<T>(objectKey);
        }
    }
}
