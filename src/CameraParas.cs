/*
 * Holds camera settings as static fields, so every part of the program reads and writes one shared
 * copy without creating an instance. The per-binning tables have four entries each, so any index
 * outside 0 to 3 runs past them.
 */
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace ASCOM.SOLTEFEN
{
    class CameraParas
    {
        public  CameraParas() {}
        public static bool isConnected = false;
        /// <summary>
        /// Gain and offset per binning: entry i belongs to binning i + 1. camCurGain and
        /// camCurOffset hold the entries of the binning in use.
        /// </summary>
        public static int[] camGain = new int[4] { 20, 20, 20, 20 };
        public static int[] camOffset = new int[4] { 135, 135, 135, 135 };
        /// <summary>
        /// Starts equal to camGain[0] and camOffset[0], the binning 1 entries, so the current pair
        /// matches the tables before any change.
        /// </summary>
        public static int camCurGain = 20;
        public static int camCurOffset = 135;
        public static int camSpeed = 0;
        public static int camBinMode = 1;
        /// <summary>
        /// Each fine-tone table starts all zero, as new int arrays do in C#.
        /// </summary>
        public static int[] camFineTone1 = new int[4];
        public static int[] camFineTone2 = new int[4];
        public static int[] camFineTone3 = new int[4];
        public static int[] camFineTone4 = new int[4];
        public static int[] camFineTone5 = new int[4];
        public static int[] camFineTone6 = new int[4];
        public static int[] camFineTone7 = new int[4];
        public static int[] camFineTone8 = new int[4];
        public static int camFineToneValue = 0;
        public static bool removeOverscan = true;
        public static bool showOverscanWindow = false;
        public static int camPedestal = 2500;
        public static int camClamp = 0;
        public static int camMotorHeating = 0;
        public static bool camWaitData2SDRAM = false;

        /// <summary>
        /// The overscan tables have four entries each, one per position like camGain.
        /// </summary>
        public static int[] OverScanStartX = new int[4] { 3486, 1750, 1170, 876 };
        public static int[] OverScanStartY = new int[4] { 30, 15, 15, 7 };
        public static int[] OverScanSizeX = new int[4] { 30, 20, 10, 5 };
        public static int[] OverScanSizeY = new int[4] { 2450, 1200, 800, 600 };
    }
}
