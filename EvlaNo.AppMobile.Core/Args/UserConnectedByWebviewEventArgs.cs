/*
 * Event data carrying the language before and after a webview connection.
 */
using System;

namespace EvlaNo.AppMobile.Core.Args
{
    public class UserConnectedByWebviewEventArgs : EventArgs
    {
        public string OldLanguage { get; set; }
        public string NewLanguage{ get; set; }
    }
}
