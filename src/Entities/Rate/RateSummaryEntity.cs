/*
 * Keeps aggregate rating figures for one record in RateSummary: a whole-number average, a total
 * count and one counter per point value. Nothing in the entity ties these together, so whatever
 * updates the row must keep NumberOfRate and AvgPoint consistent with the five counters.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Communication.Entities
{
    [Table("RateSummary")]
    public class RateSummaryEntity : BaseEntity, IBaseEntity, IApplicationEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }
        public Guid ObjectId { get; set; }
        [StringLength(20)]
        public string ObjectType { get; set; }
        [StringLength(20)]
        public string ObjectDescription { get; set; }
        /// <summary>
        /// This is an int, so a computed average such as 4.6 has to be rounded or truncated before
        /// it is stored.
        /// </summary>
        public int AvgPoint { get; set; }
        public int NumberOfRate { get; set; }
        public int NumberOfPoint1 { get; set; }
        public int NumberOfPoint2 { get; set; }
        public int NumberOfPoint3 { get; set; }
        public int NumberOfPoint4 { get; set; }
        public int NumberOfPoint5 { get; set; }
    }
}
