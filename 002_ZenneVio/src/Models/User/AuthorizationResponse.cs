/*
 * Immutable result of a login request: the constructor fixes the status, token, welcome texts,
 * user id, server settings and message, and get-only properties expose them.
 * IdentityService.LoginAsync treats an empty Token as a failed login.
 */
using System;
using System.Collections.Generic;
using System.Net;

namespace ZenneVio.Models.User
{
    public class AuthorizationResponse
    {
        public AuthorizationResponse(HttpStatusCode statusCode, string token, string parentWelcomeMessage, string childWelcomeMessage, Guid userId, IDictionary<string, string> settings, string message)
        {
            StatusCode = statusCode;
            Token = token;
            ParentWelcomeMessage = parentWelcomeMessage;
            ChildWelcomeMessage = childWelcomeMessage;
            UserId = userId;
            Settings = settings;
            Message = message;
        }

        public HttpStatusCode StatusCode { get; }
        public string Token { get; }
        public string ParentWelcomeMessage { get; }
        public string ChildWelcomeMessage { get; }
        public Guid UserId { get; }
        /// <summary>
        /// After a successful login this dictionary is handed to the settings service's ParseAsync.
        /// </summary>
        public IDictionary<string, string> Settings { get; }
        public string Message { get; }
    }
}
