/*
 * A single string dictionary is the whole state of the class. How the pairs are written into pages
 * and read back is left to the code that uses IFrontEndPassthrough.
 */
using System.Collections.Generic;
using ZenneVio.Infrastructure.Interfaces;

namespace ZenneVio.Infrastructure.Concrete
{
    /// <summary>
    /// Front end sometimes needs to send values around, this allows it to send hidden values that it can parse out later
    /// </summary>
    /// <seealso cref="ZenneVio.Infrastructure.Interfaces.IFrontEndPassthrough" />
    public class FrontEndPassthrough: IFrontEndPassthrough
    {
        /// <summary>
        /// Gets or sets the key values that need to be persisted between postbacks.
        /// </summary>
        /// <value>
        /// The key values.
        /// </value>
        public IDictionary<string,string> KeyValues { get; set; }

        /// <summary>
        /// Initializes a new instance of the <see cref="FrontEndPassthrough"/> class.
        /// </summary>
        public FrontEndPassthrough()
        {
            // Starting empty lets callers add entries without a null check; the public setter can
            // still swap in another dictionary or null.
            KeyValues = new Dictionary<string, string>();
        }

    }
}
