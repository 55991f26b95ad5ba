/*
 * Hosts a WebView2 browser in a WPF user control and passes messages between the hosted page and
 * the integration layer's event handler core. InitializeWebControl sets the creation properties
 * (runtime folder, user data folder, language) and starts core creation in the background. When
 * creation succeeds, the completion handler registers the ClientProxy bridge script and the drag,
 * drop and context-menu scripts, then subscribes to navigation, message, keyboard and
 * process-failure events. Pages call window.ClientProxy.sendMessage. OnWebMessageReceived splits
 * each message into a type and a param, and ProcessJsMessage maps known types onto
 * EventHandlerCore calls. The cache path, application name and language are static and shared by
 * all instances, so SetWebBrowserRuntimeUILanguage must be called before InitializeWebControl to
 * take effect.
 */
using CyleNo.Client.Integration;
using CyleNo.LightCaseClient;
using Microsoft.Web.WebView2.Core;
using Microsoft.Web.WebView2.Wpf;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Globalization;
using System.IO;
using System.Net;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Input;
using System.Windows.Threading;
using System.Xml;
using System.Xml.Serialization;

namespace CyleNo.Client.WebControls.WPF
{
	/// <summary>
	/// Subclasses supply their WebView2 through InitializeWebControl. Message handling and the
	/// portal lookup read _integrationBase, so they need an instance built with the IntegrationBase
	/// constructor.
	/// </summary>
	public class CyleNoUserControl : System.Windows.Controls.UserControl, IDisposable
	{
		/// <summary>
		/// Shape that XmlSerializer fills from the dev portal settings file in GetDevPortalAddress.
		/// The property name must match the XML element name exactly as spelled.
		/// </summary>
		public class DevPortalSettings
		{
			public string PortalAdress { get; set; } = "";

		}

		/// <summary>
		/// Static, so it applies to every instance. When true, OnKeyUpEventHandler re-raises each
		/// key-up to an interactive event handler core through the dispatcher.
		/// </summary>
		public static bool ExtendedKeyBoardEventHandling = true;

        /// <summary>
        /// Makes repeated Dispose calls no-ops once a dispose run has finished without throwing.
        /// </summary>
        private bool _disposed = false;

		/// <summary>
		/// Supplies the application name, fixed runtime path, environment, server name, logging and
		/// the event handler core that ProcessJsMessage calls.
		/// </summary>
		protected IntegrationBase _integrationBase;
        /// <summary>
        /// Kept so a replacement control built after a process failure gets the same new-window
        /// subscription choice.
        /// </summary>
        protected bool             _subscribeNewWindowEvent;
        /// <summary>
        /// The control currently in use. InitializeWebControl overwrites it, which also happens
        /// when GetReplacementControl builds a replacement.
        /// </summary>
        protected WebView2         _webView2;
        /// <summary>
        /// Last user data folder computed by InitializeWebControl. It is null when the folder could
        /// not be made, and it is shared by all instances.
        /// </summary>
        protected static string    _cachePath;
        /// <summary>
        /// Written by every IntegrationBase constructor, so the last instance constructed decides
        /// the cache folder for all instances.
        /// </summary>
        protected static string    _application;

		/// <summary>
		/// Stays null until SetWebBrowserRuntimeUILanguage is called, and null leaves WebView2 on
		/// its default UI language.
		/// </summary>
		private static string _language = null;
        /// <summary>
        /// Memoized by GetPortalAddress once resolved. The built-in fallback is returned without
        /// being stored, so a failed lookup is tried again on the next read.
        /// </summary>
        internal string        _portalAddress = null;

        /// <summary>
        /// Guards _reInitIsProcessingFailedProcess so that only one recreate sequence runs at a
        /// time.
        /// </summary>
        private object _lockReInit = new object();
        private bool   _reInitIsProcessingFailedProcess = false;
        /// <summary>
        /// Set once the one-time setup has started for the current control.
        /// OnCoreWebView2InitializationCompleted ignores later completions while it is set, and
        /// Dispose only unsubscribes when it is set. GetReplacementControl resets it.
        /// </summary>
        private bool _initializationIsDone = false;

		#region Events

		/// <summary>
		/// Raised after every completed navigation with the WebView2 as sender. It is not tied to
		/// whether the navigation succeeded.
		/// </summary>
		public event EventHandler        LoadCompleted;
		/// <summary>
		/// Raised after a replacement control has taken over from a failed one and the old control
		/// has been disposed.
		/// </summary>
		public event WebViewRecreatedEventHandler WebViewRecreated;
		/// <summary>
		/// Receives page messages whose type has no case in ProcessJsMessage, but only when their
		/// data parsed to a JSON object.
		/// </summary>
		public event CyleNoUserControlProcessJsEventHandler ProcessJsMessageHandler;

        #endregion Events

        #region Disposable Implementation
        public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Passes false so the finalizer thread never touches the managed WebView2.
		/// </summary>
		~CyleNoUserControl()
		{
			Dispose(false);
		}

		/// <summary>
		/// The managed branch unsubscribes only after one-time setup ran, because that is when the
		/// other handlers were attached. It disposes the control only when its core exists. An
		/// exception is written to the console and rethrown, which leaves _disposed false so a
		/// later Dispose call tries again.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (_disposed) return;

			if (disposing)
			{
				try
				{
					if (_webView2 != null)
					{
						if (_initializationIsDone)
							this.UnsubscribeEvents(_webView2);

						if (IsWebViewValid(_webView2))
							_webView2.Dispose();
					}
				}
				catch (Exception e)
				{
					Console.WriteLine(e);
					throw;
				}
			}

			this._disposed = true;
		}
        #endregion Disposable Implementation

        #region Constructors
        public CyleNoUserControl()
        {}

		/// <summary>
		/// Overwrites the static _application, which changes the cache folder that GetCachePath
		/// returns for every instance.
		/// </summary>
		public CyleNoUserControl(IntegrationBase integrationBase)
		{
			_integrationBase = integrationBase;
			_application = _integrationBase.ApiCore.Application;
		}

