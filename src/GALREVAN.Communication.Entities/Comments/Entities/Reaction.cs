namespace GALREVAN.Communication.Entities;

using Framework.Entities;
using Framework.Entities.Interfaces;
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;

/// <summary>
/// The Reactions Entity class implementing IApplicationEntity interface which in turn provides the basic Mapping for the application entities in database.
/// </summary>
[Table("Reactions")]
public class Reaction : BaseEntity, IApplicationEntity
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
    /// Represents the System defined Reaction for the client.
    /// </summary>
    public string? TheReaction { get; set; }
    /// <summary>
    /// Represents the Icon Field used for reaction that fetch the icon reaction with icon reader.
    /// </summary>
    public string? Icon { get; set; }
}
