// A short tour of MTInterfaceDotNet: cameras, images, a facet and marker template, and marker
// identification. Run it with ENGINEIO_STUB_CAMERAS naming the stand-in's simulated cameras.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using MTInterfaceDotNet;

class Program
{
    static int Main()
    {
        try
        {
            IList<int> serials = MT.Cameras.GetSerialNumbers("stub");
            Console.WriteLine("Cameras: " + string.Join(", ", serials));
            // Without this throw, cameras[0] below would throw ArgumentOutOfRangeException, which
            // the MTException handler does not catch.
            if (serials.Count == 0)
                new Camera("stub", 0); // no camera to open: the library says why
            var cameras = new List<Camera>();
            foreach (int serial in serials)
                cameras.Add(new Camera("stub", serial));
            Camera camera = cameras[0];
            Console.WriteLine($"Opened {MT.Cameras.Count} cameras, {camera.Xres}x{camera.Yres} pixels");

            camera.SetPixel(0, 10, 5, 200);
            MT.Cameras.GrabFrame();
            Console.WriteLine("Grabbed a frame from all cameras; last camera index " + MT.Cameras.LastI);
            Bitmap left = null, right = null;
            camera.GetImages(ref left, ref right);
            Console.WriteLine("Pixel (10, 5) of the left image: " + left.GetPixel(10, 5).R);

            // Sampled (long, short) vector pairs, written to a file and restored from it.
            string file = Path.Combine(Path.GetTempPath(), "mt-example.ini");
            var persistence = new Persistence();
            persistence.Path = file;
            var samples = new List<Vector>();
            double[][] ends = { new double[] { 60, 0, 0 }, new double[] { 0, 30, 0 } };
            for (int i = 0; i < 4; i++)
            {
                persistence.Section = "Sample" + i;
                // Even samples take the long end (60, 0, 0) and odd ones the short end (0, 30, 0),
                // so the list holds (long, short) pairs; an odd count is refused with
                // OddNumberOfSamples.
                double[] end = ends[i % 2];
                // EndZ grows by 0.01 per sample, giving 0, 0.01, 0.02 and 0.03.
                foreach (var (key, value) in new[] { ("StartX", 0.0), ("StartY", 0.0), ("StartZ", 0.0),
                    ("EndX", end[0]), ("EndY", end[1]), ("EndZ", end[2] + i * 0.01) })
                    persistence.SaveDouble(key, value);
                var vector = new Vector();
                vector.Restore(persistence, "Sample" + i);
                samples.Add(vector);
            }
            var facet = new Facet();
            facet.SetTemplateVectorsFromSamples(samples, 0.5);
            var marker = new Marker();
            marker.Name = "Example";
            marker.AddTemplateFacet(facet, new Xform3D());
            MT.Markers.Add(marker);
            Console.WriteLine($"Facet template built from {samples.Count} vectors; {MT.Markers.Count} marker template(s)");

            // The marker seen by the camera: its template vectors turned by 90 degrees about Z and moved.
            var pose = new Xform3D();
            // A 90 degree turn about Z takes (1, 0, 0) to (0, 1, 0).
            pose.SetRotAnglesDegs(0, 0, 90);
            var measured = new List<Vector> { samples[0].Clone(), samples[1].Clone() };
            foreach (Vector vector in measured)
                vector.Xform(pose);
            IList<Facet> found = marker.Identify(camera, measured);
            Console.WriteLine("Identified facets: " + found.Count);
            double[] point = found[0].GetFacet2CameraXf(camera).RotateLocation(new double[] { 1, 0, 0 });
            Console.WriteLine("Facet-to-camera transform turns (1, 0, 0) to (" +
                string.Join(", ", Array.ConvertAll(point, v => Math.Round(v, 2) + 0.0)) + ")");

            new Camera("stub", 4242);
        }
        catch (MTException e)
        {
            Console.WriteLine($"MTException {e.Code}: {e.Message}");
        }
        finally
        {
            // Detach runs even after an exception, so the cameras do not stay open in the
            // process-wide state.
            MT.Cameras.Detach();
        }
        return 0;
    }
}
