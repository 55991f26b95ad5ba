/*
 * Ids of the users tied to one issue in a project: the author, a single responsible, and
 * Responsibles and Viewers lists that start empty rather than null.
 */
using System;
using System.Collections.Generic;

namespace CyleNo.Sdk.Data.TenantDto
{
    public class IssueUsers
    {
        public IssueUsers()
        {
            Responsibles = new List<Guid>();
            Viewers = new List<Guid>();
        }

        public Guid IssueId { get; set; }
        public Guid Author { get; set; }
        public Guid Responsible { get; set; }
        public List<Guid> Responsibles { get; set; }
        public List<Guid> Viewers { get; set; }
        public Guid ProjectId { get; set; }
    }
}