        #endregion Constructors


        /// <summary>
        /// Returns the unawaited Task&lt;string&gt; from ExecuteScriptAsync typed as object, or
        /// null when there is no web view. Callers must cast and await it to get the JSON-encoded
        /// result.
        /// </summary>
        public object EvalScript(string code, bool throwOnError)
        {
            WebView2 webView2 = this.GetWebView();
            return webView2?.ExecuteScriptAsync(code);
        }

        /// <summary>
        /// Stores the culture name, for example "de-DE". It is read only when InitializeWebControl
        /// builds the creation properties.
        /// </summary>
        public static void SetWebBrowserRuntimeUILanguage(CultureInfo currentUICulture)
		{
			_language = currentUICulture.Name;
		}

		public void DestroyWebView()
		{
			// Always throws. Releasing the web view goes through Dispose instead.
			throw new NotImplementedException("DestroyWebView() is Disposable now!");
		}

		public void CloseWebView()
		{
			WebView2 webView2 = this.GetWebView();
			// Stop only halts the current navigation or loading. The control and its browser
			// process remain.
			webView2?.Stop();
		}

		#region WebView2 implementation

		/// <summary>
		/// The steps must run in this order. The completion handler is attached before creation
		/// starts, and the creation properties are assigned before EnsureCoreWebView2Async, because
		/// WebView2 reads them only when the core is created. If the fixed-version folder is unset
		/// or missing, the installed runtime is checked instead, which may offer a download and
		/// throws when no runtime is found.
		/// </summary>
		protected void InitializeWebControl(WebView2 webControl, bool subscribeNewWindowEvent = false)
		{
			_webView2 = webControl;
			_subscribeNewWindowEvent = subscribeNewWindowEvent;

            // Attached before InitializeWebView2Async starts creation, so the completion event
            // cannot be raised before anyone listens.
            webControl.CoreWebView2InitializationCompleted += OnCoreWebView2InitializationCompleted;

            // If the path can't be made (no application name) or the folder can't be created,
            // _cachePath becomes null and WebView2 falls back to its default user data folder.
            // Creating cache path if didn't exists
            try
            {
                _cachePath = GetCachePath();
                if (!Directory.Exists(_cachePath)) Directory.CreateDirectory(_cachePath);
            }
            catch (Exception) { _cachePath = null; }

            string fixedVersionRuntimePath = null;
			// A blank path stays null, and Directory.Exists(null) returns false, so a missing
			// setting falls through to the installed-runtime check below.
			if (!string.IsNullOrWhiteSpace(_integrationBase?.WebView2FixedVersionRuntimePath))
				fixedVersionRuntimePath = _integrationBase.WebView2FixedVersionRuntimePath;

			if (!Directory.Exists(fixedVersionRuntimePath))
			{
				fixedVersionRuntimePath = null;
				// Passing true lets the user be offered a download and installation before the
				// control gives up.
				if (!IsWebView2RuntimeInstalled(true))
				{
                    throw new Exception("Microsoft.WebView2 runtime is not installed!");
                }
			}

			CoreWebView2CreationProperties creationProps = new CoreWebView2CreationProperties
			{
				BrowserExecutableFolder = fixedVersionRuntimePath,
				UserDataFolder = _cachePath,
				Language = _language
			};

			webControl.CreationProperties = creationProps;

			// Not awaited. InitializeWebControl returns while creation is still running, and the
			// result arrives through CoreWebView2InitializationCompleted.
			InitializeWebView2Async(webControl);
		}

		/// <summary>
		/// An async void method with nothing after the await, so ConfigureAwait(false) cannot move
		/// any follow-up work off the UI thread.
		/// </summary>
		private async void InitializeWebView2Async(WebView2 webControl)
		{
			try
			{
				await webControl.EnsureCoreWebView2Async().ConfigureAwait(false);
			}
			catch (Exception)
			{
				// The failure is reported through CoreWebView2InitializationCompleted.
			}
		}

		/// <summary>
		/// Resolution order: in the DevPortal environment, the local settings file is tried first.
		/// If that yields nothing, the server's "/v2/configurations/PortalUrl" configuration is
		/// queried and its PortalUrl value is used with trailing slashes trimmed, so "…/portal/"
		/// becomes "…/portal". Any exception, including a missing PortalUrl key, returns the
		/// built-in default.
		/// </summary>
		protected string GetPortalAddress
		{
			get
			{
				if (_portalAddress != null) return this._portalAddress;

				try
				{
					if (_integrationBase.CyleNoEnvironment == CyleNo.Sdk.Api.CyleNoEnvironment.DevPortal)
						_portalAddress = GetDevPortalAddress();

					if (_portalAddress == null)
					{
						JObject config = GenericProxies.RestGet<JObject>(CyleNo.LightCaseClient.Support.ClientConnection.Default, _integrationBase.ServerName + "/v2/configurations/PortalUrl");
                        _portalAddress = config["PortalUrl"].Value<string>().TrimEnd('/');
                    }
				}
				catch
				{
					return "https://portal.cyleno.net";
				}

				return _portalAddress;
			}
		}

