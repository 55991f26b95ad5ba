using System;
using Newtonsoft.Json;
using CyleNo.Sdk.Data.TenantDto;

namespace CyleNo.Sdk.Data.Job
{

    /// <summary>
    /// Import job record. Nullable fields are omitted from the JSON when null. Status, Type,
    /// ProjectId and ModelId are always written. SuppressEmailNotification is written even when
    /// false because of DefaultValueHandling.Include. Difficulty is a plain int, so it is never
    /// null and always appears, as 0 if unset, unlike the nullable Difficulty on the export data.
    /// </summary>
    public class DtoImportJob : BaseDto
    {
        [JsonProperty("projectId")]
        public virtual Guid ProjectId { get; set; }

        [JsonProperty("modelId")]
        public virtual Guid ModelId { get; set; }


        /// <summary>
        /// job number for import
        /// </summary>
        [JsonProperty("jobnumber", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? JobNumber { get; set; }


        /// <summary>
        /// type of the job refered to jobDetail.Good job type is "IO-IFC"
        /// </summary>
        [JsonProperty("type")]
        public virtual string Type { get; set; }

        /// <summary>
        /// flag indicates if job is locked from deletion no yet exexcuted
        /// </summary>
        [JsonProperty("locked", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool? Locked { get; set; }

        /// <summary>
        /// optional ID of a team submitting the job request
        /// </summary>
        [JsonProperty("teamid", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? TeamId { get; set; }

        /// <summary>
        /// optional ID of a user submitting the job request
        /// </summary>
        [JsonProperty("userid", NullValueHandling = NullValueHandling.Ignore)]
        public virtual Guid? UserId { get; set; }

        /// <summary>
        /// timestamp the job was requested as given from the users machine
        /// </summary>
        [JsonProperty("timestamp", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? Timestamp { get; set; }

        /// <summary>
        /// content differ for job.type. For IO-IFC it is a JSON formatted string of type IIfcJobData
        /// </summary>
        [JsonProperty("jobdata", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string JobData { get; set; }

        /// <summary>
        /// status of the job. Valid entries are 'IN_QUEUE', 'PREPARE', 'RUNNING', 'DONE', 'FAILED'
        /// </summary>
        [JsonProperty("status")]
        public virtual string Status { get; set; }

        /// <summary>
        /// short message text for the status (only one line of text), when status='DONE' may be a message like 'all done'. Otherwise it may include a description of the progress, like 'Import: 3 of 4'
        /// </summary>
        [JsonProperty("output", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string Output { get; set; }

        /// <summary>
        /// detailed message text of the status, i.e. when a job fails then this tyically holds the error message from an Exception. It must not be displayed, but only retained for debugging
        /// </summary>
        [JsonProperty("outputdata", NullValueHandling = NullValueHandling.Ignore)]
        public virtual string OutputData { get; set; }

        /// <summary>
        /// points of time that reflexts the status change from WAITING to RUNNING
        /// </summary>
        [JsonProperty("startedat", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? StartedAt { get; set; }

        /// <summary>
        /// points of time that reflexts the status change from RUNNING to FAILED/DONE
        /// </summary>
        [JsonProperty("doneat", NullValueHandling = NullValueHandling.Ignore)]
        public virtual DateTime? DoneAt { get; set; }

        /// <summary>
        /// durattion of the script runtime in seconds
        /// </summary>
        [JsonProperty("durationinseconds", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? DurationInSeconds { get; set; }

        /// <summary>
        /// size of the import file in bytes (set when the file is received)
        /// </summary>
        [JsonProperty("importfilesize", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? ImportFileSize { get; set; }

        /// <summary>
        /// number of objects that were created,deleted or modified when the job 
        /// went successfully
        /// </summary>
        [JsonProperty("alterobjectscount", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? AlterObjectsCount { get; set; }

        /// <summary>
        /// suppress email notification
        /// </summary>
        [JsonProperty("suppressEmailNotification", DefaultValueHandling = DefaultValueHandling.Include)]
        public virtual bool SuppressEmailNotification { get; set; }

        /// <summary>
        /// the processing time of the script in seconds
        /// </summary>
        [JsonProperty("pureExecutionInSeconds", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int? PureExecutionInSeconds { get; set; }

        /// <summary>
        /// indicates if the job is temporary for Mesh export the viewer
        /// </summary>
        [JsonProperty("temporary", NullValueHandling = NullValueHandling.Ignore)]
        public virtual bool? Temporary { get; set; }

        /// <summary>
        /// difficulty in percent for ProzessBar
        /// </summary>
        [JsonProperty("difficulty", NullValueHandling = NullValueHandling.Ignore)]
        public virtual int Difficulty { get; set; }

        /// <summary>
        /// Counter and Server have no JsonProperty, so Newtonsoft serializes them under their
        /// member names "Counter" and "Server". This differs from the lowercase keys used by the
        /// other members.
        /// </summary>
        public virtual int? Counter { get; set; }

        public virtual string Server { get; set; }

    }
}
