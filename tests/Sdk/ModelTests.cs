/*
 * Tests the files and models of a project. Attachments are uploaded, placed in a folder found by
 * name, filtered by type, replaced, downloaded and deleted. Divisions are created, renamed, filled
 * through IFC and other uploads, found by import type, given revisions and deleted. The folder
 * tree is written straight into the server's store before the upload looks it up.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Text.Json.Nodes;
using CyleNo.Sdk.Data;
using CyleNo.Sdk.Data.TenantDto;
using Xunit;

namespace CyleNo.Tests.Sdk
{
    [Collection("server")]
    public class ModelTests
    {
        private readonly ServerFixture _server;

        public ModelTests(ServerFixture server)
        {
            _server = server;
        }

        [Fact]
        public void AttachmentsOfAnObject()
        {
            var core = _server.SignIn();
            var project = _server.NewProject();
            // A document folder structure of the project, as the portal would make it.
            var store = _server.Server.State.Store;
            // Store.Create takes the team, the collection, the parent id and the JSON. Here the
            // structure hangs under the project and Plans hangs under the structure.
            var structure = store.Create("meier-bau", "structures", project, new JsonObject { ["name"] = "Documents", ["type"] = "DocumentFolder" });
            var plans = store.Create("meier-bau", "structures", structure.Id, new JsonObject { ["name"] = "Plans" });

            // Only the file-name part of the path, report.pdf, becomes the attachment name.
            var document = core.Attachments.UploadAttachment(project, "/tmp/report.pdf", new byte[] { 1, 2 });
            Assert.Equal("report.pdf", document.Name);
            // The folder argument Plans is matched by name to the structure created above, so
            // FolderId is that structure's id.
            var revit = core.Attachments.UploadAttachment(project, "house.rvt", new byte[] { 3 }, AttachmentType.Revit, "Plans");
            Assert.Equal(plans.Id, revit.FolderId);
            Assert.Equal(AttachmentType.Revit, revit.Type);

            Assert.Equal(2, core.Attachments.GetAttachments(project).Count);
            Assert.Equal(revit.Id, Assert.Single(core.Attachments.GetAttachments(project, new List<AttachmentType> { AttachmentType.Revit })).Id);

            // Size is the byte count of the new content, here 5.
            Assert.Equal(5, core.Attachments.UpdateAttachment(revit.Id, new byte[] { 4, 5, 6, 7, 8 }).Size);
            Assert.Equal(new byte[] { 4, 5, 6, 7, 8 }, core.Attachments.DownloadAttachment(revit.Id));
            Assert.True(core.Attachments.DeleteAttachment(revit.Id));
            Assert.Null(core.Attachments.DownloadAttachment(revit.Id));
            Assert.False(core.Attachments.DeleteAttachment(revit.Id));
            Assert.Null(core.Attachments.UpdateAttachment(Guid.NewGuid(), new byte[] { 9 }));
            // Only report.pdf is left.
            Assert.Single(core.Attachments.GetAttachments(project));
        }

        [Fact]
        public void ModelsOfAProject()
        {
            var core = _server.SignIn();
            var project = _server.NewProject();
            var divisions = core.Divisions;

            // InputId holds the project id as text, which is the value SearchDivision and
            // SearchDivisions look for below.
            var model = divisions.CreateModel(project, new DtoDivision { Name = "Architecture", ProjectId = project, InputId = project.ToString() });
            Assert.Equal("Architecture", divisions.Get(model.Id).Name);
            model.Name = "Architecture v2";
            Assert.Equal("Architecture v2", divisions.Update(model).Name);
            Assert.Equal(model.Id, Assert.Single(divisions.GetProjectDivisions(project)).Id);

            // Only a model with an IFC file gives one.
            Assert.Null(divisions.DownloadIfcModel(model.Id));
            // The temp file holds the 13-character text ISO-10303-21; and it is uploaded again
            // below.
            var file = Path.GetTempFileName();
            File.WriteAllText(file, "ISO-10303-21;");
            divisions.UploadIfcModel(project, model.Id, "model.ifc", file);
            Assert.Equal(ImportType.IFC_IMPORT, divisions.Get(model.Id).InputType);
            Assert.Equal("ISO-10303-21;", System.Text.Encoding.ASCII.GetString(divisions.DownloadIfcModel(model.Id)));

            Assert.Equal(model.Id, core.SearchDivision(ImportType.IFC_IMPORT, project.ToString()).Id);
            Assert.Equal(model.Id, Assert.Single(core.SearchDivisions(ImportType.IFC_IMPORT, project.ToString())).Id);
            Assert.Contains(core.GetDivisions(), d => d.Id == model.Id);

            var other = divisions.CreateModel(project, new DtoDivision { Name = "Structure" });
            // Uploading the same file as rvt sets the Revit import type, and the resource read
            // back is that file's 13 bytes.
            divisions.UploadModel(project, other.Id, "rvt", "house.rvt", file);
            Assert.Equal(ImportType.REVIT_IMPORT, divisions.Get(other.Id).InputType);
            Assert.Equal(13, divisions.DownloadModelResource(other.Id).Length);

            var revision = divisions.CreateRevision(model.Id, "R1", "first issue");
            Assert.Equal("R1", Assert.Single(divisions.GetRevisions(model.Id)).Name);
            Assert.NotEqual(Guid.Empty, revision.Id);

            Assert.True(divisions.DeleteDtoDivision(model.Id));
            Assert.Null(divisions.Get(model.Id));
            Assert.False(divisions.DeleteDtoDivision(model.Id));
            // The revisions of a deleted model come back as an empty list, not null.
            Assert.Empty(divisions.GetRevisions(model.Id));
        }
    }
}
