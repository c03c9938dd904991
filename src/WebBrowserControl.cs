namespace GameClient
{
    using System;
    using System.Windows.Forms;

    /// <summary>
    /// The browser a tab holds: navigates to its URL and tells the loaded page's title.
    /// </summary>
    public class WebBrowserControl : WebBrowser
    {
        public WebBrowserControl(Uri url)
        {
            this.Url = url;
        }

        public string WebTitle
        {
            get { return this.DocumentTitle; }
        }
    }
}
