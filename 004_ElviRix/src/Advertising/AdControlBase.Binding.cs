using Windows.UI.Xaml;

namespace ElviRix.Advertising
{
    public abstract partial class AdControlBase
    {
        #region IsBackgroundTransparent DependencyProperty

        /// <summary>
        /// Gets or sets whether background is changed to transparent automatically when IsEngaged is true.
        /// </summary>
        public bool IsBackgroundTransparent
        {
            get
            {
                return (bool)GetValue(IsBackgroundTransparentProperty);
            }
            set
            {
                SetValue(IsBackgroundTransparentProperty, value);
            }
        }

        /// <summary>
        /// Identifies the IsBackgroundTransparent dependency property.
        /// </summary>
        private static readonly DependencyProperty IsBackgroundTransparentProperty =
            DependencyProperty.Register(
                "IsBackgroundTransparent",
                typeof(bool),
                typeof(AdControlBase),
                new PropertyMetadata(true, OnIsBackgroundTransparentPropertyChanged));

        /// <summary>
        /// IsBackgroundTransparentProperty property changed handler.
        /// </summary>
        /// <param name="d">AdControl that changed its IsBackgroundTransparent.</param>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        private static void OnIsBackgroundTransparentPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // In the designer, the instance override is never called, so derived handlers see no
            // changes at design time.
            if (Utilities.IsInDesignTool)
            {
                return;
            }

            (d as AdControlBase).OnIsBackgroundTransparentPropertyChanged(e);
        }

        /// <summary>
        /// IsBackgroundTransparentProperty property changed handler.
        /// </summary>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        protected virtual void OnIsBackgroundTransparentPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region Type DependencyProperty

        /// <summary>
        /// Gets or sets the type of AdControl.
        /// </summary>
        public AdType Type
        {
            get
            {
                return (AdType)GetValue(TypeProperty);
            }
            set
            {
                SetValue(TypeProperty, value);
            }
        }

        /// <summary>
        /// Identifies the Type dependency property.
        /// </summary>
        private static readonly DependencyProperty TypeProperty =
            DependencyProperty.Register(
                "Type",
                typeof(AdType),
                typeof(AdControlBase),
                new PropertyMetadata(AdType.Banner, OnTypePropertyChanged));

        /// <summary>
        /// TypeProperty property changed handler.
        /// </summary>
        /// <param name="d">AdControl that changed its Type.</param>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        private static void OnTypePropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            // Skipped in the designer, so the Type check below does not run there.
            if (Utilities.IsInDesignTool)
            {
                return;
            }

