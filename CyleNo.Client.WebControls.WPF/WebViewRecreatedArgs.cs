/*
 * Defines an empty event-argument type and its handler delegate for web-view recreation events.
 */
using System;

namespace CyleNo.Client.WebControls.WPF
{
    public class WebViewRecreatedArgs : EventArgs { }

    public delegate void WebViewRecreatedEventHandler(object sender, WebViewRecreatedArgs args);
}
