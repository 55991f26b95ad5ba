/*
 * Backs the login form. The constructor fills the server list with the three environment URLs,
 * loads localized texts and prefills fields from the owning window's LoginSettings. A login click
 * copies the form into those settings and connects with login and password. On an OK response it
 * saves the settings with a remember-me token. It then requires an access token, validates the
 * user and checks that the user has a team, disconnecting if not. LoginResult holds the outcome.
 * Checkbox handlers keep Remember me tied to Save password, and Ctrl+Shift+D toggles the server
 * list's visibility.
 */
using System;
using System.Diagnostics;
using System.Linq;
using System.Net;
using System.Threading;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Documents;
using System.Windows.Input;
using System.Windows.Media;
using System.Windows.Navigation;
using CyleNo.LightCaseClient;
using CyleNo.Sdk.Api;

namespace CyleNo.Client.Integration.Login
{
    /// <summary>
    /// Interaction logic for LoginUserControl.xaml
    /// </summary>
    public partial class LoginUserControl: UserControl
    {
        private readonly LoginWindow _loginWindow;
        private readonly IntegrationBase _integrationBase;
        /// <summary>
        /// Set true only after an OK connect response and saved settings. Cleared when an exception
        /// is thrown, when no access token exists or when no team is found; Escape and Cancel also
        /// clear it.
        /// </summary>
        public bool LoginResult;

        private string _emptyPassword;
        private  string _emptyEMail;
        private PasswordBoxDefaultTextAdorner _adorner;
        private SolidColorBrush _passiveHyperlinkForeground;
        private SolidColorBrush _activeHyperlinkForeground;

        /// <summary>
        /// Determined whether is the Logn taking action for Dormerio application login
        /// </summary>
        private bool IsDormerioApplication => _integrationBase.ApiCore.Connection.ApplicationId ==
                            Guid.Parse("00000000-0000-0000-0000-000000000001") ||
                            _integrationBase.ApiCore.Connection.ApplicationId ==
                            Guid.Parse("00000000-0000-0000-0000-000000000002") ||
                            _integrationBase.ApiCore.Connection.ApplicationId ==
                            Guid.Parse("00000000-0000-0000-0000-000000000003") ||
                            _integrationBase.ApiCore.Connection.ApplicationId ==
                            Guid.Parse("00000000-0000-0000-0000-000000000004");

        public LoginUserControl(LoginWindow loginWindow, IntegrationBase integrationBase)
        {
            InitializeComponent();
            _loginWindow = loginWindow;
            _integrationBase = integrationBase;

            string protocol = "https://";

            URLComboBox.Items.Add(new ComboBoxItem { Tag = CyleNoEnvironment.Production, Content = LoginSettings.ProdServerUrl.StartsWith(protocol) ? LoginSettings.ProdServerUrl.Remove(0, 8) : LoginSettings.ProdServerUrl });
            URLComboBox.Items.Add(new ComboBoxItem { Tag = CyleNoEnvironment.Staging, Content = LoginSettings.StageServerUrl.StartsWith(protocol) ? LoginSettings.StageServerUrl.Remove(0, 8) : LoginSettings.StageServerUrl });
            URLComboBox.Items.Add(new ComboBoxItem { Tag = CyleNoEnvironment.Development, Content = LoginSettings.DevServerUrl.StartsWith(protocol) ? LoginSettings.DevServerUrl.Remove(0, 8) : LoginSettings.DevServerUrl });

            // The culture is set before any resource string is read below, so all texts come in
            // the integration's translation language.
            StringResources.Resources.Culture = _integrationBase.TranslationCultureInfo;
            
            SaveSettingsCheckBox.Content = StringResources.Resources.SavePassword;
            RememberMeCheckBox.Content = IsDormerioApplication ? StringResources.Resources.RememberMeDormerio : StringResources.Resources.RememberMe;
            // Any exception while assigning these texts is ignored. EmptyEMail and EmptyPassword
            // then stay unset, and so do the placeholders built from them on load.
            try
            {
                LoginButton.Content = new Run(StringResources.Resources.Login);
                CancelButton.Content = new Run(StringResources.Resources.CancelLogin);
                EmptyEMail = StringResources.Resources.EmptyEMail;
                EmptyPassword = StringResources.Resources.EmptyPassword;
            }
            catch (Exception)
            {
            }

            // Prefilling happens only when the window supplies settings; otherwise the fields keep
            // their markup defaults.
            if (_loginWindow.LoginSettings != null)
            {
                //Set values at the start of window
                UserNameTextBox.Text = _loginWindow.LoginSettings.UserName;
                PasswordTextBox.Password = _loginWindow.LoginSettings.Password;
                SaveSettingsCheckBox.IsChecked = _loginWindow.LoginSettings.SavePassword;
                RememberMeCheckBox.IsChecked = _loginWindow.LoginSettings.RememberMe;
            }

            //Set no team created
            TextLoginAccountMessage.Text = StringResources.Resources.LoginAccountMessage;
            Run getFreeTrialTeamLink = new Run(StringResources.Resources.GetFreeTrialTeamLink);
            MissingTeam.Inlines.Add(getFreeTrialTeamLink);

            //Set Hyperlink foreground brushes
            foreach (ResourceDictionary resourceDictionary in this.Resources.MergedDictionaries)
            {
                // Every merged dictionary is scanned, so if several define this key the last one
                // wins. If none defines it, the passive brush stays null.
                if (resourceDictionary.Contains("Brush_DarkBlue"))
                {
                    _passiveHyperlinkForeground = resourceDictionary["Brush_DarkBlue"] as SolidColorBrush;
                }
            }

            // Only the control's own resources are checked here. The `as` cast leaves the brush
            // null if the resource is not a SolidColorBrush.
            if (this.Resources.Contains("Brush_Hyperlink_MouseOver"))
            {
                _activeHyperlinkForeground = this.Resources["Brush_Hyperlink_MouseOver"] as SolidColorBrush;
            }
        }

