/*
 * States of a randomiser set; NotStarted is 0, so it is the default value.
 */
namespace ZenneVio.Core.Models.Randomiser
{
    public enum RandomiserSetState
    {
        NotStarted,
        InProgress,
        Expired,
        Complete
    }
}
