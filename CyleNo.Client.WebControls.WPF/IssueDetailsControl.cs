/*
 * Shows one issue's details in an embedded WebView2. The constructor subscribes to the shared
 * IssueSelected event, which calls NavigateToIssue, and Dispose removes that subscription.
 * NavigateToIssue remembers the last issue id, so selecting the same issue again does not set
 * Source again.
 */
using System;
using System.Windows;
using CyleNo.Client.Integration;
using CyleNo.Client.WebControls.Extensions;
using Microsoft.Web.WebView2.Core;

namespace CyleNo.Client.WebControls.WPF
{
    /// <summary>
    /// CyleNo Webinterface IssueDetailsControl (Issue details)
    /// </summary>
    public partial class IssueDetailsControl
    {
        protected override void Dispose(bool disposing)
        {
            if (_disposed) return;
            if (disposing)
            {
                // Unhooking here stops the shared event source from calling into a disposed
                // control.
                _integrationBase.EventHandlerCore.IssueSelected -= EventHandlerCore_IssueSelected;
            }

            _disposed = true;

            base.Dispose(disposing);
        }

        private Boolean _disposed = false;
        /// <summary>
        /// Starts as Guid.Empty, so a first call with Guid.Empty is skipped and any other id
        /// navigates.
        /// </summary>
        private Guid _lastIssueId = Guid.Empty;

        #region ctor
        /// <summary>
        /// ctor internal use only
        /// </summary>
        /// <param name="integrationBase">IntegrationBase</param>
        public IssueDetailsControl(IntegrationBase integrationBase): base(integrationBase)
        {
            InitializeComponent();
            InitializeWebControl(WebControl,true);
            _integrationBase.EventHandlerCore.IssueSelected += EventHandlerCore_IssueSelected;
        }

        private void EventHandlerCore_IssueSelected(object sender, CyleNoEventArgs e)
        {
            if (e != null && e.Id != null) NavigateToIssue(e.Id);
        }

        #endregion


        #region public methods

        /// <summary>
        /// Navigates to the details of the given issue
        /// </summary>
        public void NavigateToIssue(Guid issueId)
        {
            // A matching id returns without touching Source, because setting Source would start a
            // new navigation of the same page.
            if (_lastIssueId != issueId)
            {
                var accessToken = _integrationBase.AccessToken();
                const String urlWithToken = "{0}/?destination=EMBEDDED_ISSUE&source={1}&embedded=1&token={2}&external_client=ClientProxy:BIF/#/embeddedissue?&project_id={3}&issue_id={4}&team_id={5}";
                // The project and team ids come from the integration base on each call, not from
                // the selection event.
                var urlFinal = String.Format(urlWithToken, GetPortalAddress, _integrationBase.ApiCore.Application, accessToken, _integrationBase.CurrentProject.Id, issueId, _integrationBase.CurrentTeam.Id);
                WebControl.Source = new Uri(urlFinal);
                // The id is recorded only after Source is set, so if building the Uri throws, the
                // previous id stays and the next call for this issue tries again.
                _lastIssueId = issueId;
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
