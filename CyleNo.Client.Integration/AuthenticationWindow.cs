using System;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows;
using System.Windows.Controls;
using CyleNo.Client.Integration.Login;

namespace CyleNo.Client.Integration
{
    /// <summary>
    /// Shown while a sign-in or sign-out runs: it runs the given call (or the login dialog) as soon
    /// as it is shown, keeps its status in Result and closes. Cancel stops a running call.
    /// </summary>
    public class AuthenticationWindow : Window
    {
        private readonly Func<CancellationToken, Task<HttpStatusCode>> _run;
        private readonly CancellationTokenSource _cancel = new CancellationTokenSource();

        /// <summary>
        /// Signs in with the login dialog (e-mail and password) for the server of the settings.
        /// </summary>
        public AuthenticationWindow(IntegrationBase integrationBase, LoginSettings loginSettings)
            : this(ct => Task.FromResult(new DefaultLogin().ShowLoginDialog(loginSettings, integrationBase) ? HttpStatusCode.OK : HttpStatusCode.Unauthorized))
        {
        }

        public AuthenticationWindow(Func<CancellationToken, Task<HttpStatusCode>> run)
        {
            _run = run;
            Title = "CyleNo";
            SizeToContent = SizeToContent.WidthAndHeight;
            WindowStartupLocation = WindowStartupLocation.CenterScreen;
            ResizeMode = ResizeMode.NoResize;

            var cancel = new Button { Content = "Cancel", MinWidth = 80, Margin = new Thickness(10), HorizontalAlignment = HorizontalAlignment.Right };
            cancel.Click += (s, e) => _cancel.Cancel();
            var panel = new StackPanel { Margin = new Thickness(10) };
            panel.Children.Add(App);
            panel.Children.Add(cancel);
            Content = panel;
            Loaded += OnLoaded;
        }

        /// <summary>
        /// The line that says what is being waited for.
        /// </summary>
        public TextBlock App { get; } = new TextBlock { Margin = new Thickness(10), MinWidth = 300 };

        /// <summary>
        /// Unauthorized until the call has answered; RequestTimeout when it was cancelled.
        /// </summary>
        public HttpStatusCode Result { get; private set; } = HttpStatusCode.Unauthorized;

        private async void OnLoaded(object sender, RoutedEventArgs e)
        {
            try
            {
                Result = await _run(_cancel.Token);
            }
            catch (OperationCanceledException)
            {
                Result = HttpStatusCode.RequestTimeout;
            }
            catch (Exception)
            {
                Result = HttpStatusCode.Unauthorized;
            }
            Close();
        }
    }
}
