namespace GALREVAN.Communication.Entities;

using Framework.Entities;
using Framework.Entities.Interfaces;
using Enums;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

/// <summary>
/// The Comments Entity class implementing IApplicationEntity interface which in turn provides the basic Mapping for the application entities in database.
/// </summary>
[Table("Comments")]
public class Comment : BaseEntity, IApplicationEntity
{
    /// <inheritdoc/>
    [Key]
    [DatabaseGenerated(DatabaseGeneratedOption.Identity)]
    public virtual Guid Id { get; set; }
    /// <summary>
    /// Represents the ObjectId for the database object which is associated with the comments entry.
    /// </summary>
    public Guid ObjectId { get; set; }
    /// <summary>
    /// Represents the ObjectType for the database object which is associated with the comments entry.
    /// </summary>
    [StringLength(20)]
    public string? ObjectType { get; set; }
    /// <summary>
    /// Represents the Ref field which can be used as reference to create your custom application message, for e.g. "~&lt;STUDENT&gt;~ [created a new message] ~&lt;2023-08-11 15:30:19&gt;~".
    /// </summary>
    public string? Ref { get; set; }
    /// <summary>
    /// The Message for the current comment entry.
    /// </summary>
    public virtual string? Message { get; set; }
    /// <summary>
    /// Gets or sets the status object representing the comment status.
    /// </summary>
    [NotMapped]
    public virtual CommentStatusEnums StatusObj { get; set; }
    /// <summary>
    /// Gets or sets the status of the comment as an integer value.
    /// </summary>
    public virtual int? Status
    {
        // Never returns null: StatusObj is not nullable, so an unset status reads back as 0
        // (Undefined), and Done reads as 57.
        get => (int?)StatusObj;
        // A null value is stored as Undefined, so writing null and reading back gives 0, not null.
        // Other integers are cast unchecked, so a value with no named member, such as 5, is kept
        // as is.
        set => StatusObj = (CommentStatusEnums?)value ?? CommentStatusEnums.Undefined;
    }
    /// <summary>
    /// Represents the Attachment link to be attached with the comment for e.g. ~//&lt;COMMMENTS_ATTACHMENTS&gt;//person_hands_bulb.svg~
    /// </summary>
    public string? Attachment { get; set; }
    /// <summary>
    /// The Username of the user who submitted the comment.
    /// </summary>
    public string? Username { get; set; }
    /// <summary>
    /// The Display name of the user who submitted the comment.
    /// </summary>
    public string? Userdisplay { get; set; }
}
