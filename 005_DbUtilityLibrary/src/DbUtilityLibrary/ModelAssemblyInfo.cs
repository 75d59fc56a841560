using System.Data.Entity.Core.Metadata.Edm;
using System.Data.Entity.Core.Objects.DataClasses;
using DbUtilityLibrary;

// The entity classes of this assembly are mapped by their attributes; the models ModelBioStar and
// ModelBioEntrySecurity are embedded as ModelBioStar.csdl/.ssdl/.msl and
// ModelBioEntrySecurity.csdl/.ssdl/.msl (src/DbUtilityLibrary/Models).
[assembly: EdmSchema]
[assembly: EdmRelationship("ModelBioStar", "FK_TB_USER_TB_USER_DEPT", "TB_USER_DEPT", RelationshipMultiplicity.ZeroOrOne, typeof(TB_USER_DEPT), "TB_USER", RelationshipMultiplicity.Many, typeof(TB_USER))]
