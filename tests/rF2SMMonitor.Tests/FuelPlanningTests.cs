/*
 * Builds a two-slot scoring and telemetry pair by hand, feeds it through TelemetrySnapshot,
 * RaceSession and FuelPlanner as one refresh of the program would, and checks the fuel plan, the
 * timed-race lap count, out-of-range reads and the leader's lap and pace. All planner state is
 * static, so each test starts from the values the constructor sets.
 */
using System.Collections.Generic;
using FuelPlanning;
using rF2SMMonitor.rFactor2Data;
using Xunit;

namespace rF2SMMonitor.Tests
{
    public class FuelPlanningTests
    {
        /// <summary>
        /// Only slot 1 is filled in the constructor, and MainForm.IDselezionato = 1 indexes it, so
        /// slot 0 stays an all-default car unless a test fills it.
        /// </summary>
        rF2Scoring scoring = new rF2Scoring { mVehicles = new rF2VehicleScoring[2] };
        rF2Telemetry telemetry = new rF2Telemetry { mNumVehicles = 2, mVehicles = new rF2VehicleTelemetry[2] };
        rF2Graphics graphics = new rF2Graphics();

        // One car on lap 5 of 20 with 30 of 100 litres, 2.5 a lap over laps of 90 s.
        public FuelPlanningTests()
        {
            scoring.mScoringInfo = new rF2ScoringInfo { mMaxLaps = 20, mNumVehicles = 1, mLapDist = 4800 };
            scoring.mVehicles[1] = new rF2VehicleScoring { mPlace = 1, mLapDist = 1200, mLastLapTime = 90, mBestLapTime = 90 };
            telemetry.mVehicles[1] = new rF2VehicleTelemetry { mFuel = 30, mFuelCapacity = 100, mLapNumber = 5 };
            MainForm.IDselezionato = 1;
            MainForm.consumoGiro = 2.5;
            MainForm.consumiMedi = new List<double> { 2.4, 2.6 };
            RaceSession.AverageLapTime = 90;
            RaceSession.HasPartialLap = RaceSession.HasExtraLaps = false;
            RaceSession.StartLapMark = RaceSession.LapOffset = 0;
            UserSettings.ShowStandings = true;
            UserSettings.MaxRows = 30;
            UserSettings.ScaleFactor = UserSettings.DefaultOpacity = 0;
            FuelPlanner.PitStops = 0;
        }

        /// <summary>
        /// One refresh in the order the tests rely on: snapshot first, then its lap count and the
        /// timed-race flag copied into RaceSession, then the plan.
        /// </summary>
        void Piano()
        {
            TelemetrySnapshot.Refresh(scoring, telemetry, graphics);
            RaceSession.LapsRemaining = TelemetrySnapshot.LapsRemaining;
            // A MaxLaps of 2000 or more marks a timed race, which is how the timed-race test below
            // switches modes.
            RaceSession.IsTimedRace = TelemetrySnapshot.MaxLaps >= 2000;
            FuelPlanner.Plan();
        }

        [Fact]
        public void PianoCarburanteConSostaCheSiContaAlGiroDopo()
        {
            Piano();
            // The figures agree with each other: 20 laps less lap 5 leaves 15; 15 × 2.5 = 37.5
            // litres needed against 30 aboard gives 7.5 to fill; 30 / 2.5 = 12 laps of fuel, and
            // 12 × 90 = 1080 s.
            Assert.Equal(15, TelemetrySnapshot.LapsRemaining);
            Assert.Equal(2.5, FuelPlanner.FuelPerLap, 9);
            Assert.Equal(7.5, FuelPlanner.FuelToFill, 9);
            Assert.Equal(1, FuelPlanner.PitStops);
            Assert.Equal(12, FuelPlanner.LapsOfFuel, 9);
            Assert.Equal(12 * 90, FuelPlanner.FuelTime, 9);

            // The stop found above costs 30 s, a third of a lap of fuel, from the next plan on.
            Piano();
            Assert.Equal(37.5 - 30.0 / 90 * 2.5, FuelPlanner.FuelMargin, 9);
        }

