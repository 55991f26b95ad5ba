/*
 * Drives the project navigation bar page shown in an embedded WebView2. The constructor loads the
 * bar for the current project and team. After that, each Select and Toggle method builds a
 * one-line script that calls window.CyleNo.Portal.sendMessage with an event name and a small JSON
 * object, and hands it to EvalScript along with the caller's throwOnError flag. Select methods
 * queue the script on the WebView's dispatcher with BeginInvoke and return at once, while Toggle
 * methods call EvalScript directly on the calling thread.
 */
using System;
using System.Windows;
using CyleNo.Client.Integration;
using CyleNo.Client.WebControls.Extensions;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace CyleNo.Client.WebControls.WPF
{
    /// <summary>
    /// CyleNo Webinterface LeftNavigationBar (Showing models, structures and filters)
    /// </summary>
    public partial class LeftNavigationBar
    {
        protected override void Dispose(bool disposing)
        {
            // Repeated Dispose calls stop here, so base disposal runs only once.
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
        public LeftNavigationBar( IntegrationBase integrationBase ) : base( integrationBase )
        {
            InitializeComponent();
            InitializeWebControl(WebControl, true);
            // Runs inside the constructor, so the integration base must already have a current
            // project and team, because ShowNavigationBar reads both ids.
            ShowNavigationBar();
        }

        #endregion


        #region public methods

        public void SelectModule(string module, bool throwOnError = false)
        {
            // BeginInvoke queues the work and returns at once; an exception EvalScript throws when
            // throwOnError is set surfaces on the dispatcher thread, not to this caller.
            WebControl.Dispatcher.BeginInvoke(new Action(() =>
            {
                // The module name is free text, so JsonConvert.ToString makes it a quoted, escaped
                // literal; Guid values in the other messages are placed inside quotes directly,
                // since their format holds no quote characters.
                var js = $@"window.CyleNo.Portal.sendMessage(""ModuleSelected"",{{""id"":{JsonConvert.ToString(module)}}});";
                EvalScript(js, throwOnError);
            }));
        }

        public void ToggleModel(Guid modelId, bool? selected = null, bool throwOnError = false)
        {
            // A bool ToString gives True or False, and lowering it yields the JavaScript literals
            // true and false. For example, ToggleModel(id, true) sends {"id":"<id>",
            // "selected":true}, while a null selected leaves the selected key out entirely.
            var js = selected.HasValue
                ? $@"window.CyleNo.Portal.sendMessage(""ModelToggled"",{{""id"":""{modelId}"", ""selected"":{selected.ToString().ToLower()}}});"
                : $@"window.CyleNo.Portal.sendMessage(""ModelToggled"",{{""id"":""{modelId}""}});";
            EvalScript(js, throwOnError);
        }

        public void ToggleTopologyNode(Guid topologyNodeId, bool? selected = null, bool throwOnError = false)
        {
            // Same shape as ToggleModel: the selected key appears only when a value is given.
            var js = selected.HasValue
                ? $@"window.CyleNo.Portal.sendMessage(""TopologyNodeToggled"",{{""id"":""{topologyNodeId}"", ""selected"":{selected.ToString().ToLower()}}});"
                : $@"window.CyleNo.Portal.sendMessage(""TopologyNodeToggled"",{{""id"":""{topologyNodeId}""}});";
            EvalScript(js, throwOnError);
        }

        public void ToggleModelLayer(Guid modelId, Guid modelLayerId, bool? selected = null, bool throwOnError = false)
        {
            // Sends two ids under the modelId and modelLayerId keys, plus the optional selected
            // flag.
            var js = selected.HasValue
                ? $@"window.CyleNo.Portal.sendMessage(""ModelLayerToggled"",{{""modelId"":""{modelId}"", ""modelLayerId"":""{modelLayerId}"", ""selected"":{selected.ToString().ToLower()}}});"
                : $@"window.CyleNo.Portal.sendMessage(""ModelLayerToggled"",{{""modelId"":""{modelId}"", ""modelLayerId"":""{modelLayerId}""}});";
            EvalScript(js, throwOnError);
        }

        public void SelectStructure(Guid structureId, bool throwOnError = false)
        {
            WebControl.Dispatcher.BeginInvoke(new Action(() =>
            {
                var js = $@"window.CyleNo.Portal.sendMessage(""StructureSelected"",{{""id"":""{structureId}""}});";
                EvalScript(js, throwOnError);
            }));
        }

        public void SelectStructureNode(Guid structureNodeId, bool throwOnError = false)
        {
            WebControl.Dispatcher.BeginInvoke(new Action(() =>
            {
                var js = $@"window.CyleNo.Portal.sendMessage(""StructureNodeSelected"",{{""id"":""{structureNodeId}""}});";
                EvalScript(js, throwOnError);
            }));
        }

        public void ToggleStructureNode(Guid structureNodeId, bool? selected, bool throwOnError = false)
        {
            // Here selected has no default, unlike the model and topology toggles, so callers must
            // pass it explicitly, even when it is null.
            var js = selected.HasValue
                ? $@"window.CyleNo.Portal.sendMessage(""StructureNodeToggled"",{{""id"":""{structureNodeId}"", ""selected"":{selected.ToString().ToLower()}}});"
                : $@"window.CyleNo.Portal.sendMessage(""StructureNodeToggled"",{{""id"":""{structureNodeId}""}});";
            EvalScript(js, throwOnError);
        }

        public void SelectFilter(Guid filterId, bool throwOnError = false)
        {
            WebControl.Dispatcher.BeginInvoke(new Action(() =>
            {
                var js = $@"window.CyleNo.Portal.sendMessage(""FilterSelected"",{{""id"":""{filterId}""}});";
                EvalScript(js, throwOnError);
            }));
        }

        public void SelectFilterNode(Guid filterNodeId, bool throwOnError = false)
        {
            WebControl.Dispatcher.BeginInvoke(new Action(() =>
            {
                var js = $@"window.CyleNo.Portal.sendMessage(""StructureNodeSelected"",{{""id"":""{filterNodeId}""}});";
                EvalScript(js, throwOnError);
            }));
        }

        public void ToggleFilterNode(Guid filterNodeId, bool? selected, bool throwOnError = false)
        {
            var js = selected.HasValue
                ? $@"window.CyleNo.Portal.sendMessage(""StructureNodeToggled"",{{""id"":""{filterNodeId}"", ""selected"":{selected.ToString().ToLower()}}});"
                : $@"window.CyleNo.Portal.sendMessage(""StructureNodeToggled"",{{""id"":""{filterNodeId}""}});";
            EvalScript(js, throwOnError);
        }

        public void ShowNavigationBar()
        {
            var accessToken = _integrationBase.AccessToken();
            const String urlWithToken = "{0}/viewer/#/projectnavigationbar?embedded=1&token={1}&external_client=ClientProxy:BIF&project_id={2}&team_id={3}";
            // The project and team ids are read from the integration base each time this is
            // called, so calling it again reloads the bar for whatever project is current then.
            var urlFinal = String.Format(urlWithToken, GetPortalAddress, accessToken, _integrationBase.CurrentProject.Id, _integrationBase.CurrentTeam.Id);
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
