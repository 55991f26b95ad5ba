/*
 * Record for a versioned system object with name, description and nullable created and changed
 * times, plus the fixed names those objects use.
 */
using System;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Server.Data.Attributes;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoSystemObject  : BaseDto
    {
        [BimConverterNoNulls()] public virtual string Name { get; set; }
        [BimConverterNoNulls()]
        public virtual string Description { get; set; }
        public virtual int Version { get; set; }
        public virtual Nullable<DateTime> Created { get; set; }
        public virtual Nullable<DateTime> Changed { get; set; }
    }

    /// <summary>
    /// The fields are static readonly rather than const, so they are read at run time and cannot
    /// serve as switch case labels.
    /// </summary>
    public static class SystemObjectNames
    {
        public static readonly string TermsAndConditions = "TermsAndConditions";
        public static readonly string DataProtectionDeclarations = "DataProtectionDeclarations";
        public static readonly string Imprints = "Imprints";
    }
}
