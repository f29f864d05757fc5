using Windows.UI.Xaml;
using Windows.UI.Xaml.Controls;

namespace ElviRix.Advertising
{
    /// <summary>
    /// Represents a control that customizes a display of ads.
    /// </summary>
    public abstract partial class AdControlBase : UserControl
    {
        /// <summary>
        /// Initializes a new instance of AdControlBase.
        /// </summary>
        protected AdControlBase()
        {
        }

        /// <summary>
        /// The ad unit currently used by this control.
        /// </summary>
        internal AdUnit CurrentAdUnit;

        /// <summary>
        /// Whether the control is suspended.
        /// </summary>
        internal bool IsSuspend;

        /// <summary>
        /// Initializes a blank page.
        /// </summary>
        internal readonly System.Uri _blankPage = new System.Uri("about:blank");

        #region Methods

        /// <summary>
        /// When overridden in a derived class, starts to reload current ad unit ad.
        /// </summary>
        public abstract void Refresh();

        /// <summary>
        /// When overridden in a derived class, responds when the app has resumed running after being suspended.
        /// </summary>
        public abstract void Resume();

        /// <summary>
        /// When overridden in a derived class, responds when the app is about to suspend.
        /// </summary>
        public abstract void Suspend();

        #endregion

        #region Events

        #region ErrorOccurred

        /// <summary>
        /// Occurs when any error occurred.
        /// </summary>
        public event System.EventHandler<AdErrorEventArgs> ErrorOccurred;

        /// <summary>
        /// Raises an ErrorOccurred event.
        /// </summary>
        /// <param name="sender">The event source.</param>
        /// <param name="e">Contains info about this event.</param>
        internal void RaiseErrorOccurredEvent(object sender, AdErrorEventArgs e)
        {
            // A null argument is rejected before any handler runs, so subscribers never receive a
            // null AdErrorEventArgs.
            if (e == null)
            {
                throw new System.ArgumentNullException();
            }

            // Raising with no subscribers is a no-op; the debug message below is still written
            // either way.
            if (ErrorOccurred != null)
            {
                ErrorOccurred(sender, e);
            }

            // The message is written after the handlers return, so if a handler throws, nothing is
            // logged.
            Utilities.ShowDebugMsg("RaiseErrorOccurredEvent:\nCode = " + e.Code + " Message = " + e.Message);
        }

        #endregion

        #region AdRefreshed

        /// <summary>
        /// Occurs when reloads ad is finished.
        /// </summary>
        public event System.EventHandler AdRefreshed;

        /// <summary>
        /// Raises an AdRefreshed event.
        /// </summary>
        /// <param name="sender">The event source.</param>
        internal void RaiseAdRefreshed(object sender)
        {
            // With no subscribers nothing is raised, but the debug message is still written.
            if (AdRefreshed != null)
            {
                AdRefreshed(sender, System.EventArgs.Empty);
            }

            Utilities.ShowDebugMsg("RaiseAdRefreshed");
        }

        #endregion

        #region IsEngagedChanged

        /// <summary>
        /// Occurs when the engaged state of the ad changes.
        /// </summary>
        public event System.EventHandler IsEngagedChanged;

        /// <summary>
        /// Raises an IsEngagedChanged event.
        /// </summary>
        /// <param name="sender">The event source.</param>
        internal void RaiseIsEngagedChanged(object sender)
        {
            // Engaged state changes are only signalled here; the new state is not passed, so
            // handlers must read it from the control.
            if (IsEngagedChanged != null)
            {
                IsEngagedChanged(sender, System.EventArgs.Empty);
            }

            Utilities.ShowDebugMsg("RaiseIsEngagedChanged");
        }

        #endregion

        #region AdCompleted

        /// <summary>
        /// Occurs when video fully viewed.
        /// </summary>
        public event System.EventHandler AdCompleted;

        /// <summary>
        /// Raises an AdCompleted event.
        /// </summary>
        /// <param name="sender">The event source.</param>
        internal void RaiseAdCompleted(object sender)
        {
            // Raised only when the completion is reported; no arguments carry which ad completed.
            if (AdCompleted != null)
            {
                AdCompleted(sender, System.EventArgs.Empty);
            }

            Utilities.ShowDebugMsg("RaiseAdCompleted");
        }

        #endregion

        #endregion
    }
}
