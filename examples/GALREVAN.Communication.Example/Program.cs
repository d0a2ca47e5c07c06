// Stores one row of each entity in a fresh SQLite database through EF Core, then reads them back in a new context.
using GALREVAN.Communication.Entities;
using GALREVAN.Communication.Entities.Enums;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.RatingService.Models.Polls;
using Microsoft.EntityFrameworkCore;

// Both contexts below open this one file in the temp folder, so the second reads back exactly what
// the first wrote.
var path = Path.Combine(Path.GetTempPath(), "galrevan-communication-example.db");
// All six rows below use this one id as ObjectId, so every row points at the same post.
var post = Guid.NewGuid();

using (var db = new CommunicationContext(path))
{
    // Deleting first drops any file from an earlier run; EnsureCreated alone would keep an old
    // schema and old rows.
    db.Database.EnsureDeleted();
    db.Database.EnsureCreated();
    // As the tests show, these lists are kept as text in columns such as RelatedObjsJson and
    // MetadataContent, and rebuilt on read.
    db.Add(new CommentEntity
    {
        ObjectId = post, ObjectType = "Post", Message = "Nice post", Username = "an", StatusObj = CommentStatusEnums.Important,
        RelatedObjs = new List<RelatedObj> { new RelatedObj { ObjectId = post, ObjectType = "Post" }, new RelatedObj { ObjectId = Guid.NewGuid(), ObjectType = "User" } },
        MetadataContentObjs = new List<MetaField> { new MetaField { Name = "lang", Value = "en" } }
    });
    // The two choices are stored as JSON text in ChoiceJson and rebuilt when the second context
    // reads the poll.
    db.Add(new PollEntity
    {
        ObjectId = post, Code = "P1", Title = "Do you agree?", StartDate = DateTime.Today, EndDate = DateTime.Today.AddDays(7), IsActive = true, MaxNumberOfChoice = 1,
        ChoiceObjs = new List<Choice> { new Choice { Code = "Y", Name = "Đồng ý" }, new Choice { Code = "N", Name = "No" } }
    });
    db.Add(new RateDetailEntity { ObjectId = post, ObjectType = "Post", RatePoint = 4, RateContent = "Good", RelatedObjs = new List<RelatedObj> { new RelatedObj { ObjectId = post, ObjectType = "Post" } } });
    // These counts match the single rate of 4 added above: one rate, one of them at 4 points,
    // average 4.
    db.Add(new RateSummaryEntity { ObjectId = post, ObjectType = "Post", AvgPoint = 4, NumberOfRate = 1, NumberOfPoint4 = 1 });
    db.Add(new ReactionEntity { ObjectId = post, ObjectType = "Post", TheReaction = "Like", Icon = "thumbs-up.svg" });
    db.Add(new ETLRattingEntity { ObjectId = post, ObjectName = "Nice post", ObjectType = "Post", CategoryName = "News", NumberOfRate = 1, NumberOfPoint4 = 1 });
    // Add only tracks the rows; this one call inserts all six before the context is disposed.
    db.SaveChanges();
}

// A new context has an empty change tracker, so each entity below is built from database rows and
// its lists from the stored text.
using (var db = new CommunicationContext(path))
{
    foreach (var c in db.Comments)
        Console.WriteLine($"Comments: \"{c.Message}\" {c.StatusObj}, related {string.Join(", ", c.RelatedObjs.Select(r => r.ObjectType))}, metadata {string.Join(", ", c.MetadataContentObjs.Select(m => $"{m.Name}={m.Value}"))}");
    foreach (var p in db.Polls)
        Console.WriteLine($"Poll: {p.Title} choices {string.Join(", ", p.ChoiceObjs.Select(c => $"{c.Code}={c.Name}"))}");
    foreach (var r in db.RateDetails)
        Console.WriteLine($"RateDetail: {r.RatePoint} \"{r.RateContent}\", related {string.Join(", ", r.RelatedObjs.Select(o => o.ObjectType))}");
    foreach (var s in db.RateSummaries)
        Console.WriteLine($"RateSummary: {s.ObjectType} average {s.AvgPoint} of {s.NumberOfRate} rate(s)");
    foreach (var r in db.Reactions)
        Console.WriteLine($"Reactions: {r.TheReaction} ({r.Icon})");
    foreach (var e in db.ETLRattings)
        Console.WriteLine($"ETLRattings: {e.ObjectName} in {e.CategoryName}, {e.NumberOfRate} rate(s)");
}

/// <summary>
/// Maps the entities to their tables. Comment and Reaction map the same tables as CommentEntity and ReactionEntity, so they stay out.
/// </summary>
public class CommunicationContext(string path) : DbContext
{
    public DbSet<CommentEntity> Comments { get; set; }
    public DbSet<PollEntity> Polls { get; set; }
    public DbSet<RateDetailEntity> RateDetails { get; set; }
    public DbSet<RateSummaryEntity> RateSummaries { get; set; }
    public DbSet<ReactionEntity> Reactions { get; set; }
    public DbSet<ETLRattingEntity> ETLRattings { get; set; }

    /// <summary>
    /// Each context opens the path given to its constructor; SQLite creates the file if it is
    /// missing.
    /// </summary>
    protected override void OnConfiguring(DbContextOptionsBuilder options) => options.UseSqlite($"Data Source={path}");
}
