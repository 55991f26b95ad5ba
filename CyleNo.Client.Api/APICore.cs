using CyleNo.Sdk.Api;
using System;

namespace CyleNo.Client.Api
{
    /// <summary>
    /// class redirect (just for backward compatibility)
    /// </summary>
    [Obsolete("Use CyleNo.Sdk.Api.ApiCore")]
    public class APICore : Core
    {
        /// <summary>
        /// Passes no output writer and turns the base constructor's flag off.
        /// </summary>
        public APICore() : base(Guid.Empty, null, false) { }
    }
}
