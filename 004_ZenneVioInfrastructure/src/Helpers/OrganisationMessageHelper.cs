/*
 * A plain holder for two strings, a message and a parent message, with no logic. Both start as
 * null because the constructor sets nothing, so readers must allow for null.
 */
namespace ZenneVio.Infrastructure.Helpers
{
    public class OrganisationMessageHelper
    {
        /// <summary>
        /// Gets or sets the message.
        /// </summary>
        /// <value>
        /// The message.
        /// </value>
        public string Message { get; set; }
        /// <summary>
        /// Gets or sets the parent message.
        /// </summary>
        /// <value>
        /// The parent message.
        /// </value>
        public string ParentMessage { get; set; }
 
        /// <summary>
        /// Initializes a new instance of the <see cref="OrganisationMessageHelper"/> class.
        /// </summary>
        public OrganisationMessageHelper()
        {

        }
    }
}
