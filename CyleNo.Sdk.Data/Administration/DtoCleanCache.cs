/*
 * Plain record of cache sizes, as doubles, and file cleanup counts for one company database. It
 * has no JSON attributes, so the serializer's default naming applies.
 */
using System;

namespace CyleNo.Sdk.Data.Administration
{
    public class DtoCleanCache
    {
        public Guid CompanyId { get; set; }

        public string DbName { get; set; }

        public double SizeMB { get; set; }

        public double SizeOnDiskMB { get; set; }

        public int ProjectCount { get; set; }

        public DateTime Updated { get; set; }

        public int ToDeleteFilesCount { get; set; }

        public int NotDeletedFilesCount { get; set; }
    }
}
