/*
 * Hosts the login form in a dialog window and turns its outcome into the window's DialogResult,
 * which ShowDialog returns to the caller. The constructor stores the settings and attaches the
 * window to a native owner handle when one is given. It then builds a LoginUserControl and
 * subscribes to that control's login and cancel buttons. A login click or Return closes the dialog
 * as accepted only when the control's LoginResult is true, while cancel or Escape closes it as
 * cancelled. The create-account and forgot-password hyperlinks start a process with links taken
 * from LoginSettings.
 */
using System;
using System.Diagnostics;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Media;
using System.Windows.Navigation;

namespace CyleNo.Client.Integration.Login
{
    /// <summary>
    /// Interaktionslogik für LoginWindow.xaml
    /// </summary>
    public partial class LoginWindow: Window
    {
        private readonly IntegrationBase _integrationBase;
        private LoginSettings _loginSettings;
        private SolidColorBrush _passiveHyperlinkForeground;
        private SolidColorBrush _activeHyperlinkForeground;
        /// <summary>
        /// Internal so the dialog's creator can call SetDefaultHostName on the control after
        /// construction and before the window is shown.
        /// </summary>
        internal LoginUserControl loginControl;

        public LoginWindow(LoginSettings settings, IntegrationBase integrationBase)
        {
            InitializeComponent();

            // This must come before the control is built, because the control's constructor reads
            // LoginSettings from this window to prefill its fields.
            LoginSettings = settings;
            _integrationBase = integrationBase;
            // Topmost is turned off when a native owner handle is given, because owning the window
            // keeps it above the host program.
            if (_integrationBase.OwnerWindowHandle != IntPtr.Zero)
            {
                Topmost = false;
                // The native handle becomes the window's owner here, in the constructor, so the
                // owner is already in place when the window is first shown.
                WindowInteropHelper interopHelper = new WindowInteropHelper(this);
                interopHelper.Owner = _integrationBase.OwnerWindowHandle;
            }
            loginControl = new LoginUserControl(this, _integrationBase);
            // Runs after the control's own click handler from the markup, so LoginResult is
            // already set when this reads it.
            loginControl.LoginButton.Click += LoginButtonOnClick;
            loginControl.CancelButton.Click += CancelButton_Click;
            LoginUserControlContentControl.Content = loginControl;
            // The control sets this culture too, but this window sets it again before reading its
            // own hyperlink texts.
            StringResources.Resources.Culture = _integrationBase.TranslationCultureInfo;

            Run createAccount = new Run(StringResources.Resources.CreateAccount);
            CreateAccount.Inlines.Add(createAccount);

            Run forgotPassword = new Run(StringResources.Resources.ForgotPassword);
            ForgotPassword.Inlines.Add(forgotPassword);

            //Set Hyperlink foreground brushes
            foreach (ResourceDictionary resourceDictionary in this.Resources.MergedDictionaries)
            {
                if (resourceDictionary.Contains("Brush_DarkBlue"))
                {
                    _passiveHyperlinkForeground = resourceDictionary["Brush_DarkBlue"] as SolidColorBrush;
                }
            }

            if (this.Resources.Contains("Brush_Hyperlink_MouseOver"))
            {
                _activeHyperlinkForeground = this.Resources["Brush_Hyperlink_MouseOver"] as SolidColorBrush;
            }
        }

        public LoginSettings LoginSettings
        {
            get => _loginSettings;
            // Only the constructor assigns the object, and the control writes its edited values
            // into that same object.
            private set => _loginSettings = value;
        }

        private void LoginButtonOnClick(object sender, RoutedEventArgs routedEventArgs)
        {
            // On failure the dialog stays open so the user can retry.
            if (loginControl.LoginResult)
            {
                // Setting DialogResult closes the window and makes ShowDialog return true.
                DialogResult = true;
            }
        }

        private void CancelButton_Click(object sender, RoutedEventArgs e)
        {
            DialogResult = false;
        }

        private void Hyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            if (ForgotPassword == sender as Hyperlink)
            {
                Process.Start(new ProcessStartInfo(LoginSettings.ForgotPasswordLink));
                e.Handled = true;
            }
            else if (CreateAccount == sender as Hyperlink)
            {
                Process.Start(new ProcessStartInfo(LoginSettings.NotRegisteredLink));
                e.Handled = true;
            }
        }

        /// <summary>
        /// Escape closes the dialog as cancelled. The control also handles Return through its own
        /// KeyDown handler.
        /// </summary>
        private void LoginWindow_OnKeyDown(object sender, KeyEventArgs e)
        {
            if (e.Key == Key.Return)
            {
                // Return bypasses the button's Click event, so the result is read right after the
                // direct call rather than through LoginButtonOnClick.
                loginControl.LoginButton_OnClick(this, new RoutedEventArgs());
                if (loginControl.LoginResult)
                {
                    DialogResult = true;
                }
            }
            else if (e.Key == Key.Escape)
            {
                // Escape closes the dialog as cancelled, and ShowDialog then returns false.
                DialogResult = false;
            }
        }

        private void Hyperlink_MouseEnter(object sender, MouseEventArgs e)
        {
            if (sender is Hyperlink hyperlink)
            {
                hyperlink.Foreground = _activeHyperlinkForeground;
            }
        }

        private void Hyperlink_MouseLeave(object sender, MouseEventArgs e)
        {
            if (sender is Hyperlink hyperlink)
            {
                hyperlink.Foreground = _passiveHyperlinkForeground;
            }
        }
    }
}