            (d as AdControlBase).OnTypePropertyChanged(e);
        }

        /// <summary>
        /// TypeProperty property changed handler.
        /// </summary>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        protected virtual void OnTypePropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            // Once an ad unit is loaded, Type is fixed to that unit's AdType; setting the same
            // value again passes, and any other value throws.
            if (CurrentAdUnit != null && CurrentAdUnit.AdType != (AdType)e.NewValue)
            {
                // The throw happens inside the change callback, after the new value has already
                // been stored in the property.
                throw new System.InvalidOperationException("Ad Control has already been initialized with a different Type.");
            }
        }

        #endregion

        #region Latitude DependencyProperty

        /// <summary>
        /// Gets or sets the Latitude of AdControl.
        /// </summary>
        public double Latitude
        {
            get
            {
                return (double)GetValue(LatitudeProperty);
            }
            set
            {
                SetValue(LatitudeProperty, value);
            }
        }

        /// <summary>
        /// Identifies the Latitude dependency property.
        /// </summary>
        private static readonly DependencyProperty LatitudeProperty =
            DependencyProperty.Register(
                "Latitude",
                typeof(double),
                typeof(AdControlBase),
                new PropertyMetadata(double.NaN));

        #endregion

        #region Longitude DependencyProperty

        /// <summary>
        /// Gets or sets the Longitude of AdControl.
        /// </summary>
        public double Longitude
        {
            get
            {
                return (double)GetValue(LongitudeProperty);
            }
            set
            {
                SetValue(LongitudeProperty, value);
            }
        }

        /// <summary>
        /// Identifies the Longitude dependency property.
        /// </summary>
        private static readonly DependencyProperty LongitudeProperty =
            DependencyProperty.Register(
                "Longitude",
                typeof(double),
                typeof(AdControlBase),
                new PropertyMetadata(double.NaN));

        #endregion

        #region AdUnitId DependencyProperty

        /// <summary>
        /// Gets or sets the AdUnitId of AdControl.
        /// </summary>
        public string AdUnitId
        {
            get
            {
                return (string)GetValue(AdUnitIdProperty);
            }
            set
            {
                SetValue(AdUnitIdProperty, value);
            }
        }

        /// <summary>
        /// Identifies the AdUnitId dependency property.
        /// </summary>
        private static readonly DependencyProperty AdUnitIdProperty =
            DependencyProperty.Register(
                "AdUnitId",
                typeof(string),
                typeof(AdControlBase),
                new PropertyMetadata(null, OnAdUnitIdPropertyChanged));

        /// <summary>
        /// AdUnitIdProperty property changed handler.
        /// </summary>
        /// <param name="d">AdControl that changed its AdUnitId.</param>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        private static void OnAdUnitIdPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (Utilities.IsInDesignTool)
            {
                return;
            }

            (d as AdControlBase).OnAdUnitIdPropertyChanged(e);
        }

        /// <summary>
        /// AdUnitIdProperty property changed handler.
        /// </summary>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        protected virtual void OnAdUnitIdPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            string value = e.NewValue as string;

            // Null, empty and whitespace-only ids are all rejected; the default of null never
            // reaches this check because no change is raised for it.
            if (string.IsNullOrWhiteSpace(value))
            {
                // As with Type, the rejected value has already been stored when this throws.
                throw new System.ArgumentException("AdUnitId must not be null or empty.");
            }
        }

        #endregion

        #region ApplicationId DependencyProperty

        /// <summary>
        /// Gets or sets the ApplicationId of AdControl.
        /// </summary>
        public string ApplicationId
        {
            get
            {
                return (string)GetValue(ApplicationIdProperty);
            }
            set
            {
                SetValue(ApplicationIdProperty, value);
            }
        }

        /// <summary>
        /// Identifies the ApplicationId dependency property.
        /// </summary>
        private static readonly DependencyProperty ApplicationIdProperty =
            DependencyProperty.Register(
                "ApplicationId",
                typeof(string),
                typeof(AdControlBase),
                new PropertyMetadata(null, OnApplicationIdPropertyChanged));

        /// <summary>
        /// ApplicationIdProperty property changed handler.
        /// </summary>
        /// <param name="d">AdControl that changed its ApplicationId.</param>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        private static void OnApplicationIdPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (Utilities.IsInDesignTool)
            {
                return;
            }

            (d as AdControlBase).OnApplicationIdPropertyChanged(e);
        }

        /// <summary>
        /// ApplicationIdProperty property changed handler.
        /// </summary>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        protected virtual void OnApplicationIdPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
            string value = e.NewValue as string;

            // Null, empty and whitespace-only ids are rejected before the manager is consulted.
            if (string.IsNullOrWhiteSpace(value))
            {
                throw new System.ArgumentException("ApplicationId must not be null or empty.");
            }

            // The manager decides whether this id is acceptable; a refusal is reported as an id
            // conflicting with an earlier initialization.
            if (!AdUnitManager.Instance.IsApplicationIdValid(value))
            {
                throw new System.InvalidOperationException("Ad Control has already been initialized with a different ApplicationId.");
            }
        }

        #endregion

        #region AutoRefreshEnabled DependencyProperty

        /// <summary>
        /// Gets or sets the AutoRefreshEnabled of AdControl.
        /// </summary>
        public AutoRefreshEnable AutoRefreshEnabled
        {
            get
            {
                return (AutoRefreshEnable)GetValue(AutoRefreshEnabledProperty);
            }
            set
            {
                SetValue(AutoRefreshEnabledProperty, value);
            }
        }

        /// <summary>
        /// Identifies the AutoRefreshEnabled dependency property.
        /// </summary>
        private static readonly DependencyProperty AutoRefreshEnabledProperty =
            DependencyProperty.Register(
                "AutoRefreshEnabled",
                typeof(AutoRefreshEnable),
                typeof(AdControlBase),
                new PropertyMetadata(AutoRefreshEnable.ByOnline, OnAutoRefreshEnabledPropertyChanged));

        /// <summary>
        /// AutoRefreshEnabledProperty property changed handler.
        /// </summary>
        /// <param name="d">AdControl that changed its AutoRefreshEnabled.</param>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        private static void OnAutoRefreshEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (Utilities.IsInDesignTool)
            {
                return;
            }

            (d as AdControlBase).OnAutoRefreshEnabledPropertyChanged(e);
        }

        /// <summary>
        /// AutoRefreshEnabledProperty property changed handler.
        /// </summary>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        protected virtual void OnAutoRefreshEnabledPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region AutoCollapseEnabled DependencyProperty

        /// <summary>
        /// Gets or sets the AutoCollapseEnabled of AdControl.
        /// </summary>
        public AutoCollapseEnable AutoCollapseEnabled
        {
            get
            {
                return (AutoCollapseEnable)GetValue(AutoCollapseEnabledProperty);
            }
            set
            {
                SetValue(AutoCollapseEnabledProperty, value);
            }
        }

        /// <summary>
        /// Identifies the AutoCollapseEnabled dependency property.
        /// </summary>
        private static readonly DependencyProperty AutoCollapseEnabledProperty =
            DependencyProperty.Register(
                "AutoCollapseEnabled",
                typeof(AutoCollapseEnable),
                typeof(AdControlBase),
                new PropertyMetadata(AutoCollapseEnable.ByOnline, OnAutoCollapseEnabledPropertyChanged));

        /// <summary>
        /// AutoCollapseEnabledProperty property changed handler.
        /// </summary>
        /// <param name="d">AdControl that changed its AutoCollapseEnabled.</param>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        private static void OnAutoCollapseEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (Utilities.IsInDesignTool)
            {
                return;
            }

            (d as AdControlBase).OnAutoCollapseEnabledPropertyChanged(e);
        }

        /// <summary>
        /// AutoCollapseEnabledProperty property changed handler.
        /// </summary>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        protected virtual void OnAutoCollapseEnabledPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion

        #region IsCloseIconEnabled

        /// <summary>
        /// Gets or sets whether the close icon is displayed to user.
        /// </summary>
        public bool IsCloseIconEnabled
        {
            get
            {
                return (bool)GetValue(IsCloseIconEnabledProperty);
            }
            set
            {
                SetValue(IsCloseIconEnabledProperty, value);
            }
        }

        /// <summary>
        /// Identifies the IsCloseIconEnabled dependency property.
        /// </summary>
        private static readonly DependencyProperty IsCloseIconEnabledProperty =
            DependencyProperty.Register(
                "IsCloseIconEnabled",
                typeof(bool),
                typeof(AdControlBase),
                new PropertyMetadata(false, OnIsCloseIconEnabledPropertyChanged));

        /// <summary>
        /// IsCloseIconEnabled property changed handler.
        /// </summary>
        /// <param name="d">AdControl that changed its IsCloseIconEnabled.</param>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        private static void OnIsCloseIconEnabledPropertyChanged(DependencyObject d, DependencyPropertyChangedEventArgs e)
        {
            if (Utilities.IsInDesignTool)
            {
                return;
            }

            (d as AdControlBase).OnIsCloseIconEnabledPropertyChanged(e);
        }

        /// <summary>
        /// IsCloseIconEnabledProperty property changed handler.
        /// </summary>
        /// <param name="e">DependencyPropertyChangedEventArgs.</param>
        protected virtual void OnIsCloseIconEnabledPropertyChanged(DependencyPropertyChangedEventArgs e)
        {
        }

        #endregion
    }
}