        /// <summary>
        /// The message is logged for every call. When data is null or the literal "null", no object
        /// is parsed and the method returns before the switch, so not even ProcessJsMessageHandler
        /// sees it. JObject.Parse throws when data is not a JSON object, and that exception
        /// propagates to OnWebMessageReceived.
        /// </summary>
        protected virtual void ProcessJsMessage(string message, string data)
		{
            JObject jParam = null;

            if (data != null && data != "null") jParam = JObject.Parse(data);

            _integrationBase.LogMessage(message + " - " + data);

            if (jParam == null) return;

            // Cases that cast jParam.GetValue("id") straight to Guid need a valid "id" property
            // and throw otherwise. Cases that use GetIdFromJObject drop the message without
            // raising anything when no usable non-empty id is found.
            switch (message)
            {
				case "ProjectSelected":
					_integrationBase.EventHandlerCore.OnProjectChanged(this, new CyleNoEventArgs { Id = (Guid)jParam.GetValue("id") });
					break;
				case "ClientConnected":
					_integrationBase.EventHandlerCore.OnClientConnected(this, null);
					break;
				case "ObjectsSelected":
					// Deserializes the raw data string rather than jParam, so CyleNoEventArgs is
					// filled by Json.NET property matching.
					CyleNoEventArgs args = JsonConvert.DeserializeObject<CyleNoEventArgs>(data);
					if (args != null)
						_integrationBase.EventHandlerCore.OnObjectsSelected(this, args);
					break;
				case "TeamChanged":
					_integrationBase.EventHandlerCore.OnTeamChanged(this, new CyleNoEventArgs { Id = (Guid)jParam.GetValue("id") });
					break;
				case "PinSelected":
					_integrationBase.EventHandlerCore.OnPinSelected(this, new CyleNoEventArgs { Id = (Guid)jParam.GetValue("id") });
					break;
				case "CreateIssue":
					// Looks up "Id" with a capital I. Without it, OnCreateIssue receives null args
					// instead of an event object.
					if (jParam.Count != 0 && jParam.GetValue("Id") != null)
						_integrationBase.EventHandlerCore.OnCreateIssue(this, new CyleNoEventArgs { Id = (Guid)jParam.GetValue("Id") });
					else
						_integrationBase.EventHandlerCore.OnCreateIssue(this, null);
					break;
				case "IssueSelected":
					Guid? id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnIssueSelected(this, new CyleNoEventArgs { Id = id.Value });
					break;
				case "ExportStarted":
					id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnExportStarted(this, new CyleNoEventArgs { Id = id.Value });
					break;
				case "ModelModified":
					id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnModelModified(this, new CyleNoEventArgs { Id = id.Value });
					break;
				case "IssueViewSelected":
					_integrationBase.EventHandlerCore.OnIssueViewSelected(this, new CyleNoEventArgs { Id = (Guid)jParam.GetValue("id") });
					break;
				case "ModelLayerToggled":
					// The nullable cast yields null when modelId is absent. modelLayerId has
					// ToString called on it directly, so that property must be present.
					Guid? modelId = (Guid?)jParam.GetValue("modelId");
					string modelLayerId = jParam.GetValue("modelLayerId").ToString();
					if (modelId != null && modelId != Guid.Empty)
						_integrationBase.EventHandlerCore.OnModelLayerToggled(this, new CyleNoEventArgs { Id = modelId.Value, Value = modelLayerId, Selected = (bool?)jParam.GetValue("selected") });
					break;
				case "StructureSelected":
					id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnStructureSelected(this, new CyleNoEventArgs { Id = id.Value });
					break;
				case "FilterNodeToggled":
					id = GetIdFromJObject(jParam);
					// disciplineId must be present, because ToString is called on the looked-up
					// value before the id check.
					string disciplineId = jParam.GetValue("disciplineId").ToString();
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnFilterNodeToggled(this, new CyleNoEventArgs { Id = id.Value, Value = disciplineId, Selected = (bool?)jParam.GetValue("selected") });
					break;
				case "IssueUpdated":
					_integrationBase.EventHandlerCore.OnIssueUpdated(this, new CyleNoEventArgs { Id = (Guid)jParam.GetValue("id") });
					break;
				case "IssueDeleted":
					id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnIssueDeleted(this, new CyleNoEventArgs { Id = id.Value });
					break;
				case "ModelToggled":
					id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnModelToggled(this, new CyleNoEventArgs { Id = id.Value, Selected = (bool?)jParam.GetValue("selected") });
					break;
				case "ObjectSelected":
					// Presence is tested on "Id", but GetIdFromJObject may still read "id". An
					// unparsable id is reported as Guid.Empty rather than being dropped.
					if (jParam.Count != 0 && jParam.GetValue("Id") != null)
					{
						id = GetIdFromJObject(jParam);
						_integrationBase.EventHandlerCore.OnObjectSelected(this, new CyleNoEventArgs { Id = id ?? Guid.Empty, Selected = (bool?)jParam.GetValue("selected"), Multiselect = (bool?)jParam.GetValue("multiSelect") });
					}
					else
					{
						// With no "Id" property, the event is still raised, with Guid.Empty as the
						// id.
						_integrationBase.EventHandlerCore.OnObjectSelected(this, new CyleNoEventArgs { Id = Guid.Empty});
					}
					break;
				case "ModuleSelected":
					// Kept as a string because module ids are not parsed as GUIDs. A missing or
					// empty id raises nothing.
					string moduleId = jParam.GetValue("id")?.ToString();
					if (!string.IsNullOrEmpty(moduleId))
						_integrationBase.EventHandlerCore.OnModuleSelected(this, new CyleNoEventArgs { Value = moduleId });
					break;
				case "FilterSelected":
					id = GetIdFromJObject(jParam);
					disciplineId = jParam.GetValue("disciplineId").ToString();
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnFilterSelected(this, new CyleNoEventArgs { Id = id.Value, Value = disciplineId });
					break;
				case "CurrentObjectSelected":
					id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnCurrentObjectSelected(this, new CyleNoEventArgs { Id = id.Value });
					break;
				case "StructureNodeSelected":
					id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnStructureNodeSelected(this, new CyleNoEventArgs { Id = id.Value });
					break;
				case "TopologyNodeToggled":
					id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnTopologyNodeToggled(this, new CyleNoEventArgs { Id = id.Value, Selected = (bool?)jParam.GetValue("selected") });
					break;
				case "StructureNodeToggled":
					id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnStructureNodeToggled(this, new CyleNoEventArgs { Id = id.Value, Selected = (bool?)jParam.GetValue("selected") });
					break;
				case "FilterNodeSelected":
					id = GetIdFromJObject(jParam);
					disciplineId = jParam.GetValue("disciplineId").ToString();
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnFilterNodeSelected(this, new CyleNoEventArgs { Id = id.Value, Value = disciplineId });
					break;
				case "ClickedHyperlink":
					// Strips the JSON wrapper by hand. Data of the form {"url":"U"} becomes U. The
					// data must start exactly with the prefix and contain the suffix, otherwise
					// the method returns without opening anything.
					if (!string.IsNullOrEmpty(data))
					{
						string prefix = "{\"url\":\"";
						string suffix = "\"}";

						int pos = data.IndexOf(prefix, StringComparison.Ordinal);
						if (pos == 0)
							data = data.Remove(0, prefix.Length);
						else
							return;

						// Removes only the first occurrence of the closing quote-and-brace.
						pos = data.IndexOf(suffix, StringComparison.Ordinal);
						if (pos >= 0)
							data = data.Remove(pos, suffix.Length);
						else
							return;

						// Only absolute http, https and mailto addresses pass TryGetWebLink and
						// are handed to the shell. Other schemes are ignored.
						if (!string.IsNullOrEmpty(data) && TryGetWebLink(data, out Uri link))
						{
							Process.Start(link.AbsoluteUri, "open");
						}
					}
					break;
				case "DataLoaded":
					_integrationBase.EventHandlerCore.OnDataLoaded(this, null);
					break;
				case "ObjectStructureSelected":
					id = GetIdFromJObject(jParam);
					if (id != null && id != Guid.Empty)
						_integrationBase.EventHandlerCore.OnObjectStructureSelected(this, new CyleNoEventArgs { Id = id.Value });
					break;
				default:
					// Hands unrecognized message types to subscribers with the raw data string,
					// which is not yet parsed into an object.
					this.ProcessJsMessageHandler?.Invoke(this, new CyleNoUserControlProcessJsArgs { Message = message, Data = data });
					break;
            }
		}

