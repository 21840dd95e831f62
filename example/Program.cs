/*
 * Registers console implementations of the three handler bases, then builds a standard fence in a
 * stack local, sends it through the static fence dialog and prints its rows. It then prints the
 * door and window types, the wall materials and the layer names. The handlers are registered first
 * because the static calls dispatch to whatever instance SetInstance last stored.
 */
using System;
using Autodesk.AutoCAD.Geometry;
using Melsatia.Utilities;

// The caller's part: register the handlers, hold a fence, open its dialog and list the catalogues.
ManagedDialogN.SetInstance(new ConsoleDialog());
ScXmlRegistryN.SetInstance(new ConsoleRegistry());
DbxUtil2008.SetInstance(new ConsoleDbx());

// The fence is a stack local and the wrapper holds only its address, so both go out of use at the
// end of this block.
unsafe
{
    FenceParameters fence = default;
    var fenceParams = new FenceParametersW(&fence);
    // Standard defaults give a height of 2200 mm and no rows. InitFenceRows then cuts that height
    // into rows of at most 1000 mm: 0–1000, 1000–2000 and 2000–2200.
    fenceParams.SetDefaults(false);
    fenceParams.InitFenceRows();
    bool keepDoorsWindows = true;
    // This reaches ConsoleDialog, which prints and returns OK without replacing the wrapper or
    // changing keepDoorsWindows.
    var result = ManagedDialogN.DlgFenceParameters(ref fenceParams, ManagedDialogN.DialogAction.NewData, ref keepDoorsWindows, false, true, true);
    // The wrapper and the local read the same struct, so both lengths agree (3 here).
    Console.WriteLine($"Fence dialog: {result}; {fenceParams.FenceRows.Length} rows up to {fence.Height} mm:");
    for (int i = 0; i < fence.FenceRows.Length; i++)
    {
        Console.WriteLine($"  row {i}: from {fence.FenceRows.Rows[i].DistFromGround} mm, {fence.FenceRows.Rows[i].Height} mm high");
    }
}

Console.WriteLine($"{DoorWindowCollectionW.Length} door and window types: " + string.Join(", ", DoorWindowCollectionW.Door,
    DoorWindowCollectionW.DoubleDoor, DoorWindowCollectionW.FoldingDoor, DoorWindowCollectionW.SlidingDoorJsma56,
    DoorWindowCollectionW.DoubleSlidingDoor, DoorWindowCollectionW.RollingDoorRD300, DoorWindowCollectionW.Hatch,
    DoorWindowCollectionW.DoubleHatch, DoorWindowCollectionW.SlidingHatch, DoorWindowCollectionW.FoldingHatch));
Console.WriteLine("Wall materials:");
for (int i = 0; i < WallMaterialCollectionW.Length; i++)
{
    Console.WriteLine($"  {WallMaterialCollectionW.GetWallMaterialName(i)}: {WallMaterialCollectionW.GetWallMaterialDisplayName(i)}");
}
// GetLayerName(1) to GetLayerName(5) give the same strings as the FenceAnnotationLayer1 to
// FenceAnnotationLayer5 properties.
Console.WriteLine("Layers: " + string.Join(", ", DbxUtil2008.FenceBaseLayer, DbxUtil2008.FenceArrowLayer, DbxUtil2008.DimTextLayer,
    DbxUtil2008.ElectricalCableLayer, DlgBlockAnnotationDataW.GetLayerName(1), DlgBlockAnnotationDataW.GetLayerName(2),
    DlgBlockAnnotationDataW.GetLayerName(3), DlgBlockAnnotationDataW.GetLayerName(4), DlgBlockAnnotationDataW.GetLayerName(5)));

/// <summary>
/// Only the fence dialog and the expiration warning print anything. The other overrides cancel or
/// return false and leave their ref arguments as they were.
/// </summary>
class ConsoleDialog : ManagedDialogN
{
    protected override DialogResult fDlgDoorWindowParameters(ref DoorWindowParametersW dwParams, DialogAction dialogAction, double dwHeight, bool frameOnly) { return DialogResult.Cancel; }
    protected override bool fDlgDoorWindowParameters() { return false; }
    protected override bool fDlgSelectDWType(ref string DwType) { return false; }
    protected override DialogResult fDlgFenceParameters(ref FenceParametersW FenceParams, DialogAction DialogAction, ref bool KeepDoorsWindows, bool SegmentOnly, bool FirstVerticalExists, bool LastVerticalExists)
    {
        Console.WriteLine($"Fence parameters ({DialogAction}): keep doors and windows {KeepDoorsWindows}");
        return DialogResult.OK;
    }
    protected override DialogResult fDlgBlockAnnotation(ref DlgBlockAnnotationDataW dlgData) { return DialogResult.Cancel; }
    protected override bool fDlgExpirationWarning(int numDaysLeft)
    {
        Console.WriteLine($"{numDaysLeft} days left.");
        return false;
    }
}

class ConsoleRegistry : ScXmlRegistryN
{
    protected override void fSetInt64(string KeyName, long KeyValue) { Console.WriteLine($"{KeyName} = {KeyValue}"); }
    protected override void fSetString(string KeyName, string KeyValue) { Console.WriteLine($"{KeyName} = {KeyValue}"); }
}

/// <summary>
/// Prints the block name and scale but leaves all four ref outputs unchanged, so callers get back
/// what they passed in.
/// </summary>
class ConsoleDbx : DbxUtil2008
{
    protected override void fGetBlockRefDescription(string blockName, Scale3d scaleFactors, ref string articleNo, ref string articleDescription, ref double articleLength, ref double articleHeight)
    {
        Console.WriteLine($"Block {blockName} scaled {scaleFactors.X} x {scaleFactors.Y} x {scaleFactors.Z}");
    }
}
