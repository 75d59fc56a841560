namespace DbUtilityLibrary
{
    using System.Data.Entity.Core.Objects;
    using System.Data.Entity.Core.EntityClient;
    using System.Xml.Serialization;
    
    
    /// <summary>
    /// Entity Framework object context over the EMPLTABLE and PCLPERSONNELDATA entity sets; every
    /// constructor names "AxaptaEntities" as the default container, so set names need no container
    /// prefix.
    /// </summary>
    public class AxaptaEntities : ObjectContext
    {
        /// <summary>
        /// Initializes a new AxaptaEntities object using the connection string found in the 'AxaptaEntities' section of the application configuration file.
        /// </summary>
        public AxaptaEntities() : 
                base("name=AxaptaEntities", "AxaptaEntities")
        {
        }
        /// <summary>
        /// Initialize a new AxaptaEntities object.
        /// </summary>
        public AxaptaEntities(string connectionString) : 
                base(connectionString, "AxaptaEntities")
        {
        }
        /// <summary>
        /// Initialize a new AxaptaEntities object.
        /// </summary>
        public AxaptaEntities(EntityConnection connection) : 
                base(connection, "AxaptaEntities")
        {
        }
        public ObjectSet<EMPLTABLE> EMPLTABLE
        {
            get
            {
                // The set is created on first access and then cached, so repeated reads return the
                // same ObjectSet; this lazy check has no locking, like the context itself.
                if ((_EMPLTABLE == null))
                {
                    _EMPLTABLE = base.CreateObjectSet<EMPLTABLE>("EMPLTABLE");
                }
                return _EMPLTABLE;
            }
        }
        private ObjectSet<EMPLTABLE> _EMPLTABLE;
        public ObjectSet<PCLPERSONNELDATA> PCLPERSONNELDATA
        {
            get
            {
                if ((_PCLPERSONNELDATA == null))
                {
                    _PCLPERSONNELDATA = base.CreateObjectSet<PCLPERSONNELDATA>("PCLPERSONNELDATA");
                }
                return _PCLPERSONNELDATA;
            }
        }
        private ObjectSet<PCLPERSONNELDATA> _PCLPERSONNELDATA;
        /// <summary>
        /// Deprecated Method for adding a new object to the EMPLTABLE EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToEMPLTABLE(EMPLTABLE eMPLTABLE)
        {
            // The string must match the entity set name in the model exactly, or AddObject fails
            // at run time; the object is only saved on SaveChanges.
            base.AddObject("EMPLTABLE", eMPLTABLE);
        }
        /// <summary>
        /// Deprecated Method for adding a new object to the PCLPERSONNELDATA EntitySet. Consider using the .Add method of the associated ObjectSet&lt;T&gt; property instead.
        /// </summary>
        public void AddToPCLPERSONNELDATA(PCLPERSONNELDATA pCLPERSONNELDATA)
        {
            // Same rule as above: the set name must match the model.
            base.AddObject("PCLPERSONNELDATA", pCLPERSONNELDATA);
        }
    }
}
