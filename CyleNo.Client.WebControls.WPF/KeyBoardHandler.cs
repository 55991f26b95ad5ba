/*
 * Turns raw key messages from the embedded browser into actions. Two specific LParam values open
 * developer tools in a new WinForms window or force a reload. When the static flag is set, every
 * key is also rebuilt as a WPF KeyEventArgs from WParam and passed to the shared EventHandlerCore.
 */
using System;
using System.Windows.Input;
using System.Windows.Threading;
using EO.WebBrowser.Wpf;
using KeyEventArgs = System.Windows.Input.KeyEventArgs;

namespace CyleNo.Client.WebControls.WPF
{
    public class KeyBoardHandler
    {
        /// <summary>
        /// Static, so it affects every handler instance; it is read on each OnKeyEvent call.
        /// </summary>
        public static bool ExtendedKeyBoardEventHandling = true;

        private EventHandlerCore _eventHandlerCore;
        private WebControl _webControl;

        public KeyBoardHandler (EventHandlerCore eventHandlerCore, WebControl webControl)
        {
            _eventHandlerCore = eventHandlerCore;
            _webControl = webControl;
        }

        public void OnKeyEvent (IntPtr LParam ,IntPtr WParam)
        {
            // On a 64-bit process this explicit cast throws OverflowException if LParam exceeds
            // the int range.
            var m = (int)LParam;
            switch (m)
            {
                //Debug window
                case 5767169:
                    {
                        var debugForm = new System.Windows.Forms.Form { Width= 1200, Height= 800, FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle };
                        debugForm.Show();
                        _webControl.WebView.ShowDevTools(debugForm.Handle);
                        break;
                    }
                // reload
                case 4128769:
                    _webControl.WebView.Reload(true);
                    break;
            }

            // The switch above does not return, so the two special keys are forwarded here as
            // well.
            if (ExtendedKeyBoardEventHandling)
            {
                Action themeAction = new Action(()=> {
                    KeyboardDevice keyboardDevice = Keyboard.PrimaryDevice;
                    int repeatCount = 0;
                    var key = KeyInterop.KeyFromVirtualKey((int)WParam);
                    // The repeat count is always 0.
                    var args = new KeyEventArgs(keyboardDevice, System.Windows.PresentationSource.FromDependencyObject(_webControl), repeatCount, key);
                    System.Diagnostics.Trace.WriteLine(key.ToString());
                    _eventHandlerCore.OnKeyBoardEventRaised(args);
                });
                if (System.Windows.Application.Current != null)
                {
                    // BeginInvoke returns at once and the handler runs later on the UI thread.
                    System.Windows.Application.Current.Dispatcher.BeginInvoke(DispatcherPriority.Background, themeAction);
                }
                else
                {
                    // With no WPF Application, the handler runs synchronously on the calling
                    // thread.
                    themeAction();
                }
            }
        }

    }
}
