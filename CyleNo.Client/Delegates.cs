/*
 * Event signatures of the client. Each takes the sender and one argument; the four SignalR ones
 * carry project item, issue, lock and import progress information.
 */
using CyleNo.Sdk.Data.Notification;

namespace CyleNo.Client
{
    public delegate void CyleNoEventHandler(object sender, CyleNoEventArgs e);

    public delegate void CyleNoUserControlProcessJsEventHandler(object sender, CyleNoUserControlProcessJsArgs e);

    public delegate void SignalRProjectItemChangedEventHandler(object sender, ProjectHubItemChangedInfo info);

    public delegate void SignalRProjectIssueChangedHandler(object sender, ProjectIssueChangedInfo info);

    public delegate void SignalRProjectLockEventHandler(object sender, ProjectLockChangedInfo info);

    public delegate void SignalRImportProgressHandler(object sender, ImportProgressReport info);
}
