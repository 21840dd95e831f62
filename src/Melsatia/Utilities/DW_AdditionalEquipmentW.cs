/*
 * Wraps a pointer to a native equipment object and exposes it through an enum of equipment items.
 * Each item-based member passes m_Equipment and the item, cast to its int position, to a native
 * routine, so the enum order must match the native numbering. The pointer comes from the
 * constructor and no member checks it for null, so every call depends on the caller having passed
 * a live object.
 */
using System;
using System.Runtime.InteropServices;

namespace Melsatia.Utilities
{
    public partial class DW_AdditionalEquipmentW
    {
        /// <summary>
        /// Each member's int value is its position, starting with artNone = 0. For example,
        /// artJsmd12 is 1 and artJsmd13 is 4. setItem, itemExists, setApplicable, isApplicable and
        /// Hinges send or read these ints, so inserting or reordering a member shifts every later
        /// value.
        /// </summary>
        public enum AdditionalEquipment
        {
            artNone,
            artJsmd12,
            artJsmd12a,
            artJsmd12b,
            artJsmd13,
            artJsmd13a,
            artJsmd13b,
            artJsmd14,
            artJsml1A_Yellow_OnHorizontal,
            artJsml1A_Yellow_OnVertical,
            artJsml1B_Gray_OnHorizontal,
            artJsml1B_Gray_OnVertical,
            artJsny5b_Jsmd4AA,
            artJsny5b_Jsmd4B,
            artAdamM12_Eva,
            artAdam3mCable_Eva,
            artAdam10mCable_Eva,
            artAdamE10mCable_EvaE,
            artAdamE05mCableM12_EvaE,
            artAdamE20mCable_EvaE,
            artJsny8m_24DC_Jsmd4d,
            artJsny8s_24DC_Jsmd4d,
            artJsny8m_230AC_Jsmd4d,
            artJsny8s_230AC_Jsmd4d,
            artJsny8m_24DC_Jsmd4c,
            artJsny8s_24DC_Jsmd4c,
            artJsny8m_230AC_Jsmd4c,
            artJsny8s_230AC_Jsmd4c,
            artJsmd11b,
            artJsmd11c,
            artJsm35k,
            artJsmd1a,
            artJsmd1c,
            artJsmd1c_Outside,
            artProfile44x88,
            artJsml4A,
            artJsml4B,
            artJsmd22,
            artJsmd22a,
            artGasSpring1,
            artGasSpring2,
            artKnox1_A_B,
            artKnox1_F,
            artMagne1A,
            artMagne1B,
            artMagne2A,
            artMagne2B,
            artMagne2AX,
            artMagne2BX,
            artJsmd21b,
            artJsmd23,
            artJsmd24,
            artHandleForMagne,
            artHandleForJsmd21b
        };

        /// <summary>
        /// Set only by the constructor; every member dereferences it through native calls.
        /// </summary>
        unsafe private DW_AdditionalEquipment* m_Equipment;
        /// <summary>
        /// False for a wrapper built around an existing native pointer.
        /// </summary>
        bool bDelete;

        public unsafe DW_AdditionalEquipmentW(DW_AdditionalEquipment* equipment)
        {
            m_Equipment = equipment;
            bDelete = false;
        }

        /// <summary>
        /// Passes the caller's pointer together with m_Equipment to the two-argument getEquipment;
        /// eq must point to writable native storage.
        /// </summary>
        public unsafe void getEquipment(DW_AdditionalEquipment* eq)
        {
            getEquipment(eq, m_Equipment);
        }

        /// <summary>
        /// U1 marshalling sends bAddItem as a single byte, the size of a native bool.
        /// </summary>
        public unsafe void setItem(AdditionalEquipment item, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool bAddItem)
        {
            DW_AdditionalEquipment_setItem(m_Equipment, (int)item, bAddItem);
        }

        [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool itemExists(AdditionalEquipment item)
        {
           return DW_AdditionalEquipment_itemExists(m_Equipment, (int)item);
        }

        public unsafe void setApplicable(AdditionalEquipment item)
        {
            DW_AdditionalEquipment_setApplicable(m_Equipment, (int)item);
        }

	    [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
        public unsafe bool isApplicable(AdditionalEquipment item)
        {
            return isApplicable(m_Equipment, (int)item);
        }

        /// <summary>
        /// Computed natively on each read; nothing is cached on the managed side.
        /// </summary>
        public unsafe int NumOfApplicableItems
        {
            get
            {
                return numOfApplicableItems(m_Equipment);
            }
        }

        /// <summary>
        /// The getter casts the native int back to the enum, so a native value outside the declared
        /// range comes back as an unnamed enum value instead of failing.
        /// </summary>
        public unsafe AdditionalEquipment Hinges
        {
            get
            {
                return (AdditionalEquipment)getHinges(m_Equipment);
            }
            set
            {
                SetHinges(m_Equipment, (int) value);
            }
        }

        /// <summary>
        /// frameHeight is passed through unchanged, and the distance is computed natively from it.
        /// </summary>
        public unsafe double GetDoorLockMaxDistance(double frameHeight)
        {
            return DW_AdditionalEquipment_getDoorLockMaxDistance(m_Equipment, frameHeight);
        }
        public unsafe double GetDoorLockMiddleDistance(double frameHeight)
        {
            return DW_AdditionalEquipment_getDoorLockMiddleDistance(m_Equipment, frameHeight);
        }

        /// <summary>
        /// Tells the runtime not to finalize this object, then releases through Cleanup directly.
        /// </summary>
        public void ReleaseResources()
        {
            GC.SuppressFinalize(this);
            Cleanup();
        }
    }
}
