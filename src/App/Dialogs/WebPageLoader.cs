namespace App.Dialogs {
    using System;
    using System.Windows.Forms;


    /// <summary>
    /// Loads a page in a hidden browser and lets callers poll IsReady until loading has finished.
    /// </summary>
    internal class WebPageLoader {
        // Methods
        public WebPageLoader() {
            this.browser = new WebBrowser();
            this.browser.AllowNavigation = false;
            this.browser.Visible = false;
            this.browser.DocumentCompleted += new WebBrowserDocumentCompletedEventHandler(this.OnDocumentCompleted);
            this.ready = false;
        }
        
        public bool IsReady() {
            return this.ready;
        }
        
        /// <summary>
        /// Clears the ready flag before navigating so a poll never sees the previous page as done;
        /// navigation errors are swallowed and leave it false. Navigation is allowed for this call
        /// alone: the page itself may not navigate once it has loaded.
        /// </summary>
        public void Navigate(string url) {
            try {
                this.ready = false;
                this.browser.AllowNavigation = true;
                this.browser.Navigate(url);
            } catch (Exception) {
            }
        }
        
        /// <summary>
        /// Frames can raise this event before the whole document is loaded, so the flag is set only
        /// once the browser reports Complete.
        /// </summary>
        private void OnDocumentCompleted(object sender, WebBrowserDocumentCompletedEventArgs e) {
            if (this.browser.ReadyState == WebBrowserReadyState.Complete) {
                this.browser.AllowNavigation = false;
                this.ready = true;
            }
        }

        // Fields
        private WebBrowser browser;
        private bool ready;
    }
}
