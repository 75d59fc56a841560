using System.Data.Entity.Core.Objects.DataClasses;

// The entity classes of the axdb_new2 model are found by their Edm attributes in this assembly.
[assembly: EdmSchema]
