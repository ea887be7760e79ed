/*
 * Tests the camera API with the "stub" driver, which lists serials 1001 and 1002: listing,
 * opening, grabbing and detaching cameras, settings and thermal hazards, reading set pixels back
 * in each image format, HDR cycles and light coolness, calibration rays, and camera-to-camera
 * transforms. MT.Cameras holds state for the whole process, so each test that opens cameras first
 * calls Detach, either directly or through Open. Expected failures are checked through Refused,
 * which compares the MTException's completion code. Files a test writes go into a temporary folder
 * that is created for each test instance and deleted in Dispose.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using MTInterfaceDotNet;
using Xunit;

// System.Drawing runs here on Linux through libgdiplus (System.Drawing.EnableUnixSupport).
#pragma warning disable CA1416

namespace MTInterfaceDotNet.Tests
{
    // The stand-in simulates the cameras that test.runsettings names
    // (ENGINEIO_STUB_CAMERAS=1001,1002), each with three 64x48 sensors.
    public class CameraTests : IDisposable
    {
        private const string Driver = "stub";
        /// <summary>
        /// xUnit builds a new instance for each test, so each test gets its own folder, and Dispose
        /// removes it recursively.
        /// </summary>
        private readonly string folder = Directory.CreateTempSubdirectory("mt-camera-").FullName;

        public void Dispose() => Directory.Delete(folder, true);

        /// <summary>
        /// Detach comes first because opening a serial that is already open is refused with
        /// CameraAlreadyInitialized. The array holds 1001 at index 0 and 1002 at index 1.
        /// </summary>
        private static Camera[] Open()
        {
            MT.Cameras.Detach();
            return new[] { new Camera(Driver, 1001), new Camera(Driver, 1002) };
        }

        private static Xform3D Turn(double z)
        {
            var xf = new Xform3D();
            xf.SetRotAnglesDegs(0, 0, z);
            return xf;
        }

        /// <summary>
        /// Throws fails the test unless the call raises exactly MTException; the returned
        /// exception's Code must then equal the expected code.
        /// </summary>
        private static void Refused(CompletionCodes code, Action call) =>
            Assert.Equal(code, Assert.Throws<MTException>(call).Code);

        [Fact]
        public void CamerasAreListedOpenedGrabbedAndDetached()
        {
            // This starts from an empty collection whatever an earlier test left open, so the
            // counts and indexes below are 2, 0 and 1.
            MT.Cameras.Detach();
            IList<int> serials = MT.Cameras.GetSerialNumbers(Driver);
            Assert.Equal(new[] { 1001, 1002 }, serials);
            var cams = serials.Select(s => new Camera(Driver, s)).ToArray();
            Refused(CompletionCodes.CameraAlreadyInitialized, () => new Camera(Driver, 1001));
            Cameras all = MT.Cameras;
            Assert.Equal(2, all.Count);
            // IndexOf finds a camera both through the object returned by its constructor and
            // through the object returned by the indexer.
            Assert.Equal(1, all.IndexOf(cams[1]));
            Assert.Equal(1, all.IndexOf(all[1]));
            Assert.True(((ICollection<Camera>)all).Contains(cams[0]));
            Assert.Equal(new[] { 0, 1 }, all.Select(c => all.IndexOf(c)));
            var copy = new Camera[3];
            // Copying at offset 1 fills copy[1] and copy[2] and leaves copy[0] null, so copy[1] is
            // the camera at index 0.
            all.CopyTo(copy, 1);
            Assert.Equal(0, all.IndexOf(copy[1]));

            // LastI follows the most recent grab: a grab of the whole collection ends at index 1,
            // and grabbing one camera sets LastI to that camera's index, whether the grab goes
            // through the collection or through the camera.
            all.GrabFrame();
            Assert.Equal(1, all.LastI);
            Assert.Null(all.FailedCamera());
            all.GrabFrame(cams[0]);
            Assert.Equal(0, all.LastI);
            cams[1].GrabFrame();
            Assert.Equal(1, all.LastI);

            all.Detach();
            Assert.Empty(all);
            // After Detach a Camera object created earlier is no longer in the collection, and
            // serial 999, which is not listed, is refused with CameraNotFound.
            Assert.False(((ICollection<Camera>)all).Contains(cams[0]));
            Refused(CompletionCodes.CameraNotFound, () => new Camera(Driver, 999));
        }

        [Fact]
        public unsafe void SettingsAreTakenAndAnOutOfRangeGainRefused()
        {
            Camera cam = Open()[0];
            cam.GainF = 2;
            cam.ShutterMsecs = 5;
            cam.Exposure = 0.5;
            cam.AutoExposure = true;
            cam.GainFLimiter = 8;
            cam.ShutterMsecsLimiter = 20;
            MT.Cameras.GainFLimiter = 4;
            MT.Cameras.ShutterMsecsLimiter = MT.Cameras.ShutterMsecsLimiterDefault;
            cam.TriggerMode = true;
            cam.FeatureDataCaptureEnabled = true;
            Assert.True(cam.TransmitSignal(true, 1, 2));
            cam.SetRegister(0x10, 0xABCD);
            uint value;
            cam.GetRegister(0x10, &value);
            Assert.Equal(0xABCDu, value);

            cam.LastFrameTemperature = 30;
            // At 30 degrees no hazard is reported. Once the sensitivity and the temperature rate
            // are set, RapidInternalTemperatureChange is reported, along with the text checked
            // below.
            Assert.Equal(HazardCodes.None, cam.ThermalHazardCode);
            cam.ThermalWarmupSensitivity = 2;
            cam.LastFrameTemperatureRate = 1;
            Assert.Equal(HazardCodes.RapidInternalTemperatureChange, cam.ThermalHazardCode);
            Assert.Equal("Rapid internal temperature change", cam.ThermalHazardText);

            // The same setter accepted 2 above, so this refusal is caused only by the value 100.
            Refused(CompletionCodes.ParameterOutOfRange, () => cam.GainF = 100);
        }

        [Fact]
        public void PixelsSetOnEachSensorComeBackInEveryImageFormat()
        {
            Camera cam = Open()[0];
            Bitmap l = null, r = null, m = null;
            // No frame has been grabbed yet, so there is no image to return.
            Refused(CompletionCodes.DataNotAvailable, () => cam.GetImages(ref l, ref r));
            // Arguments are sensor, x, y and value, with sensors 0, 1 and 2 appearing as the left,
            // right and middle images. The 8-bit images carry the value in R, and the 24-bit
            // images carry it as an equal grey.
            cam.SetPixel(0, 2, 4, 10);
            cam.SetPixel(1, 6, 8, 20);
            cam.SetPixel(2, 10, 12, 30);
            cam.GrabFrame();

            cam.GetImages(ref l, ref r);
            Assert.Equal(10, l.GetPixel(2, 4).R);
            Assert.Equal(20, r.GetPixel(6, 8).R);
            // The right sensor's pixel does not appear at the same spot in the left image.
            Assert.Equal(0, l.GetPixel(6, 8).R);
            l = r = null;
            cam.GetImages3(ref l, ref r, ref m);
            Assert.Equal((64, 48), (m.Width, m.Height));
            Assert.Equal(30, m.GetPixel(10, 12).R);
            l = r = m = null;
            cam.Get24BitImages3(ref l, ref r, ref m);
            Assert.Equal(Color.FromArgb(30, 30, 30), m.GetPixel(10, 12));
            l = r = m = null;
            // Half-size images are 32x24 and halve each coordinate: (2, 4) becomes (1, 2), (10,
            // 12) becomes (5, 6), and (6, 8) becomes (3, 4).
            cam.GetHalfSizeImages3(ref l, ref r, ref m);
            Assert.Equal((32, 24), (m.Width, m.Height));
            Assert.Equal(10, l.GetPixel(1, 2).R);
            Assert.Equal(30, m.GetPixel(5, 6).R);
            l = r = m = null;
            cam.Get24BitHalfSizeImages3(ref l, ref r, ref m);
            Assert.Equal(Color.FromArgb(20, 20, 20), r.GetPixel(3, 4));
            var half = new[] { new Bitmap(32, 24, PixelFormat.Format24bppRgb),
                new Bitmap(32, 24, PixelFormat.Format24bppRgb), new Bitmap(32, 24, PixelFormat.Format24bppRgb) };
            // This overload writes into buffers the caller has locked. The bitmaps must be
            // unlocked before GetPixel can read them.
            var data = half.Select(b => b.LockBits(new Rectangle(0, 0, 32, 24), ImageLockMode.WriteOnly, b.PixelFormat)).ToArray();
            Assert.True(cam.Get24BitHalfSizeImages3(data[0], data[1], data[2]));
            for (int i = 0; i < 3; i++) half[i].UnlockBits(data[i]);
            Assert.Equal(Color.FromArgb(30, 30, 30), half[2].GetPixel(5, 6));

            // The area starts at (8, 10) and is 5 wide and 3 high, so its pixel (2, 2) is sensor
            // pixel (10, 12). Likewise in the next call, (1, 3) of the area starting at (9, 9) is
            // also (10, 12).
            Assert.Equal(30, cam.GetPixels(2, 8, 10, 5, 3).GetPixel(2, 2).R);
            Bitmap grey = cam.Get24BitPixels(2, 9, 9, 3, 5);
            Assert.Equal(Color.FromArgb(30, 30, 30), grey.GetPixel(1, 3));
            // Only sensors 0 to 2 exist, so side 3 is refused.
            Refused(CompletionCodes.InvalidSideI, () => cam.GetPixels(3, 0, 0, 4, 4));
        }

        [Fact]
        public void HdrCycleTakesValuesUpToItsLengthAndCoolnessIsKept()
        {
            Camera cam = Open()[0];
            cam.HdrEnabled = true;
            cam.HdrShortCycleEnabled = true;
            cam.HdrMinLux = 10;
            // With a cycle length of 2, frame indexes 0 and 1 are accepted and index 2 is refused
            // below.
            cam.HdrCycleLength = 2;
            for (int i = 0; i < 2; i++)
            {
                cam.HdrCycledShutterSet(5 + i, i);
                cam.HdrCycledGainSet(1 + i, i);
                cam.HdrCycledExposureSet(0.5, i);
            }
            cam.HdrFrameIndexInCycle = 1;
            Refused(CompletionCodes.ParameterOutOfRange, () => cam.HdrCycledShutterSet(5, 2));

            cam.LightCoolness = 0.4;
            cam.HDRLightCoolnessBackground = 0.2;
            cam.HDRLightCoolnessOR = 0.9;
            MT.Cameras.LightCoolness = 0.7;
            MT.Cameras.HDRLightCoolness = 0.3;
            Assert.Equal(0.7, MT.Cameras.LightCoolness);
            Assert.Equal(0.3, MT.Cameras.HDRLightCoolness);
            cam.ImageGammaCorrectionEnabled = true;
            cam.ImageGammaValue = 2.2;
            cam.HistogramEqualizeImages = true;
            string coefficients = Path.Combine(folder, "coolness.txt");
            File.WriteAllText(coefficients, "0.1 0.2 0.3\n");
            // The coefficients file holds three numbers on one line. The missing file that follows
            // is refused with OpenFileFailed.
            MT.Cameras.LoadLightCoolnessCoefficients(coefficients);
            string missing = Path.Combine(folder, "none.txt");
            Refused(CompletionCodes.OpenFileFailed,
                    () => MT.Cameras.LoadLightCoolnessCoefficients(missing));
        }

        [Fact]
        public unsafe void CalibrationGivesRaysIsUpdatedAndMustMatchTheCamera()
        {
            Camera[] cams = Open();
            calRay ray;
            // The lambda declares its own r because a local captured by a lambda cannot have its
            // address taken. Before any calibration is loaded, asking for a ray fails.
            Refused(CompletionCodes.CalibrationFileNotLoaded,
                    () => { calRay r; cams[0].InterpolatedRayGet(0, 0, 0, &r); });
            string file = Path.Combine(folder, "1001.cal");
            // The folder holds only this file, so LoadCalibration(folder) must find camera 1001's
            // calibration there.
            File.WriteAllText(file, "serial=1001\nfocal=100\ncx=32\ncy=24\nbaseline=120\n");
            cams[0].LoadCalibration(folder);
            // For pixel (42, 24) on side 1, the expected ray starts at the file's baseline, (120,
            // 0, 0). Its direction is (0.1, 0, 1) normalised: (42 - 32) / 100 = 0.1, and the
            // length is sqrt(1.01).
            cams[0].InterpolatedRayGet(42, 24, 1, &ray);
            Assert.Equal((120.0, 0.0, 0.0), (ray.OriginX, ray.OriginY, ray.OriginZ));
            Assert.Equal(0.1 / Math.Sqrt(1.01), ray.DirectionX, 12);
            Assert.Equal(1 / Math.Sqrt(1.01), ray.DirectionZ, 12);

            // Both update calls write into the file that was loaded, adding the date key and then
            // my=7. The file is then reloaded explicitly.
            Assert.True(cams[0].UpdateCalibrationFile(0, 0, 10, 0, 0.1, 0.2, "2025-02-03", false));
            Assert.Contains("date=2025-02-03", File.ReadAllLines(file));
            Assert.True(cams[0].UpdateCalibrationFile3(0, 0, 10, 0, 0, 7, 99, 0.1, 0.2, "2025-02-03", false));
            Assert.Contains("my=7", File.ReadAllLines(file));
            cams[0].LoadCalibrationFile(file, false);
            cams[0].InterpolatedRayGet(42, 24, 1, &ray);
            Assert.Equal(1.0, ray.DirectionZ, 12);

            // The file names serial 1001, and cams[1] is 1002.
            Refused(CompletionCodes.CalibrationFileDoesNotMatchCamera,
                    () => cams[1].LoadCalibrationFile(file, false));
        }

        [Fact]
        public void CameraToCameraTransformIsComposedFromTheTransformsToCamera0()
        {
            Camera[] cams = Open();
            // Camera 0 is turned 30 degrees and camera 1 is turned 90 degrees relative to camera
            // 0's frame. The composed transform between them is the 60-degree difference, so (1,
            // 0, 0) maps to (0.5, sqrt(0.75), 0).
            MT.Cameras.SetCamera2Camera0Xf(cams[0], Turn(30));
            MT.Cameras.SetCamera2Camera0Xf(cams[1], Turn(90));
            double[] x = { 1, 0, 0 };
            double[] p = MT.Cameras.GetCamera2Camera0Xf(cams[1]).RotateLocation(x);
            Assert.Equal(1.0, p[1], 9);
            p = MT.Cameras.GetCamera2CameraXf(cams[0], cams[1]).RotateLocation(x);
            Assert.Equal(0.5, p[0], 9);
            Assert.Equal(Math.Sqrt(0.75), p[1], 9);
        }
    }
}
