/*
 * Defines the argument types and a central event hub for a client. Interface events carry
 * CyleNoEventArgs, while the SignalR events carry project item, issue, lock and import-progress
 * info types. Each event has an On... raise method that calls its subscribers synchronously on the
 * calling thread. Where a raise method has two overloads, the one without a sender passes this
 * instance and the other passes the caller's sender through. GetUsedEventHandler reports which
 * events currently have subscribers. The constructor records the names of the class's own events,
 * and AddEvent and RemoveEvent keep a separate list of extra names that may not clash with them.
 */
using CyleNo.Sdk.Data.Notification;
using System;
using System.Collections.Generic;
using System.Reflection;

namespace CyleNo.Client
{
    /// <summary>
    /// Payload shared by every CyleNoEventHandler event. The JsonProperty attributes map it to
    /// camelCase keys, so with Newtonsoft.Json a payload such as {"id": ..., "selected": true}
    /// corresponds to Id and Selected.
    /// </summary>
    public class CyleNoEventArgs : EventArgs
    {
        [Newtonsoft.Json.JsonProperty("id")]
        public Guid Id { get; set; }

        /// <summary>
        /// Nullable, so a JSON message that omits the key leaves it null, which is distinct from an
        /// explicit false.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("selected")]
        public bool? Selected { get; set; }

        /// <summary>
        /// Nullable like Selected; the JSON key stays "multiSelect" whatever the property is
        /// called.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("multiSelect")]
        public bool? Multiselect { get; set; }

        /// <summary>
        /// Has no attribute, so Newtonsoft.Json uses the property name Value as the key.
        /// </summary>
        public string Value { get; set; }

        /// <summary>
        /// Carries several identifiers at once, alongside the single Id; it stays null unless it is
        /// set or present in the JSON.
        /// </summary>
        [Newtonsoft.Json.JsonProperty("ids")]
        public List<Guid> Ids { get; set; }
    }

    /// <summary>
    /// Event arguments holding a message string and an accompanying data string as public fields.
    /// </summary>
    public class CyleNoUserControlProcessJsArgs : EventArgs
    {
        public string Message;
        public string Data;
    }

    public class EventHandlerCore
    {
        /// <summary>
        /// Names of the events declared on EventHandlerCore. The constructor fills it once, and
        /// AddEvent reads it to reject clashing names.
        /// </summary>
        private List<string> _usedEvents;
        /// <summary>
        /// Extra event names registered through AddEvent. It can hold the same name more than once,
        /// and RemoveEvent takes out one occurrence per call.
        /// </summary>
        private List<string> _externalEvents;
        public EventHandlerCore()
        {
            // Public and non-public instance events are both listed, so every event declared
            // below, including the SignalR ones, is captured by name.
            BindingFlags bindingFlags = BindingFlags.NonPublic |
                BindingFlags.Public |
                BindingFlags.Instance;

            // Using typeof(EventHandlerCore) rather than GetType() means events declared only in a
            // subclass are not recorded, so AddEvent accepts their names.
            Type type = typeof(EventHandlerCore);
            EventInfo[] events = type.GetEvents(bindingFlags);

            this._usedEvents = new List<string>();
            // Each EventInfo contributes only its Name, for example "ProjectChanged" or
            // "SignalRImportProgress".
            for (int i = 0; i < events.Length; i++)
            {
                this._usedEvents.Add(events[i].Name);
            }
            this._externalEvents = new List<string>();
        }
        /// <summary>
        /// Subscribers are called by the matching On... method; for example, OnProjectChanged(e)
        /// calls every ProjectChanged handler with this instance as sender.
        /// </summary>
        public event CyleNoEventHandler ProjectChanged;
        public event CyleNoEventHandler TeamChanged;
        public event CyleNoEventHandler IssueSelected;
        public event CyleNoEventHandler IssueViewSelected;
        public event CyleNoEventHandler IssueUpdated;
        public event CyleNoEventHandler PinSelected;
        public event CyleNoEventHandler ClientConnected;
        public event CyleNoEventHandler ObjectSelected;
        public event CyleNoEventHandler CreateIssue;
        public event CyleNoEventHandler IssueDeleted;
        public event CyleNoEventHandler Unauthorized;
        public event CyleNoEventHandler DataLoaded;
        public event CyleNoEventHandler ObjectsSelected;
        public event CyleNoEventHandler ObjectStructureSelected;
        public event CyleNoEventHandler CurrentObjectSelected;
        public event CyleNoEventHandler ModuleSelected;
        public event CyleNoEventHandler ModelToggled;
        public event CyleNoEventHandler ModelLayerToggled;
        public event CyleNoEventHandler TopologyNodeToggled;
        public event CyleNoEventHandler StructureSelected;
        public event CyleNoEventHandler StructureNodeSelected;
        public event CyleNoEventHandler StructureNodeToggled;
        public event CyleNoEventHandler FilterSelected;
        public event CyleNoEventHandler FilterNodeSelected;
        public event CyleNoEventHandler FilterNodeToggled;
        public event CyleNoEventHandler ExportStarted;
        public event CyleNoEventHandler ModelModified;

