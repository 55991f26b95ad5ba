/*
 * Builds a portal address that carries an access token, the given project id and the current team
 * id, and points the embedded WebView2 at the export-manager page. Disposal only marks the
 * instance as disposed and then passes on to the base class.
 */
using System;
using System.Windows;
using CyleNo.Client.Integration;
using CyleNo.Client.WebControls.Extensions;
using Microsoft.Web.WebView2.Core;

namespace CyleNo.Client.WebControls.WPF
{
    /// <summary>
    /// CyleNo Webinterface ExportManager
    /// </summary>
    public partial class ExportManager
    {
        protected override void Dispose(bool disposing)
        {
            // A second Dispose call returns here, so the base class is disposed only once.
            if (_disposed) return;
            if (disposing)
            {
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
        public ExportManager(IntegrationBase integrationBase) : base(integrationBase)
        {
            InitializeComponent();
            InitializeWebControl(WebControl, true);
        }

        #endregion

        #region public methods

        /// <summary>
        /// Navigates to the export manager of the given project
        /// </summary>
        public void NavigateToControl(Guid projectId)
        {
            var accessToken = _integrationBase.AccessToken();
            const String urlWithToken = "{0}/?embedded=1&token={1}/#/export-manager?external_client=ClientProxy:BIF&project_id={2}&team_id={3}";
            // The placeholders are filled in template order: portal address, token, project id,
            // then the team id, which is read from the integration base at call time.
            var urlFinal = String.Format(urlWithToken, GetPortalAddress, accessToken, projectId, _integrationBase.CurrentTeam.Id);
            WebControl.Source = new Uri(urlFinal);
        }
        #endregion
    }
}
