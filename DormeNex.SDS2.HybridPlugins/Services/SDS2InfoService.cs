/*
 * Prepares an SDS2 session at construction and then opens jobs. Init checks the connection flag,
 * sets credentials when none are stored, checks out a license, opens the default data directory
 * and confirms each required feature, throwing on the first failure. OpenJob then finds and opens
 * a job and records Job, JobName and, when opened by name, JobFolder, which PluginData and
 * SetupSerializer build their file paths from.
 */
using System;
using System.Collections.Generic;
using DormeNex.SDS2.Database;

namespace DormeNex.SDS2.HybridPlugins.Services
{
    public class SDS2InfoService
    {
        public List<LicenseFeatures> RequiredLicenses { get; init; } = new();
        public Job Job { get; private set; }
        public string JobName { get; private set; }
        public string JobFolder { get; private set; }
        public string UserName { private get; init; }
        public string Password { private get; init; }
        public bool IsConnectedToSDS2 { set; get; }
        public bool LicenseWasCheckedOut { set; get; }
        public bool DataDirectoryIsOpen { set; get; }

        /// <summary>
        /// licenses must not be null, since Init reads its Count.
        /// </summary>
        public SDS2InfoService(bool isConnectedToSDS2, List<LicenseFeatures> licenses)
        {
            IsConnectedToSDS2 = isConnectedToSDS2;
            RequiredLicenses = licenses;
            Init();
        }

        public SDS2InfoService(bool isConnectedToSDS2)
        {
            IsConnectedToSDS2 = isConnectedToSDS2;
            Init();
        }

        private void Init()
        {
            if (!IsConnectedToSDS2)
            {
                throw new Exception("Not connected to SDS2");
            }

            if (!Licensing.HasStoredCredentials && !string.IsNullOrEmpty(UserName) && !string.IsNullOrEmpty(Password))
            {
                Licensing.SetCredentials(UserName, Password);
            }

            if (Licensing.Checkout() != LicenseReturnCode.Success)
            {
                throw new Exception("Could not check out a License");
            }

            LicenseWasCheckedOut = true;

            if (!DataDirectory.Open(DataDirectory.Default))
            {
                throw new Exception("Could not open the Data dir");
            }

            DataDirectoryIsOpen = true;

            // An empty list skips the check; with several features, the first missing one is named
            // in the exception.
            if (RequiredLicenses.Count > 0)
            {
                foreach (var license in RequiredLicenses)
                {
                    if (!Licensing.HasFeature(license))
                    {
                        throw new Exception($"Missing License: {license}");
                    }
                }
            }
        }

        public Job OpenJob(string jobName)// overloaded method to allow for passing a job name
        {
            Job job = GetJob(jobName);
            if (job is not null)
            {
                job.Open();
                Job = job;
                JobName = jobName;
            }
            else
            {
                // On a miss only JobName is cleared; Job and JobFolder keep their earlier values,
                // and that Job is returned.
                JobName = null;
            }
            return Job;
        }
        public Job OpenJob()// overloaded method to allow to open default job
        {
            // This path leaves JobFolder unchanged, so file paths still use any folder set by an
            // earlier open by name.
            Job job = Job.FindJob(Job.Default);
            if(job is not null)
            {
                job.Open();
                Job = job;
                JobName = "Default Job";
            }
            else
            {
                JobName = null;
            }
            return Job;
        }
        private Job GetJob(string jobName)
        {
            var repos = Repository.GetAllRepositories();
            foreach (var repo in repos)
            {
                foreach (var job in repo.JobIdentifiers)
                {
                    // Matching is by substring: searching "Bridge" takes the first identifier
                    // containing it, such as "Bridge-2", in repository order, and JobFolder
                    // becomes "<ShadowPath>/Bridge/" from the searched name.
                    if (job.Name.Contains(jobName))
                    {
                        JobFolder = repo.ShadowPath + "/" + jobName + "/";
                        return Job.FindJob(job);
                    }
                }
            }

            return null;
        }
    }
}
