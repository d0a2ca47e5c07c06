/*
 * Holds one comment stored in the Comments table and tied to another record by ObjectId and
 * ObjectType. Status, related objects and metadata each live in an unmapped object property. A
 * mapped int or string property converts to and from that object on every get and set, so the
 * object form is the only stored state and the mapped form is recomputed on each read.
 * Newtonsoft.Json does the JSON conversion for both lists.
 */
using Newtonsoft.Json;
using GALREVAN.Communication.Entities.Enums;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

namespace GALREVAN.Communication.Entities
{
    [Table("Comments")]
    public class CommentEntity : BaseEntity, IBaseEntity, IApplicationEntity, IRelationObjectsEntity, IIsPublishEntity, ICompletePathEntity, IIdEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }

        public virtual Guid ObjectId { get; set; }

        [StringLength(20)]
        public virtual string ObjectType { get; set; }

        public virtual string Ref { get; set; }

        public virtual string Message { get; set; }


        [NotMapped]
        public virtual CommentStatusEnums StatusObj { get; set; }
        /// <summary>
        /// The getter reads StatusObj, so it never returns null. In the setter, a null value throws
        /// on .Value and falls back to Ready. An integer with no matching enum member, say 99,
        /// casts without error and is kept.
        /// </summary>
        public virtual int? Status
        {
            get
            {
                return (int)this.StatusObj;
            }
            set
            {
                try
                {
                    this.StatusObj = (CommentStatusEnums)value.Value;
                }
                catch
                {
                    this.StatusObj = CommentStatusEnums.Ready;
                }
            }
        }

        public virtual string Attachment { get; set; }

        public virtual string Username { get; set; }

        public virtual string Userdisplay { get; set; }

        [NotMapped]
        public virtual List<RelatedObj> RelatedObjs { get; set; }

        public virtual string RelatedObjsJson
        {

            get
            {
                // Returns null rather than "[]" when the list is unset, so an empty list and a
                // missing list persist differently.
                if (this.RelatedObjs == null) return null;
                return JsonConvert.SerializeObject(this.RelatedObjs);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.RelatedObjs = null;
                    return;
                }

                // Unparseable JSON only writes the error message to the console, so RelatedObjs
                // keeps whatever it held before the assignment.
                try
                {
                    this.RelatedObjs = JsonConvert.DeserializeObject<List<RelatedObj>>(value);
                }
                catch (Exception ex)
                {
                    System.Console.WriteLine(ex.Message);
                }
            }
        }

        public bool? IsPublish { get; set ; }

        [NotMapped]
        public List<MetaField> MetadataContentObjs { get; set; }

        public string MetadataContent
        {

            get
            {
                if (this.MetadataContentObjs == null) return null;
                return JsonConvert.SerializeObject(this.MetadataContentObjs);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    MetadataContentObjs = null;
                    return;
                }
                // There is no catch here, unlike RelatedObjsJson, so malformed JSON throws out of
                // the setter.
                MetadataContentObjs = JsonConvert.DeserializeObject<List<MetaField>>(value);
            }
        }
        public string MetaContentType { get; set; }

        public Guid? ParentId { get; set; }

        public string CompletePath { get; set; }

        public int TolalReply { get; set; }
    }
}
