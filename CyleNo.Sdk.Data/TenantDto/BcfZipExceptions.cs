/*
 * Two exceptions that carry only a message, the second also recording whether an issue already
 * exists and an output status code that defaults to 0 when omitted.
 */
using System;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class BcfZipBadRequestException : Exception
    {
        public BcfZipBadRequestException(string reason) : base(reason)
        {
        }
    }

    public class IssueExistRequestException : Exception
    {
        public int OutputStatusCode { get; set; }
        public bool IssueExist { get; set; }

        public IssueExistRequestException(string reason, bool issueExist, int statusCode = 0) : base(reason)
        {
            IssueExist = issueExist;
            OutputStatusCode = statusCode;
        }
    }


}
