namespace CodingClient
{
    using System.Globalization;
    using System.IO.IsolatedStorage;

    /// <summary>
    /// The client's settings, one instance for the application. The session's values (the user, the
    /// token, the current project and survey) are kept in memory for the run. The user's preferences
    /// are kept in the application's isolated storage settings, which Silverlight saves when the
    /// application exits, so they come back at the next start; -1 means "not saved" for the search
    /// box's position and the grid's right column width.
    /// </summary>
    public class CodingSettings
    {
        #region Shared Members
        private static readonly CodingSettings _Current = new CodingSettings();

        public static CodingSettings Current
        {
            get { return _Current; }
        }
        #endregion

        #region Constructors
        private CodingSettings()
        {
            UserID = -1;
            Identifier = string.Empty;
            BelievedIdentified = false;
            CurrentProjectID = -1;
            CurrentSurveyID = -1;
        }
        #endregion

        #region Session
        public long UserID { get; set; }

        /// <summary>
        /// The session token the service gave at login; sent as Token with every request.
        /// </summary>
        public string Identifier { get; set; }

        public bool BelievedIdentified { get; set; }

        public long CurrentProjectID { get; set; }

        public long CurrentSurveyID { get; set; }
        #endregion

        #region Preferences
        /// <summary>
        /// Culture name of the language the client shows values in; the browser's by default.
        /// </summary>
        public string UILanguage
        {
            get { return GetValue("UILanguage", CultureInfo.CurrentUICulture.Name); }
            set { SetValue("UILanguage", value); }
        }

        public bool IsShowFormatLoopLongCaption
        {
            get { return GetValue("IsShowFormatLoopLongCaption", false); }
            set { SetValue("IsShowFormatLoopLongCaption", value); }
        }

        public bool SearchMatchCase
        {
            get { return GetValue("SearchMatchCase", false); }
            set { SetValue("SearchMatchCase", value); }
        }

        public double SearchBoxLeft
        {
            get { return GetValue("SearchBoxLeft", -1d); }
            set { SetValue("SearchBoxLeft", value); }
        }

        public double SearchBoxTop
        {
            get { return GetValue("SearchBoxTop", -1d); }
            set { SetValue("SearchBoxTop", value); }
        }

        public double GridViewRightColWidth
        {
            get { return GetValue("GridViewRightColWidth", -1d); }
            set { SetValue("GridViewRightColWidth", value); }
        }
        #endregion

        #region Helper methods
        private static T GetValue<T>(string key, T defaultValue)
        {
            T value;
            if (IsolatedStorageSettings.ApplicationSettings.TryGetValue(key, out value))
                return value;
            return defaultValue;
        }

        private static void SetValue(string key, object value)
        {
            IsolatedStorageSettings.ApplicationSettings[key] = value;
        }
        #endregion
    }
}
