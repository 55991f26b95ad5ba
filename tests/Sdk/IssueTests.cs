/*
 * Tests the issue calls of the client. It covers creating short issues, reading and updating the
 * full issue, its history and editable properties, and deletion. It then covers the records
 * attached to an issue (comments, attachments, pins, hyperlinks) and its scene data (thumbnail,
 * selected objects, perspective camera). The test that counts a project's issues uses a project
 * from NewProject. The other tests post to a project the fixture provides and count only the
 * children of their own issue.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using CyleNo.Sdk.Api;
using CyleNo.Sdk.Data.Bcf;
using CyleNo.Sdk.Data.TenantDto;
using Xunit;

namespace CyleNo.Tests.Sdk
{
    [Collection("server")]
    public class IssueTests
    {
        private readonly ServerFixture _server;

        public IssueTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void IssueLifecycle()
        {
            var core = _server.SignIn();
            var project = _server.NewProject();
            var issues = core.Issues;

            // The project id goes into the route and also into the DTO.
            var posted = issues.PostProjectShortIssue(project, new DtoShortIssue { IssueName = "Crack in wall", Priority = "High", ProjectId = project });
            Assert.NotEqual(Guid.Empty, posted.Id);
            // The short issue's IssueName is read back as the Name of the full issue.
            Assert.Equal("Crack in wall", issues.GetDtoIssue(posted.Id).Name);
            Assert.Equal("High", Assert.Single(issues.GetShortIssues(project)).Priority);
            Assert.Single(issues.GetProjectDtoIssues(project));

            var full = issues.GetDtoIssue(posted.Id);
            full.Status = "Closed";
            Assert.Equal(HttpStatusCode.OK, issues.PutDtoIssue(full));
            Assert.Equal("Closed", issues.GetDtoIssue(posted.Id).Status);
            var history = issues.GetIssueHistory(posted.Id);
            // One post and one put give two history entries. One of them reports status Closed,
            // made by the parameterless sign-in user.
            Assert.Equal(2, history.Count);
            Assert.Contains(history, h => h.Reports.Any(p => p.Property == "status" && p.Value == "Closed") && h.User.Id == ServerFixture.Anna);
            // Editable properties are named in lower case; status is listed, id is not.
            Assert.Contains("status", issues.GetIssueEditableProperties(full));
            Assert.DoesNotContain("id", issues.GetIssueEditableProperties(full));

            Assert.True(issues.DeleteIssue(posted.Id));
            Assert.Null(issues.GetDtoIssue(posted.Id));
            Assert.False(issues.DeleteIssue(posted.Id));
            Assert.Empty(issues.GetShortIssues(project));
            // Posting to a project that does not exist returns null instead of throwing.
            Assert.Null(issues.PostProjectShortIssue(Guid.NewGuid(), new DtoShortIssue { IssueName = "No project" }));
        }

        [Fact]
        public void CommentsAttachmentsPinsAndHyperlinks()
        {
            var core = _server.SignIn();
            var issue = core.Issues.PostProjectShortIssue(ServerFixture.SchoolNord, new DtoShortIssue { IssueName = "Details" });

            core.Issues.PostIssueComment(issue.Id, new DtoComment { Text = "Please check" });
            Assert.Equal("Please check", Assert.Single(core.Issues.GetIssueComments(issue.Id)).Text);

            var attachment = core.Issues.PostIssueAttachment(issue.Id, "photo.png", new byte[] { 1, 2, 3 });
            Assert.Equal("photo.png", Assert.Single(core.Issues.GetIssueAttachments(issue.Id)).Name);
            // The attachment posted through the issue is downloaded through Attachments by its id
            // and comes back with the same three bytes.
            Assert.Equal(new byte[] { 1, 2, 3 }, core.Attachments.DownloadAttachment(attachment.Id));

            var pin = core.Issues.PostIssuePin(issue.Id, new DtoPin { Position = new DtoPosition(1.5f, 0, 0) });
            Assert.Single(core.Issues.GetIssuePins(issue.Id));
            // Pins are posted through Issues but read and deleted through Objects.
            Assert.Equal(1.5f, core.Objects.GetPin(pin.Id).Position.X);
            Assert.True(core.Objects.DeletePin(pin.Id));
            Assert.Null(core.Objects.GetPin(pin.Id));

            core.Objects.PostIssueHyperlink(issue.Id, new DtoHyperlink { Name = "Spec", Url = "http://example.com/spec" });
            Assert.Equal("Spec", Assert.Single(core.Objects.GetHyperLinks(issue.Id)).Name);
        }

        [Fact]
        public void SceneImageSelectionAndCamera()
        {
            var issues = _server.SignIn().Issues;
            var issue = issues.PostProjectShortIssue(ServerFixture.SchoolNord, new DtoShortIssue { IssueName = "Scene" });
            // A new issue has no thumbnail, so GetIssueImage returns null.
            Assert.Null(issues.GetIssueImage(issue.Id));

            Assert.Equal(HttpStatusCode.OK, issues.PutIssueImage(issue.Id, new byte[] { 9, 8, 7 }));
            Assert.Equal(new byte[] { 9, 8, 7 }, issues.GetIssueImage(issue.Id));

            var a = Guid.NewGuid();
            var b = Guid.NewGuid();
            Assert.Equal(HttpStatusCode.OK, issues.AddSelectedObject(issue.Id, a));
            // Because a is already selected, adding a and b keeps only one a, and the list reads a
            // then b.
            Assert.Equal(HttpStatusCode.OK, issues.AddSelectedObjects(issue.Id, new List<Guid> { a, b }));
            Assert.Equal(new[] { a, b }, issues.GetSelectedObjects(issue.Id));
            Assert.Equal(HttpStatusCode.OK, issues.RemoveSelectedObject(issue.Id, a));
            // Removing an id that is not selected answers NotFound.
            Assert.Equal(HttpStatusCode.NotFound, issues.RemoveSelectedObject(issue.Id, a));
            Assert.Equal(new[] { b }, issues.GetSelectedObjects(issue.Id));

            var camera = new PerspectiveCamera
            {
                CameraViewPoint = new DtoBcfApiPointDirection { X = 10, Y = 0, Z = 2 },
                CameraDirection = new DtoBcfApiPointDirection { X = -1 },
                FieldOfView = 60
            };
            Assert.Equal(HttpStatusCode.OK, issues.SetPerspectiveCamera(issue.Id, camera));
            var back = issues.GetPerspectiveCamera(issue.Id);
            Assert.Equal(60, back.FieldOfView);
            Assert.Equal(10, back.CameraViewPoint.X);
            // The direction is compared to six decimal places.
            Assert.Equal(-1, back.CameraDirection.X, 6);
            // The thumbnail set before is kept.
            Assert.Equal(new byte[] { 9, 8, 7 }, issues.GetIssueImage(issue.Id));
        }
    }
}
