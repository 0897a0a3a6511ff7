namespace rF2SMMonitor
{
    // Read from the settings file by MainForm, each under its own name.
    public static class UserSettings
    {
        public static bool ShowStandings;
        public static int MaxRows;
        public static double ScaleFactor;
        public static double DefaultOpacity;
    }
}
