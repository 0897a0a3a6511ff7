/*
 * Refresh copies readings for the car at index MainForm.IDselezionato from the scoring and
 * telemetry buffers into static fields that stay readable until the next call. Each read sits in
 * its own try/catch, so a bad index or failing read sets only that field to 0 or an empty string
 * and the rest still update. A few values are derived: fuel used against
 * MainForm.carburanteprecedente, the average of MainForm.consumiMedi, laps left on fuel and in the
 * session, speed, lap progress and steering angle. The last step picks a reference lap time for
 * the race leader and stores it in SessionState.LeaderLapTime.
 */
using rF2SMMonitor.rFactor2Data;
using System;
using System.Linq;

namespace FuelPlanning
{
    /// <summary>
    /// Static, so every reader sees the values of the most recent Refresh, and fields keep their
    /// last values between calls except where a catch resets them.
    /// </summary>
    static class TelemetrySnapshot
    {
        internal static void Refresh(rF2Scoring scoring, rF2Telemetry telemetry, rF2Graphics graphics)
        {
            #region Fuel
            try
            {
                // Throws, and so falls back to 0, when IDselezionato is outside the telemetry
                // vehicle array.
                Fuel = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mFuel;
            }
            catch
            {
                Fuel = 0;
            }

            try
            {
                FuelCapacity = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mFuelCapacity;
            }
            catch
            {
                FuelCapacity = 0;
            }

            try
            {
                // Difference between the fuel stored in MainForm.carburanteprecedente and the
                // current load: 50.0 before and 47.5 now gives 2.5.
                FuelUsedLastLap = ((rF2SMMonitor.MainForm.carburanteprecedente - telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mFuel));
            }
            catch
            {
                FuelUsedLastLap = 0;
            }

            try
            {
                // Average throws on an empty sequence, so an empty list is mapped to 0 here rather
                // than by the catch.
                if (rF2SMMonitor.MainForm.consumiMedi.Count > 0)
                {
                    AverageConsumption = rF2SMMonitor.MainForm.consumiMedi.Average();
                }
                else
                {
                    AverageConsumption = 0;
                }
            }
            catch
            {
                AverageConsumption = 0;
            }

            #endregion

            #region LapsFuel

            try
            {
                // Current fuel divided by MainForm.consumoGiro with the fraction kept: 30 at 2.5
                // per lap gives 12, and 31 gives 12.4.
                FuelLapsRemaining = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mFuel / rF2SMMonitor.MainForm.consumoGiro;
            }
            catch
            {
                FuelLapsRemaining = 0;
            }
            try
            {
                ReservedValue = 0;
            }
            catch
            {
                ReservedValue = 0;
            }
            try
            {
                FuelPerLap = rF2SMMonitor.MainForm.consumoGiro;
            }
            catch
            {
                FuelPerLap = 0;
            }
            try
            {
                // TimeIntoLap, LastLapTime and BestLapTime are plain copies of the car's scoring
                // entry, each falling back to 0 on its own.
                TimeIntoLap = scoring.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mTimeIntoLap;
            }
            catch
            {
                TimeIntoLap = 0;
            }
            try
            {
                LastLapTime = scoring.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLastLapTime;
            }
            catch
            {
                LastLapTime = 0;
            }
            try
            {
                BestLapTime = scoring.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mBestLapTime;
            }
            catch
            {
                BestLapTime = 0;
            }
            try
            {
                // Reads the same scoring field as BestLapTime, so both fields always hold the same
                // value after Refresh.
                BestLapTimeRaw = scoring.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mBestLapTime;
            }
            catch
            {
                BestLapTimeRaw = 0;
            }
            try
            {
                // Taken from Resources2.b() on every call, not from the scoring data.
                SessionTitle = Resources2.b();
            }
            catch
            {
                SessionTitle = "";
            }
            try
            {
                // The raw lap limit; values of 2000 or more are kept here unchanged even though
                // LapsRemaining treats them as a timed session.
                MaxLaps = scoring.mScoringInfo.mMaxLaps;
            }
            catch
            {
                MaxLaps = 0;
            }
            try
            {
                // mMaxLaps of 2000 or more is handled as a timed session. Laps left is the time
                // left divided by the last lap time, truncated: 600 s left at 90 s per lap gives
                // 6. It is 0 until the car has a lap time.
                if (scoring.mScoringInfo.mMaxLaps < 2000)
                {
                    // Lap-limited session: laps left is the limit minus the car's current lap
                    // number, so a 20-lap limit on lap 12 gives 8; the result is not clamped at 0.
                    LapsRemaining = (scoring.mScoringInfo.mMaxLaps - telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLapNumber);
                }
                else if (scoring.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLastLapTime > 0)
                {
                    LapsRemaining = (int)((scoring.mScoringInfo.mEndET - scoring.mScoringInfo.mCurrentET) /
                                    scoring.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLastLapTime);
                }
                else
                {
                    LapsRemaining = 0;
                }
            }
            catch
            {
                LapsRemaining = 0;
            }
            try
            {
                LapNumber = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLapNumber;
            }
            catch
            {
                LapNumber = 0;
            }
            try
            {
                // Seconds between the session end time and the current time, not clamped, so it
                // goes negative once the end time has passed.
                SessionTimeRemaining = scoring.mScoringInfo.mEndET - scoring.mScoringInfo.mCurrentET;
            }
            catch
            {
                SessionTimeRemaining = 0;
            }
            try
            {
                // Same source as LapNumber; the two fields always match.
                CurrentLap = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLapNumber;
            }
            catch
            {
                CurrentLap = 0;
            }
            try
            {
                InPits = scoring.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mInPits;
            }
            catch
            {
                InPits = 0;
            }
            try
            {
                // Same value as InPits.
                InPitsStatus = scoring.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mInPits;
            }
            catch
            {
                InPitsStatus = 0;
            }
            try
            {
                // Length of the car's local velocity vector, in the units of mLocalVel: a velocity
                // of (3, 0, 4) gives 5.
                Speed = Math.Sqrt(telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLocalVel.x * telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLocalVel.x + telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLocalVel.y * telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLocalVel.y + telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLocalVel.z * telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLocalVel.z);
            }
            catch
            {
                Speed = 0;
            }
            try
            {
                // Scans every car for place 1 and takes that car's lap number from telemetry at
                // the same index; if several report place 1 the last one wins, and if none does
                // LeaderLap keeps its earlier value.
                for (int vehicleIndex = 0; vehicleIndex < scoring.mScoringInfo.mNumVehicles; vehicleIndex++)
                {
                    if (scoring.mVehicles[vehicleIndex].mPlace == 1)
                    {
                        LeaderLap = telemetry.mVehicles[vehicleIndex].mLapNumber;
                    }
                }
                // Car's distance into the lap as a percentage of the track length: 1500 of 5000
                // gives 30. Negative results are raised to 0, no upper limit is applied, and any
                // exception in this block resets both this and LeaderLap to 0.
                LapProgressPercent = scoring.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mLapDist / scoring.mScoringInfo.mLapDist * 100;
                if (LapProgressPercent < 0.0) LapProgressPercent = 0.0;
            }
            catch
            {
                LapProgressPercent = 0;
                LeaderLap = 0;
            }
            try
            {
                StartLight = scoring.mScoringInfo.mStartLight;
            }
            catch
            {
                StartLight = 0;
            }
            try
            {
                RedLights = scoring.mScoringInfo.mNumRedLights;
            }
            catch
            {
                RedLights = 0;
            }
            try
            {
                // If rf2StringUndamaged throws, the compound is left as an empty string.
                FrontTireCompound = rF2SMMonitor.StringConverter.rf2StringUndamaged(telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mFrontTireCompoundName);
            }
            catch
            {
                FrontTireCompound = "";
            }

            try
            {
                RearTireCompound = rF2SMMonitor.StringConverter.rf2StringUndamaged(telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mRearTireCompoundName);
            }
            catch
            {
                RearTireCompound = "";
            }


            #endregion

            try
            {
                Sector1Flag = scoring.mScoringInfo.mSectorFlag[0];
            }
            catch
            {
                Sector1Flag = 0;
            }
            try
            {
                Sector2Flag = scoring.mScoringInfo.mSectorFlag[1];
            }
            catch
            {
                Sector2Flag = 0;
            }
            try
            {
                Sector3Flag = scoring.mScoringInfo.mSectorFlag[2];
            }
            catch
            {
                Sector3Flag = 0;
            }
            try
            {
                // Wheel indices 0 to 3 are stored as front left, front right, rear left and rear
                // right in turn.
                FrontLeftSurface = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mWheels[0].mSurfaceType;
            }
            catch
            {
                FrontLeftSurface = 0;
            }
            try
            {
                FrontRightSurface = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mWheels[1].mSurfaceType;
            }
            catch
            {
                FrontRightSurface = 0;
            }
            try
            {
                RearLeftSurface = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mWheels[2].mSurfaceType;
            }
            catch
            {
                RearLeftSurface = 0;
            }
            try
            {
                RearRightSurface = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mWheels[3].mSurfaceType;
            }
            catch
            {
                RearRightSurface = 0;
            }
            try
            {
                // Both steering ranges and the raw input are read first because the angle below
                // combines them.
                PhysicalSteeringRange = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mPhysicalSteeringWheelRange;
            }
            catch
            {
                PhysicalSteeringRange = 0;
            }
            try
            {
                VisualSteeringRange = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mVisualSteeringWheelRange;
            }
            catch
            {
                VisualSteeringRange = 0;

            }
            try
            {
                UnfilteredSteering = telemetry.mVehicles[rF2SMMonitor.MainForm.IDselezionato].mUnfilteredSteering;
            }
            catch
            {
                UnfilteredSteering = 0;
            }
            // Uses the physical wheel range unless it is 0, then the visual one, scaled by the
            // unfiltered input and halved: a 900 range at input 0.5 gives 225. This line sits
            // outside any try, but it only reads fields already set above.
            SteeringAngle = (PhysicalSteeringRange != 0 ? PhysicalSteeringRange : VisualSteeringRange) * UnfilteredSteering / 2;
            // Reference lap time for the leader, left at 0 when no car reports place 1.
            float leaderLapTime = 0;
            for (int leaderIndex = 0; leaderIndex < scoring.mScoringInfo.mNumVehicles; leaderIndex++)
            {
                if (scoring.mVehicles[leaderIndex].mPlace == 1)
                {
                    // The last lap is used unless it is not positive or more than 7% over the best
                    // lap, in which case the best lap is used: with a best of 100, a last of 108
                    // exceeds 107 and gives 100, while 105 gives 105. With no best lap yet (0),
                    // any positive last lap exceeds 0, so 0 is taken.
                    if ((scoring.mVehicles[leaderIndex].mLastLapTime > scoring.mVehicles[leaderIndex].mBestLapTime * 1.07) || scoring.mVehicles[leaderIndex].mLastLapTime <= 0)
                    {
                        leaderLapTime = (float)scoring.mVehicles[leaderIndex].mBestLapTime;
                    }
                    else
                    {
                        leaderLapTime = (float)scoring.mVehicles[leaderIndex].mLastLapTime;
                    }
                }
            }
            // Written on every call, so a session with no leader resets the shared value to 0.
            SessionState.LeaderLapTime = leaderLapTime;
        }

