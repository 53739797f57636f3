namespace GooglePlayGames
{
    public class PluginVersion
    {
        public const string VersionKeyCPP = "00911";

        public const string VersionKeyU5 = "00915";

        public const int VersionInt = 2325;

        public const string VersionString = "0.9.15";

        /// <summary>
        /// The digits of VersionString with the dots removed: "0.9.15" becomes "00915".
        /// </summary>
        public const string VersionKey = "00915";

        /// <summary>
        /// The minimum GMS core version code required.
        /// </summary>
        public const int MinGmsCoreVersionCode = 0;
    }
}
