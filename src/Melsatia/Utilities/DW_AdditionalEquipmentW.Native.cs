/*
 * Stores a door or window's fitted and applicable equipment as two 64-bit masks, with one bit per
 * item number, plus a hinge count. Pointer-based native functions set, clear, test and count these
 * bits, and derive door-lock heights from the frame height. The wrapper reads the struct through a
 * pointer, and Cleanup clears that pointer.
 */
using System.Numerics;
using System.Runtime.InteropServices;

namespace Melsatia.Utilities
{
    /// <summary>
    /// The additional equipment of a door or window: one bit for each value of
    /// DW_AdditionalEquipmentW.AdditionalEquipment in Items (fitted) and in Applicable.
    /// </summary>
    public struct DW_AdditionalEquipment
    {
        public ulong Items;
        public ulong Applicable;
        public int Hinges;
    }

    public partial class DW_AdditionalEquipmentW
    {
        /// <summary>
        /// Copies the whole struct in one step, so both masks and the hinge count arrive together.
        /// </summary>
        static unsafe void getEquipment(DW_AdditionalEquipment* target, DW_AdditionalEquipment* source)
        {
            *target = *source;
        }

        [return: MarshalAs(UnmanagedType.U1)]
        static unsafe bool isApplicable(DW_AdditionalEquipment* eq, int item)
        {
            // The item number should be 0 to 63, because C# uses only the low six bits of a ulong
            // shift count.
            return (eq->Applicable & (1UL << item)) != 0;
        }

        private unsafe void Cleanup()
        {
            // Only drops the pointer and does not free the struct it pointed to.
            m_Equipment = null;
        }
    }

    internal static unsafe partial class Native
    {
        const double DoorLockTopClearance = 300.0;

        public static void DW_AdditionalEquipment_setItem(DW_AdditionalEquipment* eq, int item, [MarshalAs(UnmanagedType.U1)] bool bAddItem)
        {
            if (bAddItem)
            {
                eq->Items |= 1UL << item;
            }
            else
            {
                // Clears just this item's bit and leaves every other fitted item as it was.
                eq->Items &= ~(1UL << item);
            }
        }

        [return: MarshalAs(UnmanagedType.U1)]
        public static bool DW_AdditionalEquipment_itemExists(DW_AdditionalEquipment* eq, int item)
        {
            return (eq->Items & (1UL << item)) != 0;
        }

        public static void DW_AdditionalEquipment_setApplicable(DW_AdditionalEquipment* eq, int item)
        {
            eq->Applicable |= 1UL << item;
        }

        public static int numOfApplicableItems(DW_AdditionalEquipment* eq)
        {
            // Counts the set bits, so an Applicable mask of binary 1011 gives 3.
            return BitOperations.PopCount(eq->Applicable);
        }

        public static int getHinges(DW_AdditionalEquipment* eq)
        {
            return eq->Hinges;
        }

        public static void SetHinges(DW_AdditionalEquipment* eq, int hinges)
        {
            eq->Hinges = hinges;
        }

        // A door lock sits at most DoorLockTopClearance (in millimetres) below the top of the
        // frame, and in the middle at half the frame height.
        public static double DW_AdditionalEquipment_getDoorLockMaxDistance(DW_AdditionalEquipment* eq, double frameHeight)
        {
            // For a 2100 frame this gives 1800, and the middle distance below gives 1050.
            return frameHeight - DoorLockTopClearance;
        }

        public static double DW_AdditionalEquipment_getDoorLockMiddleDistance(DW_AdditionalEquipment* eq, double frameHeight)
        {
            return frameHeight / 2.0;
        }
    }
}
