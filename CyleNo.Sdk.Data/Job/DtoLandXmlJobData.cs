/*
 * Carries import job data unchanged, adding no members of its own.
 */
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Job
{
    public class DtoLandXmlJobData : DtoImportJobData
    {

    }
}