		/// <summary>
		/// Returns null for a null or empty object, a missing or non-string value, or text that is
		/// not a GUID. Which key is read depends on a substring test over the whole serialized
		/// object, so any "id" text in a key or value selects the lowercase lookup. Values longer
		/// than 36 characters, the length of a hyphenated GUID, are cut to their first 36 before
		/// parsing, so a GUID followed by extra text still parses.
		/// </summary>
		protected Guid? GetIdFromJObject(JObject jObject)
		{
			Guid? result = null;

			if (jObject != null && jObject.Count > 0)
			{
				string id = null;

				if (jObject.ToString().Contains("id"))
				{
					try
					{
						// The string cast throws for object or array values. The exception is
						// swallowed, leaving id null.
						id = (string)jObject.GetValue("id");
					}
					catch (Exception)
					{
					}
				}
				else if (jObject.ToString().Contains("Id"))
				{
					try
					{
						id = (string)jObject.GetValue("Id");
					}
					catch (Exception)
					{
					}
				}

				if (id != null)
				{
					if (id.Length > 36)
						id = id.Remove(36, id.Length - 36);
					if (Guid.TryParse(id, out Guid resultId))
						result = resultId;
				}
			}
			return result;
		}

		/// <summary>
		/// AddScriptToExecuteOnDocumentCreatedAsync affects documents created later, not the page
		/// already loaded. Each call adds another registration of the same proxy.
		/// </summary>
		private async void InjectClientProxy(WebView2 webView)
		{
			StringBuilder sb = new StringBuilder();
			sb.AppendLine("window.ClientProxy = {");
			sb.AppendLine("\tsendMessage : function(msg, data){");
			sb.AppendLine("\t\twindow.chrome.webview.postMessage({ type : msg , param : data } );");
			sb.AppendLine("\t}");
			sb.AppendLine("}");
			string script = sb.ToString();

			await webView.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(script);
		}

		/// <summary>
		/// Checks whether the loaded page already has window.ClientProxy and registers the proxy
		/// script when it does not. LoadCompleted is raised afterwards regardless of e.IsSuccess.
		/// </summary>
		protected virtual async void OnNavigationCompleted(object sender, CoreWebView2NavigationCompletedEventArgs e)
		{
			WebView2 webView2 = sender as WebView2;

			if (webView2 == null || !IsWebViewValid(webView2))
				return;

			// The script's result comes as JSON, so the type name is quoted.
			string result = await webView2.ExecuteScriptAsync("typeof window.ClientProxy");
			if (result == "\"undefined\"")
			{
				InjectClientProxy(webView2);
			}

			LoadCompleted?.Invoke(webView2, EventArgs.Empty);
		}

		/// <summary>
		/// Virtual so a subclass can supply another control. EvalScript and CloseWebView go through
		/// it rather than the field.
		/// </summary>
		protected virtual WebView2 GetWebView()
		{
			return _webView2;
		}

		/// <summary>
		/// CoreWebView2 stays null until creation completes. Reading it on a disposed or closed
		/// control throws, which this method reports as false instead.
		/// </summary>
		protected bool IsWebViewValid(WebView2 webView)
		{
			try
			{
				return webView != null && webView.CoreWebView2 != null;
			}
			catch (Exception e) when (e is ObjectDisposedException || e is InvalidOperationException)
			{
				return false;
			}
		}

		/// <summary>
		/// A failed creation is only traced and is not retried. _initializationIsDone stays false,
		/// so a later successful completion on the same handler still runs the setup.
		/// </summary>
		protected virtual void OnCoreWebView2InitializationCompleted(object sender, CoreWebView2InitializationCompletedEventArgs e)
		{
			if (_initializationIsDone)
				return;

			if (!e.IsSuccess)
			{
				DebugTracing("CoreWebView2Initialization failed - exception : " + e.InitializationException?.Message + " - " + e.InitializationException?.InnerException?.Message);
				return;
			}

			WebView2 webView2 = sender as WebView2;

			if (!IsWebViewValid(webView2))
				return;


			// OneTimeInitialization is async void and returns at its first await. The flag below
			// is therefore set before the scripts are registered and before the events are
			// subscribed.
			OneTimeInitialization(webView2);


			this._initializationIsDone = true;
        }

