/*
 * Checks the live notifications of a project. One SignalRCore connection of the parameterless user
 * listens, while a second user and a second sign-in of the same user change objects, issues and
 * locks and upload a model. The handlers of an EventHandlerCore put each event into a
 * BlockingCollection. Next takes the events out in order with a time limit, so the test can assert
 * both on what arrived and on what was filtered out. The test also covers pointing the connection
 * at another project, disconnecting, and a hub address with no server behind it.
 */
using System;
using System.Collections.Concurrent;
using System.IO;
using CyleNo.Client;
using CyleNo.Sdk.Data.DbCore.Building;
using CyleNo.Sdk.Data.Notification;
using CyleNo.Sdk.Data.TenantDto;
using Xunit;

namespace CyleNo.Tests.Sdk
{
    [Collection("server")]
    public class NotificationTests
    {
        /// <summary>
        /// This is the upper bound for each Next; a missing notification fails after ten seconds
        /// instead of hanging the test.
        /// </summary>
        private static readonly TimeSpan Wait = TimeSpan.FromSeconds(10);
        private readonly ServerFixture _server;

        public NotificationTests(ServerFixture server)
        {
            _server = server;
        }

        /// <summary>
        /// The handlers add items on whatever thread raises the event, and TryTake with a timeout
        /// lets the test thread wait for them.
        /// </summary>
        private static T Next<T>(BlockingCollection<T> received)
        {
            Assert.True(received.TryTake(out var item, Wait), "no notification arrived");
            return item;
        }

        [Fact]
        public void ChangesOfOthersReachTheListenersOfTheProject()
        {
            var anna = _server.SignIn();
            var ben = _server.SignIn("ben@example.com", "ben-secret");
            var project = _server.NewProject();
            var otherProject = _server.NewProject();

            // The handlers are attached before SignalRCore is created, so events from the start of
            // the connection reach the collections.
            var events = new EventHandlerCore();
            var items = new BlockingCollection<ProjectHubItemChangedInfo>();
            var issues = new BlockingCollection<string>();
            var locks = new BlockingCollection<ProjectLockChangedInfo>();
            var imports = new BlockingCollection<ImportProgressReport>();
            events.SignalRProjectItemChanged += (s, i) => items.Add(i);
            // The three issue events share one collection as text, so their order is checked along
            // with their type.
            events.SignalR_IssueCreated += (s, i) => issues.Add("created " + i.IssueId);
            events.SignalR_IssueChanged += (s, i) => issues.Add("changed " + i.IssueId);
            events.SignalR_IssueDeleted += (s, i) => issues.Add("deleted " + i.IssueId);
            events.SignalRLockChanged += (s, i) => locks.Add(i);
            events.SignalRImportProgress += (s, i) => imports.Add(i);

            var signalR = new SignalRCore(_server.Address, anna.GetTeam("meier-bau"), project, "test-app", null, anna.Connection, events, false);
            Assert.True(signalR.IsConnected);

            // Anna's own change is filtered out, Ben's arrives with his ids.
            anna.DtObjects.PostObject(new Beam { Id = Guid.NewGuid(), Parent = project });
            var beam = new Beam { Id = Guid.NewGuid(), Parent = project };
            ben.DtObjects.PostObject(beam);
            // If the listening user's own post were not filtered out, it would be the first item
            // here and the id check would fail.
            var item = Next(items);
            Assert.Equal(beam.Id, item.ObjectId);
            Assert.Equal("OBJECT_CREATED", item.ChangeType);
            Assert.Equal(new Guid("6c1c9f64-3c0e-4a0b-9d55-1f2b3c4d5e02"), item.AuthorId);
            // The application id of the sending connection is passed along with the change.
            Assert.Equal(ben.Connection.ApplicationId, item.ApplicationId);

            var issue = ben.Issues.PostProjectShortIssue(project, new DtoShortIssue { IssueName = "Leak" });
            Assert.Equal("created " + issue.Id, Next(issues));
            issue.Status = "Open";
            ben.Issues.PutShortIssue(issue);
            Assert.Equal("changed " + issue.Id, Next(issues));
            ben.Issues.DeleteIssue(issue.Id);
            Assert.Equal("deleted " + issue.Id, Next(issues));

            ben.DtObjects.Lock(beam.Id, false, false);
            // The lock status and the object ids arrive in one event; with these lock arguments,
            // only the beam is listed.
            var locked = Next(locks);
            Assert.Equal("LOCKED", locked.Status);
            Assert.Equal(beam.Id, Assert.Single(locked.ObjectIds));

            // The same user in another application is not filtered.
            var annaElsewhere = _server.SignIn();
            annaElsewhere.DtObjects.DeleteObject(beam.Id);
            Assert.Equal("OBJECT_DELETED", Next(items).ChangeType);

            // Import progress goes to the user who uploaded the model.
            var model = anna.Divisions.CreateModel(project, new DtoDivision { Name = "M" });
            var file = Path.GetTempFileName();
            anna.Divisions.UploadIfcModel(project, model.Id, "m.ifc", file);
            // The first progress report taken already reads 100.
            Assert.Equal(100, Next(imports).Percentage);

            // Pointed at another project, only that project's changes arrive.
            signalR.Reconnect(anna.GetTeam("meier-bau"), otherProject);
            // This post goes to the old project. The next item is the one posted to the new
            // project, which shows this post did not arrive.
            ben.DtObjects.PostObject(new Beam { Id = Guid.NewGuid(), Parent = project });
            var there = new Beam { Id = Guid.NewGuid(), Parent = otherProject };
            ben.DtObjects.PostObject(there);
            Assert.Equal(there.Id, Next(items).ObjectId);

            signalR.Disconnect(true);
            // After Disconnect(true) the project hub client is gone, and a change made within one
            // second reaches no handler.
            Assert.Null(signalR.ProjectHubClient);
            ben.DtObjects.PostObject(new Beam { Id = Guid.NewGuid(), Parent = otherProject });
            Assert.False(items.TryTake(out _, TimeSpan.FromSeconds(1)));

            // With no server behind the hub address each connection is started once, not rebuilt
            // again on every failed start.
            var offline = new SignalRCore("http://127.0.0.1:1", anna.GetTeam("meier-bau"), project, "test-app", null, anna.Connection, events, false);
            Assert.False(offline.IsConnected);
            // HubConnectionEvents records event names, and each hub appears exactly once with its
            // close event.
            Assert.Single(offline.HubConnectionEvents, e => "ProjectHubClosed".Equals(e));
            Assert.Single(offline.HubConnectionEvents, e => "ExternalClientHubClosed".Equals(e));
        }
    }
}
