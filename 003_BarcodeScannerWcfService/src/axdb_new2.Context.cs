/*
 * Wraps an Entity Framework ObjectContext around two entity sets, EMPLTABLE and INVENTLOCATION,
 * each created on first access and then cached for the context's lifetime; the AddTo methods stage
 * new rows that are inserted when SaveChanges runs.
 */
namespace BarcodeScannerWcfService
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    
    public class axdb_new2 : ObjectContext
    {
        private ObjectSet<EMPLTABLE> _EMPLTABLE;
        private ObjectSet<INVENTLOCATION> _INVENTLOCATION;
    
        /// <summary>
        /// The "name=" form looks up the axdb_new2 connection string in the application
        /// configuration, and the second argument sets the default entity container name.
        /// </summary>
        public axdb_new2()
            : base("name=axdb_new2", "axdb_new2")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public axdb_new2(string connectionString)
            : base(connectionString, "axdb_new2")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
    
        public axdb_new2(EntityConnection connection)
            : base(connection, "axdb_new2")
        {
            this.ContextOptions.LazyLoadingEnabled = true;
        }
        
        public ObjectSet<EMPLTABLE> EMPLTABLE
        {
            get
            {
                // Because the set is built only while the field is null, every later read returns
                // the same ObjectSet instance.
                if ((this._EMPLTABLE == null))
                {
                    this._EMPLTABLE = base.CreateObjectSet<EMPLTABLE>("EMPLTABLE");
                }
                return this._EMPLTABLE;
            }
        }
    
        public ObjectSet<INVENTLOCATION> INVENTLOCATION
        {
            get
            {
                if ((this._INVENTLOCATION == null))
                {
                    this._INVENTLOCATION = base.CreateObjectSet<INVENTLOCATION>("INVENTLOCATION");
                }
                return this._INVENTLOCATION;
            }
        }

        public void AddToEMPLTABLE(EMPLTABLE eMPLTABLE)
        {
            // The string must match the entity set name used by the EMPLTABLE property.
            base.AddObject("EMPLTABLE", eMPLTABLE);
        }

        public void AddToINVENTLOCATION(INVENTLOCATION iNVENTLOCATION)
        {
            base.AddObject("INVENTLOCATION", iNVENTLOCATION);
        }
    }
}
