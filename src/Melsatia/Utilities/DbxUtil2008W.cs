/*
 * Gives static access to one registered implementation of block description lookup, plus a set of
 * names and a width supplied by native code. Each string property converts the wide-character
 * buffer returned by its native call through Globals.WcharToString on every read.
 * GetBlockRefDescription forwards to whatever instance SetInstance stored, so SetInstance must run
 * first, or that call throws NullReferenceException.
 */
using System;
using Autodesk.AutoCAD.Geometry;

namespace Melsatia.Utilities
{
    public abstract partial class DbxUtil2008
   {
        /// <summary>
        /// Set only through SetInstance.
        /// </summary>
        static DbxUtil2008 m_DbxUtil2008;
        /// <summary>
        /// Implemented by the managed subclass, which returns results through the ref parameters.
        /// Any parameter the implementation leaves unassigned keeps the value the caller passed in.
        /// </summary>
        abstract protected void fGetBlockRefDescription(string blockName, Scale3d scaleFactors, ref string articleNo, ref string articleDescription, ref double articleLength, ref double articleHeight);

        public DbxUtil2008() { 
        }

        // Allow the managed code to create the instance of the db handle.
        public static void SetInstance(DbxUtil2008 DbxUtil2008Instance) 
        {
            // Replaces any earlier instance. Passing null makes later GetBlockRefDescription calls
            // throw.
            m_DbxUtil2008 = DbxUtil2008Instance;
        }
      
        /// <summary>
        /// Fetches and converts the native name again on each access; callers that need it
        /// repeatedly can keep the returned string.
        /// </summary>
        public static unsafe string SafeCAD_XDataAppName
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_SafeCAD_XDataAppName());}
        }

        public static unsafe string ElectricalCableLayer
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_ElectricalCableLayer());}
        }

        public static unsafe string ElectricalCableName
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_ElectricalCableName());}
        }

        /// <summary>
        /// Unlike the name properties, this needs no conversion and comes back as a plain double.
        /// </summary>
        public static double ProfileWidth
        {
            get{ return SC_ProfileWidth();}
        }

        public static unsafe string FenceBaseLayer
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceBaseLayer());}
        }

        public static unsafe string FenceArrowLayer
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceArrowLayer());}
        }

        public static unsafe string DimTextLayer
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_DimTextLayer());}
        }

        /// <summary>
        /// These five getters call the same native functions as
        /// DlgBlockAnnotationDataW.GetLayerName for indexes 1 to 5.
        /// </summary>
        public static unsafe string FenceAnnotationLayer1
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceAnnotationLayer1());}
        }
        public static unsafe string FenceAnnotationLayer2
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceAnnotationLayer2());}
        }
        public static unsafe string FenceAnnotationLayer3
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceAnnotationLayer3());}
        }
        public static unsafe string FenceAnnotationLayer4
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceAnnotationLayer4());}
        }
        public static unsafe string FenceAnnotationLayer5
        {
            get{ return SafeCADGraphicComponentsW.Globals.WcharToString(SC_FenceAnnotationLayer5());}
        }


        public static void FocusLightCollectionClear()
        {
           SC_FLC_Clear();
        }
		
		 public static void ReCreateWallMaterials()
        {
            SC_ReCreateWallMaterials();
        }

        /// <summary>
        /// Static entry point that dispatches to the override of the registered instance; the ref
        /// arguments pass straight through, so the caller sees whatever the override writes.
        /// </summary>
        public static void GetBlockRefDescription(string blockName, Scale3d scaleFactors, ref string articleNo, ref string articleDescription, ref double articleLength, ref double articleHeight)
        {
            m_DbxUtil2008.fGetBlockRefDescription(blockName, scaleFactors, ref articleNo, ref articleDescription, ref articleLength, ref articleHeight);
        }

        /// <summary>
        /// Finalization is suppressed before Cleanup runs, so the release done here is not followed
        /// by a finalizer pass.
        /// </summary>
        public void ReleaseResources()
        {
            GC.SuppressFinalize(this);
            Cleanup();
        }
    }
}
