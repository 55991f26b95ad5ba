/*
 * Contract for showing a login dialog and exposing the settings it produced.
 */
namespace CyleNo.Client.Integration.Login
{
    public interface ILoginWindow
    {
        bool ShowLoginDialog(LoginSettings loginSettings, IntegrationBase integrationBase);
        LoginSettings LoginSettings { get; set; }
    }
}
