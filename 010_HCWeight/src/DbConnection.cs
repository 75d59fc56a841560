/*
 * Gives Entity Framework object-context access to stored Measurement rows. Each constructor
 * chooses where the connection comes from and turns on lazy loading. Measurements supplies a
 * cached set for queries, and AddToMeasurements queues a new row until SaveChanges writes it.
 */
using System.Data.Entity.Core.EntityClient;
using System.Data.Entity.Core.Objects;
using System.Data.Entity.Core.Objects.DataClasses;

namespace HC_Weight {
    public class DbConnection : ObjectContext
    {
        #region Constructors
    
        /// <summary>
        /// Reads the connection string named DbConnection from the application configuration;
        /// "DbConnection" is also the default container name used to resolve entity set names.
        /// </summary>
        public DbConnection()
            : base("name=DbConnection", "DbConnection")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public DbConnection(string connectionString)
            : base(connectionString, "DbConnection")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }

        public DbConnection(EntityConnection connection)
            : base(connection, "DbConnection")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        #endregion

        #region ObjectSet Properties

        public ObjectSet<Measurement> Measurements {
            get {
                // Created on first access and then reused for the rest of this context's lifetime.
                if ((_Measurements == null)) {
                    _Measurements = base.CreateObjectSet<Measurement>("Measurements");
                }
                return _Measurements;
            }
        }
        private ObjectSet<Measurement> _Measurements;
        
        #endregion

        #region AddTo Methods
    
        /// <summary>
        /// Deprecated Method for adding a new object to the Measurements EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToMeasurements(Measurement measurement) {
            base.AddObject("Measurements", measurement);
        }

        #endregion

    }
}