        public string EmptyEMail
        {
            get => _emptyEMail;
            set => _emptyEMail = value;
        }
        public string EmptyPassword
        {
            get => _emptyPassword;
            set => _emptyPassword = value;
        }

        /// <summary>
        /// Selects the first item whose tag equals the environment. If nothing matches, the current
        /// selection is kept.
        /// </summary>
        public void SetDefaultHostName(CyleNoEnvironment environment)
        {

            foreach (object item in URLComboBox.Items)
            {
                if (item is ComboBoxItem comboBoxItem)
                {
                    if (comboBoxItem.Tag is CyleNoEnvironment itemEnvironment)
                    {
                        if (itemEnvironment == environment)
                        {
                            URLComboBox.SelectedItem = item;
                            break;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Reset the login failed message result
        /// </summary>
        private void ResetResultLoginFailedMessage()
        {
            // Hidden rather than Collapsed keeps the message area's layout space while clearing
            // the warning before a new attempt.
            FailedIcon.Visibility = Visibility.Hidden;
            FailedMessage.Visibility = Visibility.Hidden;
            FailedLink.Visibility = Visibility.Hidden;
            LoginButton.IsEnabled = true;
        }

        /// <summary>
        /// Show login failed message result
        /// </summary>
        /// <param name="authorized"></param>
        private void ShowResultLoginFailedMessage(bool authorized = false)
        {
            // With false, a generic failure is shown without the link. With true, the user
            // authenticated but has no team, so the get-team link appears. Both branches disable
            // the login button until the user edits the name or password.
            if (!authorized)
            {
                //Show warning message
                FailedIcon.Visibility = Visibility.Visible;
                FailedMessage.Visibility = Visibility.Visible;
                //Hide link 
                FailedLink.Visibility = Visibility.Hidden;
                //Show warning failed message
                FailedMessage.Text = StringResources.Resources.LoginFailed;
                //Disable login button
                LoginButton.IsEnabled = false;
            }
            else
            {
                //Show Warning message
                FailedIcon.Visibility = Visibility.Visible;
                FailedMessage.Visibility = Visibility.Visible;
                //Show Missing Team link
                FailedLink.Visibility = Visibility.Visible;
                //Show missing team login failed message
                FailedMessage.Text = StringResources.Resources.MissingTeamMessage;
                //Disable login button
                LoginButton.IsEnabled = false;
            }
        }

        /// <summary>
        /// Get information if user has team created
        /// </summary>
        /// <returns></returns>
        private bool AuthorizedUserHasTeamCreated()
        {
            // A null team list or any exception from GetTeams counts as no team and shows the
            // missing-team message. Any non-null result, even an empty list, returns true.
            var loginTeam = true;
            try
            {
                if (_integrationBase.ApiCore.GetTeams() == null)
                {
                    //This authorized user does not have a team created
                    loginTeam = false;
                    ShowResultLoginFailedMessage(true);
                }
            }
            catch (Exception)
            {
                loginTeam = false;
                ShowResultLoginFailedMessage(true);
            }

            return loginTeam;
        }

        /// <summary>
        /// The order matters. The environment and credentials go into the window's settings first,
        /// then the connection is made, then the access-token check and user validation run, and
        /// the team check comes last only if the login still counts as successful.
        /// </summary>
        public void LoginButton_OnClick(object sender, RoutedEventArgs e)
        {
            //Get entered Bim+ environment
            if (URLComboBox.SelectedItem is ComboBoxItem comboBoxItem)
            {
                if (comboBoxItem.Tag is CyleNoEnvironment enteredEnvironment)
                {
                    // The tag of the selected entry sets the environment.
                    _loginWindow.LoginSettings.CyleNoEnvironment = enteredEnvironment;
                }
            }

            // Combo text that parses case-insensitively as an environment name overrides the
            // selection, so "staging" becomes Staging. A host name does not parse, and the
            // selected entry's environment stays.
            if (Enum.TryParse(URLComboBox.Text, true, out CyleNoEnvironment currentEnvironment))
            {
                _loginWindow.LoginSettings.CyleNoEnvironment = currentEnvironment;
            }

            string login = UserNameTextBox.Text;
            // Only non-empty names are trimmed; null or "" is stored as it is.
            if (!String.IsNullOrEmpty(login))
            {
                login = login.Trim();
            }
            _loginWindow.LoginSettings.UserName = login;
            _loginWindow.LoginSettings.Password = PasswordTextBox.Password;
            _loginWindow.LoginSettings.ServerName = _loginWindow.LoginSettings.ServerName;
            _loginWindow.LoginSettings.SavePassword = SaveSettingsCheckBox.IsChecked == true;
            _loginWindow.LoginSettings.RememberMe = RememberMeCheckBox.IsChecked == true;

            try
            {
                //Reset messages to initial state
                ResetResultLoginFailedMessage();

                // Only HttpStatusCode.OK counts as success. Any other status leaves LoginResult
                // unchanged and shows no message here.
                if (_integrationBase.ApiCore.ConnectWithLoginPassword(
                    serverName: _loginWindow.LoginSettings.ServerName, 
                    login: _loginWindow.LoginSettings.UserName, 
                    password: PasswordTextBox.Password) == HttpStatusCode.OK)
                {
                    _integrationBase.ServerName = _loginWindow.LoginSettings.ServerName;
                    // Settings are saved with the SavePassword flag and the remember-me token,
                    // which is fetched synchronously from the token repository. This runs before
                    // LoginResult is set, so a failure here ends in the catch as a failed login.
                    _loginWindow.LoginSettings.SaveSettings(_loginWindow.LoginSettings.SavePassword, TaskHelpers.RunSync(() => _integrationBase.ClientConnection.TokenRepository.FetchAsync()).RememberMeToken);

                    LoginResult = true;
                }
            }
            catch (Exception)
            {
                // Any exception from connecting or saving is treated as unauthorized, showing the
                // generic failure message.
                LoginResult = false;
                ShowResultLoginFailedMessage(LoginResult);
            }

            // This check runs regardless of the outcome above. An empty access token forces
            // failure even after an OK response. Otherwise the token is validated against the
            // server and the resulting user is stored on the integration.
            var accessToken = _integrationBase.ClientConnection.AuthorizationAccessToken;
            if (string.IsNullOrEmpty(accessToken))
            {
                LoginResult = false;
                ShowResultLoginFailedMessage(LoginResult);
            }
            else
            {
                var dtoUser = _integrationBase.ApiCore.ValidateToken(_loginWindow.LoginSettings.ServerName);
            _integrationBase.DtoUser = dtoUser;
            }

            if (LoginResult)
            {
                // Only a login that still counts as successful is checked for a team. If no team
                // exists while a token is held, the session is disconnected synchronously so it
                // does not stay open.
                LoginResult = AuthorizedUserHasTeamCreated();

                if (!string.IsNullOrEmpty(_integrationBase.ClientConnection.AuthorizationAccessToken) && !LoginResult)
                {
                    //Disconnect access token if team not existing
                    TaskHelpers.RunSync(() => _integrationBase.ApiCore.DisconnectAsync(CancellationToken.None));
                }
            }
        }

        private void LoginWindow_OnKeyDown(object sender, KeyEventArgs e)
        {
            // Enter runs the same path as the login button. Escape only clears LoginResult.
            if (e.Key == Key.Return)
            {
                LoginButton_OnClick(this, new RoutedEventArgs());
            }
            else if (e.Key == Key.Escape)
            {
                LoginResult = false;
            }else if (e.Key == Key.D && Keyboard.IsKeyDown(Key.LeftCtrl) && Keyboard.IsKeyDown(Key.LeftShift))
            {
                if (URLComboBox.Visibility == Visibility.Collapsed)
                {
                    URLComboBox.Visibility = Visibility.Visible;
                }
                else
                {
                    URLComboBox.Visibility = Visibility.Collapsed;
                }
            }
        }

        private void CancelButton_OnClick(object sender, RoutedEventArgs e)
        {
            // Cancel only clears the flag; this handler closes nothing itself.
            LoginResult = false;
        }

        private void UserControl_Loaded(object sender, RoutedEventArgs e)
        {
            // On load, focus goes to the user name, the e-mail placeholder is set and the password
            // placeholder adorner is added.
            UserNameTextBox.Focus();
            UserNameTextBox.DefaultText = EmptyEMail;
            CreateAdorner();
        }

        private void CreateAdorner()
        {
            // Without an adorner layer, no placeholder is added and the password box shows none.
            var layer = AdornerLayer.GetAdornerLayer(PasswordTextBox);

            if (layer != null)
            {
                // Only add the adorner once.
                var adorners = layer.GetAdorners(PasswordTextBox);
                // The adorner is added only when no DefaultTextAdorner is present, so repeated
                // Loaded events do not stack placeholders.
                if (adorners == null || adorners.FirstOrDefault(a => a is DefaultTextAdorner) == null)
                {
                    _adorner = new PasswordBoxDefaultTextAdorner(PasswordTextBox, EmptyPassword, FontFamily);
                    layer.Add(_adorner);
                }
            }
        }

        private void PasswordTextBox_PasswordChanged(object sender, RoutedEventArgs e)
        {
            // The placeholder is redrawn so it hides or shows with the password content. The login
            // button is re-enabled because the user is correcting input.
            _adorner?.InvalidateVisual();
            LoginButton.IsEnabled = true;
        }

        private void PasswordTextBox_OnGotFocus(object sender, RoutedEventArgs e)
        {
            if (sender is PasswordBox passwordBox)
            {
                // Selecting everything on focus lets typing replace a prefilled password.
                passwordBox.SelectAll();
            }
        }

        private void UserNameTextBox_TextChanged(object sender, TextChangedEventArgs e)
        {
            //To enable the login button in case we're correcting login information
            LoginButton.IsEnabled = true;
        }

        private void Hyperlink_OnRequestNavigate(object sender, RequestNavigateEventArgs e)
        {
            String link = _loginWindow.LoginSettings.GetCylenoTeamLink;
            // The team link is opened through the shell only when the sender is the MissingTeam
            // hyperlink, and the event is marked handled.
            if (MissingTeam == sender as Hyperlink)
            {
                Process.Start(new ProcessStartInfo(link));
                e.Handled = true;
            }
            
        }

        private void Hyperlink_MouseEnter(object sender, MouseEventArgs e)
        {
            if (sender is Hyperlink hyperlink)
            {
                // On hover the foreground switches to the mouse-over brush, and it reverts when
                // the mouse leaves. Either brush may be null if its resource was not found.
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

        private void RememberMeCheckBox_Checked(object sender, RoutedEventArgs e)
        {
            // Remember me should always go together with the remember password
            if (RememberMeCheckBox.IsChecked == true)
            {
                // Together with the Save password unchecked handler below, this keeps the rule
                // that Remember me is never checked while Save password is off.
                if (SaveSettingsCheckBox.IsChecked != true)
                {
                    SaveSettingsCheckBox.IsChecked = true;
                }
            }
        }

        private void SaveSettingsCheckBox_Unchecked(object sender, RoutedEventArgs e)
        {
            // Remember me checkbox need to be updated in case its removed
            if (RememberMeCheckBox.IsChecked == true)
            {
                // Unchecking Save password also clears Remember me, mirroring the handler above.
                RememberMeCheckBox.IsChecked = false;
            }
        }

        private void URLComboBox_OnSelectionChanged(object sender, SelectionChangedEventArgs e)
        {
            //Select other server 
            if (URLComboBox.SelectedItem is ComboBoxItem comboBoxItem)
            {
                // The window's settings are updated as soon as the selection changes, using the
                // same tag mapping as the login click.
                if (comboBoxItem.Tag is CyleNoEnvironment enteredEnvironment)
                {
                    _loginWindow.LoginSettings.CyleNoEnvironment = enteredEnvironment;
                }
            }
        }
    }
}
