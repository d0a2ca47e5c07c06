/*
 * Three tests give an entity a list, copy only its stored string into a fresh entity as a database
 * read would, and read the list back. The others check how the int Status maps to StatusObj on
 * Comment and CommentEntity, that null or blank text clears the lists, and that invalid JSON is
 * written to the console while the old list stays, except poll metadata, which turns null.
 */
using GALREVAN.Communication.Entities.Enums;
using GALREVAN.Framework.Entities;
using GALREVAN.Framework.Entities.Metadata;
using GALREVAN.RatingService.Models.Polls;
using Xunit;

namespace GALREVAN.Communication.Entities.Tests
{
    public class EntityTests
    {
        /// <summary>
        /// Created once for the class; tests only compare it with itself, so its value never
        /// matters.
        /// </summary>
        private static readonly Guid ObjectId = Guid.NewGuid();

        [Fact]
        public void CommentEntity_KeepsStatusAndListsInItsColumns()
        {
            // The test expects this stored 57 to read back as Done.
            var comment = new CommentEntity
            {
                Status = 57,
                RelatedObjs = new List<RelatedObj> { new RelatedObj { ObjectId = ObjectId, ObjectType = "Post" } },
                MetadataContentObjs = new List<MetaField> { new MetaField { Name = "lang", Value = "vi" } }
            };

            // Only the stored columns are copied, so the asserts pass only if Status and the two
            // text columns carry everything the lists held.
            var read = new CommentEntity
            {
                Status = comment.Status,
                RelatedObjsJson = comment.RelatedObjsJson,
                MetadataContent = comment.MetadataContent
            };

            Assert.Equal(CommentStatusEnums.Done, read.StatusObj);
            Assert.Equal(57, read.Status);
            Assert.Equal(ObjectId, Assert.Single(read.RelatedObjs).ObjectId);
            Assert.Equal("Post", read.RelatedObjs[0].ObjectType);
            Assert.Equal("vi", Assert.Single(read.MetadataContentObjs).Value);
        }

        [Fact]
        public void PollEntity_KeepsChoicesAndMetadataInItsColumns()
        {
            var poll = new PollEntity
            {
                ChoiceObjs = new List<Choice> { new Choice { Code = "Y", Name = "Đồng ý" }, new Choice { Code = "N" } },
                MetadataObj = new List<MetaField> { new MetaField { Name = "round", Value = "1" } }
            };

            // The expected text shows PascalCase names, non-ASCII letters written as they are
            // rather than escaped, and no Name for the second choice because it is null.
            Assert.Equal("[{\"Code\":\"Y\",\"Name\":\"Đồng ý\"},{\"Code\":\"N\"}]", poll.ChoiceJson);

            // Lower-case property names still read back, so reading matches names without regard
            // to case.
            var read = new PollEntity { ChoiceJson = "[{\"code\":\"Y\",\"name\":\"Đồng ý\"}]", MetadataJson = poll.MetadataJson };

            Assert.Equal("Đồng ý", Assert.Single(read.ChoiceObjs).Name);
            Assert.Equal("round", Assert.Single(read.MetadataObj).Name);
        }

        [Fact]
        public void RateDetailEntity_KeepsRelatedObjectsInItsColumn()
        {
            var rate = new RateDetailEntity { RelatedObjs = new List<RelatedObj> { new RelatedObj { ObjectId = ObjectId, ObjectType = "Bài viết" } } };

            var read = new RateDetailEntity { RelatedObjsJson = rate.RelatedObjsJson };

            // The column holds the non-ASCII type name as written, not escaped.
            Assert.Contains("Bài viết", rate.RelatedObjsJson);
            Assert.Equal(ObjectId, Assert.Single(read.RelatedObjs).ObjectId);
        }

        [Fact]
        public void Comment_MapsStatus_AndNullGivesUndefined()
        {
            // Comment maps 33 to Important and Done back to 57, but its null case below differs
            // from CommentEntity's.
            var comment = new Comment { Status = 33 };
            Assert.Equal(CommentStatusEnums.Important, comment.StatusObj);

            comment.StatusObj = CommentStatusEnums.Done;
            Assert.Equal(57, comment.Status);

            comment.Status = null;
            Assert.Equal(CommentStatusEnums.Undefined, comment.StatusObj);
        }

        [Fact]
        public void CommentEntity_NullStatusFallsBackToReady()
        {
            // Unlike Comment, a null Status here reads as Ready, and the asserts then see Status
            // as 1 rather than null.
            var comment = new CommentEntity { Status = null };

            Assert.Equal(CommentStatusEnums.Ready, comment.StatusObj);
            Assert.Equal(1, comment.Status);
        }

        [Fact]
        public void BlankJsonGivesNullLists()
        {
            // The lists are filled first, so null results below show that blank text cleared them,
            // not that they were never set.
            var related = new List<RelatedObj> { new RelatedObj() };
            var comment = new CommentEntity { RelatedObjs = related, MetadataContentObjs = new List<MetaField>() };
            var poll = new PollEntity { ChoiceObjs = new List<Choice>(), MetadataObj = new List<MetaField>() };
            var rate = new RateDetailEntity { RelatedObjs = related };

            // Whitespace, empty and null text all count as blank; the last two asserts show the
            // JSON getters then return null as well.
            comment.RelatedObjsJson = " ";
            comment.MetadataContent = "";
            poll.ChoiceJson = null;
            poll.MetadataJson = " ";
            rate.RelatedObjsJson = "";

            Assert.Null(comment.RelatedObjs);
            Assert.Null(comment.MetadataContentObjs);
            Assert.Null(poll.ChoiceObjs);
            Assert.Null(poll.MetadataObj);
            Assert.Null(rate.RelatedObjs);
            Assert.Null(comment.RelatedObjsJson);
            Assert.Null(poll.ChoiceJson);
        }

        [Fact]
        public void BadJson_IsLoggedAndKeepsTheList_ButGivesNullPollMetadata()
        {
            var related = new List<RelatedObj> { new RelatedObj { ObjectId = ObjectId } };
            var choices = new List<Choice> { new Choice { Code = "Y" } };
            var comment = new CommentEntity { RelatedObjs = related };
            var poll = new PollEntity { ChoiceObjs = choices, MetadataObj = new List<MetaField>() };
            var rate = new RateDetailEntity { RelatedObjs = related };
            // Console output goes to this writer to capture the log; the finally puts it back so
            // later tests never write here.
            var log = new StringWriter();
            var console = Console.Out;
            Console.SetOut(log);
            try
            {
                comment.RelatedObjsJson = "{not json";
                poll.ChoiceJson = "{not json";
                rate.RelatedObjsJson = "{not json";
                poll.MetadataJson = "{not json";
            }
            finally
            {
                Console.SetOut(console);
            }

            // Same checks that the very instance set earlier is kept, not an equal copy.
            Assert.Same(related, comment.RelatedObjs);
            Assert.Same(choices, poll.ChoiceObjs);
            Assert.Same(related, rate.RelatedObjs);
            Assert.Null(poll.MetadataObj);
            var logged = log.ToString();
            // The log begins with the parser's message from the first setter run, and names each
            // failing setter by its method name.
            Assert.StartsWith("Invalid character", logged);
            Assert.Contains("PollEntity.set_ChoiceJson", logged);
            Assert.Contains("RateDetailEntity.set_RelatedObjsJson", logged);
        }
    }
}
