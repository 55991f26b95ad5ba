using System;
using System.Collections.Generic;
using System.Windows;
using System.Windows.Controls;
using CyleNo.Client.Integration;
using CyleNo.Client.WebControls.Extensions;
using Microsoft.Web.WebView2.Wpf;

namespace CyleNo.Client.WebControls.WPF
{
    public partial class WebViewer : CyleNoUserControl
    {
        /// <summary>
        /// Guards against a second Dispose call; the unsubscribe and base disposal run at most
        /// once.
        /// </summary>
        private bool _disposed = false;

        protected override void Dispose(bool disposing)
        {
            if (_disposed)
                return;
            if (disposing)
            {
                // Without unsubscribing, the event source keeps this control alive and a later
                // project change would navigate a disposed WebView2.
                _integrationBase.EventHandlerCore.ProjectChanged -= EventHandlerCore_ProjectChanged;
            }
            _disposed = true;
            base.Dispose(disposing);
        }

        /// <summary>
        /// Constructor of the Webviewer WPF Control
        /// </summary>
        public WebViewer(IntegrationBase integrationBase) : base(integrationBase)
        {

            // Must run before InitializeWebControl, because WebControl is only assigned by
            // InitializeComponent.
            InitializeComponent();

            InitializeWebControl(WebControl, true);
            
            // Subscribed last, so a project change cannot arrive before the web control is
            // initialized.
            _integrationBase.EventHandlerCore.ProjectChanged += EventHandlerCore_ProjectChanged;
        }

        /// <summary>
        /// Highligthts an object in the viewer
        /// </summary>
        /// <param name="objectID">ID of the object</param>
        public void HighlightObjectByID(Guid objectID, bool throwOnError = false, bool isolate = true,bool blockProperties = false)
        {
            // Builds the JSON argument by hand; the doubled braces produce literal braces, e.g.
            // {"Id":"<guid>","Isolate":"True"}.
            var update = $"window.CyleNo.Portal.sendMessage(\"ObjectSelected\",{{ \"Id\":\"{objectID}\"";
            // Flags are sent as the strings "True", not JSON booleans, because bool formats as
            // True inside the interpolation.
            if (isolate) update += $",\"Isolate\":\"{true}\"";
            if (blockProperties) update += ($",\"blockProperties\":\"{true}\"");
            update += "});";
            // Fire and forget: the returned task is not awaited, so script errors are not surfaced
            // here and throwOnError has no effect.
            WebControl.CoreWebView2.ExecuteScriptAsync(update);
        }

        /// <summary>
        /// Highligthts objects in the viewer
        /// </summary>
        /// <param name="objectIDs">ID´s of the objects</param>
        public void HighlightObjectsByID(List<Guid> objectIDs, bool throwOnError = false,bool isolate = true, bool blockProperties = false)
        {
            // A null list sends nothing; an empty list sends "ids":[].
            if (objectIDs != null)
            {
                var ids = GetGuidArrayString(objectIDs);
                var update = "window.CyleNo.Portal.sendMessage(\"ObjectsSelected\",{ \"ids\":" + ids;
                if (isolate) update += $",\"Isolate\":\"{true}\"";
                if (blockProperties) update += ($",\"blockProperties\":\"{true}\"");
                update += "});";
                WebControl.CoreWebView2.ExecuteScriptAsync(update);
            }
        }

        /// <summary>
        /// Flies the view to an object
        /// </summary>
        /// <param name="objectID">ID of the object</param>
        /// <param name="flyTo">Whether the view flies to the object</param>
        public void FlyToObject(Guid objectID, bool flyTo = true, bool throwOnError = false)
        {
            // Sent as the quoted strings "True" or "False" to match the casing used by the other
            // messages.
            var flyToString = "True";
            if (!flyTo)
                flyToString = "False";
            WebControl.CoreWebView2.ExecuteScriptAsync("window.CyleNo.Portal.sendMessage(\"CenterObject\",{ \"id\" : \"" + objectID +
                                         "\", \"flyTo\" : \"" + flyToString + "\"});");
        }

        /// <summary>
        /// Selects a pin in the viewer
        /// </summary>
        /// <param name="objectID">ID of the pin</param>
        public object SelectPin(Guid objectID, bool throwOnError = false)
        {
         // Returns the pending script task, not its result; the caller must await it to get the
         // script's JSON output.
         return   WebControl.CoreWebView2.ExecuteScriptAsync("window.CyleNo.Portal.sendMessage(\"PinSelected\",{\"Id\":\"" + objectID +
                                                           "\"});");
        }

