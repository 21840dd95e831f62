/*
 * Holds three wrappers over native data. DoorWindowDescriptionW keeps a pointer to one native
 * description. DoorWindowCollectionW exposes type names as strings and the collection count, and
 * hands out description wrappers by index. WallMaterialCollectionW gives the material count, names
 * and display names by index, plus a fixed set of material names. Every string is a native
 * wide-character buffer converted through Globals.WcharToString on each read.
 */
using System;

namespace Melsatia.Utilities
{
    public partial class DoorWindowDescriptionW
    {
        /// <summary>
        /// The constructor stores the pointer itself; no copy of the native description is made
        /// here.
        /// </summary>
        unsafe private DoorWindowDescription* m_DoorWindowDescription;
        /// <summary>
        /// Set to false when the wrapper is built around an existing pointer.
        /// </summary>
        bool bDelete;

        public unsafe DoorWindowDescriptionW(DoorWindowDescription* dwDesc)
        {
            m_DoorWindowDescription = dwDesc;
            bDelete = false;
        }

        /// <summary>
        /// Suppresses finalization, then calls Cleanup for this description wrapper.
        /// </summary>
        public void ReleaseResources()
        {
            GC.SuppressFinalize(this);
            Cleanup();
        }
    }

    public partial class DoorWindowCollectionW
    {
        unsafe private DoorWindowCollection* m_DoorWindowCollection;
        /// <summary>
        /// Each type-name getter calls its own native function and converts the result again on
        /// every access.
        /// </summary>
        public static unsafe string Door 
        {
            get { return SafeCADGraphicComponentsW.Globals.WcharToString(SC_Door()); }
        }
        public static unsafe string DoubleDoor
        {
            get { return SafeCADGraphicComponentsW.Globals.WcharToString(SC_DoubleDoor()); }
        }
        public static unsafe string FoldingDoor
        {
            get { return SafeCADGraphicComponentsW.Globals.WcharToString(SC_FoldingDoor()); }
        }
        public static unsafe string SlidingDoorJsma56
        {
            get { return SafeCADGraphicComponentsW.Globals.WcharToString(SC_SlidingDoorJsma56()); }
        }
        public static unsafe string DoubleSlidingDoor
        {
            get { return SafeCADGraphicComponentsW.Globals.WcharToString(SC_DoubleSlidingDoor()); }
        }
        public static unsafe string RollingDoorRD300
        {
            get { return SafeCADGraphicComponentsW.Globals.WcharToString(SC_RollingDoorRD300()); }
        }
        public static unsafe string Hatch
        {
            get { return SafeCADGraphicComponentsW.Globals.WcharToString(SC_Hatch()); }
            
        }
        public static unsafe string DoubleHatch
        {
            get { return SafeCADGraphicComponentsW.Globals.WcharToString(SC_DoubleHatch()); }
        }
        public static unsafe string SlidingHatch
        {
            get { return SafeCADGraphicComponentsW.Globals.WcharToString(SC_SlidingHatch()); }
        }
        public static unsafe string FoldingHatch
        {
            get { return SafeCADGraphicComponentsW.Globals.WcharToString(SC_FoldingHatch()); }
        }

        /// <summary>
        /// Static, so the count is read without a collection instance.
        /// </summary>
        public static int Length
        {
            get { return SC_Length(); }
        }

        /// <summary>
        /// Wraps the pointer returned by the native lookup in a new DoorWindowDescriptionW with
        /// bDelete false. value is not range-checked here, so only the native side handles an
        /// out-of-range index.
        /// </summary>
        public static unsafe DoorWindowDescriptionW GetDoorWindow(int value) 
        {
            return new DoorWindowDescriptionW(SC_DWC_GetDoorWindow(value));
        }

        /// <summary>
        /// Suppresses finalization, then runs Cleanup for the collection wrapper.
        /// </summary>
        public void ReleaseResources()
        {
            GC.SuppressFinalize(this);
            Cleanup();
        }
    }

    public partial class WallMaterialCollectionW
    {

        /// <summary>
        /// The count and both index-based name lookups are static native calls, and managed code
        /// checks no index.
        /// </summary>
        public static int Length
        {
            get { return WallMaterialCollection_Length(); }
        }

        /// <summary>
        /// Given the same index, the two lookups return separate strings: a name and a display
        /// name.
        /// </summary>
        public static unsafe string GetWallMaterialName(int i)
        {
            return SafeCADGraphicComponentsW.Globals.WcharToString(WallMaterialCollection_GetWallMaterialName(i));
        }

        public static unsafe string GetWallMaterialDisplayName(int i)
        {
            return SafeCADGraphicComponentsW.Globals.WcharToString(WallMaterialCollection_GetWallMaterialDisplayName(i));
        }

        /// <summary>
        /// A fixed material name, fetched from its own native function and converted on every read;
        /// the six getters below work the same way.
        /// </summary>
        public static unsafe string Polycarbonate
        {
            get
            {
                return Melsatia.Utilities.SafeCADGraphicComponentsW.Globals.WcharToString(SC_WMCW_Polycarbonate());
            }
        }
        public static unsafe string WovenSteelMesh
        {
            get
            {
                return Melsatia.Utilities.SafeCADGraphicComponentsW.Globals.WcharToString(SC_WMCW_WovenSteelMesh());
            }
        }
        public static unsafe string WeldedSteelMesh
        {
            get
            {
                return Melsatia.Utilities.SafeCADGraphicComponentsW.Globals.WcharToString(SC_WMCW_WeldedSteelMesh());
            }
        }
        public static unsafe string SteelPanel
        {
            get
            {
                return Melsatia.Utilities.SafeCADGraphicComponentsW.Globals.WcharToString(SC_WMCW_SteelPanel());
            }
        }
        public static unsafe string SoundAbsorbent
        {
            get
            {
                return Melsatia.Utilities.SafeCADGraphicComponentsW.Globals.WcharToString(SC_WMCW_SoundAbsorbent());
            }
        }
        public static unsafe string DoublePolycarbonate
        {
            get
            {
                return Melsatia.Utilities.SafeCADGraphicComponentsW.Globals.WcharToString(SC_WMCW_DoublePolycarbonate());
            }
        }
        public static unsafe string EconomyFenceWeldedSteelMesh
        {
            get
            {
                return Melsatia.Utilities.SafeCADGraphicComponentsW.Globals.WcharToString(SC_WMCW_EconomyFenceWeldedSteelMesh());
            }
        }

        /// <summary>
        /// Suppresses finalization before Cleanup, like the other wrappers.
        /// </summary>
        public void ReleaseResources()
        {
            GC.SuppressFinalize(this);
            Cleanup();
        }
    }
}
