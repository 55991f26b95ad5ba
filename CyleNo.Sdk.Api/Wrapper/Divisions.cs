using System;
using System.Collections.Generic;
using System.Net;
using CyleNo.Sdk.Data;
using CyleNo.Sdk.Data.TenantDto;
using CyleNo.Sdk.Utilities;
using CyleNo.Sdk.Data.DbCore.Division;
using System.IO;

namespace CyleNo.Sdk.Api.Wrapper
{
    /// <summary>
    /// The connector class providing routines to access models.
    /// </summary>
    public class Divisions : BaseWrapper
    {
        public Divisions(Core apiCore) : base(apiCore)
        {
            
        }

        /// <summary>
        /// Method creates a model within a projects
        /// </summary>
        /// <param name="projectId">Project unique identifier</param>
        /// <param name="division">DtoDivision containing the data to be stored</param>
        public void UploadProjectDivision(Guid projectId, DtoDivision division)
        {
            try
            {
                // The created division returned by the server is discarded; CreateModel returns it
                // instead.
                TeamSession.PostProjectDivision(projectId, division);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "UploadProjectDivision");
            }
        }

        /// <summary>
        /// Method returns a model items attributes
        /// </summary>
        /// <param name="divisionId"></param>
        /// <returns>model as DtoDivision </returns>
        public DtoDivision Get(Guid divisionId)
        {
            try
            {
                return TeamSession.GetDivision(divisionId);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "Get");
                return null;
            }
        }

        /// <summary>
        /// Method updates a models attributes
        /// </summary>
        /// <param name="division">DtoDivision containing attributes to be stored</param>
        /// <param name="args"></param>
        /// <returns>updated model as DtoDivision</returns>
        public DtoDivision Update(DtoDivision division, string args = null)
        {
            try
            {
                return TeamSession.PutDivision(division, args);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "Update");
                return null;
            }
        }


        /// <summary>
        /// Method gets a projects model items (attributes)
        /// </summary>
        /// <param name="projectId">Guid of project</param>
        /// <returns>list of DtoDivision containing requested models, an emty list if no models are stored within the project </returns>
        public List<DtoDivision> GetProjectDivisions(Guid projectId)
        {
            try
            {
                return TeamSession.GetProjectDivisions(projectId);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "GetProjectDivisions");
                return new List<DtoDivision>();
            }
        }

        /// <summary>
        /// Method uploads an IFC file  and transforms it into the internal representation of a BIM geometry. The Model is defined by its unique identifier (DivisionGuid) 
        /// </summary>
        /// <param name="projectGuid"></param>
        /// <param name="divisionGuid">Guid of the Model</param>
        /// <param name="fileName">Ifc filename</param>
        /// <param name="filePath">file path with Ifc file</param>
        public void UploadIfcModel(Guid projectGuid, Guid divisionGuid, string fileName, string filePath)
        {
            try
            {
                TeamSession.UploadIfcFile(projectGuid, divisionGuid, fileName, filePath);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "UploadIfcModel");
            }
        }

        /// <summary>
        /// Method uploads an Ifc file and optionally a Revit file to a CyleNo Division, also stores Revit`s project id into the Division.
        /// </summary>
        /// <param name="projectId"></param>
        /// <param name="divisionId"></param>
        /// <param name="ifcFileName">Name of the Ifc file</param>
        /// <param name="ifcFile">Path under which the Ifc file is stored locally</param>
        /// <param name="revitFile">optional: Path and name under which the Revit file is stored locally</param>
        /// <param name="revitProjectId">Revit ProjectId is stored as property named "Content" into the Division</param>
        /// <returns></returns>
        public HttpStatusCode UplodRevitModel(Guid projectId, Guid divisionId, string ifcFileName, string ifcFile, string revitFile, string revitProjectId)
        {
            try
            {
                //Ifc upload first
                TeamSession.UploadIfcFile(projectId, divisionId, ifcFileName, ifcFile);
                // The Revit file is optional. When it is given and its upload returns null, the
                // method stops before the Division's Content property is written, while the Ifc
                // file is already uploaded.
                if (revitFile != null)
                {
                    byte[] data = File.ReadAllBytes(revitFile);
                    var attachment = TeamSession.PostAttachment(divisionId, revitFile, data, AttachmentType.Revit, Guid.Empty);
                    if (attachment == null)
                        return HttpStatusCode.InternalServerError;
                }
                //Then add RevitId to Division
                Model division = new Model
                {
                    Id = divisionId,
                    Parent = projectId,
                };
                // Fixed property-set id under which the Revit project id is stored as the
                // "Content" property.
                Guid defaultPropertySetGuid = new Guid("80C63780-E2FD-46B9-BEE9-2316FCCD9706");
                division.AddProperty("Content", defaultPropertySetGuid.ToString(), revitProjectId);
                // Sends only Id, Parent and the one property; what the server does with the
                // Division's other fields is decided server-side.
                return TeamSession.PutObject(division);
            }
            catch (ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, "UplodRevitModel");
                return ex.StatusCode;
            }
        }

        /// <summary>
        /// Method uploads a model file  and transforms it into the internal representation of a BIM geometry or Revit or Navisworks.The Model is defined by its unique identifier (DivisionGuid) and by the filename.
        /// The correct import type can be identified by the file extension
        /// </summary>
        /// <param name="filePath">full filename including file path</param>
        /// <param name="divisionGuid">Guid of the Model</param>
        /// <param name="importType">String of the importType like "ifc", "rvt" or "rvtbundle"</param>
        public void UploadModel(Guid projectGuid, Guid divisionGuid, string importType, string fileName, string filePath)
        {
            try
            {
                TeamSession.UploadModelResource(projectGuid, divisionGuid, importType, fileName, filePath);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "UploadModel");
            }
        }
        /// <summary>
        /// Method downloads an Ifc file from a Model. 
        /// </summary>
        /// <param name="divisionId">Model`s unique identifier</param>
        /// <returns>binary data stream of the Ifc file</returns>
        public byte[] DownloadIfcModel(Guid divisionId)
        {
            try
            {
                //Test Model is Ifc
                var model = TeamSession.GetDivision(divisionId);
                // Rejects models that are not Ifc or have no Url before downloading; the thrown
                // exception is logged and null is returned.
                if (model.InputType != ImportType.IFC_IMPORT || string.IsNullOrEmpty(model.Url))
                    throw new Exception("Model contains no Ifc file");
                //Download Ifc File    
                return TeamSession.DownloadData("divisions", divisionId);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "DownloadIfcModel");
                return null;
            }
        }

        /// <summary>
        /// Method downloads a model resource of any type defined by the model
        /// </summary>
        /// <param name="divisionId">Model`s unique identifier</param>
        /// <returns>binary data stream of the model resource</returns>
        public byte[] DownloadModelResource(Guid divisionId, string args = null)
        {
            try
            {
                //Download Model File    
                return TeamSession.DownloadData("divisions", divisionId, args);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "DownloadModelResource");
                return null;
            }
        }

        /// <summary>
        /// Method returns a list of the given models Revisions
        /// </summary>
        /// <param name="divisionId">Model unique identifier</param>
        /// <returns>List of Revisions as <see cref="DtoRevision"/></returns>
        public List<DtoRevision> GetRevisions(Guid divisionId)
        {
            try
            {
                return TeamSession.GetRevisions(divisionId);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "GetRevisions");
                return new List<DtoRevision>();
            }
        }

        /// <summary>
        /// Method adds a named Revision to a model
        /// </summary>
        /// <param name="divisionId">Model unique identifier</param>
        /// <param name="name">Name of the Revision</param>
        /// <param name="description">Description of the revision</param>
        /// <returns></returns>
        public DtoRevision CreateRevision(Guid divisionId, string name, string description)
        {
            try
            {
                var revision = new DtoRevision() { Name = name, Description = description };
                return TeamSession.PostRevision(divisionId, revision);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "CreateRevision");
                return null;
            }
        }



        /// <summary>
        /// Method creates a model within a project 
        /// </summary>
        /// <param name="projectId">Project unique identifier</param>
        /// <param name="model">DtoDivision containing the model data to be stored</param>
        public DtoDivision CreateModel(Guid projectId, DtoDivision model)
        {
            try
            {
                return TeamSession.PostProjectDivision(projectId, model);
            }
            catch (ConnectionException ex)
            {
                APICore.AddExceptionMessage(ex, "CreateModel");
                return null;
            }
        }


        /// <summary>
        /// Method deletes a model and all its revisions
        /// </summary>
        /// <param name="divisionId">Model unique identifier</param>
        /// <returns>true if the model was deleted</returns>
        public bool DeleteDtoDivision(Guid divisionId)
        {

            try
            {
                return TeamSession.DeleteDtoDivision(divisionId);
            }
            catch (Exception ex)
            {
                APICore.AddExceptionMessage(ex, "DeleteDtoDivision");
                return false;
            }
        }
    }
}
