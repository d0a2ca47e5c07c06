/*
 * Stores one rating of another record in RateDetail, made of a point value and optional text, and
 * declares the System.Text.Json option sets the entities share. Related objects persist through
 * RelatedObjsJson, which serializes the unmapped list on each read and parses a replacement on
 * each write.
 */
using Newtonsoft.Json;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Interfaces;
using System;
using System.Collections.Generic;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System.Text.Json;

namespace GALREVAN.Communication.Entities
{
   
    [Table("RateDetail")]
    public class RateDetailEntity : BaseEntity, IBaseEntity, IApplicationEntity
    {
        [Key]
        [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
        public virtual Guid Id { get; set; }
        public Guid ObjectId { get; set; }
        [StringLength(20)]
        public string ObjectType { get; set; }
        /// <summary>
        /// Stored as a byte, so a point value must fit 0 to 255; nothing here narrows it further.
        /// </summary>
        public byte RatePoint { get; set; }
        [StringLength(1000)]
        public string RateContent { get; set; }

        [NotMapped]
        public List<RelatedObj> RelatedObjs { get; set; }

        public virtual string RelatedObjsJson
        {

            get
            {
                if (this.RelatedObjs == null) return null;
                return System.Text.Json.JsonSerializer.Serialize(this.RelatedObjs, JsonSerializerOptionConstants.JavaScriptEncoderOption);
            }
            set
            {
                if (string.IsNullOrWhiteSpace(value))
                {
                    this.RelatedObjs = null;
                    return;
                }

                try
                {
                    this.RelatedObjs = System.Text.Json.JsonSerializer.Deserialize<List<RelatedObj>>(value, JsonSerializerOptionConstants.DefaultOption);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ex);
                }
            }
        }

    }
    /// <summary>
    /// Both option sets match property names case-insensitively when reading and omit null-valued
    /// properties when writing.
    /// </summary>
    [Obsolete("Use GALREVAN.Framework.Constants.JsonSerializerOptionConstants instead.")]
    public class JsonSerializerOptionConstants{
        public static JsonSerializerOptions DefaultOption = new ()
        {
            PropertyNameCaseInsensitive = true,
            DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
        };

        /// <summary>
        /// UnsafeRelaxedJsonEscaping leaves non-ASCII letters and HTML-sensitive characters such as
        /// &lt; and &gt; unescaped, so stored JSON stays readable. The entities use this set for
        /// writing and DefaultOption for reading.
        /// </summary>
        public static JsonSerializerOptions JavaScriptEncoderOption = new()
        {
            PropertyNameCaseInsensitive = true,
            Encoder = System.Text.Encodings.Web.JavaScriptEncoder.UnsafeRelaxedJsonEscaping,
            DefaultIgnoreCondition = System.Text.Json.Serialization.JsonIgnoreCondition.WhenWritingNull
        };
    }
}
