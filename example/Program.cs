// Does the part of an ASCOM client: registers the driver, creates the camera and drives it
// through ICameraV2 alone.
//   Example.exe setup
//   Example.exe [seconds] [binning] [light|dark] [startX startY numX numY] [abort]
using System;
using System.Linq;
using System.Threading;
using ASCOM.DeviceInterface;

namespace Example
{
    static class Program
    {
        [STAThread]
        static int Main(string[] args)
        {
            ASCOM.SOLTEFEN.Camera.RegisterASCOM(typeof(ASCOM.SOLTEFEN.Camera));
            ICameraV2 camera = new ASCOM.SOLTEFEN.Camera();
            try
            {
                // The word "setup" anywhere in the arguments takes priority over everything else.
                // The dialog opens without connecting, and the finally block still disposes the
                // camera.
                if (args.Contains("setup"))
                {
                    camera.SetupDialog();
                    return 0;
                }
                // "abort" is removed before the positional values are read, so it can stand
                // anywhere. For example, "Example.exe 2 abort 2" gives values {"2","2"}: 2 seconds
                // at binning 2.
                bool abort = args.Contains("abort");
                string[] values = args.Where(a => a != "abort").ToArray();
                double seconds = values.Length > 0 ? double.Parse(values[0]) : 1.0;
                short bin = values.Length > 1 ? short.Parse(values[1]) : (short)1;
                // Only the exact word "dark" makes a dark frame; any other third value counts as
                // light.
                bool light = values.Length <= 2 || values[2] != "dark";

                camera.Connected = true;
                Console.WriteLine("Connected: " + camera.Description + " Firmware " + ASCOM.SOLTEFEN.Camera.FirmwareVersion);
                camera.CoolerOn = true;
                camera.SetCCDTemperature = -10;
                // The six readings are taken back to back with no pause between them.
                for (int i = 0; i < 6; i++)
                    Console.WriteLine("CCDTemperature " + camera.CCDTemperature.ToString("0.0") + " C, CoolerPower " + camera.CoolerPower.ToString("0.0") + " %");

                // Binning is set before the area because the default NumX and NumY divide the
                // sensor size by it. For example, a width of 3000 at binning 3 gives NumX 1000.
                camera.BinX = bin;
                camera.BinY = bin;
                // The subframe values are used only when all four are given (seven values or
                // more). With fewer, the full binned frame is taken.
                camera.StartX = values.Length > 6 ? int.Parse(values[3]) : 0;
                camera.StartY = values.Length > 6 ? int.Parse(values[4]) : 0;
                camera.NumX = values.Length > 6 ? int.Parse(values[5]) : camera.CameraXSize / bin;
                camera.NumY = values.Length > 6 ? int.Parse(values[6]) : camera.CameraYSize / bin;
                Console.WriteLine("StartExposure " + seconds + " s, binning " + bin + ", " + (light ? "light" : "dark") + ", "
                    + camera.NumX + "x" + camera.NumY + " at " + camera.StartX + "," + camera.StartY);
                camera.StartExposure(seconds, light);
                if (abort)
                {
                    // Waits half the exposure before aborting: seconds × 500 ms, so 4 s gives 2000
                    // ms.
                    Thread.Sleep((int)(seconds * 500));
                    Console.WriteLine("CameraState " + camera.CameraState);
                    camera.AbortExposure();
                    Console.WriteLine("AbortExposure: CameraState " + camera.CameraState + ", ImageReady " + camera.ImageReady);
                }
                else
                {
                    // Polls every 250 ms with no timeout.
                    while (!camera.ImageReady)
                    {
                        Console.WriteLine("CameraState " + camera.CameraState);
                        Thread.Sleep(250);
                    }
                    // A result that is not int[,] throws InvalidCastException, which ends in exit
                    // code 1.
                    int[,] image = (int[,])camera.ImageArray;
                    // Cast flattens the 2-D array. An empty image would make Min and Max throw.
                    int[] pixels = image.Cast<int>().ToArray();
                    Console.WriteLine("ImageArray " + image.GetLength(0) + "x" + image.GetLength(1) + ": min " + pixels.Min()
                        + ", max " + pixels.Max() + ", mean " + pixels.Average().ToString("0.0"));
                }
                camera.Connected = false;
                return 0;
            }
            catch (Exception e)
            {
                // Parse, cast and driver errors alike are reported by message only.
                Console.Error.WriteLine("Error: " + e.Message);
                return 1;
            }
            finally
            {
                // Runs after either return. It disconnects only when an exception left the camera
                // connected.
                if (camera.Connected)
                    camera.Connected = false;
                camera.Dispose();
            }
        }
    }
}