		/// <summary>
		/// Registers four document-created scripts: the ClientProxy bridge, dragover and drop
		/// handlers that cancel the browser's default drop behaviour, and a context-menu blocker.
		/// Each registration is awaited in turn, and events are subscribed only after all four are
		/// in place.
		/// </summary>
		private async void OneTimeInitialization(WebView2 webView2)
		{
			// CoreWebView2Initialization is done successfully.
			List<string> jsIds = new List<string>();

			string script = "window.ClientProxy = { sendMessage : function(msg, data){ window.chrome.webview.postMessage({type:msg, param:data}) } }; ";

			string id = await webView2.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync(script);
			jsIds.Add(id);

			id = await webView2.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync("window.addEventListener('dragover', function(e) { e.preventDefault(); }, false);");
			jsIds.Add(id);

			id = await webView2.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync("window.addEventListener('drop', function(e) { e.preventDefault(); console.log(e.dataTransfer); console.log(e.dataTransfer.files[0]) }, false);");
			jsIds.Add(id);

			id = await webView2.CoreWebView2.AddScriptToExecuteOnDocumentCreatedAsync("window.addEventListener('contextmenu', window => { window.preventDefault(); });");
			jsIds.Add(id);
			


			// Navigations completed before this point are not seen by OnNavigationCompleted.
			SubscribeEvents(webView2);

			string browserVersionString = "Initialized WebView2 control, runtime : " + webView2.CoreWebView2.Environment.BrowserVersionString;
			DebugTracing(browserVersionString);
		}

		// Subscribes/Unsubscribes events
		void SubscribeEvents(WebView2 webView2)
		{
			DebugTracing("SubscribeEvents.");
			// Subscribes WebView2Control events.
			webView2.WebMessageReceived += OnWebMessageReceived;
			// These handlers are added on every call, so this method must run only once per
			// control. The _initializationIsDone guard in the completion handler ensures that.
			webView2.NavigationStarting += OnNavigationStarting;
			webView2.NavigationCompleted += OnNavigationCompleted;
			webView2.SourceChanged += OnSourceChanged;


			webView2.KeyDown += OnKeyDownEventHandler;
			webView2.KeyUp += OnKeyUpEventHandler;

			// Subscribes CoreWebView2 events, the events should be subscribed after the CoreWebView2
			// creation completed.
			if (IsWebViewValid(webView2))
            {
                // CoreWebView2 events can only be attached once the core exists, hence the
                // validity check. NewWindowRequested is attached only when it was requested in
                // InitializeWebControl.
                webView2.CoreWebView2.ProcessFailed     += OnBrowserProcessFailed;
                if (_subscribeNewWindowEvent)
                    webView2.CoreWebView2.NewWindowRequested += OnNewWindowRequested;
            }
		}

		void UnsubscribeEvents(WebView2 webView2)
		{
			// Also detaches the creation-completed handler, which was attached before the others,
			// in InitializeWebControl.
			DebugTracing("UnsubscribeEvents.");
			// UnSubscribes WebViewControl events.
			webView2.CoreWebView2InitializationCompleted -= OnCoreWebView2InitializationCompleted;
			webView2.WebMessageReceived -= OnWebMessageReceived;
			webView2.NavigationStarting -= OnNavigationStarting;
			webView2.NavigationCompleted -= OnNavigationCompleted;
			webView2.SourceChanged -= OnSourceChanged;

			webView2.KeyDown -= OnKeyDownEventHandler;
			webView2.KeyUp -= OnKeyUpEventHandler;

			// Unsubscribes CoreWebView2 events.
			if (IsWebViewValid(webView2))
			{
				webView2.CoreWebView2.ProcessFailed -= OnBrowserProcessFailed;
				// Detached regardless of _subscribeNewWindowEvent. Removing a handler that was
				// never added leaves the event unchanged.
				webView2.CoreWebView2.NewWindowRequested -= OnNewWindowRequested;
			}
		}

		private void OnKeyDownEventHandler(object sender, KeyEventArgs e)
		{
			// Only Escape, C, V, X, F5, F12 and the left Ctrl key pass through unhandled. Every
			// other key is marked handled, so Ctrl+C works with the left Ctrl key but the right
			// Ctrl key is swallowed.
			DebugTracing(string.Format("OnKeyDownEventHandler : Key {0} ", e.Key));

			//if to prevent keyboard events on WebView2 control
			switch (e.Key)
			{
				case Key.Escape:
				case Key.C:
				case Key.V:
				case Key.X:
				case Key.F5:
				case Key.F12:
				case Key.LeftCtrl:
					break;
				default:
					e.Handled = true;
					break;
			}
		}

