using System;
using System.Collections.Generic;
using CyleNo.Sdk.Data.TenantDto;

namespace CyleNo.Sdk.Api.Wrapper
{
    /// <summary>
    /// The projects of the current team.
    /// </summary>
    public class Projects : BaseWrapper
    {
        public Projects(Core apiCore) : base(apiCore) { }

        /// <summary>
        /// Null on failure.
        /// </summary>
        public List<DtoShortProject> GetShortProjects()
        {
            try { return TeamSession.GetProjects(); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetShortProjects));
                return null;
            }
        }

        /// <summary>
        /// Null when the project is not found or the call fails.
        /// </summary>
        public DtoProject GetProject(Guid projectId)
        {
            try { return TeamSession.GetProject(projectId); }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, nameof(GetProject));
                return null;
            }
        }
    }

    /// <summary>
    /// Section for the structures of the current team.
    /// </summary>
    public class Structures : BaseWrapper
    {
        public Structures(Core apiCore) : base(apiCore) { }
    }

    /// <summary>
    /// Section for the services of the current team.
    /// </summary>
    public class Services : BaseWrapper
    {
        public Services(Core apiCore) : base(apiCore) { }
    }
}
