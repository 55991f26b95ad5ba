/*
 * Holds one database server's statistics as serialized by Newtonsoft.Json: identity and status,
 * disk space figures, growth of space, teams and projects over the last week and month, min and
 * max bounds, a popularity value and an optional admin log. It extends the basic response, so its
 * JSON also carries the unit and the used and origin size fields. Nearly every member is a plain
 * settable value. Only DbSpaceRemaining and DbSpaceRemainingPercentage are computed, from
 * DbSpaceTotal and DbSpaceUsed, each time they are read.
 */
using System;
using System.Collections.Generic;
using Newtonsoft.Json;

namespace CyleNo.Sdk.Data.Administration;

public class DtoAdministrationDatabaseServerResponse : DtoBasicAdministrationDatabaseServerResponse
{
    [JsonProperty("id")] public virtual Guid Id { get; set; }

    [JsonProperty("dbServerName")] public virtual string? DbServerName { get; set; }

    [JsonProperty("dbServerStatus")] public virtual string? DbServerStatus { get; set; }

    [JsonProperty("usageStatisticsIsWorking")]
    public virtual bool UsageStatisticsIsWorking { get; set; }

    [JsonProperty("dbServerIsClosed")] public virtual bool DbServerIsClosed { get; set; }

    [JsonProperty("dbSpaceTotal")] public virtual int DbSpaceTotal { get; set; }

    [JsonProperty("dbSpaceUsed")] public virtual int DbSpaceUsed { get; set; }

    [JsonProperty("dbSpaceUsedForDatabases")]
    public virtual int DbSpaceUsedForDatabases { get; set; }

    /// <summary>
    /// Growth sums, per-day rates and day counts are stored as received; nothing in this class
    /// derives one from another.
    /// </summary>
    [JsonProperty("growingSumLastWeekSpaceUsed")]
    public virtual double GrowingSumLastWeekSpaceUsed { get; set; }

    [JsonProperty("growingSumLastMonthSpaceUsed")]
    public virtual double GrowingSumLastMonthSpaceUsed { get; set; }

    [JsonProperty("growingPerDayLastWeekSpaceUsed")]
    public virtual double GrowingPerDayLastWeekSpaceUsed { get; set; }

    [JsonProperty("growingPerDayLastMonthSpaceUsed")]
    public virtual double GrowingPerDayLastMonthSpaceUsed { get; set; }

    [JsonProperty("growingDaysLastMonth")]
    public virtual int GrowingDaysLastMonth { get; set; }

    [JsonProperty("growingDaysLastWeek")] public virtual int GrowingDaysLastWeek { get; set; }

    /// <summary>
    /// Recomputed on each read and, lacking a setter, written to JSON but not stored when read
    /// back. Total 500 and used 120 give 380; nothing here keeps used at or below total, and a
    /// larger used value gives a negative result.
    /// </summary>
    [JsonProperty("dbSpaceRemaining")] public int DbSpaceRemaining => DbSpaceTotal - DbSpaceUsed;

    [JsonProperty("dbSpaceRemainingPercentage")]
    public virtual double DbSpaceRemainingPercentage
    {
        get
        {
            // Multiplying by 100.0 makes the division floating point, so total 300 and used 100
            // give 200 * 100.0 / 300 = 66.666…, rounded to 66.7. A total of 0 yields NaN or an
            // infinity instead of an exception.
            var value = DbSpaceRemaining * 100.0 / DbSpaceTotal;
            return Math.Round(value, 1);
        }
    }

    [JsonProperty("numberOfTeams")] public virtual int NumberOfTeams { get; set; }

    [JsonProperty("growingSumLastWeekTeams")]
    public virtual double GrowingSumLastWeekTeams { get; set; }

    [JsonProperty("growingSumLastMonthTeams")]
    public virtual double GrowingSumLastMonthTeams { get; set; }

    [JsonProperty("growingPerDayLastWeekTeams")]
    public virtual double GrowingPerDayLastWeekTeams { get; set; }

    [JsonProperty("growingPerDayLastMonthTeams")]
    public virtual double GrowingPerDayLastMonthTeams { get; set; }

    [JsonProperty("numberOfProjects")] public virtual int NumberOfProjects { get; set; }

    [JsonProperty("growingSumLastWeekProjects")]
    public virtual double GrowingSumLastWeekProjects { get; set; }

    [JsonProperty("growingSumLastMonthProjects")]
    public virtual double GrowingSumLastMonthProjects { get; set; }

    [JsonProperty("growingPerDayLastWeekProjects")]
    public virtual double GrowingPerDayLastWeekProjects { get; set; }

    [JsonProperty("growingPerDayLastMonthProjects")]
    public virtual double GrowingPerDayLastMonthProjects { get; set; }

    [JsonProperty("numberOfProjectsMin")] public virtual int NumberOfProjectsMin { get; set; }

    [JsonProperty("numberOfProjectsMax")] public virtual int NumberOfProjectsMax { get; set; }

    [JsonProperty("teamDbSpaceMin")] public virtual int TeamDbSpaceMin { get; set; }

    [JsonProperty("teamDbSpaceMax")] public virtual int TeamDbSpaceMax { get; set; }

    [JsonProperty("popularity")] public virtual double Popularity { get; set; }

    /// <summary>
    /// Left out of the output when null.
    /// </summary>
    [JsonProperty("adminLog", DefaultValueHandling = DefaultValueHandling.Ignore)]
    public virtual IList<DtoAdministrationLog>? AdminLog { get; set; }
}