        internal static bool IsFirstUpdate = false;
        internal static bool IsPaused = false;
        internal static bool IsReady = false;
        #region Fuel

        internal static double Fuel = 0;
        internal static double FuelCapacity = 0;
        internal static double FuelUsedLastLap = 0;
        internal static double AverageConsumption = 0; // average fuel used per lap

        #endregion

        #region LapsFuel

        internal static double FuelPerLap = 0;
        internal static double FuelLapsRemaining = 0; // laps remaining (fuel-based)
        internal static double ReservedValue = 0;
        internal static double SpareValue = 0;
        internal static double TimeIntoLap = 0;
        internal static double LastLapTime = 0;
        internal static double BestLapTime = 0;
        internal static double BestLapTimeRaw = 0;
        /// <summary>
        /// Holds Resources2.a() until the first Refresh replaces it.
        /// </summary>
        internal static string SessionTitle = Resources2.a();
        internal static int MaxLaps = 0;
        internal static int LapsRemaining = 0;
        internal static int LapNumber = 0;
        internal static double SessionTimeRemaining = 0;
        internal static int CurrentLap = 0;
        internal static int LeaderLap = 0;
        internal static byte StartLight = 0;
        internal static byte RedLights = 0;
        internal static int ReservedCount = 0;
        internal static sbyte Sector1Flag = 0;

        #endregion

        internal static sbyte Sector2Flag = 0;
        internal static sbyte Sector3Flag = 0;
        internal static int InPits = 0;
        internal static int InPitsStatus = 0;
        internal static double Speed = 0;
        internal static byte FrontLeftSurface = 0;
        internal static byte FrontRightSurface = 0;
        internal static byte RearLeftSurface = 0;
        internal static byte RearRightSurface = 0;
        internal static string FrontTireCompound = "";  // Front tire compound name
        internal static string RearTireCompound = "";  // Rear tire compound name
        internal static double LapProgressPercent = 0;
        internal static double PhysicalSteeringRange = 0;
        internal static double VisualSteeringRange = 0;
        internal static double UnfilteredSteering = 0;
        internal static double SteeringAngle = 0;
    }
}