        [Fact]
        public void SenzaConsumiMediValeLaStimaDellaTelemetria()
        {
            MainForm.consumiMedi = new List<double>();
            RaceSession.AverageLapTime = 0;
            Piano();
            // With neither averages nor an average lap time, FuelPerLap stays 0 while laps of fuel
            // still come from consumoGiro, 30 / 2.5 = 12, and FuelTime falls back to the reserved
            // value.
            Assert.Equal(0, FuelPlanner.FuelPerLap);
            Assert.Equal(30 / 2.5, FuelPlanner.LapsOfFuel, 9);
            Assert.Equal(TelemetrySnapshot.ReservedValue, FuelPlanner.FuelTime);
        }

        [Fact]
        public void GaraATempoFissaIlSegnoAlPrimoPianoEContaIGiriDaLi()
        {
            scoring.mScoringInfo.mMaxLaps = 2000;
            scoring.mScoringInfo.mCurrentET = 600;
            scoring.mScoringInfo.mEndET = 1500;
            Piano();
            // 1500 − 600 = 900 s left over 90 s laps gives the 10 laps remaining.
            Assert.Equal(10, TelemetrySnapshot.LapsRemaining);
            Assert.Equal(5 + 25, RaceSession.StartLapMark, 9);
            double giri = FuelPlanner.AdjustedLapCount;

            // The mark set by the first plan must hold, so one more lap done lowers the adjusted
            // count by exactly one.
            telemetry.mVehicles[1].mLapNumber = 6;
            Piano();
            Assert.Equal(5 + 25, RaceSession.StartLapMark, 9);
            Assert.Equal(giri - 1, FuelPlanner.AdjustedLapCount, 9);

            // No lap time yet, as before the first lap: no laps are counted.
            scoring.mVehicles[1].mLastLapTime = -1;
            Piano();
            Assert.Equal(0, TelemetrySnapshot.LapsRemaining);
        }

        [Fact]
        public void UnaLetturaFuoriDaiVeicoliValeZero()
        {
            // Index 5 lies past both two-slot arrays, and every read must come back as zero or
            // empty instead of failing.
            MainForm.IDselezionato = 5;
            Piano();
            Assert.Equal(0, TelemetrySnapshot.Fuel);
            Assert.Equal(0, TelemetrySnapshot.LapNumber);
            Assert.Equal("", TelemetrySnapshot.FrontTireCompound);
        }

        [Fact]
        public void IlGiroDelLeaderEQuelloDelPrimoNonDellAutoScelta()
        {
            scoring.mScoringInfo.mNumVehicles = 2;
            // The place-1 car sits in slot 0 on lap 7, while the chosen car in slot 1 is on lap 5,
            // so a LeaderLap of 7 shows the lap is taken from the leader.
            scoring.mVehicles[0] = new rF2VehicleScoring { mPlace = 1, mLastLapTime = 90 };
            scoring.mVehicles[1].mPlace = 2;
            telemetry.mVehicles[0] = new rF2VehicleTelemetry { mLapNumber = 7 };
            Piano();
            Assert.Equal(7, TelemetrySnapshot.LeaderLap);
        }

        [Fact]
        public void IlPassoDelLeaderScartaUnGiroOltreIlSettePerCento()
        {
            scoring.mScoringInfo.mNumVehicles = 2;
            scoring.mVehicles[1].mLastLapTime = 96;
            Piano();
            // The limit is 90 × 1.07 = 96.3 s: 96 is inside it and is taken, while 97 is 7.8 %
            // over and the leader time stays at 90.
            Assert.Equal(96f, SessionState.LeaderLapTime);

            scoring.mVehicles[1].mLastLapTime = 97;
            Piano();
            Assert.Equal(90f, SessionState.LeaderLapTime);
        }
    }
}
