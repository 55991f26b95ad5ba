// Stand-in for the API of SDS2, the CAD program that hosts these plug-in services; SDS2 is not
// rebuilt. Jobs are folders: every folder under the folder named by the setting SDS2_REPOSITORIES
// is a repository, and every folder in a repository is a job. Licensing always refuses.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace DormeNex.SDS2.Database
{
    public class JobIdentifier
    {
        public JobIdentifier(string name, string path)
        {
            Name = name;
            Path = path;
        }

        public string Name { get; }
        public string Path { get; }
    }

    public class Repository
    {
        private Repository(string path)
        {
            ShadowPath = path;
        }

        /// <summary>
        /// The repository's folder.
        /// </summary>
        public string ShadowPath { get; }

        public IEnumerable<JobIdentifier> JobIdentifiers =>
            Directory.GetDirectories(ShadowPath).OrderBy(d => d).Select(d => new JobIdentifier(System.IO.Path.GetFileName(d), d));

        /// <summary>
        /// The folders under SDS2_REPOSITORIES; none when the setting is missing.
        /// </summary>
        public static IEnumerable<Repository> GetAllRepositories()
        {
            var root = Environment.GetEnvironmentVariable("SDS2_REPOSITORIES");
            return string.IsNullOrEmpty(root) || !Directory.Exists(root)
                ? Enumerable.Empty<Repository>()
                : Directory.GetDirectories(root).OrderBy(d => d).Select(d => new Repository(d));
        }
    }

    public class Job
    {
        private Job(JobIdentifier identifier)
        {
            Identifier = identifier;
        }

        public JobIdentifier Identifier { get; }

        /// <summary>
        /// The job that is open; reading the model needs it.
        /// </summary>
        public static Job Current { get; private set; }

        /// <summary>
        /// The job named by the setting SDS2_DEFAULT_JOB, or null.
        /// </summary>
        public static JobIdentifier Default
        {
            get
            {
                var name = Environment.GetEnvironmentVariable("SDS2_DEFAULT_JOB");
                return Repository.GetAllRepositories().SelectMany(r => r.JobIdentifiers).FirstOrDefault(j => j.Name == name);
            }
        }

        /// <summary>
        /// The job of an identifier whose folder exists, else null.
        /// </summary>
        public static Job FindJob(JobIdentifier identifier)
        {
            return identifier != null && Directory.Exists(identifier.Path) ? new Job(identifier) : null;
        }

        public void Open()
        {
            if (!Directory.Exists(Identifier.Path))
                throw new DirectoryNotFoundException($"Job folder {Identifier.Path} is gone.");
            Current = this;
        }
    }

    /// <summary>
    /// A read of the model of an open job.
    /// </summary>
    public sealed class ReadOnlyTransaction : IDisposable
    {
        public ReadOnlyTransaction(Job job, bool manualRefresh = false)
        {
            if (job == null || Job.Current != job)
                throw new InvalidOperationException("A transaction needs the open job.");
        }

        public void Dispose()
        {
        }
    }

    public class DataDirectory
    {
        private DataDirectory(string path)
        {
            Path = path;
        }

        public string Path { get; }

        /// <summary>
        /// The folder that SDS2_DATA_DIRECTORY names, or null.
        /// </summary>
        public static DataDirectory Default =>
            Environment.GetEnvironmentVariable("SDS2_DATA_DIRECTORY") is string path ? new DataDirectory(path) : null;

        public static bool Open(DataDirectory directory) => directory != null && Directory.Exists(directory.Path);
    }

    public enum LicenseFeatures
    {
        Detailing,
        Modeling,
        Connections,
        Drawings
    }

    public enum LicenseReturnCode
    {
        Success,
        NoLicenseAvailable
    }

    /// <summary>
    /// The licence check of the host. The stand-in has no licence server: it keeps no
    /// credentials and refuses every checkout and feature.
    /// </summary>
    public static class Licensing
    {
        public static bool HasStoredCredentials => false;

        public static void SetCredentials(string userName, string password)
        {
        }

        public static LicenseReturnCode Checkout() => LicenseReturnCode.NoLicenseAvailable;

        public static bool HasFeature(LicenseFeatures feature) => false;
    }
}