        /// <summary>
        /// Zooms the view to fit the chosen object
        /// </summary>
        /// <param name="objectID">ID of the object</param>
        public object ObjectZoomToFit(Guid objectID, bool throwOnError = false)
        {
            return WebControl.CoreWebView2.ExecuteScriptAsync("window.CyleNo.Portal.sendMessage(\"ZoomToFit\",{ \"ids\" : [\"" + objectID + "\"]});");
        }

        /// <summary>
        /// Zooms the view to fit the chosen objects
        /// </summary>
        /// <param name="objectIDs"> ID´s of the objects</param>
        public object ObjectsZoomToFit(List<Guid> objectIDs, bool throwOnError = false)
        {
            // A null list throws here, unlike HighlightObjectsByID, which checks for null.
            var ids = GetGuidArrayString(objectIDs);
            return WebControl.CoreWebView2.ExecuteScriptAsync(
                "window.CyleNo.Portal.sendMessage(\"ZoomToFit\",{ \"ids\" : " + ids + "});");
        }

        /// <summary>
        /// Isolates an object in the viewer
        /// </summary>
        /// <param name="objectID">ID of the object</param>
        public object ObjectIsolated(Guid objectID, bool throwOnError = false)
        {
            return WebControl.CoreWebView2.ExecuteScriptAsync("window.CyleNo.Portal.sendMessage(\"ObjectsIsolated\",{ \"ids\" : [\"" + objectID + "\"]});");
        }

        /// <summary>
        /// Navigates to the viewer
        /// </summary>
        /// <param name="projectId">ID of the project that should be viewed</param>
        public void NavigateToControl(Guid projectId)
        {
            var token = _integrationBase.AccessToken();
            // The token is placed in the query before the hash fragment, so the viewer route and
            // its parameters live in the fragment.
            var url = $"{GetPortalAddress}/?embedded=1&token={token}/#/viewer?external_client=ClientProxy:BIF&project_id={projectId}&team_id={_integrationBase.CurrentTeam.Id}";
            // Posted to the dispatcher so the call can come from any thread; setting Source also
            // works before CoreWebView2 exists.
            WebControl.Dispatcher?.BeginInvoke(new Action(() => { WebControl.Source = new Uri(url); }));
        }
  
        public void NavigateToTimeLine(Guid projectId)
        {
            var token = _integrationBase.AccessToken();
            var url = $"{GetPortalAddress}/viewer/?token={token}&embedded=1&bimmode=timeline/#/viewer?project_id={projectId}&team_id={_integrationBase.CurrentTeam.Id}&external_client=ClientProxy:BIF";
            WebControl.Dispatcher?.BeginInvoke(new Action(() => { WebControl.Source = new Uri(url); }));
        }

        /// <summary>
        /// Navigates to the viewer
        /// </summary>
        /// <param name="projectId">ID of the project that should be viewed</param>
        /// <param name="objectId">Object that should be selected</param>
        public void NavigateToControl(Guid projectId, Guid objectId)
        {
            var token = _integrationBase.AccessToken();
            var url = $"{GetPortalAddress}/?embedded=1&token={token}/#/viewer?external_client=ClientProxy:BIF&project_id={projectId}&object_id={objectId}&team_id={_integrationBase.CurrentTeam.Id}";
            // Uses CoreWebView2.Navigate, so nothing happens if the core is not yet created,
            // unlike setting Source.
            WebControl.Dispatcher?.BeginInvoke(new Action(() => { WebControl.CoreWebView2?.Navigate(url); }));
          
        }

        /// <summary>
        /// Called on ProjectChanged Event of te Framework
        /// Navigates to the viewer
        /// </summary>
        private void EventHandlerCore_ProjectChanged(object sender, EventArgs e)
        {
            // Throws InvalidCastException if any EventArgs other than CyleNoEventArgs is raised.
            if (e != null) NavigateToControl(((CyleNoEventArgs)e).Id);
        }

        /// <summary>
        /// Reloads the Viewer
        /// </summary>
        public void Reload(bool ignoreCache = true)
        {
           // Reload always uses the browser's default behaviour; ignoreCache is not passed on.
           WebControl.Dispatcher?.BeginInvoke(new Action(() => { WebControl.CoreWebView2?.Reload(); }));
       
        }

        /// <summary>
        /// Getter of the WebControl
        /// </summary>
        protected override WebView2 GetWebView()
        {
            return WebControl;
        }

        /// <summary>
        /// Formats GUIDs as a JSON string array, e.g. two ids give ["a","b"] and an empty list
        /// gives [].
        /// </summary>
        private static string GetGuidArrayString(List<Guid> objectIDs)
        {
            var ids = "";
            for (var i = 0; i < objectIDs.Count; i++)
            {
                var id = "\"" + objectIDs[i] + "\"";
                if (i == 0)
                    ids = id;
                else
                    ids = ids + "," + id;
            }

            ids = "[" + ids + "]";
            return ids;
        }
    }
}
