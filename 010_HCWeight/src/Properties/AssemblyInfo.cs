using System.Data.Entity.Core.Objects.DataClasses;

// The entity classes carry EDM attributes; this marks the assembly for Entity Framework to load them.
[assembly: EdmSchema]
