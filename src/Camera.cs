/*
 * Wraps a native camera handle in a managed object. The constructors either create the handle or
 * adopt one they are given. Nearly every member passes Handle and its arguments to a native call
 * on Module1, and any completion code other than OK becomes an exception from
 * MTException.CreateException. The image methods lock Bitmap pixel buffers and let the native call
 * write into them. They then unlock the buffers and, for 8-bit indexed results, run CorrectBitmap
 * to spread packed rows out to the bitmap stride and install a grey palette. Xres and Yres query
 * the resolution on every read, and the image methods use them to size or reuse the caller's
 * bitmaps.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Runtime.InteropServices;
namespace MTInterfaceDotNet
{
    public partial class Camera : HandleWrapper
    {
        /// <summary>
        /// Adopts a handle that already exists; ownsHandle goes to HandleWrapper, which decides
        /// whether disposing this wrapper also releases the native handle.
        /// </summary>
        internal Camera(int handle, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool ownsHandle) : base(ownsHandle)
        {
            // success stays false if anything below throws, so the finally block can tear down
            // the partly built wrapper instead of leaving it for the finalizer.
            bool success = false;
            try
            {
                Handle = handle;
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }

        /// <summary>
        /// Creates a new native camera for the given driver name and serial number, so this wrapper
        /// always owns the handle it gets.
        /// </summary>
        public unsafe Camera(string driverName, int serialNo) : base(true)
        {
            // Same guard as the adopting constructor: success turns true only once a non-zero
            // handle is stored, so both a thrown error and a zero handle run base.Dispose(true) in
            // the finally block.
            bool success = false;
            try
            {
                // The driver name is converted to an ANSI string for the native call, and the
                // using block disposes that string as soon as the call returns.
                using (AnsiString name = new AnsiString(driverName))
                {
                    Handle = Module1.Camera_New(name, serialNo);
                }
                // A zero handle is how the native constructor reports failure; the throw sits
                // inside the try, so the finally block disposes the half-built wrapper before the
                // exception leaves.
                if (Handle == 0)
                {
                    throw MTException.CreateException();
                }
                success = true;
            }
            finally
            {
                if (!success)
                {
                    base.Dispose(true);
                }
            }
        }
                
        /// <summary>
        /// Write-only: the value is forwarded unchanged, and a non-OK completion code throws. Every
        /// later setter that checks CompletionCodes.OK follows this same pattern, and none of them
        /// reads a value back.
        /// </summary>
        public double GainF
        {
            set
            {
                if (Module1.Camera_GainFSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        public double ShutterMsecs
        {
            set
            {
                if (Module1.Camera_ShutterMsecsSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        public double Exposure
        {
            set
            {
                if (Module1.Camera_ExposureSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        public double ShutterMsecsLimiter
        {
            set
            {
                if (Module1.Camera_ShutterMsecsLimiterSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        public double ThermalWarmupSensitivity
        {
            set
            {
                if (Module1.Camera_ThermalWarningSensitivitySet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        public double GainFLimiter
        {
            set
            {
                if (Module1.Camera_GainFLimiterSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        /// <summary>
        /// The native setter takes an int flag, so the bool is mapped by hand to 0 or 1. The other
        /// bool setters pass the bool itself, marshalled as a single byte (U1).
        /// </summary>
        public bool AutoExposure
        {
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                int enabled = 0;
                if (value)
                {
                    enabled = 1;
                }
                if (Module1.Camera_AutoExposureSet(Handle, enabled) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }

        public double LightCoolness
        {
            set
            {
                if (Module1.Camera_LightCoolnessSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }

        /// <summary>
        /// Shares one native call with HDRLightCoolnessOR; the final argument 0 selects the slot
        /// this property writes.
        /// </summary>
        public double HDRLightCoolnessBackground
        {
            set
            {
                if (Module1.Camera_HDRLightCoolnessSet(Handle, value, 0) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }

        /// <summary>
        /// Same native call as HDRLightCoolnessBackground, but the final argument 1 selects the
        /// other slot.
        /// </summary>
        public double HDRLightCoolnessOR
        {
            set
            {
                if (Module1.Camera_HDRLightCoolnessSet(Handle, value, 1) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        /// <summary>
        /// Only the Vector's native handle crosses to the native side, so v1 must still hold a live
        /// handle during the call; a null v1 throws NullReferenceException before anything is sent.
        /// </summary>
        public void AdjustLightCoolnessFromColorVector(Vector v1, int ColorProfile)
        {
            if (Module1.Camera_LightCoolnessAdjustFromColorVector(Handle, v1.Handle, ColorProfile) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }


        /// <summary>
        /// Like AdjustLightCoolnessFromColorVector, with LightIndex passed through to choose the
        /// target; the index is not range-checked here, so a bad value only surfaces as a native
        /// completion code and then an exception.
        /// </summary>
        public void HDRAdjustLightCoolnessFromColorVector(Vector v1, int ColorProfile, int LightIndex)
        {
            if (Module1.Camera_HDRLightCoolnessAdjustFromColorVector(Handle, v1.Handle, ColorProfile, LightIndex) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }

        public bool HdrEnabled
        {
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (Module1.Camera_HdrEnabledSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        public bool HdrShortCycleEnabled
        {
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (Module1.Camera_HdrShortCycleSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        public int HdrCycleLength
        {
            set
            {
                if (Module1.Camera_HdrCycleLengthSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        public double HdrMinLux
        {
            set
            {
                if (Module1.Camera_HdrMinLuxSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        /// <summary>
        /// Sends a single value for one position, HdrIndex, in the HDR cycle; the index is passed
        /// as given. Gain and exposure below work the same way.
        /// </summary>
        public void HdrCycledShutterSet(double values, int HdrIndex)
        {
            if (Module1.Camera_HdrCycledShutterSet(Handle, values, HdrIndex) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }
        
        public void HdrCycledGainSet(double values, int HdrIndex)
        {
            if (Module1.Camera_HdrCycledGainSet(Handle, values, HdrIndex) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }


        public void HdrCycledExposureSet(double values, int HdrIndex)
        {
            if (Module1.Camera_HdrCycledExposureSet(Handle, values, HdrIndex) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Hands a directory path to the native loader. The failure flag is set inside the using
        /// block and checked only after it, so the ANSI path is already disposed by the time the
        /// exception is built.
        /// </summary>
        public unsafe void LoadCalibration(string DirPath)
        {
            bool failed;
            using (AnsiString path = new AnsiString(DirPath))
            {
                failed = Module1.Camera_LoadCalibration(Handle, path) != CompletionCodes.OK;
            }
            if (failed)
            {
                throw MTException.CreateException();
            }
        }

        /// <summary>
        /// pOutRay must point to writable memory for one calRay that the caller owns. On a non-OK
        /// code the method throws, and the contents at pOutRay should not be relied on.
        /// </summary>
        public unsafe void InterpolatedRayGet(double X, double Y, short SideI, calRay* pOutRay)
        {
            if (Module1.Camera_InterpolatedRayGet(Handle, X, Y, SideI, pOutRay) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Loads one calibration file; IgnoreSerialNumMismatch is passed as a one-byte bool. Like
        /// LoadCalibration, it disposes the ANSI string before any exception is thrown.
        /// </summary>
        public unsafe void LoadCalibrationFile(string filePath, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool IgnoreSerialNumMismatch)
        {
            bool failed;
            using (AnsiString path = new AnsiString(filePath))
            {
                failed = Module1.Camera_LoadCalibrationFile(Handle, path, IgnoreSerialNumMismatch) != CompletionCodes.OK;
            }
            if (failed)
            {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Unlike most members, this reports failure by returning false rather than throwing, so
        /// callers must check the result themselves.
        /// </summary>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool UpdateCalibrationFile(double LX, double LY, double RX, double RY, double STD, double Gap, string NewDate, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Reset)
        {
            CompletionCodes code;
            using (AnsiString date = new AnsiString(NewDate))
            {
                code = Module1.Camera_UpdateCalibrationFile(Handle, LX, LY, RX, RY, STD, Gap, date, Reset);
            }
            // true only for CompletionCodes.OK; every other code, including warnings, gives false.
            return code == CompletionCodes.OK;
        }
        /// <summary>
        /// Also returns false rather than throwing; it takes three extra coordinates beyond
        /// UpdateCalibrationFile, and the arguments are forwarded in the order written in the
        /// native call below.
        /// </summary>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool UpdateCalibrationFile3(double LX, double LY, double RX, double RY, double MX, double MY, double MY_2, double STD, double Gap, string NewDate, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool Reset)
        {
            CompletionCodes code;
            using (AnsiString date = new AnsiString(NewDate))
            {
                code = Module1.Camera_UpdateCalibrationFile3(Handle, LX, LY, RX, RY, MX, MY, STD, Gap, date, Reset);
            }
            return code == CompletionCodes.OK;
        }
        /// <summary>
        /// Asks the native side to capture a frame. Members whose names refer to the last frame,
        /// such as ThermalHazardCode, read state on the native side that this call feeds.
        /// </summary>
        public void GrabFrame()
        {
            if (Module1.Camera_GrabFrame(Handle) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }

        /// <summary>
        /// RegVal must point to a writable uint owned by the caller; the native call stores the
        /// register value there.
        /// </summary>
        public unsafe void GetRegister(uint RegNum, uint* RegVal)
        {
            if (Module1.Camera_CameraRegisterGet(Handle, RegNum, RegVal) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Writes RegVal to register RegNum as given; neither number is checked on the managed
        /// side.
        /// </summary>
        public void SetRegister(uint RegNum, uint RegVal)
        {
            if (Module1.Camera_CameraRegisterSet(Handle, RegNum, RegVal) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Write-only int setter: the index is passed unchecked, and any limit is left to the
        /// native side's completion code.
        /// </summary>
        public int HdrFrameIndexInCycle
        {
            set
            {
                if (Module1.Camera_HdrFrameIndexInCycleSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }

        /// <summary>
        /// Returns true when the call succeeds and throws otherwise, so false is never returned.
        /// </summary>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public bool TransmitSignal([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool OnOff, double Delay, double Duration)
        {
            if (Module1.Camera_TransmitSignal(Handle, OnOff, Delay, Duration) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
            return true;
        }
        /// <summary>
        /// Forwards the flag as a single byte; failure throws like the other setters.
        /// </summary>
        public bool TriggerMode
        {
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (Module1.Camera_TriggerModeSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        /// <summary>
        /// Reports the hazard state of the last grabbed frame as the native call returns it.
        /// </summary>
        public HazardCodes ThermalHazardCode
        {
            get
            {
                return Module1.Camera_LastFrameThermalHazard(Handle);
            }
        }
        /// <summary>
        /// Looks up the hazard code of the last frame and passes it to MTHazardCodeString. The
        /// managed string is assigned while the ANSI wrapper is still open, and the wrapper is
        /// disposed when the using block ends. Each read makes both native calls again.
        /// </summary>
        public unsafe string ThermalHazardText
        {
            get
            {
                string hazardText;
                using (AnsiString text = new AnsiString(Module1.MTHazardCodeString(Module1.Camera_LastFrameThermalHazard(Handle))))
                {
                    hazardText = text;
                }
                return hazardText;
            }
        }
        /// <summary>
        /// One-byte bool setter; no local state is kept, so the value cannot be read back from this
        /// class.
        /// </summary>
        public bool HistogramEqualizeImages
        {
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (Module1.Camera_HistogramEqualizeImagesSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        /// <summary>
        /// Turns gamma correction on or off; the value used is set separately through
        /// ImageGammaValue.
        /// </summary>
        public bool ImageGammaCorrectionEnabled
        {
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (Module1.Camera_IsImageGammaCorrectionEnabledSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        /// <summary>
        /// Forwarded unchanged with no range check; an invalid value shows up only as a native
        /// failure code and then an exception.
        /// </summary>
        public double ImageGammaValue
        {
            set
            {
                if (Module1.Camera_ImageGammaValueSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }

        /// <summary>
        /// Width of the camera's sensor images in pixels.
        /// </summary>
        public int Xres
        {
            get { return Resolution(true); }
        }

        /// <summary>
        /// Height of the camera's sensor images in pixels.
        /// </summary>
        public int Yres
        {
            get { return Resolution(false); }
        }

        /// <summary>
        /// Shared by Xres and Yres. Each call makes a fresh native query for both dimensions and
        /// keeps one of them, so reading both properties queries twice.
        /// </summary>
        private unsafe int Resolution([MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool width)
        {
            int x, y;
            // x and y are stack locals; the native call fills them through their addresses.
            if (Module1.Camera_ResolutionGet(Handle, &x, &y) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
            return width ? x : y;
        }

        /// <summary>
        /// Moves the rows that the native call wrote packed (width bytes each) out to the bitmap's
        /// stride, from the last row back so that no row is overwritten before it is read, and
        /// gives the 8-bit indexed bitmap a grey palette, so each byte shows as its grey level.
        /// </summary>
        private static unsafe void CorrectBitmap(Bitmap bitmap)
        {
            int width = bitmap.Width;
            BitmapData data = bitmap.LockBits(new Rectangle(0, 0, width, bitmap.Height), ImageLockMode.ReadWrite, bitmap.PixelFormat);
            byte* bytes = (byte*)data.Scan0.ToPointer();
            // Row 0 starts at offset 0 in both layouts, so it never moves and the loop stops
            // before it. If Stride equals width, nothing moves at all. Example: width 750 and
            // stride 752 move row 1 from byte 750 to byte 752. Going from the last row backwards
            // means each destination lies at or beyond its source, so no row is overwritten before
            // it is copied.
            for (int row = bitmap.Height - 1; row > 0 && data.Stride != width; row--)
            {
                Buffer.MemoryCopy(bytes + row * width, bytes + row * data.Stride, width, width);
            }
            bitmap.UnlockBits(data);
            // Palette returns a copy, so the entries are edited on that copy and assigned back;
            // otherwise the grey levels would not take effect. Entry i gets red, green and blue
            // all set to i, so for 256 entries byte 200 shows as grey 200.
            ColorPalette palette = bitmap.Palette;
            for (int i = 0; i < palette.Entries.Length; i++)
            {
                palette.Entries[i] = Color.FromArgb(i, i, i);
            }
            bitmap.Palette = palette;
        }

        /// <summary>
        /// Spreads the packed 8-bit values that the native call wrote at the start of a still
        /// locked 24-bit bitmap into grey B, G, R pixels; it works from the last pixel back so that
        /// no value is overwritten before it is read.
        /// </summary>
        private static unsafe void CorrectBitmap24Bit(BitmapData data)
        {
            int width = data.Width;
            byte* bytes = (byte*)data.Scan0.ToPointer();
            // k indexes the packed bytes, one per pixel. Each pixel's offset, row*Stride + col*3,
            // is at least k because Stride is at least 3*width. Example: width 4 and stride 12
            // send k=5 (row 1, col 1) to offset 15. Walking k downward therefore never writes over
            // a byte that is still to be read.
            for (int k = width * data.Height - 1; k >= 0; k--)
            {
                byte value = bytes[k];
                byte* pixel = bytes + (k / width) * data.Stride + (k % width) * 3;
                pixel[0] = value;
                pixel[1] = value;
                pixel[2] = value;
            }
        }

        /// <summary>
        /// Fills a left and a right 8-bit grey image. The caller's bitmaps are reused when both
        /// already match the current resolution; otherwise both ref arguments are replaced with new
        /// Format8bppIndexed bitmaps.
        /// </summary>
        public unsafe void GetImages(ref Bitmap leftImg, ref Bitmap rightImg)
        {
            int height;
            int width;
            BitmapData rightData;
            BitmapData leftData = null;
            rightData = null;
            width = Xres;
            height = Yres;
            // One null or wrongly sized bitmap is enough to replace both, so the two images always
            // share a size.
            if ((((leftImg == null) || (rightImg == null)) || (leftImg.Height != height)) || (leftImg.Width != width) || (rightImg.Height != height) || (rightImg.Width != width))
            {
                leftImg = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
                rightImg = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            }
            Rectangle rect = new Rectangle(0, 0, width, height);
            leftData = leftImg.LockBits(rect, ImageLockMode.WriteOnly, leftImg.PixelFormat);
            rightData = rightImg.LockBits(rect, ImageLockMode.WriteOnly, rightImg.PixelFormat);
            CompletionCodes code;
            byte* leftPixels = (byte*)leftData.Scan0.ToPointer();
            byte* rightPixels = (byte*)rightData.Scan0.ToPointer();
            // The native call writes through the raw Scan0 pointers, so both buffers must stay
            // locked until it returns.
            code = Module1.Camera_ImagesGet(Handle, leftPixels, rightPixels);
            // Both bitmaps are unlocked before the result is checked, so a thrown exception never
            // leaves them locked.
            leftImg.UnlockBits(leftData);
            rightImg.UnlockBits(rightData);
            if (code != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
            // Runs only after the success check, and only on unlocked bitmaps, because
            // CorrectBitmap takes its own lock.
            CorrectBitmap(leftImg);
            CorrectBitmap(rightImg);
        }

        /// <summary>
        /// Three-image form of GetImages: the same reuse-or-replace rule applies to all three
        /// bitmaps, then one native call fills them and each is corrected in turn.
        /// </summary>
        public unsafe void GetImages3(ref Bitmap leftImg, ref Bitmap rightImg, ref Bitmap middleImg)
        {
            int height;
            int width;
            Rectangle rectangle;
            BitmapData middleData;
            BitmapData rightData;
            BitmapData leftData = null;
            rightData = null;
            middleData = null;
            width = Xres;
            height = Yres;
            // If any one of the three is null or has the wrong size, all three are replaced.
            if (((((leftImg == null) || (rightImg == null)) || (middleImg == null)) || (leftImg.Height != height)) || (leftImg.Width != width) || (rightImg.Height != height) || (rightImg.Width != width) || (middleImg.Height != height) || (middleImg.Width != width))
            {
                leftImg = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
                rightImg = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
                middleImg = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            }
            rectangle = new Rectangle(0, 0, width, height);
            leftData = leftImg.LockBits(rectangle, ImageLockMode.WriteOnly, leftImg.PixelFormat);
            rightData = rightImg.LockBits(rectangle, ImageLockMode.WriteOnly, rightImg.PixelFormat);
            middleData = middleImg.LockBits(rectangle, ImageLockMode.WriteOnly, middleImg.PixelFormat);
            CompletionCodes code;
            byte* leftPixels = (byte*)leftData.Scan0.ToPointer();
            byte* rightPixels = (byte*)rightData.Scan0.ToPointer();
            byte* middlePixels = (byte*)middleData.Scan0.ToPointer();
            code = Module1.Camera_ImagesGet3(Handle, leftPixels, rightPixels, middlePixels);
            leftImg.UnlockBits(leftData);
            rightImg.UnlockBits(rightData);
            middleImg.UnlockBits(middleData);
            if (code != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
            CorrectBitmap(leftImg);
            CorrectBitmap(rightImg);
            CorrectBitmap(middleImg);
        }

        /// <summary>
        /// 24-bit form of GetImages: new bitmaps are Format24bppRgb. No correction pass follows, so
        /// the pixel layout is whatever the native call writes into the locked buffers.
        /// </summary>
        public unsafe void Get24BitImages(ref Bitmap leftImg, ref Bitmap rightImg)
        {
            int height;
            int width;
            BitmapData rightData;
            BitmapData leftData = null;
            rightData = null;
            width = Xres;
            height = Yres;
            // Only the size is compared, not the pixel format, so bitmaps of the right size are
            // reused whatever their format.
            if ((((leftImg == null) || (rightImg == null)) || (leftImg.Height != height)) || (leftImg.Width != width) || (rightImg.Height != height) || (rightImg.Width != width))
            {
                leftImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                rightImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            }
            Rectangle rect = new Rectangle(0, 0, width, height);
            leftData = leftImg.LockBits(rect, ImageLockMode.WriteOnly, leftImg.PixelFormat);
            rightData = rightImg.LockBits(rect, ImageLockMode.WriteOnly, rightImg.PixelFormat);
            CompletionCodes code;
            byte* leftPixels = (byte*)leftData.Scan0.ToPointer();
            byte* rightPixels = (byte*)rightData.Scan0.ToPointer();
            code = Module1.Camera_24BitImagesGet(Handle, leftPixels, rightPixels);
            leftImg.UnlockBits(leftData);
            rightImg.UnlockBits(rightData);
            if (code != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Three-image, 24-bit variant: reuse or replace as in GetImages3, then one native call
        /// writes all three locked buffers, with no correction pass afterwards.
        /// </summary>
        public unsafe void Get24BitImages3(ref Bitmap leftImg, ref Bitmap rightImg, ref Bitmap middleImg)
        {
            int height;
            int width;
            Rectangle rectangle;
            BitmapData middleData;
            BitmapData rightData;
            BitmapData leftData = null;
            rightData = null;
            middleData = null;
            width = Xres;
            height = Yres;
            if (((((leftImg == null) || (rightImg == null)) || (middleImg == null)) || (leftImg.Height != height)) || (leftImg.Width != width) || (rightImg.Height != height) || (rightImg.Width != width) || (middleImg.Height != height) || (middleImg.Width != width))
            {
                leftImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                rightImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                middleImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            }
            rectangle = new Rectangle(0, 0, width, height);
            leftData = leftImg.LockBits(rectangle, ImageLockMode.WriteOnly, leftImg.PixelFormat);
            rightData = rightImg.LockBits(rectangle, ImageLockMode.WriteOnly, rightImg.PixelFormat);
            middleData = middleImg.LockBits(rectangle, ImageLockMode.WriteOnly, middleImg.PixelFormat);
            CompletionCodes code;
            byte* leftPixels = (byte*)leftData.Scan0.ToPointer();
            byte* rightPixels = (byte*)rightData.Scan0.ToPointer();
            byte* middlePixels = (byte*)middleData.Scan0.ToPointer();
            code = Module1.Camera_24BitImagesGet3(Handle, leftPixels, rightPixels, middlePixels);
            leftImg.UnlockBits(leftData);
            rightImg.UnlockBits(rightData);
            middleImg.UnlockBits(middleData);
            if (code != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }

        /// <summary>
        /// Half-resolution form of GetImages: the target size is half of Xres and Yres, and the
        /// 8-bit results go through CorrectBitmap.
        /// </summary>
        public unsafe void GetHalfSizeImages(ref Bitmap leftImg, ref Bitmap rightImg)
        {
            int height;
            int width;
            BitmapData rightData;
            BitmapData leftData = null;
            rightData = null;
            width = Xres;
            height = Yres;
            // Integer division truncates, so 1280x1024 gives 640x512 and an odd width such as 1281
            // also gives 640. Reused bitmaps must match these halved sizes.
            width /= 2;
            height /= 2;
            if ((((leftImg == null) || (rightImg == null)) || (leftImg.Height != height)) || (leftImg.Width != width) || (rightImg.Height != height) || (rightImg.Width != width))
            {
                leftImg = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
                rightImg = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            }
            Rectangle rect = new Rectangle(0, 0, width, height);
            leftData = leftImg.LockBits(rect, ImageLockMode.WriteOnly, leftImg.PixelFormat);
            rightData = rightImg.LockBits(rect, ImageLockMode.WriteOnly, rightImg.PixelFormat);
            CompletionCodes code;
            byte* leftPixels = (byte*)leftData.Scan0.ToPointer();
            byte* rightPixels = (byte*)rightData.Scan0.ToPointer();
            code = Module1.Camera_HalfSizeImagesGet(Handle, leftPixels, rightPixels);
            leftImg.UnlockBits(leftData);
            rightImg.UnlockBits(rightData);
            if (code != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
            CorrectBitmap(leftImg);
            CorrectBitmap(rightImg);
        }

        /// <summary>
        /// Three-image, half-resolution, 8-bit variant; it combines the halving in
        /// GetHalfSizeImages with the all-or-nothing replacement in GetImages3.
        /// </summary>
        public unsafe void GetHalfSizeImages3(ref Bitmap leftImg, ref Bitmap rightImg, ref Bitmap middleImg)
        {
            int height;
            int width;
            Rectangle rectangle;
            BitmapData middleData;
            BitmapData rightData;
            BitmapData leftData = null;
            rightData = null;
            middleData = null;
            width = Xres;
            height = Yres;
            width /= 2;
            height /= 2;
            if (((((leftImg == null) || (rightImg == null)) || (middleImg == null)) || (leftImg.Height != height)) || (leftImg.Width != width) || (rightImg.Height != height) || (rightImg.Width != width) || (middleImg.Height != height) || (middleImg.Width != width))
            {
                leftImg = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
                rightImg = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
                middleImg = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            }
            rectangle = new Rectangle(0, 0, width, height);
            leftData = leftImg.LockBits(rectangle, ImageLockMode.WriteOnly, leftImg.PixelFormat);
            rightData = rightImg.LockBits(rectangle, ImageLockMode.WriteOnly, rightImg.PixelFormat);
            middleData = middleImg.LockBits(rectangle, ImageLockMode.WriteOnly, middleImg.PixelFormat);
            CompletionCodes code;
            byte* leftPixels = (byte*)leftData.Scan0.ToPointer();
            byte* rightPixels = (byte*)rightData.Scan0.ToPointer();
            byte* middlePixels = (byte*)middleData.Scan0.ToPointer();
            code = Module1.Camera_HalfSizeImagesGet3(Handle, leftPixels, rightPixels, middlePixels);
            leftImg.UnlockBits(leftData);
            rightImg.UnlockBits(rightData);
            middleImg.UnlockBits(middleData);
            if (code != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
            CorrectBitmap(leftImg);
            CorrectBitmap(rightImg);
            CorrectBitmap(middleImg);
        }

        /// <summary>
        /// Half-resolution 24-bit pair: the sizes are halved as in GetHalfSizeImages, new bitmaps
        /// are Format24bppRgb, and no correction pass runs.
        /// </summary>
        public unsafe void Get24BitHalfSizeImages(ref Bitmap leftImg, ref Bitmap rightImg)
        {
            int height;
            int width;
            BitmapData rightData;
            BitmapData leftData = null;
            rightData = null;
            width = Xres;
            height = Yres;
            width /= 2;
            height /= 2;
            if ((((leftImg == null) || (rightImg == null)) || (leftImg.Height != height)) || (leftImg.Width != width) || (rightImg.Height != height) || (rightImg.Width != width))
            {
                leftImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                rightImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            }
            Rectangle rect = new Rectangle(0, 0, width, height);
            leftData = leftImg.LockBits(rect, ImageLockMode.WriteOnly, leftImg.PixelFormat);
            rightData = rightImg.LockBits(rect, ImageLockMode.WriteOnly, rightImg.PixelFormat);
            CompletionCodes code;
            byte* leftPixels = (byte*)leftData.Scan0.ToPointer();
            byte* rightPixels = (byte*)rightData.Scan0.ToPointer();
            code = Module1.Camera_24BitHalfSizeImagesGet(Handle, leftPixels, rightPixels);
            leftImg.UnlockBits(leftData);
            rightImg.UnlockBits(rightData);
            if (code != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }


        /// <summary>
        /// Overload for callers that lock the bitmaps themselves. It never allocates, locks or
        /// unlocks; it returns false, writing nothing, when any BitmapData is null or not exactly
        /// half the current resolution.
        /// </summary>
        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool Get24BitHalfSizeImages3(BitmapData leftImgData, BitmapData rightImgData, BitmapData middleImgData)
        {
            int height;
            int width = Xres;
            height = Yres;
            width /= 2;
            height /= 2;
            bool filled;
            // Only the width and height are checked; the stride and pixel format of the locked
            // data are taken as given.
            if ((((leftImgData == null) || (rightImgData == null)) || (middleImgData == null)) || (leftImgData.Height != height) || (leftImgData.Width != width) || (rightImgData.Height != height) || (rightImgData.Width != width) || (middleImgData.Height != height) || (middleImgData.Width != width))
            {
                filled = false;
            }
            else
            {
                IntPtr leftScan;
                byte* leftPixels;
                byte* rightPixels;
                byte* middlePixels;
                leftScan = leftImgData.Scan0;
                leftPixels = (byte*)leftScan.ToPointer();
                IntPtr rightScan = rightImgData.Scan0;
                rightPixels = (byte*)rightScan.ToPointer();
                IntPtr middleScan = middleImgData.Scan0;
                middlePixels = (byte*)middleScan.ToPointer();
                // Unlike the size check, a native failure throws instead of returning false; true
                // is returned only after a successful write.
                if (Module1.Camera_24BitHalfSizeImagesGet3(Handle, leftPixels, rightPixels, middlePixels) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
                filled = true;
            }
            return filled;
        }


        /// <summary>
        /// Bitmap-based form of the overload above: it reuses or replaces all three 24-bit
        /// half-size bitmaps, locks them itself and unlocks them before any exception.
        /// </summary>
        public unsafe void Get24BitHalfSizeImages3(ref Bitmap leftImg, ref Bitmap rightImg, ref Bitmap middleImg)
        {
            int height;
            int width;
            Rectangle rectangle;
            BitmapData middleData;
            BitmapData rightData;
            BitmapData leftData = null;
            rightData = null;
            middleData = null;
            width = Xres;
            height = Yres;
            width /= 2;
            height /= 2;
            if (((((leftImg == null) || (rightImg == null)) || (middleImg == null)) || (leftImg.Height != height)) || (leftImg.Width != width) || (rightImg.Height != height) || (rightImg.Width != width) || (middleImg.Height != height) || (middleImg.Width != width))
            {
                leftImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                rightImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
                middleImg = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            }
            rectangle = new Rectangle(0, 0, width, height);
            leftData = leftImg.LockBits(rectangle, ImageLockMode.WriteOnly, leftImg.PixelFormat);
            rightData = rightImg.LockBits(rectangle, ImageLockMode.WriteOnly, rightImg.PixelFormat);
            middleData = middleImg.LockBits(rectangle, ImageLockMode.WriteOnly, middleImg.PixelFormat);
            CompletionCodes code;
            byte* leftPixels = (byte*)leftData.Scan0.ToPointer();
            byte* rightPixels = (byte*)rightData.Scan0.ToPointer();
            byte* middlePixels = (byte*)middleData.Scan0.ToPointer();
            code = Module1.Camera_24BitHalfSizeImagesGet3(Handle, leftPixels, rightPixels, middlePixels);
            leftImg.UnlockBits(leftData);
            rightImg.UnlockBits(rightData);
            middleImg.UnlockBits(middleData);
            if (code != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Always returns a new bitmap of the requested size, which the caller then owns. The
        /// native call copies the region starting at leftX and topY on the given side.
        /// </summary>
        public unsafe Bitmap GetPixels(int SideI, int leftX, int topY, int width, int height)
        {
            Bitmap bitmap = null;
            BitmapData data = null;
            bitmap = new Bitmap(width, height, PixelFormat.Format8bppIndexed);
            CompletionCodes code;
            byte* pixels;
            Rectangle rect = new Rectangle(0, 0, width, height);
            // The lock uses Format8bppIndexed explicitly, matching the format the bitmap was just
            // created with.
            data = bitmap.LockBits(rect, ImageLockMode.WriteOnly, PixelFormat.Format8bppIndexed);
            pixels = (byte*)data.Scan0.ToPointer();
            code = Module1.Camera_PixelsGet(Handle, SideI, leftX, topY, width, height, pixels);
            bitmap.UnlockBits(data);
            if (code != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
            // Spreads the rows from the packed width to the stride and sets the grey palette, as
            // in the image getters.
            CorrectBitmap(bitmap);
            return bitmap;
        }

        /// <summary>
        /// Uses the same native pixel call as GetPixels, which writes one byte per pixel, and then
        /// expands those bytes into grey 24-bit pixels.
        /// </summary>
        public unsafe Bitmap Get24BitPixels(int SideI, int leftX, int topY, int width, int height)
        {
            Bitmap bitmap = null;
            BitmapData data = null;
            bitmap = new Bitmap(width, height, PixelFormat.Format24bppRgb);
            CompletionCodes code;
            byte* pixels;
            Rectangle rect = new Rectangle(0, 0, width, height);
            data = bitmap.LockBits(rect, ImageLockMode.WriteOnly, bitmap.PixelFormat);
            pixels = (byte*)data.Scan0.ToPointer();
            code = Module1.Camera_PixelsGet(Handle, SideI, leftX, topY, width, height, pixels);
            // The expansion runs only on success and while the buffer is still locked, because
            // CorrectBitmap24Bit works on the BitmapData, not on the Bitmap.
            if (code == CompletionCodes.OK)
            {
                CorrectBitmap24Bit(data);
            }
            // Unlocked on both paths before the result check, so the exception below never leaves
            // the bitmap locked.
            bitmap.UnlockBits(data);
            if (code != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
            return bitmap;
        }

        /// <summary>
        /// NewValue is a short and is passed unchanged; the coordinates and side index are checked
        /// only on the native side.
        /// </summary>
        public void SetPixel(int SideI, int x, int y, short NewValue)
        {
            if (Module1.Camera_PixelSet(Handle, SideI, x, y, NewValue) != CompletionCodes.OK)
            {
                throw MTException.CreateException();
            }
        }
        /// <summary>
        /// Write-only: the temperature for the last frame is pushed into the native side rather
        /// than read from it.
        /// </summary>
        public double LastFrameTemperature
        {
            set
            {
                if (Module1.Camera_LastFrameTemperatureSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        public double LastFrameTemperatureRate
        {
            set
            {
                if (Module1.Camera_LastFrameTemperatureRateSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
        /// <summary>
        /// One-byte bool setter like the others; a failure throws.
        /// </summary>
        public bool FeatureDataCaptureEnabled
        {
            [param: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
            set
            {
                if (Module1.Camera_FeatureDataCaptureEnabledSet(Handle, value) != CompletionCodes.OK)
                {
                    throw MTException.CreateException();
                }
            }
        }
    }
}