        // signalr
        public event SignalRProjectItemChangedEventHandler SignalRProjectItemChanged;
        public event SignalRProjectItemChangedEventHandler SignalR_StructureCreated;
        public event SignalRProjectItemChangedEventHandler SignalR_StructureChanged;
        public event SignalRProjectItemChangedEventHandler SignalR_StructureDeleted;
        public event SignalRProjectIssueChangedHandler SignalRProjectIssueChanged;
        public event SignalRProjectIssueChangedHandler SignalR_IssueCreated;
        public event SignalRProjectIssueChangedHandler SignalR_IssueChanged;
        public event SignalRProjectIssueChangedHandler SignalR_IssueDeleted;
        /// <summary>
        /// The lock and import-progress events use their own handler types. Their raise methods are
        /// named differently from the events: OnSignalRProjectLockChanged raises
        /// SignalRLockChanged, and OnSignalRImportProgressChanged raises SignalRImportProgress.
        /// </summary>
        public event SignalRProjectLockEventHandler SignalRLockChanged;
        public event SignalRImportProgressHandler SignalRImportProgress;

        /// <summary>
        /// The null-conditional invoke reads the delegate once, so an event with no subscribers is
        /// a no-op. A handler removed on another thread after that read is still called this time.
        /// Handlers run in subscription order on the caller's thread, and an exception from one
        /// reaches the caller and skips the rest.
        /// </summary>
        public virtual void OnModuleSelected(object sender, CyleNoEventArgs e)
        {
            ModuleSelected?.Invoke(sender, e);
        }

        public virtual void OnModelToggled(object sender, CyleNoEventArgs e)
        {
            ModelToggled?.Invoke(sender, e);
        }

        public virtual void OnModelLayerToggled(object sender, CyleNoEventArgs e)
        {
            ModelLayerToggled?.Invoke(sender, e);
        }

        public virtual void OnTopologyNodeToggled(object sender, CyleNoEventArgs e)
        {
            TopologyNodeToggled?.Invoke(sender, e);
        }

        public virtual void OnStructureSelected(object sender, CyleNoEventArgs e)
        {
            StructureSelected?.Invoke(sender, e);
        }

        public virtual void OnStructureNodeSelected(object sender, CyleNoEventArgs e)
        {
            StructureNodeSelected?.Invoke(sender, e);
        }

        public virtual void OnStructureNodeToggled(object sender, CyleNoEventArgs e)
        {
            StructureNodeToggled?.Invoke(sender, e);
        }

        public virtual void OnFilterSelected(object sender, CyleNoEventArgs e)
        {
            FilterSelected?.Invoke(sender, e);
        }

        public virtual void OnFilterNodeSelected(object sender, CyleNoEventArgs e)
        {
            FilterNodeSelected?.Invoke(sender, e);
        }

        public virtual void OnFilterNodeToggled(object sender, CyleNoEventArgs e)
        {
            FilterNodeToggled?.Invoke(sender, e);
        }

        // signalr
        public virtual void OnSignalRProjectItemChanged(object sender, ProjectHubItemChangedInfo info)
        {
            SignalRProjectItemChanged?.Invoke(sender, info);
        }

        public virtual void OnSignalR_StructureCreated(object sender, ProjectHubItemChangedInfo info)
        {
            SignalR_StructureCreated?.Invoke(sender, info);
        }

        public virtual void OnSignalR_StructureChanged(object sender, ProjectHubItemChangedInfo info)
        {
            SignalR_StructureChanged?.Invoke(sender, info);
        }

        public virtual void OnSignalR_StructureDeleted(object sender, ProjectHubItemChangedInfo info)
        {
            SignalR_StructureDeleted?.Invoke(sender, info);
        }

        public virtual void OnSignalRProjectIssueChanged(object sender, ProjectIssueChangedInfo info)
        {
            SignalRProjectIssueChanged?.Invoke(sender, info);
        }

        public virtual void OnSignalR_IssueCreated(object sender, ProjectIssueChangedInfo info)
        {
            SignalR_IssueCreated?.Invoke(sender, info);
        }

        public virtual void OnSignalR_IssueChanged(object sender, ProjectIssueChangedInfo info)
        {
            SignalR_IssueChanged?.Invoke(sender, info);
        }

