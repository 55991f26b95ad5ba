/*
 * Shows a project's issue list in an embedded WebView2 and keeps it in step with the host. On
 * construction it navigates to the current project, or to a fixed start page if no project is set,
 * and then subscribes to ProjectChanged. A project change navigates only when the id differs from
 * the one last shown and appears in the short project list. SetCurrentIssue pushes a selection
 * message into the loaded page by script.
 */
using System;
using System.Threading.Tasks;
using System.Windows;
using CyleNo.Client.Integration;
using CyleNo.Client.WebControls.Extensions;
using CyleNo.Sdk.Data.TenantDto;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace CyleNo.Client.WebControls.WPF
{
    /// <summary>
    /// CyleNo Webinterface IssueControlView (Main issue list)
    /// </summary>
    public partial class IssueListControl
    {
        protected override void Dispose(bool disposing)
        {
            if (_disposed) return;
            if (disposing)
            {
                _integrationBase.EventHandlerCore.ProjectChanged -= EventHandlerCore_ProjectChanged;
            }

            _disposed = true;

            base.Dispose(disposing);
        }

        private Boolean _disposed = false;

        #region ctor

        /// <summary>
        /// ctor internal use only
        /// </summary>
        /// <param name="integrationBase">IntegrationBase</param>
        public IssueListControl(IntegrationBase integrationBase): base(integrationBase)
        {
            InitializeComponent();
            InitializeWebControl(WebControl, true);

            _integrationBase.EventHandlerCore.ProjectChanged += EventHandlerCore_ProjectChanged;

            // With no current project there is no id for the URL template, so a fixed address is
            // loaded instead.
            if (_integrationBase.CurrentProject != null) NavigateToControl(_integrationBase.CurrentProject.Id);
            else
            {
                WebControl.Source = new Uri("https://www.portal.example/");
            }
        }

        #endregion

        #region private methods

        /// <summary>
        /// Set only by NavigateToControl, and stays Guid.Empty until the first navigation.
        /// </summary>
        private Guid CurrentProjectId { get; set; }



        private void EventHandlerCore_ProjectChanged(object sender, CyleNoEventArgs e)
        {
            // An event for the project already shown returns early, which avoids both a reload and
            // a project list request.
            if (e.Id == CurrentProjectId) return;
            // The project list is fetched on every change, and only an id found in it is navigated
            // to; an unknown id leaves the view as it is.
            foreach (var project in _integrationBase.ApiCore.Projects.GetShortProjects())
            {
                if (project.Id != e.Id) continue;
                NavigateToControl(project.Id);
                break;
            }
        }
        #endregion

        #region public methods

        /// <summary>
        /// Navigates to the issue list of the given project
        /// </summary>
        public void NavigateToControl(Guid projectId)
        {
            var accessToken = _integrationBase.AccessToken();
            const String urlWithToken = "{0}/?destination=EMBEDDED_ISSUE_LIST&source={1}&embedded=1&token={2}&external_client=ClientProxy:BIF/#/embeddedissuelist?team_id={3}&project_id={4}";
            var urlFinal = String.Format(urlWithToken, GetPortalAddress, _integrationBase.ApiCore.Application, accessToken, _integrationBase.CurrentTeam.Id, projectId);
            WebControl.Source = new Uri(urlFinal);
            // Stored after Source is set, so ProjectChanged can compare new ids against it.
            CurrentProjectId = projectId;
        }

        /// <summary>
        /// Sets the currently selected/active issue/task by id
        /// </summary>
        /// <param name="issueId">Guid. Issue/Task Id to set current</param>
        public void SetCurrentIssue(String issueId)
        {
            try
            {
                // JsonConvert.ToString emits the id as a quoted, escaped JavaScript string
                // literal, so quote characters in it cannot end the script's string early.
                var args = "window.CyleNo.Portal.sendMessage(\"IssueSelected\",{ \"id\" : " + JsonConvert.ToString(issueId) + "});";
                // The script call is not awaited, so only exceptions thrown synchronously reach
                // the catch below; when the WebView is not valid, the message is skipped without
                // any log.
                if (IsWebViewValid(WebControl)) WebControl.CoreWebView2.ExecuteScriptAsync(args); 
            }
            catch (Exception e)
            {
                _integrationBase.LogMessage(e.Message);
            }
        }

        /// <summary>
        /// Reloads the web control. It may be necessary if the cyleno url has been changed during runtime.
        /// </summary>
        public void Reload(Boolean ignoreCache = true)
        {
            WebControl.Reload();
        }

        protected override Microsoft.Web.WebView2.Wpf.WebView2 GetWebView()
        {
            return WebControl;
        }

        #endregion

    }
}
