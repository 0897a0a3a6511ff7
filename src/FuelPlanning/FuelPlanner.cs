/*
 * Computes a fuel plan from telemetry and session values and stores every result in static fields
 * for other code to read. Plan() first gets the remaining lap count from AdjustedLaps(), then
 * derives fuel margin, fuel to fill, pit stop count, per-lap target and time left on current fuel.
 * In a timed race, AdjustedLaps() also latches a start mark and lap offset into RaceSession on its
 * first call, so later calls count laps against that mark.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace FuelPlanning
{
    internal static class FuelPlanner
    {
        private static readonly double FuelOnBoardFactor = 1.03;
        internal static double FuelPerLap = 0;
        internal static double TargetFuelPerLap = 0;
        internal static double FuelPerLapDelta = 0;
        internal static double LapsOfFuel = 0;
        internal static double FuelTime = 0;
        internal static double FuelMargin = 0;
        internal static double FuelToFill = 0;
        internal static double AdjustedLapCount = 0;
        internal static double AdjustedRaceTime = 0;
        internal static int PitStops = 0; // necessary box stops
        internal static List<int> PitLaps = new List<int>();

        internal static void Plan()
        {
            AdjustedLapCount = AdjustedLaps();
            FuelPerLap = TelemetrySnapshot.AverageConsumption;
            // PitStopFuel() reads PitStops from the previous Plan() call, because PitStops is only
            // recomputed further down.
            FuelMargin = AdjustedLapCount * FuelPerLap - PitStopFuel();
            // Negative when the tank already holds more than the margin; capped at the tank's free space.
            FuelToFill = Math.Min(FuelMargin - TelemetrySnapshot.Fuel, TelemetrySnapshot.FuelCapacity - TelemetrySnapshot.Fuel);
            // If consumption or capacity is zero or less, PitStops keeps its previous value.
            if (FuelPerLap > 0 && TelemetrySnapshot.FuelCapacity > 0)
            {
                var fuelOnBoard = TelemetrySnapshot.Fuel * FuelOnBoardFactor;
                // Example: margin 100, fuel 30 gives 30.9 on board; with capacity 50, ceil(69.1 /
                // 50) makes 2 stops.
                if (FuelMargin - fuelOnBoard >= 0)
                    PitStops = Math.Max((int)Math.Ceiling((FuelMargin - fuelOnBoard) / TelemetrySnapshot.FuelCapacity), 0);
                else
                    PitStops = 0;
            }
            // Spreads current fuel plus one full tank per stop over the remaining laps, e.g. (30 +
            // 50 * 2) / 26 = 5.
            TargetFuelPerLap = (TelemetrySnapshot.Fuel + TelemetrySnapshot.FuelCapacity * PitStops) / AdjustedLapCount;
            FuelPerLapDelta = FuelPerLap - TargetFuelPerLap;
            // Without a positive average consumption, the telemetry's own laps-remaining figure is
            // used.
            LapsOfFuel = FuelPerLap <= 0 ? TelemetrySnapshot.FuelLapsRemaining : TelemetrySnapshot.Fuel / FuelPerLap;
            if (LapsOfFuel * RaceSession.AverageLapTime > 0)
            {
                FuelTime = LapsOfFuel * RaceSession.AverageLapTime;
                AdjustedRaceTime = AdjustedLapCount * RaceSession.AverageLapTime;
                return;
            }

            // On this path AdjustedRaceTime keeps its previous value.
            FuelTime = TelemetrySnapshot.ReservedValue;
        }

        /// <summary>
        /// Starts from laps remaining and adds or subtracts fixed fractions by flag; in a timed
        /// race the count is replaced by the distance from the latched mark.
        /// </summary>
        private static double AdjustedLaps()
        {
            double laps = RaceSession.LapsRemaining;
            if (RaceSession.HasPartialLap)
                laps = laps + 0.9;
            if (RaceSession.HasExtraLaps)
                laps = laps + 1.9;
            if (!rF2SMMonitor.UserSettings.ShowStandings)
                laps = laps - 0.9;
            if (RaceSession.IsTimedRace)
            {
                // A zero StartLapMark means no mark is latched yet.
                if (RaceSession.StartLapMark == 0)
                {
                    RaceSession.StartLapMark = TelemetrySnapshot.LapNumber + TelemetrySnapshot.LapProgressPercent;
                    RaceSession.LapOffset = 1 - TelemetrySnapshot.LapProgressPercent + 0.9;
                    if (rF2SMMonitor.UserSettings.ShowStandings)
                        RaceSession.LapOffset = RaceSession.LapOffset - 0.9;
                    if (TelemetrySnapshot.ReservedCount > 0)
                        RaceSession.LapOffset = RaceSession.LapOffset + 1;
                }

                // On the latching call the first two terms cancel, so laps equals LapOffset; it
                // then drops by one per lap driven.
                laps = RaceSession.StartLapMark - (TelemetrySnapshot.LapNumber + TelemetrySnapshot.LapProgressPercent) + RaceSession.LapOffset;
            }

            // Lifts non-positive counts by one, so -0.6 becomes 0.4.
            if (laps <= 0)
                laps = laps + 1;
            return laps;
        }

        /// <summary>
        /// Multiplies the stop count by a settings-derived amount, divided by average lap time and
        /// scaled by fuel per lap; gives zero when average lap time is not positive.
        /// </summary>
        private static double PitStopFuel()
        {
            if (!(RaceSession.AverageLapTime <= 0))
                return PitStops *
                       (rF2SMMonitor.UserSettings.MaxRows + rF2SMMonitor.UserSettings.ScaleFactor * rF2SMMonitor.UserSettings.DefaultOpacity) /
                       RaceSession.AverageLapTime * FuelPerLap;
            return 0;
        }
    }
}
