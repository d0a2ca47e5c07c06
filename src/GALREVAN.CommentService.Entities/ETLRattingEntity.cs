/*
 * A data record that pairs an object and its category (ids, names, types) with an integer
 * NumberOfRate and five separate counters, NumberOfPoint1 through NumberOfPoint5.
 */
using System;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;

namespace GALREVAN.Communication.Entities
{
    public class ETLRattingEntity : BaseEntity, IBaseEntity, IApplicationEntity
    {
        public Guid Id { get; set; }
        /// <summary>
        /// Starts as Guid.Empty, as CategoryId does, so an id that was never set can be detected by
        /// comparing with Guid.Empty.
        /// </summary>
        public Guid ObjectId { get; set; } = Guid.Empty;
        public string ObjectName { get; set; } 
        public string ObjectType { get; set; }
        public Guid CategoryId { get; set; } = Guid.Empty;
        public string CategoryName { get; set; }
        public string CategoryType { get; set; }
        public int NumberOfRate { get; set; }
        public int NumberOfPoint1 { get; set; }
        public int NumberOfPoint2 { get; set; } 
        public int NumberOfPoint3 { get; set; } 
        public int NumberOfPoint4 { get; set; } 
        public int NumberOfPoint5 { get; set; }
    }
}
