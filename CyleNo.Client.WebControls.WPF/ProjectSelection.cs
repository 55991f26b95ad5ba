using System;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Media;
using CyleNo.Client.Integration;
using CyleNo.Client.WebControls.Extensions;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;

namespace CyleNo.Client.WebControls.WPF
{
    public partial class ProjectSelection : CyleNoUserControl
    {
        protected override void Dispose(bool disposing)
        {
            if (_disposed) return;
            if (disposing)
            {
                // ProjectChanged is unhooked here too, for a control disposed without its window
                // being closed.
                _integrationBase.EventHandlerCore.ClientConnected -= EventHandlerCore_ClientConnected;
                _integrationBase.EventHandlerCore.ProjectChanged -= EventHandlerOnProjectChanged;
            }

            _disposed = true;

            base.Dispose(disposing);
        }

        private Boolean _disposed = false;
        private Guid _selectedProject = Guid.Empty;


        /// <summary>
        /// Each instance owns one window with this control as its content. Closing the window
        /// disposes the control, and a closed WPF window cannot be shown again.
        /// </summary>
        private Window _projectSelectionWindow;

        #region ctor
        /// <summary>
        /// ctor to create a new instance for uses in WPF native applications
        /// </summary>
        public ProjectSelection()
        {
            // The default dialog is 600 high and 800 wide, titled ProjectSelection, with no icon.
            Initialize(600, 800, "ProjectSelection", null);
            NavigateToControl();
        }

        /// <summary>
        /// ctor internal use only
        /// </summary>
        /// <param name="integrationBase">IntegrationBase</param>
        public ProjectSelection(IntegrationBase integrationBase) : base(integrationBase)
        {
            Initialize(600, 800, "ProjectSelection", null);
            NavigateToControl();
        }

        /// <summary>
        /// ctor to create a new instance for uses in WPF native applications
        /// </summary>
        /// <param name="integrationBase">IntegrationBase</param>
        /// <param name="height">App Main height</param>
        /// <param name="width">App Main Width</param>
        /// <param name="title">App Main Title</param>
        public ProjectSelection(IntegrationBase integrationBase, Int32 height, Int32 width, String title, ImageSource icon) : base(integrationBase)
        {
            Initialize(height, width, title, icon);
            NavigateToControl();
        }
        #endregion

        #region public methods
        /// <summary>
        /// Shows the Window with the Project selection
        /// </summary>
        /// <returns>Selected project</returns>
        /// <param name="defaultProject">Guid. project for Selection preview</param>
        public Guid SelectCyleNoProject(Guid defaultProject)
        {
            // If the window closes without a ProjectChanged event carrying a project, the default
            // is returned unchanged.
            _selectedProject = defaultProject;
            // ShowDialog must run on the UI thread. It is called directly when there is no
            // Application or the caller owns its dispatcher. Otherwise it is invoked synchronously
            // at Send priority, so the result is set before returning.
            if (Application.Current == null) _projectSelectionWindow.ShowDialog();
            else if (Application.Current.Dispatcher != null && Application.Current.Dispatcher.CheckAccess()) _projectSelectionWindow.ShowDialog();
            else Application.Current.Dispatcher?.Invoke(new Action(() => { _projectSelectionWindow.ShowDialog(); }), System.Windows.Threading.DispatcherPriority.Send);
            // This returns whatever the ProjectChanged handler stored while the dialog was open.
            return _selectedProject;
        }

        #endregion

        #region internal helpers
        private void Initialize(Int32 height, Int32 width, String title, ImageSource icon)
        {
            InitializeComponent();
            InitializeWebControl(WebControl,true);

            // These handlers are attached before the window exists, so events raised while the
            // page loads are not missed.
            _integrationBase.EventHandlerCore.ClientConnected += EventHandlerCore_ClientConnected;
            _integrationBase.EventHandlerCore.ProjectChanged += EventHandlerOnProjectChanged;

            _projectSelectionWindow = new Window
            {
                Title = title,
                Icon = icon,
                Height = height,
                Width = width,
                Content = this
            };

            _projectSelectionWindow.Closed += OnProjectSelectionWindow_Closed;
        }

