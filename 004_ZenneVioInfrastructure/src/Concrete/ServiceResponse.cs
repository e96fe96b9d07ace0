/*
 * A generic result envelope: Success flags the outcome, Errors maps keys to messages, and the
 * payload travels as a single Result or as a Results sequence, with ExtensibleData for anything
 * else. Nothing links these members: Success is not derived from Errors, and Result is not kept in
 * Results, so the producer must set each one.
 */
using ZenneVio.Infrastructure.Interfaces;
using System.Collections.Generic;

namespace ZenneVio.Infrastructure.Concrete
{
    /// <summary>
    /// Represents a service response
    /// </summary>
    /// <typeparam name="TResult">The type of the result.</typeparam>
    public class ServiceResponse<TResult>: IServiceResponse<TResult>
    {
        /// <summary>
        /// Initializes a new instance of the <see cref="ServiceResponse{TResult}"/> class.
        /// </summary>
        public ServiceResponse()
        {
            // Errors and ExtensibleData start empty so entries can be added at once, and Results
            // starts as an empty list so readers never meet null. Success starts false and Result
            // starts as default(TResult), e.g. null for reference types.
            Errors = new Dictionary<string, string>();
            Results = new List<TResult>();
            ExtensibleData = new Dictionary<string, object>();
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="ServiceResponse{TResult}"/> is success.
        /// </summary>
        /// <value>
        ///   <c>true</c> if success; otherwise, <c>false</c>.
        /// </value>
        public bool Success { get; set; }

        /// <summary>
        /// Gets or sets the errors.
        /// </summary>
        /// <value>
        /// The errors.
        /// </value>
        public IDictionary<string, string> Errors { get; set; }

        /// <summary>
        /// Gets or sets the results.
        /// </summary>
        /// <value>
        /// The results.
        /// </value>
        public IEnumerable<TResult> Results { get; set; }

        /// <summary>
        /// Gets or sets the result.
        /// </summary>
        /// <value>
        /// The result.
        /// </value>
        public TResult Result { get; set; }

        /// <summary>
        /// Gets or sets the additional data.
        /// </summary>
        /// <value>
        /// The additional data.
        /// </value>
        public IDictionary<string, object> ExtensibleData { get; set; }

    }
}
