/*
 * Opens Store pages and web addresses through the system launcher, and drops any request that
 * comes within one second of the last accepted one. All three methods share one timestamp, so a
 * Store launch also blocks a web launch in that window.
 */
using System;
using Windows.System;

namespace LorveRio.Core
{
    class ActionManager
    {
        /// <summary>
        /// Starting at MinValue lets the first request through.
        /// </summary>
        DateTime lastClickHandled = DateTime.MinValue;


        public async void DisplayStore(string marketplaceAppId)
        {
            if (DateTime.Now > lastClickHandled.AddSeconds(1))
            {
                // The timestamp is set before the await, so a repeat click during the launch is
                // dropped too.
                lastClickHandled = DateTime.Now;
                var storeURI = new Uri(string.Format("ms-windows-store:navigate?appid={0}", marketplaceAppId));
                await Launcher.LaunchUriAsync(storeURI);
            }
        }
        public async void DisplayWebPage(Uri webURI)
        {
            if (DateTime.Now > lastClickHandled.AddSeconds(1))
            {
                lastClickHandled = DateTime.Now;
                await Launcher.LaunchUriAsync(webURI);
            }
        }

        /// <summary>
        /// Can only create new uri on main thread so it can't be done much in the ad manager
        /// </summary>
        public async void DisplayWebPageFromString(string webURI)
        {
            if (DateTime.Now > lastClickHandled.AddSeconds(1))
            {
                lastClickHandled = DateTime.Now;
                // A malformed string makes new Uri throw after the timestamp is already set.
                await Launcher.LaunchUriAsync(new Uri(webURI));
            }
        }
    }
}
