using System;
using System.Windows;
using CyleNo.Client.Integration;
using CyleNo.Client.WebControls.Extensions;
using Microsoft.Web.WebView2.Core;

namespace CyleNo.Client.WebControls.WPF
{
    /// <summary>
    /// CyleNo Webinterface ObjectDetailView (Main property details)
    /// </summary>
    public partial class ObjectPropertiesControl
    {
        protected override void Dispose(bool disposing)
        {
            if (_disposed) return;
            if (disposing)
            {
                _integrationBase.EventHandlerCore.ObjectSelected -= EventHandlerCore_ObjectSelected;
            }

            _disposed = true;

            base.Dispose(disposing);
        }

        private Boolean _disposed = false;
        /// <summary>
        /// Guid.Empty means no object has been reported by a selection event yet.
        /// </summary>
        private Guid _lastObjectGuid = Guid.Empty;

        #region ctor

        /// <summary>
        /// ctor to create a new instance for uses in WPF native applications
        /// </summary>
        /// <param name="integrationBase">IntegrationBase</param>
        public ObjectPropertiesControl(IntegrationBase integrationBase) : base(integrationBase)
        {
            InitializeComponent();
            InitializeWebControl(WebControl,true);
            _integrationBase.EventHandlerCore.ObjectSelected += EventHandlerCore_ObjectSelected;
            // An empty object id loads the properties page before any selection arrives.
            ShowObjectProperties(Guid.Empty);
        }

        private void EventHandlerCore_ObjectSelected(object sender, CyleNoEventArgs e)
        {
            // Empty ids are ignored, so clearing the selection keeps the last properties on
            // screen. Repeating the same id causes no reload.
            if (e.Id != Guid.Empty && e.Id != _lastObjectGuid)
            {
                _lastObjectGuid = e.Id;
                // Only event-driven calls update _lastObjectGuid. After a direct
                // ShowObjectProperties call, an event for the previously recorded id is still
                // skipped.
                ShowObjectProperties(e.Id);
            }
        }

        #endregion

        #region public methods

        /// <summary>
        /// Navigates to the given object Id (Showing the properties)
        /// </summary>
        public void ShowObjectProperties(Guid objectId)
        {
            var accessToken = _integrationBase.AccessToken();
            // The placeholders are portal address, token, current project, current team and object
            // id.
            const String urlWithToken = "{0}/viewer/#/objproperties?embedded=1&token={1}&external_client=ClientProxy:[client]&project_id={2}&team_id={3}&object_id={4}";
            var urlFinal = String.Format(urlWithToken, GetPortalAddress, accessToken, _integrationBase.CurrentProject.Id, _integrationBase.CurrentTeam.Id, objectId);
            WebControl.Source = new Uri(urlFinal);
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
