namespace FuelPlanning
{
    internal static class SessionState
    {
        // The leader's pace, stored by TelemetrySnapshot.Refresh.
        internal static float LeaderLapTime;
    }
}
