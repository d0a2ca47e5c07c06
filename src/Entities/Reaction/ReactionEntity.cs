/*
 * Records one reaction to another record, identified by ObjectId and a type capped at 20
 * characters. It stores the reaction text, an icon and a Ref string in the Reactions table.
 */
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using System;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Communication.Entities
{
    [Table("Reactions")]
    public class ReactionEntity : BaseEntity, IBaseEntity, IApplicationEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }
        public Guid ObjectId { get; set; }
        [StringLength(20)]
        public string ObjectType { get; set; }
        public string Ref { get; set; }
        public string TheReaction { get; set; }
        public string Icon { get; set; }
    }
}