        public virtual void OnSignalR_IssueDeleted(object sender, ProjectIssueChangedInfo info)
        {
            SignalR_IssueDeleted?.Invoke(sender, info);
        }

        public virtual void OnSignalRProjectLockChanged(object sender, ProjectLockChangedInfo info)
        {
            SignalRLockChanged?.Invoke(sender, info);
        }

        public virtual void OnSignalRImportProgressChanged(object sender, ImportProgressReport info)
        {
            SignalRImportProgress?.Invoke(sender, info);
        }

        /// <summary>
        /// Collects the delegate of each event tested below that has at least one subscriber, in
        /// the order tested. A multicast delegate holding several handlers is added once, so the
        /// result counts events in use, not handlers. With no subscribers the list is empty but not
        /// null.
        /// </summary>
        public virtual List<object> GetUsedEventHandler()
        {
            List<object> usedevents = new List<object>();
            if (ProjectChanged != null) usedevents.Add(ProjectChanged);
            if (TeamChanged != null) usedevents.Add(TeamChanged);
            if (IssueSelected != null) usedevents.Add(IssueSelected);
            if (IssueViewSelected != null) usedevents.Add(IssueViewSelected);
            if (IssueUpdated != null) usedevents.Add(IssueUpdated);
            if (PinSelected != null) usedevents.Add(PinSelected);
            if (ClientConnected != null) usedevents.Add(ClientConnected);
            if (ObjectSelected != null) usedevents.Add(ObjectSelected);
            if (CreateIssue != null) usedevents.Add(CreateIssue);
            if (IssueDeleted != null) usedevents.Add(IssueDeleted);
            if (DataLoaded != null) usedevents.Add(DataLoaded);
            if (ObjectsSelected != null) usedevents.Add(ObjectsSelected);
            if (ObjectStructureSelected != null) usedevents.Add(ObjectStructureSelected);
            if (CurrentObjectSelected != null) usedevents.Add(CurrentObjectSelected);
            if (ModuleSelected != null) usedevents.Add(ModuleSelected);
            if (ModelToggled != null) usedevents.Add(ModelToggled);
            if (ModelLayerToggled != null) usedevents.Add(ModelLayerToggled);
            if (TopologyNodeToggled != null) usedevents.Add(TopologyNodeToggled);
            if (ExportStarted != null) usedevents.Add(ExportStarted);
            if (ModelModified != null) usedevents.Add(ModelModified);
            // signalr
            if (SignalRProjectItemChanged != null) usedevents.Add(SignalRProjectItemChanged);
            if (SignalR_StructureCreated != null) usedevents.Add(SignalR_StructureCreated);
            if (SignalR_StructureChanged != null) usedevents.Add(SignalR_StructureChanged);
            if (SignalR_StructureDeleted != null) usedevents.Add(SignalR_StructureDeleted);
            if (SignalRProjectIssueChanged != null) usedevents.Add(SignalRProjectIssueChanged);
            if (SignalR_IssueCreated != null) usedevents.Add(SignalR_IssueCreated);
            if (SignalR_IssueChanged != null) usedevents.Add(SignalR_IssueChanged);
            if (SignalR_IssueDeleted != null) usedevents.Add(SignalR_IssueDeleted);

            return usedevents;
        }

        /// <summary>
        /// Overload without a sender: this instance becomes the sender. The overload that takes a
        /// sender lets a forwarding caller keep the original source.
        /// </summary>
        public virtual void OnProjectChanged(CyleNoEventArgs e)
        {
            ProjectChanged?.Invoke(this, e);
        }
        public virtual void OnProjectChanged(object sender, CyleNoEventArgs e)
        {
           ProjectChanged?.Invoke(sender, e);
        }

        public virtual void OnTeamChanged(CyleNoEventArgs e)
        {
            TeamChanged?.Invoke(this, e);
        }
        public virtual void OnTeamChanged(object sender, CyleNoEventArgs e)
        {
            TeamChanged?.Invoke(sender, e);
        }

        public virtual void OnIssueSelected(CyleNoEventArgs e)
        {
            IssueSelected?.Invoke(this, e);
        }
        public virtual void OnIssueSelected(object sender, CyleNoEventArgs e)
        {
            IssueSelected?.Invoke(sender, e);
        }

