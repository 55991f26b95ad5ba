namespace CyleNo.Client.WebControls.WPF
{
    /// <summary>
    /// Signature for handlers notified after the web view is recreated.
    /// </summary>
    public delegate void WebViewRecreatedEventHandler(object sender, WebViewRecreatedArgs args);
}
