/*
 * Wraps the team session's geometry template create and fetch calls; any exception is recorded on
 * the API core under the method name instead of being thrown, and the caller gets Guid.Empty or
 * null.
 */
using System;
using CyleNo.Sdk.Data.GeometryTemplates;

namespace CyleNo.Sdk.Api.Wrapper
{
    public class GeometryTemplate : BaseWrapper
    {
        public GeometryTemplate(Core apiCore) : base(apiCore) {}

        public Guid Create(DtoTemplateArticle template)
        {
            try
            {
                return TeamSession.CreateTemplate(template);
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "Create");
            }
            // Reached only when CreateTemplate throws, so callers must check for Guid.Empty before
            // using the id.
            return Guid.Empty;
        }


        public DtoTemplateArticle Get(Guid templateId)
        {
            try
            {
                // The format argument is fixed to "threejs", so this wrapper cannot request any
                // other format.
                return TeamSession.GetTemplate(templateId, "threejs");
            }
            catch (Exception e)
            {
                APICore.AddExceptionMessage(e, "Get");
            }
            return null;
        }
    }
}
