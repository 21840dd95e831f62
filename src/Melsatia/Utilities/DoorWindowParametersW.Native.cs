/*
 * Defines the door and window parameter struct, whose row array is stored inline, and lets
 * DoorWindowParametersW borrow one by pointer. The native helpers return field addresses, so the
 * wrapper's properties read and write the caller's struct in place.
 */
namespace Melsatia.Utilities
{
    public struct DoorWindowParameters
    {
        public double Translation1;
        public double Translation2;
        public bool OpenToUp;
        public bool Rd300EngineAtLeftSide;
        public double Rd300Height;
        public double Rd300Width;
        public FenceRowParametersArray FenceRows;
    }

    public partial class DoorWindowParametersW
    {
        public unsafe DoorWindowParametersW(DoorWindowParameters* dwParams)
        {
            m_DoorWindowParameters = dwParams;
            // Borrowed like DoorWindowDescriptionW's pointer, so this wrapper does not free it.
            bDelete = false;
            // &dwParams->FenceRows points into the caller's struct, so the row wrapper edits the
            // same rows.
            FenceRows = new FenceRowParametersArrayW(&dwParams->FenceRows);
        }

        private unsafe void Cleanup()
        {
            m_DoorWindowParameters = null;
        }
    }

    internal static unsafe partial class Native
    {
        /// <summary>
        /// This copies the whole struct, including all MaxLength row slots, not only the first
        /// Length.
        /// </summary>
        public static void DoorWindowParameters_GetParameters(DoorWindowParameters* target, DoorWindowParameters* source)
        {
            *target = *source;
        }

        public static double* DoorWindowParameters_Translation1(DoorWindowParameters* dwParams)
        {
            return &dwParams->Translation1;
        }

        public static double* DoorWindowParameters_Translation2(DoorWindowParameters* dwParams)
        {
            return &dwParams->Translation2;
        }

        public static bool* DoorWindowParameters_OpenToUp(DoorWindowParameters* dwParams)
        {
            return &dwParams->OpenToUp;
        }

        public static bool* DoorWindowParameters_Rd300EngineAtLeftSide(DoorWindowParameters* dwParams)
        {
            return &dwParams->Rd300EngineAtLeftSide;
        }

        public static double* DoorWindowParameters_Rd300Height(DoorWindowParameters* dwParams)
        {
            return &dwParams->Rd300Height;
        }

        public static double* DoorWindowParameters_Rd300Width(DoorWindowParameters* dwParams)
        {
            return &dwParams->Rd300Width;
        }

        /// <summary>
        /// Rows as a fence has them from the ground up to DistFromGroundLast, then one last row
        /// from there up to DwHeight.
        /// </summary>
        public static void DoorWindowParameters_InitDwRows(DoorWindowParameters* dwParams, double DwHeight, double DistFromGroundLast)
        {
            // Rows are built in two passes. The first lays rows of 1000 mm from the ground to
            // DistFromGroundLast; the second starts at the returned count and adds one row
            // covering the rest. With DwHeight 2500 and DistFromGroundLast 2100, the first pass
            // gives 0–1000, 1000–2000 and 2000–2100 (count 3), and the second adds 2100–2500, so
            // Length becomes 4.
            int count = BuildRows(&dwParams->FenceRows, 0, 0.0, DistFromGroundLast, StandardRowHeight);
            // If DwHeight is not above DistFromGroundLast, the second pass adds nothing. Both
            // passes stop at MaxLength rows.
            dwParams->FenceRows.Length = BuildRows(&dwParams->FenceRows, count, DistFromGroundLast, DwHeight, DwHeight - DistFromGroundLast);
        }
    }
}
