/*
 * Holds one user's stored tokens for a named external server; ExpiresIn is a DateTime, so it holds
 * a point in time rather than a count of seconds.
 */
using System;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoExternalServerAuth
    {
        //Id
        public virtual System.Guid Id { get; set; }
        // UserId
        public virtual System.Guid UserId { get; set; }
        // ServerName
        public virtual string ServerName { get; set; }
        // AccessToken
        public virtual string AccessToken { get; set; }
        // RefreshToken
        public virtual string RefreshToken { get; set; }
        // TokenType
        public virtual string TokenType { get; set; }
        // ExpiresIn
        public virtual DateTime ExpiresIn { get; set; }
        // ResourceUrl
        public virtual string ResourceUrl { get; set; }

    }
}
