/*
 * Base for the API wrappers, holding the shared Core whose current TeamSession they call.
 */
using CyleNo.Sdk.Utilities.V2;

namespace CyleNo.Sdk.Api.Wrapper
{

    public class BaseWrapper
    {
#pragma warning disable CA1051 // Do not declare visible instance fields
        protected Core APICore;

        protected BaseWrapper() { }

        public BaseWrapper(Core apiCore)
        {
            APICore = apiCore;
        }
#pragma warning restore CA1051 // Do not declare visible instance fields

        /// <summary>
        /// Null when the protected constructor left APICore unset.
        /// </summary>
        public TeamSession TeamSession => APICore?.TeamSession;
    }
}
