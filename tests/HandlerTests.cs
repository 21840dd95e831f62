/*
 * Tests the static entry points of the three handler bases. Each call reaches the instance
 * registered with SetInstance and passes ref arguments both ways, while calls with no instance
 * throw NullReferenceException. The tests also check that the layer and drawing names are distinct
 * and consistent, that the block annotation wrapper follows its struct, and that clearing the
 * focus light list zeroes its count.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Melsatia.Utilities;
using Xunit;

/// <summary>
/// The registered handlers are static, so every test that touches them stays in this class.
/// </summary>
public unsafe class HandlerTests
{
    /// <summary>
    /// Records each call in Last and writes back to every ref argument, so the tests can see both
    /// what went in and that the change came out.
    /// </summary>
    class Dialog : ManagedDialogN
    {
        public string Last;
        public FenceParametersW ReplacementFence;

        protected override DialogResult fDlgDoorWindowParameters(ref DoorWindowParametersW dwParams, DialogAction dialogAction, double dwHeight, bool frameOnly)
        {
            Last = $"dw {dialogAction} {dwHeight} {frameOnly}";
            // Nulls the caller's wrapper variable; the test checks this to show that the ref
            // reaches the caller.
            dwParams = null;
            return DialogResult.OK;
        }
        protected override bool fDlgDoorWindowParameters() { Last = "dw"; return true; }
        protected override bool fDlgSelectDWType(ref string DwType) { Last = "type " + DwType; DwType = "Hatch"; return true; }
        protected override DialogResult fDlgFenceParameters(ref FenceParametersW FenceParams, DialogAction DialogAction, ref bool KeepDoorsWindows, bool SegmentOnly, bool FirstVerticalExists, bool LastVerticalExists)
        {
            Last = $"fence {DialogAction} {KeepDoorsWindows} {SegmentOnly} {FirstVerticalExists} {LastVerticalExists}";
            // Swaps in another wrapper, and the test checks that the caller ends up holding this
            // same object.
            FenceParams = ReplacementFence;
            KeepDoorsWindows = false;
            return DialogResult.Cancel;
        }
        protected override DialogResult fDlgBlockAnnotation(ref DlgBlockAnnotationDataW dlgData) { Last = "annotation"; dlgData = null; return DialogResult.OK; }
        protected override bool fDlgExpirationWarning(int numDaysLeft) { Last = "expires " + numDaysLeft; return false; }
    }

    class Registry : ScXmlRegistryN
    {
        public string Last;
        protected override void fSetInt64(string KeyName, long KeyValue) { Last = KeyName + "=" + KeyValue; }
        protected override void fSetString(string KeyName, string KeyValue) { Last = KeyName + "=" + KeyValue; }
    }

    class Dbx : DbxUtil2008
    {
        /// <summary>
        /// Derives every output from its inputs. Scale (2, 1, 3) with base 100 gives length 200 and
        /// height 300, and "Gate" becomes "Gate block".
        /// </summary>
        protected override void fGetBlockRefDescription(string blockName, Scale3d scaleFactors, ref string articleNo, ref string articleDescription, ref double articleLength, ref double articleHeight)
        {
            articleNo = blockName + "-1";
            articleDescription = articleDescription + " block";
            articleLength = 100.0 * scaleFactors.X;
            articleHeight = 100.0 * scaleFactors.Z;
        }
    }

    [Fact]
    public void StaticCallsReachTheRegisteredInstances()
    {
        // All structs are locals of this test, and each wrapper points into one of them.
        FenceParameters fence = default, replacement = default;
        DoorWindowParameters dw = default;
        DlgBlockAnnotationData data = default;
        var dialog = new Dialog { ReplacementFence = new FenceParametersW(&replacement) };
        // Registers this dialog for all the ManagedDialogN static calls that follow.
        ManagedDialogN.SetInstance(dialog);
        var dwParams = new DoorWindowParametersW(&dw);
        var fenceParams = new FenceParametersW(&fence);
        var annotation = new DlgBlockAnnotationDataW(&data);
        bool keep = true;
        string type = "Door";

        Assert.Equal(ManagedDialogN.DialogResult.OK, ManagedDialogN.DlgDoorWindowParameters(ref dwParams, ManagedDialogN.DialogAction.EditData, 2000.0, true));
        Assert.Equal(("dw EditData 2000 True", null), (dialog.Last, dwParams));
        Assert.True(ManagedDialogN.DlgDoorWindowParameters());
        Assert.Equal("dw", dialog.Last);
        Assert.True(ManagedDialogN.DlgSelectDWType(ref type));
        Assert.Equal(("type Door", "Hatch"), (dialog.Last, type));
        Assert.Equal(ManagedDialogN.DialogResult.Cancel, ManagedDialogN.DlgFenceParameters(ref fenceParams, ManagedDialogN.DialogAction.NewData, ref keep, true, false, true));
        // The flags print in the order they were passed, and KeepDoorsWindows comes back false
        // from the override.
        Assert.Equal(("fence NewData True True False True", false), (dialog.Last, keep));
        Assert.Same(dialog.ReplacementFence, fenceParams);
        Assert.Equal(ManagedDialogN.DialogResult.OK, ManagedDialogN.DlgBlockAnnotation(ref annotation));
        Assert.Equal(("annotation", null), (dialog.Last, annotation));
        Assert.False(ManagedDialogN.DlgExpirationWarning(5));
        Assert.Equal("expires 5", dialog.Last);

        var registry = new Registry();
        ScXmlRegistryN.SetInstance(registry);
        // Constructing a second registry does not replace the registered one, so the next calls
        // still reach registry.
        new Registry();
        ScXmlRegistryN.SetInt64("Count", 42L);
        Assert.Equal("Count=42", registry.Last);
        ScXmlRegistryN.SetString("Name", "North");
        Assert.Equal("Name=North", registry.Last);

        DbxUtil2008.SetInstance(new Dbx());
        string no = null, description = "Gate";
        double length = 0.0, height = 0.0;
        DbxUtil2008.GetBlockRefDescription("B7", new Scale3d(2.0, 1.0, 3.0), ref no, ref description, ref length, ref height);
        Assert.Equal(("B7-1", "Gate block", 200.0, 300.0), (no, description, length, height));
    }

    [Fact]
    public void CallsWithoutARegisteredInstanceThrow()
    {
        // Clearing all three handlers makes each static call throw, so SetInstance must come
        // before any use.
        ManagedDialogN.SetInstance(null);
        ScXmlRegistryN.SetInstance(null);
        DbxUtil2008.SetInstance(null);
        string text = null;
        double value = 0.0;

        Assert.Throws<NullReferenceException>(() => ManagedDialogN.DlgSelectDWType(ref text));
        Assert.Throws<NullReferenceException>(() => ManagedDialogN.DlgExpirationWarning(1));
        Assert.Throws<NullReferenceException>(() => ScXmlRegistryN.SetString("Key", "Value"));
        Assert.Throws<NullReferenceException>(() => DbxUtil2008.GetBlockRefDescription("B", new Scale3d(1.0, 1.0, 1.0), ref text, ref text, ref value, ref value));
    }

    [Fact]
    public void DrawingNamesDifferAndAnnotationLayersAgree()
    {
        string[] layers = { DbxUtil2008.FenceAnnotationLayer1, DbxUtil2008.FenceAnnotationLayer2, DbxUtil2008.FenceAnnotationLayer3,
            DbxUtil2008.FenceAnnotationLayer4, DbxUtil2008.FenceAnnotationLayer5, DbxUtil2008.FenceBaseLayer, DbxUtil2008.FenceArrowLayer,
            DbxUtil2008.DimTextLayer, DbxUtil2008.ElectricalCableLayer, DbxUtil2008.ElectricalCableName, DbxUtil2008.SafeCAD_XDataAppName };

        // Layer numbers start at 1: GetLayerName(1) to GetLayerName(5) match FenceAnnotationLayer1
        // to FenceAnnotationLayer5, and 0 gives null.
        for (int i = 1; i <= 5; i++)
        {
            Assert.Equal(layers[i - 1], DlgBlockAnnotationDataW.GetLayerName(i));
        }
        // The set count proves that all eleven drawing names are distinct.
        Assert.Equal(layers.Length, new System.Collections.Generic.HashSet<string>(layers).Count);
        Assert.DoesNotContain("", layers);
        Assert.True(DbxUtil2008.ProfileWidth > 0.0);
        Assert.Null(DlgBlockAnnotationDataW.GetLayerName(0));
    }

    [Fact]
    public void BlockAnnotationDataReadsTheHeldStruct()
    {
        DlgBlockAnnotationData data = default;
        DlgBlockAnnotationData copy = default;
        data.Length = 5.0;
        var wrapper = new DlgBlockAnnotationDataW(&data);

        // IsFirstTime is set through the wrapper and read back from the copy. Later the struct is
        // changed directly and the wrapper sees it, because it holds a pointer and not a copy.
        wrapper.IsFirstTime = true;
        wrapper.GetData(&copy);

        Assert.True(copy.IsFirstTime);
        // Length was set to 5.0, while Height stayed at its default of 0.0.
        Assert.False(wrapper.IsLenghtZero);
        Assert.True(wrapper.IsHeightZero);
        data.IsFirstTime = false;
        Assert.False(wrapper.IsFirstTime);
    }

    [Fact]
    public void FocusLightCollectionClearEmptiesTheCollection()
    {
        // Two default entries marked in use are released, and the count drops to 0.
        Native.FocusLights = new FocusLightDescription[2];
        Native.FocusLightCount = 2;

        DbxUtil2008.FocusLightCollectionClear();

        Assert.Equal(0, Native.FocusLightCount);
    }
}
