/*
 * Checks the door and window wrappers against structs on the test's stack. Property writes land in
 * the held struct, and InitDwRows builds fence-style rows plus a top row. Equipment items and
 * applicability can be set and copied, lock distances follow the frame height, and the catalogue
 * names agree with their indexed lookups.
 */
using System.Linq;
using Melsatia.Utilities;
using Xunit;
using Equipment = Melsatia.Utilities.DW_AdditionalEquipmentW.AdditionalEquipment;

public unsafe class DoorWindowTests
{
    [Fact]
    public void PropertiesReadAndWriteTheHeldParameters()
    {
        DoorWindowParameters dw = default;
        DoorWindowParameters copy = default;
        // The Rd300 fields are set directly on the struct and later read through the wrapper, so
        // both directions go through the same memory.
        dw.Rd300EngineAtLeftSide = true;
        dw.Rd300Height = 3000.0;
        dw.Rd300Width = 4000.0;
        var wrapper = new DoorWindowParametersW(&dw);

        wrapper.Translation1 = 10.0;
        wrapper.Translation2 = 20.0;
        wrapper.OpenToUp = true;
        wrapper.GetParameters(&copy);

        Assert.Equal((10.0, 20.0, true), (copy.Translation1, copy.Translation2, copy.OpenToUp));
        Assert.Equal((true, 3000.0, 4000.0), (wrapper.Rd300EngineAtLeftSide, wrapper.Rd300Height, wrapper.Rd300Width));
    }

    [Fact]
    public void InitDwRowsBuildsFenceRowsThenOneLastRow()
    {
        DoorWindowParameters dw = default;
        var wrapper = new DoorWindowParametersW(&dw);

        // The first pass gives rows 0–1000, 1000–2000 and 2000–2100, then 2100–2500 is added. Rows
        // 2 and 3 are the two checked below.
        wrapper.InitDwRows(2500.0, 2100.0);

        Assert.Equal(4, wrapper.FenceRows.Length);
        Assert.Equal((2000.0, 100.0), (dw.FenceRows.Rows[2].DistFromGround, dw.FenceRows.Rows[2].Height));
        Assert.Equal((2100.0, 400.0), (dw.FenceRows.Rows[3].DistFromGround, dw.FenceRows.Rows[3].Height));
    }

    [Fact]
    public void EquipmentItemsApplicabilityAndHinges()
    {
        DW_AdditionalEquipment eq = default;
        DW_AdditionalEquipment copy = default;
        var wrapper = new DW_AdditionalEquipmentW(&eq);

        wrapper.setItem(Equipment.artHandleForJsmd21b, true);
        wrapper.setItem(Equipment.artJsmd12, true);
        // Setting an item to false clears it again, so artJsmd12 ends up absent.
        wrapper.setItem(Equipment.artJsmd12, false);
        wrapper.setApplicable(Equipment.artMagne1A);
        // Both setApplicable calls count, artNone included, which is why NumOfApplicableItems is 2
        // below.
        wrapper.setApplicable(Equipment.artNone);
        wrapper.Hinges = Equipment.artGasSpring2;
        wrapper.getEquipment(&copy);

        Assert.True(wrapper.itemExists(Equipment.artHandleForJsmd21b));
        Assert.False(wrapper.itemExists(Equipment.artJsmd12));
        Assert.True(wrapper.isApplicable(Equipment.artMagne1A));
        Assert.False(wrapper.isApplicable(Equipment.artMagne1B));
        Assert.Equal(2, wrapper.NumOfApplicableItems);
        Assert.Equal(Equipment.artGasSpring2, wrapper.Hinges);
        Assert.Equal((eq.Items, eq.Applicable, eq.Hinges), (copy.Items, copy.Applicable, copy.Hinges));
    }

    [Fact]
    public void DoorLockDistancesFollowTheFrameHeight()
    {
        DW_AdditionalEquipment eq = default;
        var wrapper = new DW_AdditionalEquipmentW(&eq);

        // For a 2000 mm frame, the middle lock distance is 1000 mm and the maximum is 1700 mm.
        Assert.Equal(1000.0, wrapper.GetDoorLockMiddleDistance(2000.0));
        Assert.Equal(1700.0, wrapper.GetDoorLockMaxDistance(2000.0));
    }

    [Fact]
    public void DoorWindowCatalogueNamesAgree()
    {
        string[] named = { DoorWindowCollectionW.Door, DoorWindowCollectionW.DoubleDoor, DoorWindowCollectionW.FoldingDoor,
            DoorWindowCollectionW.SlidingDoorJsma56, DoorWindowCollectionW.DoubleSlidingDoor, DoorWindowCollectionW.RollingDoorRD300,
            DoorWindowCollectionW.Hatch, DoorWindowCollectionW.DoubleHatch, DoorWindowCollectionW.SlidingHatch, DoorWindowCollectionW.FoldingHatch };

        Assert.Equal(named.Length, DoorWindowCollectionW.Length);
        // Distinct names show that no two named accessors share an index.
        Assert.Equal(named.Length, named.Distinct().Count());
        for (int i = 0; i < named.Length; i++)
        {
            Assert.NotNull(DoorWindowCollectionW.GetDoorWindow(i));
            // Compares each named property with the raw native name at the same index, so the
            // property order and the catalogue order must agree.
            Assert.Equal(named[i], new string(Native.SC_DWC_GetDoorWindow(i)->Name));
        }
    }

    [Fact]
    public void WallMaterialNamesAgreeAfterReCreate()
    {
        string[] named = { WallMaterialCollectionW.Polycarbonate, WallMaterialCollectionW.WovenSteelMesh, WallMaterialCollectionW.WeldedSteelMesh,
            WallMaterialCollectionW.SteelPanel, WallMaterialCollectionW.SoundAbsorbent, WallMaterialCollectionW.DoublePolycarbonate,
            WallMaterialCollectionW.EconomyFenceWeldedSteelMesh };

        // Rebuilding first checks that the list read back after the rebuild still matches the
        // named properties, in order.
        DbxUtil2008.ReCreateWallMaterials();

        Assert.Equal(named.Length, WallMaterialCollectionW.Length);
        Assert.Equal(named, Enumerable.Range(0, named.Length).Select(WallMaterialCollectionW.GetWallMaterialName));
        // Display names are only checked to be distinct, not compared with any fixed text.
        Assert.Equal(named.Length, Enumerable.Range(0, named.Length).Select(WallMaterialCollectionW.GetWallMaterialDisplayName).Distinct().Count());
    }
}
