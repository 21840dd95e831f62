/*
 * Routes dialog requests through one registered handler. A managed subclass implements the
 * protected abstract dialog methods and registers itself with SetInstance, and the static Dlg
 * methods then forward every call and its ref arguments to that instance. Until SetInstance has
 * run with a non-null handler, every static Dlg call throws NullReferenceException. Wrapper
 * objects are passed by ref, so a handler can replace the wrapper the caller holds.
 */
using System;
using System.Runtime.InteropServices;

namespace Melsatia.Utilities
{
   public abstract partial class ManagedDialogN
   {
      /// <summary>
      /// No member is zero, so default(DialogResult) is 0 and matches neither OK nor Cancel.
      /// </summary>
      public enum DialogResult 
      {
         OK = 1,
         Cancel = 2
      }

      /// <summary>
      /// NewData is 0, so it is also the default value of the enum.
      /// </summary>
      public enum DialogAction 
      {
         NewData = 0,
         EditData = 1
      }

      /// <summary>
      /// Static slot for the single dialog handler, set by SetInstance.
      /// </summary>
      static ManagedDialogN m_ManagedDialog = null;

      abstract protected DialogResult fDlgDoorWindowParameters(ref DoorWindowParametersW dwParams, DialogAction dialogAction, double dwHeight, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool frameOnly);
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      abstract protected bool fDlgDoorWindowParameters();
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      abstract protected bool fDlgSelectDWType(ref string DwType);
      /// <summary>
      /// KeepDoorsWindows is ref, so an assignment made by the handler reaches the caller of
      /// DlgFenceParameters.
      /// </summary>
      abstract protected DialogResult fDlgFenceParameters(ref FenceParametersW FenceParams, DialogAction DialogAction, ref bool KeepDoorsWindows, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool SegmentOnly, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FirstVerticalExists, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool LastVerticalExists);
      abstract protected DialogResult fDlgBlockAnnotation(ref DlgBlockAnnotationDataW dlgData);
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      abstract protected bool fDlgExpirationWarning(int numDaysLeft);

      //Interface to the higher level:

      public ManagedDialogN() { }

      // Allow the managed code to create the instance of the dialog handler.
      public static void SetInstance(ManagedDialogN DialogInstance) 
      {
         // Replaces any earlier handler, so the most recent registration wins.
         m_ManagedDialog = DialogInstance;
      }
      /// <summary>
      /// dwParams is passed by ref; if the handler assigns a new wrapper, the caller's variable
      /// refers to it afterward.
      /// </summary>
      static public DialogResult DlgDoorWindowParameters(ref DoorWindowParametersW dwParams, DialogAction dialogAction, double dwHeight, [MarshalAs (System.Runtime.InteropServices.UnmanagedType.U1)] bool frameOnly)
      {
         return m_ManagedDialog.fDlgDoorWindowParameters(ref dwParams, dialogAction, dwHeight, frameOnly);
      }
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      static public bool DlgDoorWindowParameters()
      {
         return m_ManagedDialog.fDlgDoorWindowParameters();
      }
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      static public bool DlgSelectDWType(ref string DwType)
      {
         return m_ManagedDialog.fDlgSelectDWType(ref DwType);
      }
      static public DialogResult DlgFenceParameters(ref FenceParametersW FenceParams, DialogAction DialogAction, ref bool KeepDoorsWindows, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool SegmentOnly, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool FirstVerticalExists, [MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool LastVerticalExists)
      {
         return m_ManagedDialog.fDlgFenceParameters(ref FenceParams, DialogAction, ref KeepDoorsWindows, SegmentOnly, FirstVerticalExists, LastVerticalExists);
      }
      static public DialogResult DlgBlockAnnotation(ref DlgBlockAnnotationDataW dlgData)
      {
         return m_ManagedDialog.fDlgBlockAnnotation(ref dlgData);
      }
      [return: MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)]
      static public bool DlgExpirationWarning(int numDaysLeft)
      {
         return m_ManagedDialog.fDlgExpirationWarning(numDaysLeft);
      }

      /// <summary>
      /// Suppresses finalization, then runs Cleanup, which has no work in this class.
      /// </summary>
      public void ReleaseResources()
      {
         GC.SuppressFinalize(this);
         Cleanup();
      }

      private void Cleanup()
      {
      }
   }
}
