namespace FuelPlanning
{
    // Set by MainForm on each game update; StartLapMark and LapOffset are FuelPlanner's own.
    public static class RaceSession
    {
        public static double AverageLapTime;
        public static double StartLapMark;
        public static double LapOffset;
        public static int LapsRemaining;
        public static bool HasPartialLap;
        public static bool HasExtraLaps;
        public static bool IsTimedRace;
    }
}
