/*
 * Wraps a native dialog-data object for block annotations. One flag is read and written directly
 * in the first byte of the object, while the zero checks and the data copy go through native
 * calls. GetLayerName maps an index from 1 to 5 to one of the five annotation layer names.
 */
using System;
using System.Runtime.InteropServices;

namespace Melsatia.Utilities
{
   public partial class DlgBlockAnnotationDataW
   {
       public enum AnnotationPlaneW
       {
           ParallelToFencePlane,
           PlaneOfTheSegment,
           CurrentUCSPlane,
           NormalToViewDirection
       };

       /// <summary>
       /// Must point at the native object before any instance property is used; no member checks it
       /// for null.
       /// </summary>
       unsafe private DlgBlockAnnotationData* m_DlgBlockAnnotationData;

       /// <summary>
       /// The flag occupies the first byte of the native object. The setter stores a bool there,
       /// and the getter reads that byte and treats any nonzero value as true, so a stored 2 also
       /// reads back as true.
       /// </summary>
       public unsafe bool IsFirstTime
       {
           [param: MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
           set
           {
               *(bool*)m_DlgBlockAnnotationData = value;
           }
           [return: MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
           get
           {
               return *(byte*)m_DlgBlockAnnotationData != 0;
           }
       }

       /// <summary>
       /// Both zero checks are evaluated natively on every read.
       /// </summary>
       public unsafe bool IsLenghtZero
       {
           [return: MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
           get
           {
               return DlgBlockAnnotationData_IsLenghtZero(m_DlgBlockAnnotationData);
           }
       }
       public unsafe bool IsHeightZero
       {
           [return: MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)]
           get
           {
               return DlgBlockAnnotationData_IsHeightZero(m_DlgBlockAnnotationData);
           }
       }

      /// <summary>
      /// Hands the caller's pointer and the wrapped pointer to native code in that order; dlgData
      /// must point to valid native storage.
      /// </summary>
      public unsafe void GetData(DlgBlockAnnotationData* dlgData)
      {
          DlgBlockAnnotationData_GetData(dlgData, m_DlgBlockAnnotationData);
      }

      /// <summary>
      /// Only 1 to 5 select a layer. For example, i = 3 returns the third annotation layer name,
      /// while 0, 6 or a negative index leaves retVal null and returns null.
      /// </summary>
      public static unsafe string GetLayerName (int i)
      {
         string retVal = null;
         switch(i)
         {
             case 1:
                 retVal = SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceAnnotationLayer1());
                 break;
             case 2:
                 retVal = SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceAnnotationLayer2());
                 break;
             case 3:
                 retVal = SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceAnnotationLayer3());
                 break;
             case 4:
                 retVal = SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceAnnotationLayer4());
                 break;
             case 5:
                 retVal = SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceAnnotationLayer5());
                 break;
         }
         return retVal;
      }

      /// <summary>
      /// Suppresses finalization first, then runs Cleanup.
      /// </summary>
      public void ReleaseResources()
      {
          GC.SuppressFinalize(this);
          Cleanup();
      }
	}
}
