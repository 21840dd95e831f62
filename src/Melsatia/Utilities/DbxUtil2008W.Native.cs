/*
 * Keeps the fixed drawing names and the profile width as native values, made once when Native is
 * first used and handed out by pointer-returning accessors. It also holds the process-wide focus
 * light list, with a clear function that releases the entries in use. Each SC_ string accessor
 * returns the same pointer on every call, so all callers share one copy of each string.
 */
namespace Melsatia.Utilities
{
    public abstract partial class DbxUtil2008
    {
        /// <summary>
        /// This part of the class holds no pointer field, so cleanup has nothing to reset.
        /// </summary>
        private void Cleanup()
        {
        }
    }

    internal static unsafe partial class Native
    {
        /// <summary>
        /// Width of a fence profile, in millimetres.
        /// </summary>
        const double ProfileWidthMillimetres = 44.0;

        /// <summary>
        /// Each Wide call copies the text into unmanaged memory once. The fields are readonly and
        /// never reassigned, so callers must neither free these pointers nor write through them.
        /// </summary>
        static readonly char* s_XDataAppName = Wide("FenceDesigner");
        static readonly char* s_ElectricalCableLayer = Wide("ElectricalCable");
        static readonly char* s_ElectricalCableName = Wide("Electrical cable");
        static readonly char* s_FenceBaseLayer = Wide("FenceBase");
        static readonly char* s_FenceArrowLayer = Wide("FenceArrow");
        static readonly char* s_DimTextLayer = Wide("DimText");
        static readonly char* s_FenceAnnotationLayer1 = Wide("FenceAnnotation1");
        static readonly char* s_FenceAnnotationLayer2 = Wide("FenceAnnotation2");
        static readonly char* s_FenceAnnotationLayer3 = Wide("FenceAnnotation3");
        static readonly char* s_FenceAnnotationLayer4 = Wide("FenceAnnotation4");
        static readonly char* s_FenceAnnotationLayer5 = Wide("FenceAnnotation5");

        public static char* SC_SafeCAD_XDataAppName() { return s_XDataAppName; }
        public static char* SC_ElectricalCableLayer() { return s_ElectricalCableLayer; }
        public static char* SC_ElectricalCableName() { return s_ElectricalCableName; }
        public static double SC_ProfileWidth() { return ProfileWidthMillimetres; }
        public static char* SC_FenceBaseLayer() { return s_FenceBaseLayer; }
        public static char* SC_FenceArrowLayer() { return s_FenceArrowLayer; }
        public static char* SC_DimTextLayer() { return s_DimTextLayer; }
        public static char* SC_FenceAnnotationLayer1() { return s_FenceAnnotationLayer1; }
        public static char* SC_FenceAnnotationLayer2() { return s_FenceAnnotationLayer2; }
        public static char* SC_FenceAnnotationLayer3() { return s_FenceAnnotationLayer3; }
        public static char* SC_FenceAnnotationLayer4() { return s_FenceAnnotationLayer4; }
        public static char* SC_FenceAnnotationLayer5() { return s_FenceAnnotationLayer5; }

        /// <summary>
        /// The process-wide focus light collection: the first FocusLightCount items of
        /// FocusLights are in use; the CAD side fills it.
        /// </summary>
        internal static FocusLightDescription[] FocusLights = new FocusLightDescription[0];
        /// <summary>
        /// SC_FLC_Clear walks this many entries of FocusLights, so the count must not exceed that
        /// array's length.
        /// </summary>
        internal static int FocusLightCount;

        public static void SC_FLC_Clear()
        {
            // Pinning the array gives ReleaseNative a stable pointer. Each in-use entry is
            // released before the count drops to zero, and entries past the count are left alone.
            fixed (FocusLightDescription* lights = FocusLights)
            {
                for (int i = 0; i < FocusLightCount; i++)
                {
                    FocusLightDescription.ReleaseNative(lights + i);
                }
            }
            FocusLightCount = 0;
        }
    }
}
