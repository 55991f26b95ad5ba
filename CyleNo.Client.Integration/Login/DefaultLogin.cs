/*
 * Shows a modal login window with the given environment preselected. It reports whether the dialog
 * ended with true, and only then stores the window's settings in LoginSettings.
 */
using System;
using Microsoft.Win32;
using System.Windows;
using System.Windows.Threading;

namespace CyleNo.Client.Integration.Login
{
    public class DefaultLogin : ILoginWindow
    {
        public bool ShowLoginDialog(LoginSettings loginSettings, IntegrationBase integrationBase)
        {
            var loginWindow = new LoginWindow(loginSettings, integrationBase);
            loginWindow.loginControl.SetDefaultHostName(loginSettings.CyleNoEnvironment);

            bool? login = false;
            // If the calling thread owns the window's dispatcher, the dialog is shown directly.
            // Otherwise it runs synchronously through Invoke at Send priority, so the result is
            // still available afterwards.
            if (loginWindow.Dispatcher.CheckAccess())
                login = loginWindow.ShowDialog();
            else
                loginWindow.Dispatcher.Invoke(
                    (() =>
                    {
                        login = loginWindow.ShowDialog();
                    }), DispatcherPriority.Send);
            // A null or false dialog result both count as a cancelled login, and LoginSettings is
            // left unchanged.
            if (login != true)
                return false;
            LoginSettings = loginWindow.LoginSettings;
            return true;
        }

        public LoginSettings LoginSettings { get; set; }
    }
}
