namespace rF2SMMonitor
{
    // Read from the settings file by MainForm, each under its own name; sent to the HUD.
    public static class WheelTuning
    {
        public static int debugff;
        public static double effettoff;
        public static int mostraffeffetto;
        public static double cuoredelwheel3;
        public static double multiplicatorewheel3;
        public static double livellorilevatag;
        public static double mediaACaricolivellorilevatag;
    }
}
