// Stand-in for the maker's package GALREVAN.RatingService.Models, which no registry serves:
// only the members that the entities use.
namespace GALREVAN.RatingService.Models.Polls
{
    public class Choice
    {
        public string Code { get; set; }

        public string Name { get; set; }
    }
}
