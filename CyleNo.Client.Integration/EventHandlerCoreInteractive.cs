using System.Windows.Input;

namespace CyleNo.Client.Integration
{
    /// <summary>
    /// The event hub of a WPF host: adds the key presses that a web control passes on to the host.
    /// </summary>
    public class EventHandlerCoreInteractive : EventHandlerCore
    {
        public event KeyEventHandler KeyBoardEventRaised;

        public virtual void OnKeyBoardEventRaised(KeyEventArgs e)
        {
            KeyBoardEventRaised?.Invoke(this, e);
        }
    }
}
