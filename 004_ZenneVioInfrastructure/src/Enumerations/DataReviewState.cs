/*
 * States run from 1 to 4, so a value of 0 matches no state.
 */
namespace ZenneVio.Infrastructure.Enumerations
{
    public enum DataReviewState
    {
        NotYetViewed = 1,
        Viewed = 2,
        Approved = 3,
        NotApproved = 4
    }
}
