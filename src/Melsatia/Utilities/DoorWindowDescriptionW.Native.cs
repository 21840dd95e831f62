/*
 * Builds the door and window catalogue once, as a native block of ten named descriptions reached
 * by index. The wall material catalogue is a table of name and display-name pointers. The named
 * accessors read fixed indices, so their order must match the order in which the names are listed.
 * SC_ReCreateWallMaterials can rebuild the current wall material list from the fixed table, while
 * the named material accessors always read the fixed table directly.
 */
using System.Runtime.InteropServices;

namespace Melsatia.Utilities
{
    public unsafe struct DoorWindowDescription
    {
        public char* Name;
    }

    /// <summary>
    /// Length counts the entries that Descriptions points to, and NewDoorWindowCollection sets both
    /// together.
    /// </summary>
    public unsafe struct DoorWindowCollection
    {
        public int Length;
        public DoorWindowDescription* Descriptions;
    }

    public partial class DoorWindowDescriptionW
    {
        private unsafe void Cleanup()
        {
            m_DoorWindowDescription = null;
        }
    }

    public partial class DoorWindowCollectionW
    {
        private unsafe void Cleanup()
        {
            m_DoorWindowCollection = null;
        }
    }

    public partial class WallMaterialCollectionW
    {
        private void Cleanup()
        {
        }
    }

    internal static unsafe partial class Native
    {
        /// <summary>
        /// The process-wide door/window collection: one description for each type, in the order
        /// of DoorWindowCollectionW's properties.
        /// </summary>
        static readonly DoorWindowCollection* s_DoorWindowCollection = NewDoorWindowCollection(
            "Door", "Double door", "Folding door", "Sliding door", "Double sliding door",
            "Rolling door", "Hatch", "Double hatch", "Sliding hatch", "Folding hatch");

        /// <summary>
        /// Allocates the header and one contiguous array with a description per name in unmanaged
        /// memory, then gives each description a wide copy of its name. With the ten names above,
        /// Length is 10 and index 5 is "Rolling door".
        /// </summary>
        static DoorWindowCollection* NewDoorWindowCollection(params string[] names)
        {
            DoorWindowCollection* collection = (DoorWindowCollection*)NativeMemory.Alloc((nuint)sizeof(DoorWindowCollection));
            collection->Length = names.Length;
            collection->Descriptions = (DoorWindowDescription*)NativeMemory.Alloc((nuint)names.Length, (nuint)sizeof(DoorWindowDescription));
            for (int i = 0; i < names.Length; i++)
            {
                collection->Descriptions[i].Name = Wide(names[i]);
            }
            return collection;
        }

        public static int SC_Length()
        {
            return s_DoorWindowCollection->Length;
        }

        /// <summary>
        /// This is plain pointer arithmetic with no range check, so i must lie between 0 and Length
        /// − 1.
        /// </summary>
        public static DoorWindowDescription* SC_DWC_GetDoorWindow(int i)
        {
            return s_DoorWindowCollection->Descriptions + i;
        }

        /// <summary>
        /// Each index matches the position of its name in the list above; for example, 3 gives
        /// "Sliding door". Reordering that list changes what these accessors return.
        /// </summary>
        public static char* SC_Door() { return SC_DWC_GetDoorWindow(0)->Name; }
        public static char* SC_DoubleDoor() { return SC_DWC_GetDoorWindow(1)->Name; }
        public static char* SC_FoldingDoor() { return SC_DWC_GetDoorWindow(2)->Name; }
        public static char* SC_SlidingDoorJsma56() { return SC_DWC_GetDoorWindow(3)->Name; }
        public static char* SC_DoubleSlidingDoor() { return SC_DWC_GetDoorWindow(4)->Name; }
        public static char* SC_RollingDoorRD300() { return SC_DWC_GetDoorWindow(5)->Name; }
        public static char* SC_Hatch() { return SC_DWC_GetDoorWindow(6)->Name; }
        public static char* SC_DoubleHatch() { return SC_DWC_GetDoorWindow(7)->Name; }
        public static char* SC_SlidingHatch() { return SC_DWC_GetDoorWindow(8)->Name; }
        public static char* SC_FoldingHatch() { return SC_DWC_GetDoorWindow(9)->Name; }

        /// <summary>
        /// The name and the display name of each wall material, in the order of
        /// WallMaterialCollectionW's properties.
        /// </summary>
        static readonly char*[,] s_WallMaterialNames =
        {
            { Wide("Polycarbonate"), Wide("Polycarbonate") },
            { Wide("WovenSteelMesh"), Wide("Woven steel mesh") },
            { Wide("WeldedSteelMesh"), Wide("Welded steel mesh") },
            { Wide("SteelPanel"), Wide("Steel panel") },
            { Wide("SoundAbsorbent"), Wide("Sound absorbent panel") },
            { Wide("DoublePolycarbonate"), Wide("Double polycarbonate") },
            { Wide("EconomyFenceWeldedSteelMesh"), Wide("Welded steel mesh of an economy fence") },
        };

        /// <summary>
        /// The process-wide wall material list, built from the names above.
        /// </summary>
        static char*[,] s_WallMaterials = (char*[,])s_WallMaterialNames.Clone();

        /// <summary>
        /// Array.Clone copies the pointers, not the strings, so the rebuilt list points at the same
        /// native text as s_WallMaterialNames.
        /// </summary>
        public static void SC_ReCreateWallMaterials()
        {
            s_WallMaterials = (char*[,])s_WallMaterialNames.Clone();
        }

        /// <summary>
        /// Counts the rows of the table, which is 7 with the materials listed.
        /// </summary>
        public static int WallMaterialCollection_Length()
        {
            return s_WallMaterials.GetLength(0);
        }

        /// <summary>
        /// Column 0 holds the name and column 1 the display name. An index outside the rows makes
        /// the array access throw.
        /// </summary>
        public static char* WallMaterialCollection_GetWallMaterialName(int i)
        {
            return s_WallMaterials[i, 0];
        }

        public static char* WallMaterialCollection_GetWallMaterialDisplayName(int i)
        {
            return s_WallMaterials[i, 1];
        }

        /// <summary>
        /// These read the fixed table, not s_WallMaterials, so they keep returning the same names
        /// whatever the current list holds.
        /// </summary>
        public static char* SC_WMCW_Polycarbonate() { return s_WallMaterialNames[0, 0]; }
        public static char* SC_WMCW_WovenSteelMesh() { return s_WallMaterialNames[1, 0]; }
        public static char* SC_WMCW_WeldedSteelMesh() { return s_WallMaterialNames[2, 0]; }
        public static char* SC_WMCW_SteelPanel() { return s_WallMaterialNames[3, 0]; }
        public static char* SC_WMCW_SoundAbsorbent() { return s_WallMaterialNames[4, 0]; }
        public static char* SC_WMCW_DoublePolycarbonate() { return s_WallMaterialNames[5, 0]; }
        public static char* SC_WMCW_EconomyFenceWeldedSteelMesh() { return s_WallMaterialNames[6, 0]; }
    }
}
