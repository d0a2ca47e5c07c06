// Stand-in for the maker's package GALREVAN.Framework.Entities, which no registry serves:
// only the members that the entities use.
using System;

namespace GALREVAN.Framework.Entities
{
    public class BaseEntity
    {
    }

    /// <summary>
    /// Points at an object: its id and its type.
    /// </summary>
    public class RelatedObj
    {
        public Guid ObjectId { get; set; }

        public string ObjectType { get; set; }
    }
}

namespace GALREVAN.Framework.Entities.Interfaces
{
    public interface IBaseEntity
    {
    }

    public interface IApplicationEntity
    {
    }

    public interface IRelationObjectsEntity
    {
    }

    public interface IIsPublishEntity
    {
    }

    public interface ICompletePathEntity
    {
    }

    public interface IIdEntity
    {
    }
}

namespace GALREVAN.Framework.Entities.Metadata
{
    public class MetaField
    {
        public string Name { get; set; }

        public string Value { get; set; }
    }
}