		private void OnKeyUpEventHandler(object sender, KeyEventArgs e)
		{
			DebugTracing(string.Format("OnKeyUpEventHandler : Key {0} ", e.Key));

			//if to prevent keyboard events on WebView2 control
			switch (e.Key)
			{
				case Key.Escape:
				case Key.C:
				case Key.V:
				case Key.X:
				case Key.F5:
				case Key.F12:
				case Key.LeftCtrl:
					break;
				default:
					e.Handled = true;
					break;
			}

			// Handling menu event in revit application
			if (ExtendedKeyBoardEventHandling)
			{
				// Builds a fresh KeyEventArgs for the same key from the primary keyboard and the
				// control's presentation source, with a timestamp of 0. It returns silently when
				// the control is not in a visual tree, and it raises the event only when the event
				// handler core is interactive.
				Action raiseKeyBoardEvent = () =>
				{
					var targetKeyboard = Keyboard.PrimaryDevice;
					var presentationSource = PresentationSource.FromDependencyObject(_webView2);
					if (presentationSource == null) return;
					var keyEvent = new KeyEventArgs(targetKeyboard, presentationSource, 0, e.Key);
					Trace.WriteLine(e.Key.ToString());
					if (_integrationBase.EventHandlerCore is EventHandlerCoreInteractive eventHandlerCoreInteractive)
						eventHandlerCoreInteractive.OnKeyBoardEventRaised(keyEvent);
				};

				// Queued at Background priority so it runs after the current input has been
				// processed. Without a WPF Application object, it runs synchronously on the
				// current thread.
				if (Application.Current != null)
					Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, raiseKeyBoardEvent);
				else
					raiseKeyBoardEvent();
			}
		}

		/// <summary>
		/// The page posts an object such as {type:"ProjectSelected", param:{id:…}}. type becomes
		/// the message and param becomes its JSON text. The fallback to TryGetWebMessageAsString is
		/// used only when the JSON is empty or deserializes to null.
		/// </summary>
		private void OnWebMessageReceived(object sender, CoreWebView2WebMessageReceivedEventArgs args)
		{
			DebugTracing("OnWebMessageReceived - " + args.WebMessageAsJson);
			string json = args.WebMessageAsJson;
			JToken jo = null;
			if (!string.IsNullOrEmpty(json))
			{
				using (StringReader sr = new StringReader(json))
				using (JsonTextReader reader = new JsonTextReader(sr))
				{
					JsonSerializer serializer = new JsonSerializer();
					jo = serializer.Deserialize(reader) as JToken;
				}
			}


			string action = null;
			string param = null;

			if (jo != null)
			{
				action = jo["type"]?.ToString();
				param = jo["param"]?.ToString();
			}
			else
			{
				action = args.TryGetWebMessageAsString();
			}


			ProcessJsMessage(action, param);
		}

        /// <summary>
        /// Discards its argument, so none of the DebugTracing calls in this class produce output.
        /// </summary>
        private void DebugTracing(string message)
        {
            return;
        }

        private void OnNavigationStarting(object sender, CoreWebView2NavigationStartingEventArgs args)
        {
			DebugTracing("OnNavigationStarting : " + args.Uri);
			string uri = args.Uri;
            if (!uri.StartsWith("https://"))
            {
                WebView2 webView2 = sender as WebView2;
                webView2?.CoreWebView2?.ExecuteScriptAsync("alert(" + JsonConvert.ToString($"{uri} is not safe, try an https instead.") + ")");

                args.Cancel = true;
            }
        }

        private void OnSourceChanged(object sender, CoreWebView2SourceChangedEventArgs args)
        {
            DebugTracing(String.Format("OnSourceChanged : IsNewDocument {0} ", args.IsNewDocument));
        }

        private void OnPermissionRequested(object sender, CoreWebView2PermissionRequestedEventArgs args)
        {
            DebugTracing(String.Format("OnPermissionRequested {0}, {1}, {2}, {3}",
                args.IsUserInitiated, args.Uri, args.PermissionKind, args.State));
        }

        // Recreates Replacement control for failed process
        private WebView2 GetReplacementControl()
        {
            // Clearing the flag lets the new control's completion handler run the one-time setup
            // again. InitializeWebControl points _webView2 at the new control and recomputes the
            // creation properties. That is why ReinitIfSelectedByUser saves the old control before
            // calling this.
            _initializationIsDone = false;
            WebView2 newWebview2 = new WebView2();
            ((ISupportInitialize)newWebview2).BeginInit();
            // Copies the old control's creation properties before InitializeWebControl replaces
            // them, so the new core starts with the same runtime folder, data folder and language.
            newWebview2.CreationProperties = _webView2.CreationProperties;
            newWebview2.CoreWebView2InitializationCompleted += OnCoreWebView2InitializationCompleted;
            // Reopens the old control's current address, falling back to a fixed start page when
            // it has none.
            newWebview2.Source = _webView2.Source ?? new Uri(@"https://www.cyleno.net/");
            ((ISupportInitialize)newWebview2).EndInit();

            InitializeWebControl(newWebview2, this._subscribeNewWindowEvent);

            return newWebview2;
        }

		// Reinit Webview2
		private void ReinitIfSelectedByUser(CoreWebView2ProcessFailedKind kind)
        {
            string caption;
            string message;
            if (kind == CoreWebView2ProcessFailedKind.BrowserProcessExited)
            {
                caption = "Browser process exited";
                message = "WebView2 Runtime's browser process exited unexpectedly. Recreate WebView?";
            }
            else
            {
                caption = "Web page unresponsive";
                message = "WebView2 Runtime's render process stopped responding. Recreate WebView?";
            }

            MessageBoxResult dlgResult = MessageBoxResult.No;
            if (dlgResult == MessageBoxResult.Yes)
            {
                DebugTracing(caption + " - " + message + " -> YES ");

                // A second failure that arrives while a recreate is running returns early instead
                // of starting another.
                lock (_lockReInit)
                {
                    if (_reInitIsProcessingFailedProcess)
                    {
						DebugTracing("ReinitIfSelectedByUser - is still in processing. Early return.");
                        return;
                    }
                    _reInitIsProcessingFailedProcess = true;
					
					DebugTracing($"ReinitIfSelectedByUser - Started processing... (Processing :{_reInitIsProcessingFailedProcess} - Reason : {kind} )");
                }

                // Taking id, current WebView may be used later, while new WebView reloads...
                int processId = (int)_webView2.CoreWebView2.BrowserProcessId;
				WebView2 oldWebview = _webView2;
                
				DebugTracing($"Waiting to browser process {processId} : started");
                // GetProcessById throws if the browser process has already gone. Otherwise the
                // process gets one second to exit on its own before it is killed, and the wait
                // after Kill blocks until it has ended.
                Process browserProcess = Process.GetProcessById(processId);
				browserProcess.WaitForExit(1000);
				browserProcess.Kill();
				browserProcess.WaitForExit();
                DebugTracing($"Waiting to browser process {processId} : finished");


                // Below are lines related to recreating controller.
                WebView2 newWebview2 = this.GetReplacementControl();

                Thread.Yield();
                _webView2 = newWebview2;
				// Disposed only after the field points at the new control, so GetWebView never
				// returns the disposed instance.
				oldWebview.Dispose();

                WebViewRecreated?.Invoke(this, new WebViewRecreatedArgs());

                // Clears the busy flag under the same lock, allowing a later failure to trigger a
                // new recreate.
                lock (_lockReInit)
                {
                    _reInitIsProcessingFailedProcess = false;
                    DebugTracing($"ReinitIfSelectedByUser - Finished. (Processing :{_reInitIsProcessingFailedProcess})");
                }
            }
        }

        //  Reload page if needed
        private void ReloadIfSelectedByUser(CoreWebView2ProcessFailedKind kind)
        {
            string caption;
			string message;
            if (kind == CoreWebView2ProcessFailedKind.RenderProcessExited)
            {
                caption = "Web page unresponsive";
                message = "WebView2 Runtime's render process exited unexpectedly. Reload page?";
            }
            else
            {
                caption = "App content frame unresponsive";
                message = "WebView2 Runtime's render process for app frame exited unexpectedly. Reload page?";
            }


            DebugTracing(caption + " - " + message + "-> YES ");
            _webView2.Reload();
        }


        // OnBrowserProcessFailed start
        private void OnBrowserProcessFailed(object sender, CoreWebView2ProcessFailedEventArgs e)
		{
            StringBuilder sb = new StringBuilder();
			sb.AppendLine("BrowserProcessFailed :");
            sb.AppendLine($"    Process kind: '{e.ProcessFailedKind}' ");
            sb.AppendLine($"    Reason: '{e.Reason}' ");
            sb.AppendLine($"    Exit code: '{e.ExitCode}' ");
            sb.AppendLine($"    FrameInfosForFailedProcess : '{e.FrameInfosForFailedProcess}' ");
            sb.AppendLine("    Process description: '" + e.ProcessDescription + "' ");

            DebugTracing(sb.ToString());

            switch (e.ProcessFailedKind)
            {
                case CoreWebView2ProcessFailedKind.RenderProcessExited:
                    SynchronizationContext.Current.Post((_) =>
                    {
                        ReloadIfSelectedByUser(e.ProcessFailedKind);
                    }, null);
                    break;
                case CoreWebView2ProcessFailedKind.FrameRenderProcessExited:
                    foreach (CoreWebView2FrameInfo info in e.FrameInfosForFailedProcess)
                    {
                        Debug.WriteLine("    Name: '" + info.Name + "', Src: '" + info.Source + "' ");
                    }
                    if (e.FrameInfosForFailedProcess.Count > 0)
                    {
                        SynchronizationContext.Current.Post((_) =>
                        {
                            ReloadIfSelectedByUser(e.ProcessFailedKind);
                        }, null);
                    }
                    break;
                case CoreWebView2ProcessFailedKind.BrowserProcessExited:
                case CoreWebView2ProcessFailedKind.RenderProcessUnresponsive:
                default:
                    DebugTracing("BrowserProcessFailed : default");
                    SynchronizationContext.Current.Post((_) =>
                    {
                        ReinitIfSelectedByUser(e.ProcessFailedKind);
                    }, null);
                    break;
            }
		}

		// New windows requested
		private void OnNewWindowRequested(object sender, CoreWebView2NewWindowRequestedEventArgs args)
		{
			DebugTracing("OnNewWindowRequested :" + args.Uri);

			if (!string.IsNullOrEmpty(args.Uri))
			{
				// Attachment download URLs are left unhandled, so WebView2 applies its own
				// new-window handling. An address such as
				// ".../attachments/5/download?openInBrowser=true" goes to the external branch
				// instead.
				if (args.Uri.Contains("/attachments/") && args.Uri.Contains("/download") && !args.Uri.Contains("openInBrowser=true"))
				{
					args.Handled = false;
				}
				else
				{
					// Non-web links are not opened, but they are still marked handled, so no new
					// window appears. An empty URI sets nothing at all.
					if (TryGetWebLink(args.Uri, out Uri link))
						Process.Start(link.AbsoluteUri, "open");
					args.Handled = true;
				}
			}
		}

		// Accepts only absolute web and mail links for opening outside the control
		private static bool TryGetWebLink(string address, out Uri link)
		{
			// Relative addresses and schemes such as file or javascript are rejected. An exact
			// comparison is enough because Uri reports the scheme in lowercase.
			return Uri.TryCreate(address, UriKind.Absolute, out link)
				&& (link.Scheme == Uri.UriSchemeHttp || link.Scheme == Uri.UriSchemeHttps || link.Scheme == Uri.UriSchemeMailto);
		}
		#endregion WebView2 implementation

		#region static Functions
		private static string GetCachePath()
		{
			// Resolves to the roaming application data folder, then CyleNoClient, then the
			// application name. Path.Combine throws when _application is null, which
			// InitializeWebControl catches and which also aborts InstallEvergreenWebView2Runtime.
			return Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.ApplicationData),
				Path.Combine("CyleNoClient", _application));
		}

        /// <summary>
        /// Returns the portal address from the local settings file with trailing slashes trimmed. A
        /// missing folder, a missing file, a read or parse error, or an empty address all yield
        /// null, which makes GetPortalAddress query the server instead.
        /// </summary>
        private string GetDevPortalAddress()
        {
			try
			{
				string appData = Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData) + "\\Dormebex\\privivik";

				if (!Directory.Exists(appData))
					return null;

				string localSettingsFile = Path.Combine(appData, "Dev Portal Settings.xml");
				if (!string.IsNullOrEmpty(localSettingsFile) && File.Exists(localSettingsFile))
				{
					XmlSerializer serializer = new XmlSerializer(typeof(DevPortalSettings));
					// To read the file, pass the path and name of the XML file to the Open method.
					using (StreamReader reader = new StreamReader(localSettingsFile))
					using (XmlReader xmlReader = XmlReader.Create(reader, new XmlReaderSettings { DtdProcessing = DtdProcessing.Prohibit, XmlResolver = null }))
					{
						try
						{
							// Call the Deserialize method to restore the object's state.
							DevPortalSettings settings = (DevPortalSettings)serializer.Deserialize(xmlReader);

							if (settings != null && !string.IsNullOrEmpty(settings.PortalAdress))
							{
								return settings.PortalAdress.TrimEnd('/');
							}
						}
						catch (Exception)
						{
						}
					}
				}
			}


            catch (Exception)
			{
			}
			return null;
		}

        // Windows 11s ship without Microsoft Edge runtime, but Get function still return 'runtime build 87.0.678.0' version string.
        public static bool IsWebView2RuntimeInstalled(bool showDownloadUI = false)
		{
			string currentRuntimeString = "";
			Version requiredRuntimeVersion = new Version("0.0.0.0");
			Version currentVersion = new Version("0.0.0.0");
			try
			{
				currentRuntimeString = CoreWebView2Environment.GetAvailableBrowserVersionString();
                currentVersion = new Version(currentRuntimeString);
			}
            catch (WebView2RuntimeNotFoundException e)
            {
                string msg = $"Installed runtime :{currentRuntimeString} \n required runtime build : {requiredRuntimeVersion.Build} \n Exception : \n\n{e.Message}";
                MessageBox.Show(msg, "Exception : WebView2 runtime version info", MessageBoxButton.OK);
                if (!showDownloadUI)
                    return false;
                string text = "\nThe Microsoft Edge WebView2 Runtime is " + (!string.IsNullOrEmpty(currentRuntimeString) ? "out of date.\n\nYour installed runtime build: " + currentVersion.Build.ToString() + "\nRequired Build: " + requiredRuntimeVersion.Build.ToString() : "not installed") +
                    ".\n\nIn order to use the WebView2 control you need to install WebView2 runtime by downloading from the\n" +
                    "[Microsoft Download Site] - (https://developer.microsoft.com/en-us/microsoft-edge/webview2/).\n\n\n" +
                    "Would you like install the Microsoft Edge WebView2 Runtime?\n\n\n" +
                    "Clicking 'Yes' will be downloaded and installed runtime.\n\n" +
                    "Clicking 'No' application will be terminated. \n" +
                    "                 Please install manually required runtime.\n";
                MessageBoxResult msgResult = MessageBox.Show(text, "WebView2 runtime installation", MessageBoxButton.YesNo);
                if (msgResult == MessageBoxResult.Yes)
                {
                    InstallEvergreenWebView2Runtime();
					return IsWebView2RuntimeInstalled(false);
                }
            }
			catch (Exception)
			{
				return false;
			}

			return currentVersion>requiredRuntimeVersion;
		}


        static void InstallEvergreenWebView2Runtime()
        {
            // The installer is stored in the cache folder, and a leftover copy is deleted first so
            // a fresh download is used.
            string fileName = GetCachePath() + "\\" + "MicrosoftEdgeWebview2Setup.exe";


            // Delete old, if exists
            if (File.Exists(fileName)) File.Delete(fileName);


            // Download
            DownloadEvergreenBootstrapper(fileName);
            // Nothing is started unless the file exists after the download.
            if (!File.Exists(fileName))
                return;

            // Execute
            ProcessStartInfo psi = new ProcessStartInfo(fileName, "");
            psi.CreateNoWindow = true;
            // Starts the bootstrapper without a window and polls every two seconds, blocking the
            // calling thread. GetProcessById throws ArgumentException once the process has ended.
            // That ends the loop normally and deletes the installer. An InvalidOperationException
            // is traced and rethrown.
            int? processId = System.Diagnostics.Process.Start(psi)?.Id;
            if (processId != null)
            {
                // Waiting to finish
                try
                {
                    while (System.Diagnostics.Process.GetProcessById(processId.Value) != null)
                        System.Threading.Thread.Sleep(2000);
                }
                catch (ArgumentException e)
                {
                    Trace.WriteLine($"Installation process has finished at {DateTime.Now} - Exception : {e.Message}");
                    //Delete file
                    File.Delete(fileName);
                }
                catch (InvalidOperationException e)
                {
                    Trace.WriteLine($"Installation process finished with exception at {DateTime.Now} - Exception : {e.Message}");
					throw;
				}
            }
        }

        static void DownloadEvergreenBootstrapper(string targetFileName)
        {
            // x64 download
            string downloadUrlx64 =
                @"https://go.microsoft.com/fwlink/p/?LinkId=2124703";

			// WebClient.DownloadFile blocks until the file is written and throws WebException on
			// network or server errors.
			using (WebClient client = new WebClient())
            {
                client.DownloadFile(downloadUrlx64, targetFileName);
            }
        }

        /// <summary>
        /// Tries a direct Process.Start first and falls back to a platform opener when that throws.
        /// On Windows each &amp; is escaped to ^&amp; because cmd would otherwise treat it as a
        /// command separator, so "a?x=1&amp;y=2" becomes "a?x=1^&amp;y=2". On other platforms the
        /// original exception is rethrown.
        /// </summary>
        private static void OpenUrl(string url)
        {
            try
            {
                Process.Start(url);
            }
            catch
            {
                if (RuntimeInformation.IsOSPlatform(OSPlatform.Windows))
                {
                    url = url.Replace("&", "^&");
                    Process.Start(new ProcessStartInfo("cmd", $"/c start {url}") { CreateNoWindow = true });
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.Linux))
                {
                    Process.Start("xdg-open", url);
                }
                else if (RuntimeInformation.IsOSPlatform(OSPlatform.OSX))
                {
                    Process.Start("open", url);
                }
                else
                {
                    throw;
                }
            }
        }
        #endregion static Functions
    }
}