        public virtual void OnIssueViewSelected(CyleNoEventArgs e)
        {
            IssueViewSelected?.Invoke(this, e);
        }
        public virtual void OnIssueViewSelected(object sender, CyleNoEventArgs e)
        {
            IssueViewSelected?.Invoke(sender, e);
        }
        public virtual void OnIssueDeleted(CyleNoEventArgs e)
        {
            IssueDeleted?.Invoke(this, e);
        }
        public virtual void OnIssueDeleted(object sender, CyleNoEventArgs e)
        {
            IssueDeleted?.Invoke(sender, e);
        }
        public virtual void OnPinSelected(CyleNoEventArgs e)
        {
            PinSelected?.Invoke(this, e);
        }
        public virtual void OnPinSelected(object sender, CyleNoEventArgs e)
        {
            PinSelected?.Invoke(sender, e);
        }
        public virtual void OnClientConnected(CyleNoEventArgs e)
        {
            ClientConnected?.Invoke(this, e);
        }
        public virtual void OnClientConnected(object sender, CyleNoEventArgs e)
        {
            ClientConnected?.Invoke(sender, e);
        }
        public virtual void OnObjectSelected(CyleNoEventArgs e)
        {
            ObjectSelected?.Invoke(this, e);
        }
        public virtual void OnObjectSelected(object sender, CyleNoEventArgs e)
        {
            ObjectSelected?.Invoke(sender, e);
        }
        public virtual void OnCreateIssue(CyleNoEventArgs e)
        {
            CreateIssue?.Invoke(this, e);
        }
        public virtual void OnCreateIssue(object sender, CyleNoEventArgs e)
        {
            CreateIssue?.Invoke(sender, e);
        }


        public virtual void OnIssueUpdated(CyleNoEventArgs e)
        {
            IssueUpdated?.Invoke(this, e);
        }
        public virtual void OnIssueUpdated(object sender, CyleNoEventArgs e)
        {
            IssueUpdated?.Invoke(sender, e);
        }
        /// <summary>
        /// Raises Unauthorized rather than an event named after the method. SignalRCore's token
        /// timer calls it with itself as sender when fetching token info fails with a status other
        /// than OK.
        /// </summary>
        public virtual void OnExpiredAccesstoken(CyleNoEventArgs e)
        {
            Unauthorized?.Invoke(this, e);
        }
        public virtual void OnExpiredAccesstoken(object sender, CyleNoEventArgs e)
        {
            Unauthorized?.Invoke(sender, e);
        }
        public virtual void OnObjectsSelected(CyleNoEventArgs e)
        {
            ObjectsSelected?.Invoke(this, e);
        }
        public virtual void OnObjectsSelected(object sender, CyleNoEventArgs e)
        {
            ObjectsSelected?.Invoke(sender, e);
        }
        public virtual void OnObjectStructureSelected(CyleNoEventArgs e)
        {
            ObjectStructureSelected?.Invoke(this, e);
        }
        public virtual void OnObjectStructureSelected(object sender, CyleNoEventArgs e)
        {
            ObjectStructureSelected?.Invoke(sender, e);
        }
        public virtual void OnCurrentObjectSelected(CyleNoEventArgs e)
        {
            CurrentObjectSelected?.Invoke(this, e);
        }
        public virtual void OnCurrentObjectSelected(object sender, CyleNoEventArgs e)
        {
            CurrentObjectSelected?.Invoke(sender, e);
        }

        /// <summary>
        /// DataLoaded, ExportStarted and ModelModified have only the overload that takes an
        /// explicit sender.
        /// </summary>
        public virtual void OnDataLoaded(object sender, CyleNoEventArgs e)
        {
            DataLoaded?.Invoke(sender, e);
        }

        public virtual void OnExportStarted(object sender, CyleNoEventArgs e)
        {
            ExportStarted?.Invoke(sender, e);
        }

        public virtual void OnModelModified(object sender, CyleNoEventArgs e)
        {
            ModelModified?.Invoke(sender, e);
        }
        /// <summary>
        /// Registers an extra event name unless it equals, case-sensitively, the name of an event
        /// declared on this class. For example, AddEvent("ProjectChanged") returns false, while
        /// AddEvent("projectChanged") is stored and returns true. A name that was already added is
        /// stored again.
        /// </summary>
        public bool AddEvent(string name)
        {
            if (this._usedEvents.Contains(name))
                return false;
            this._externalEvents.Add(name);
            return true;
        }
        /// <summary>
        /// Removes one stored occurrence of the name and returns whether it was found. Names of
        /// declared events were never stored, so removing one returns false.
        /// </summary>
        public bool RemoveEvent(string name)
        {
            return this._externalEvents.Remove(name);
        }
        /// <summary>
        /// Does nothing in this class. SignalRCore calls it when its log file cannot be opened and
        /// UI messages are enabled, so text reaches the user only through an override.
        /// </summary>
        public virtual void ShowMessage(string message, string header)
        {

        }
    }
}
