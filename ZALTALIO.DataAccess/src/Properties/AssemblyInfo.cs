using System.Data.Entity.Core.Objects.DataClasses;

// The entity classes carry EdmEntityType attributes; Entity Framework reads them only from an
// assembly that declares itself an EDM schema.
[assembly: EdmSchema]
