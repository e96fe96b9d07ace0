namespace ZenneVio.Core.Models.Questionnaires
{
    /// <summary>
    /// One summary line of a saved transect: a question shown for in-progress surveys and its answer.
    /// </summary>
    public class TransectInformation
    {
        public TransectInformation(string question, string answer)
        {
            Question = question;
            Answer = answer;
        }

        public string Question { get; }
        public string Answer { get; }
    }
}