        private void EventHandlerOnProjectChanged(object sender, EventArgs eventArgs)
        {
            if (eventArgs == null) return;
            // The cast assumes ProjectChanged always carries CyleNoEventArgs. An empty id is
            // stored but keeps the window open.
            _selectedProject = ((CyleNoEventArgs) eventArgs).Id;
            if (_selectedProject != Guid.Empty) _projectSelectionWindow.Close();
        }


        private void OnProjectSelectionWindow_Closed(object sender, EventArgs eventArgs)
        {
            var window = sender as Window;
            // Closed events from any window other than this one are ignored.
            if (!Equals(window, _projectSelectionWindow)) return;

            var projectSelection = window?.Content as ProjectSelection;
            // Disposing the content also unhooks ClientConnected through Dispose.
            projectSelection?.Dispose();

            if (_projectSelectionWindow != null) _projectSelectionWindow.Closed -= OnProjectSelectionWindow_Closed;
            _integrationBase.EventHandlerCore.ProjectChanged -= EventHandlerOnProjectChanged;
            _integrationBase.EventHandlerCore.ClientConnected -= EventHandlerCore_ClientConnected;
        }
        private void EventHandlerCore_ClientConnected(object sender, CyleNoEventArgs e)
        {
            GetCurrentTeamByIdFromWebControl();
        }
        #endregion

        #region public methods

        /// <summary>
        /// Navigates to the Control
        /// </summary>
        public void NavigateToControl()
        {
            var url = GetNavigateUrl();
            // Source is set on the control's dispatcher, so this can be called from a thread that
            // does not own the control.
            WebControl.Dispatcher?.BeginInvoke(new Action(() =>
            {
                WebControl.Source = new Uri(url);
                WebControl.Visibility = Visibility.Visible;
            }));
        }

        public String GetNavigateUrl()
        {
            var accessToken = _integrationBase.AccessToken();
            const String urlWithToken = "{0}/?embedded=1&token={1}&external_client=ClientProxy:BIF";
            return String.Format(urlWithToken, GetPortalAddress, accessToken);
        }

        /// <summary>
        /// Sets the teamId currently in the web control
        /// </summary>
        /// <param name="teamId"></param>
        public async Task SetCurrentTeamInWebControl(String teamId)
        {
            var args = @"window.CyleNo.Portal.sendMessage(""TeamSelected"",{ ""id"" : " + JsonConvert.ToString(teamId) + @"});";
            var result = await WebControl.ExecuteScriptAsync(args);
            if (!String.IsNullOrEmpty(result))
            {
            }
        }

        /// <summary>
        /// Reloads the web control. It may be necessary if the cyleno url has been changed during runtime.
        /// </summary>
        public void Reload(Boolean ignoreCache = true)
        {
            WebControl.CoreWebView2?.Reload();
        }

        protected override void OnNavigationCompleted(Object sender, CoreWebView2NavigationCompletedEventArgs e)
        {
            base.OnNavigationCompleted(sender, e);
            // The preview label shares the grid cell with the WebView and is hidden once the first
            // page has loaded.
            PreviewLabel.Visibility = Visibility.Hidden;
        }

        protected override Microsoft.Web.WebView2.Wpf.WebView2 GetWebView()
        {
            return WebControl;
        }

        #endregion

        #region private methods
        private void GetCurrentTeamByIdFromWebControl()
        {
            // This runs on the control's dispatcher and does nothing while the WebView core is not
            // usable. The script's result comes as JSON. Script or Guid parse failures are logged
            // and not rethrown.
            this.WebControl.Dispatcher?.BeginInvoke(new Action(async () =>
            {
                if (!IsWebViewValid(WebControl)) return;
                try
                {
                    Object result = await WebControl.CoreWebView2.ExecuteScriptAsync("window.CyleNo.Portal.getCurrentTeam()");
                    if (result is String team) _integrationBase.EventHandlerCore.OnTeamChanged(new CyleNoEventArgs { Id = Guid.Parse(JsonConvert.DeserializeObject<String>(team)) });
                }
                catch (Exception e)
                {
                    _integrationBase.LogMessage(e.Message);
                }
            }));
        }
        #endregion
}
}
