/*
 * Describes one poll in the Poll table, tied to another record by ObjectId. Choices and metadata
 * are kept as lists in unmapped properties and persisted through mapped JSON strings that convert
 * on every get and set. Choices go through System.Text.Json, using the option sets of the
 * JsonSerializerOptionConstants class declared in this namespace beside RateDetailEntity. Metadata
 * goes through Newtonsoft.Json.
 */
using Newtonsoft.Json;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.RatingService.Models.Polls;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;

namespace GALREVAN.Communication.Entities
{
    [Table("Poll")]
    public class PollEntity : BaseEntity, IBaseEntity, IApplicationEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }
        public string Code { get; set; }
        public string Name { get; set; }
        public string Title { get; set; }
        public string Type { get; set; }
        public DateTime StartDate { get; set; }
        public DateTime EndDate { get; set; }
        public bool IsActive { get; set; }
        public Guid ObjectId { get; set; }
        public int PollType { get; set; }
        public int MaxNumberOfChoice { get; set; }
        [NotMapped]
        public List<Choice> ChoiceObjs { get; set; }

        public virtual string ChoiceJson
        {

            get
            {
                if (this.ChoiceObjs == null) return null;
                return System.Text.Json.JsonSerializer.Serialize(this.ChoiceObjs, JsonSerializerOptionConstants.JavaScriptEncoderOption);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.ChoiceObjs = null;
                    return;
                }

                try
                {
                    this.ChoiceObjs = System.Text.Json.JsonSerializer.Deserialize<List<Choice>>(value, JsonSerializerOptionConstants.DefaultOption);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }


        [NotMapped]
        public virtual List<MetaField> MetadataObj { get; set; }


        public virtual string MetadataJson
        {

            get
            {
                if (this.MetadataObj == null)
                    return null;
                return JsonConvert.SerializeObject(this.MetadataObj);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.MetadataObj = null;
                    return;
                }
                try
                {
                    this.MetadataObj = JsonConvert.DeserializeObject<List<MetaField>>(value);
                }
                catch
                {
                    this.MetadataObj = null;
                }
            }
        }

    }
}
