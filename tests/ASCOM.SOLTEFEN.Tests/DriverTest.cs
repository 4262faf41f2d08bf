using System;
using System.IO;
using System.Threading;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ASCOM.SOLTEFEN.Tests
{
    /// <summary>
    /// Gives each test its own folder for the Profile store, the logs and the filter wheel file,
    /// and a new Camera that reads its settings from there.
    /// </summary>
    public abstract class DriverTest : IDisposable
    {
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "soltefen-test-" + Guid.NewGuid().ToString("N"));
        protected Camera camera;

        protected DriverTest()
        {
            Directory.CreateDirectory(folder);
            Environment.SetEnvironmentVariable("ASCOM_PROFILE_DIR", Path.Combine(folder, "Profile"));
            Environment.SetEnvironmentVariable("ASCOM_LOG_DIR", Path.Combine(folder, "Logs"));
            Environment.SetEnvironmentVariable("SOLTEFEN_FILTER_DIR", folder);
            camera = new Camera();
        }

        protected string StorePath
        {
            get { return Path.Combine(folder, "Profile", "Camera.xml"); }
        }

        /// <summary>Exposes and waits for the image, as a client polls ImageReady.</summary>
        protected int[,] Expose(double seconds, bool light)
        {
            camera.StartExposure(seconds, light);
            WaitFor(() => camera.ImageReady, 30000);
            return (int[,])camera.ImageArray;
        }

        protected static void WaitFor(Func<bool> condition, int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (!condition())
            {
                Assert.True(DateTime.Now < end, "timed out");
                Thread.Sleep(10);
            }
        }

        public void Dispose()
        {
            if (camera.Connected)
                camera.Connected = false;
            camera.Dispose();
            Directory.Delete(folder, true);
        }
    }
}
