using System;
using System.Collections.Generic;
using System.IO;
using System.Runtime.CompilerServices;
using System.Xml;
using DormeNex.SDS2.Database;
using DormeNex.SDS2.HybridPlugins;
using DormeNex.SDS2.HybridPlugins.Communication;
using DormeNex.SDS2.HybridPlugins.Services;
using Xunit;

namespace CyleNo.Tests.Sds2
{
    public class PluginServiceTests
    {
        /// <summary>
        /// One temp root serves the whole class and is created once per test run.
        /// </summary>
        private static readonly string Root = Directory.CreateTempSubdirectory("sds2-jobs").FullName;

        static PluginServiceTests()
        {
            // Job10 starts with the name Job1; the folder checks show each name resolves to its
            // own folder.
            foreach (var job in new[] { "repoA/Job1", "repoA/Job10", "repoB/Bridge" })
                Directory.CreateDirectory(Path.Combine(Root, job));
            // Set in the static constructor, so the variables exist before any test runs. They are
            // process-wide, so anything else reading them in this run sees these values.
            Environment.SetEnvironmentVariable("SDS2_REPOSITORIES", Root);
            // OpenJob() with no name falls back to this job.
            Environment.SetEnvironmentVariable("SDS2_DEFAULT_JOB", "Bridge");
        }

        public class Settings
        {
            /// <summary>
            /// The default is what Deserialize returns when nothing has been stored yet.
            /// </summary>
            public string Profile { get; set; } = "HEA 200";
            public int Count { get; set; }
        }

        /// <summary>
        /// The stand-in's licence check refuses every service, so the tests start behind it: with
        /// a service whose construction (and check) has been passed over.
        /// </summary>
        private static SDS2InfoService BehindLicenceCheck() => (SDS2InfoService)RuntimeHelpers.GetUninitializedObject(typeof(SDS2InfoService));

        [Fact]
        public void InfoServiceRefusesAndOpensJobs()
        {
            Assert.Equal("Not connected to SDS2", Assert.Throws<Exception>(() => new SDS2InfoService(false)).Message);
            Assert.Equal("Could not check out a License", Assert.Throws<Exception>(() => new SDS2InfoService(true, new List<LicenseFeatures> { LicenseFeatures.Detailing })).Message);

            var info = BehindLicenceCheck();
            var job = info.OpenJob("Job1");
            Assert.Same(job, Job.Current);
            Assert.Equal("Job1", info.JobName);
            // JobFolder is joined with "/" and ends in "/", so it is compared as a string and not
            // through Path.Combine.
            Assert.Equal(Path.Combine(Root, "repoA") + "/Job1/", info.JobFolder);

            // An unknown name keeps the current job but clears JobName.
            Assert.Same(job, info.OpenJob("NoSuchJob"));
            Assert.Null(info.JobName);

            Assert.Equal("Bridge", info.OpenJob().Identifier.Name);
            // A job opened through the default gets the label "Default Job" instead of its folder
            // name.
            Assert.Equal("Default Job", info.JobName);
        }

        [Fact]
        public void PluginDataAndSetupAreKeptInTheJobFolder()
        {
            var info = BehindLicenceCheck();
            info.OpenJob("Job10");
            var data = new PluginData(info);
            Assert.Equal("HEA 200", data.Deserialize<Settings>("beams", "state").Profile);
            data.Serialize(new Settings { Profile = "IPE 300", Count = 4 }, "beams", "state");
            // Data goes under main/<section>/<name>.json in the job folder.
            Assert.True(File.Exists(Path.Combine(Root, "repoA", "Job10", "main", "beams", "state.json")));
            Assert.Equal(4, data.Deserialize<Settings>("beams", "state").Count);

            var setup = new SetupSerializer(info);
            Assert.Equal(0, setup.Deserialize<Settings>("beams").Count);
            setup.Serialize(new Settings { Count = 7 }, "beams");
            Assert.Equal(7, setup.Deserialize<Settings>("beams").Count);
        }

        [Fact]
        public void PythonCallerRunsScriptsOfAFolder()
        {
            var scripts = Directory.CreateTempSubdirectory("sds2-scripts").FullName;
            File.WriteAllText(Path.Combine(scripts, "members.py"), "last = None\ndef weight(length, kg):\n    return length * kg\ndef remember(name):\n    global last\n    last = name\n");
            // The folder is not on Python's path.

            var python = PythonCaller.GetInstance();
            python.Initilize(scripts);
            Assert.Equal(12.5, python.Invoke<double>("members", m => (double)m.weight(2.5, 5.0)));
            python.InvokeVoid("members", m => m.remember("B12"));
            // The module keeps its global between calls, so later calls see earlier changes.
            Assert.Equal("B12", python.Invoke<string>("members", m => (string)m.last));

            var called = false;
            // An unknown module never runs the delegate and yields the type's default.
            Assert.Equal(0, python.Invoke<int>("unknown", m => { called = true; return 1; }));
            python.InvokeVoid("unknown", m => called = true);
            Assert.False(called);
        }

        [Fact]
        public void ListMessageReadsTheHostsElements()
        {
            var info = BehindLicenceCheck();
            var job = info.OpenJob("Job1");
            var xml = new XmlDocument();
            // The comment node between the items is skipped, leaving two items.
            xml.LoadXml("<items><item listElement=\"3\"/><!-- note --><item listElement=\"5\"/></items>");

            var message = new ListMessage<int>(job, xml.DocumentElement.ChildNodes);
            Assert.Equal(new[] { 3, 5 }, message.Items);
            Assert.False(message.IsEmpty);
            Assert.True(new ListMessage<string>(job, new XmlDocument().ChildNodes).IsEmpty);

            xml.LoadXml("<items><item listElement=\"x\"/></items>");
            Assert.Throws<FormatException>(() => new ListMessage<int>(job, xml.DocumentElement.ChildNodes));
            info.OpenJob("Bridge");
            // The first job is no longer current after Bridge opens, so a message built on it
            // throws.
            Assert.Throws<InvalidOperationException>(() => new ListMessage<int>(job, xml.DocumentElement.ChildNodes));
        }
    }
}
