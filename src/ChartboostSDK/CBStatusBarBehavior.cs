namespace ChartboostSDK {
    /// <summary>
    /// Values are 0 to 2 in the order shown. Ignore is 0, so an unset field means Ignore.
    /// </summary>
    public enum CBStatusBarBehavior {
        /// <summary>
        /// Status bar will be ignored by Chartboost SDK. The chrome covers the status bar in WebView in that case.
        /// This is the default behavior.
        /// </summary>
        Ignore,

        /// <summary>
        /// The back/home button will be displayed, but not the messages, server time, and carrier information.
        /// </summary>
        RespectButtons,

        /// <summary>
        /// The entirety of the status bar will be shown.
        /// </summary>
        Respect
    }
}
