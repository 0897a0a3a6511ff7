// Stand-in for the shared-memory structures of the game's plugin. Written from what this
// program reads, not from the plugin's own header: only the members that are called, laid out
// in sequence and marshalled with fixed-size arrays, so that a map written by rF2StandIn reads back.
using System.Runtime.InteropServices;

namespace rF2SMMonitor.rFactor2Data
{
    public static class rFactor2Constants
    {
        public const int MAX_MAPPED_VEHICLES = 128;
        public const int MAX_NAME = 64;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct rF2Vec3
    {
        public double x, y, z;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct rF2Wheel
    {
        public double mSuspensionDeflection, mRideHeight, mSuspForce, mBrakeTemp, mBrakePressure, mRotation;
        public double mLateralPatchVel, mLongitudinalPatchVel, mLateralGroundVel, mLongitudinalGroundVel;
        public double mCamber, mLateralForce, mLongitudinalForce, mTireLoad, mGripFract, mPressure;
        public double mTemperature, mWear, mVerticalTireDeflection, mWheelYLocation, mToe, mTireCarcassTemperature;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public double[] mTireInnerLayerTemperature;
        public byte mSurfaceType;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct rF2VehicleTelemetry
    {
        public int mID;
        public int mLapNumber;
        public double mLapStartET;
        public rF2Vec3 mLocalVel;
        public double mGear, mEngineRPM, mEngineMaxRPM, mMaxGears;
        public double mUnfilteredThrottle, mUnfilteredBrake, mUnfilteredSteering, mUnfilteredClutch;
        public double mFilteredThrottle, mFilteredBrake, mFilteredSteering, mFilteredClutch;
        public double mFront3rdDeflection, mRear3rdDeflection, mFrontWingHeight, mFrontRideHeight, mRearRideHeight;
        public double mFrontDownforce, mRearDownforce, mFuel, mFuelCapacity, mRearBrakeBias;
        public double mPhysicalSteeringWheelRange, mVisualSteeringWheelRange;
        public double mSpeedLimiter, mHeadlights, mRearFlapActivated, mRearFlapLegalStatus;
        public double mFrontTireCompoundIndex, mRearTireCompoundIndex;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = rFactor2Constants.MAX_NAME)]
        public byte[] mFrontTireCompoundName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = rFactor2Constants.MAX_NAME)]
        public byte[] mRearTireCompoundName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 4)]
        public rF2Wheel[] mWheels;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct rF2ScoringInfo
    {
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = rFactor2Constants.MAX_NAME)]
        public byte[] mTrackName;
        public double mSession;
        public double mCurrentET, mEndET;
        public int mMaxLaps;
        public double mLapDist;
        public int mNumVehicles;
        public double mGamePhase, mYellowFlagState;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = 3)]
        public sbyte[] mSectorFlag;
        public byte mStartLight, mNumRedLights;
        public double mInRealtime, mDarkCloud, mRaining, mAmbientTemp, mTrackTemp, mWind;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct rF2VehicleScoring
    {
        public int mID;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = rFactor2Constants.MAX_NAME)]
        public byte[] mDriverName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = rFactor2Constants.MAX_NAME)]
        public byte[] mVehicleName;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = rFactor2Constants.MAX_NAME)]
        public byte[] mVehicleClass;
        /// <summary>
        /// These three are doubles here; in the plugin mTotalLaps is a short and mSector and
        /// mFinishStatus are signed bytes.
        /// </summary>
        public double mTotalLaps, mSector, mFinishStatus, mLapDist;
        public double mBestLapSector1, mBestLapSector2, mBestLapTime, mLastLapTime, mCurSector1, mCurSector2;
        public double mNumPitstops, mNumPenalties;
        public byte mInPits;
        /// <summary>
        /// A double here, where the plugin has an unsigned byte.
        /// </summary>
        public double mPlace;
        public double mTimeBehindNext, mLapsBehindNext, mTimeBehindLeader, mLapsBehindLeader, mTimeIntoLap;
        public rF2Vec3 mPos;
        public double mPitState, mFlag;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct rF2GraphicsInfo
    {
        public int mID;
    }

    /// <summary>
    /// Default packing with no version counters, unlike the plugin's Pack = 4 buffers that start
    /// with update-begin and update-end counters, so only maps written by rF2StandIn read back
    /// through these.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct rF2Scoring
    {
        public rF2ScoringInfo mScoringInfo;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = rFactor2Constants.MAX_MAPPED_VEHICLES)]
        public rF2VehicleScoring[] mVehicles;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct rF2Telemetry
    {
        public int mNumVehicles;
        [MarshalAs(UnmanagedType.ByValArray, SizeConst = rFactor2Constants.MAX_MAPPED_VEHICLES)]
        public rF2VehicleTelemetry[] mVehicles;
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct rF2Graphics
    {
        public rF2GraphicsInfo mGraphicsInfo;
    }

    /// <summary>
    /// Empty here, while the plugin's extended map carries many fields.
    /// </summary>
    [StructLayout(LayoutKind.Sequential)]
    public struct rF2Extended
    {
    }

    [StructLayout(LayoutKind.Sequential)]
    public struct rF2ForceFeedback
    {
        public double mForceValue;
    }
}
