// The build piece and the wagon's jobs, through the plugin as the example host starts it and a wagon placed
// from the registered piece.
using System.Linq;
using System.Net;
using Jotunn.Managers;
using TransporterHost;
using UnityEngine;
using Xunit;
using Object = UnityEngine.Object;

namespace Transporter.Tests
{
    /// <summary>
    /// Each test starts the host with an optional config text, or with a placed wagon, then
    /// advances frames and reads back components, HUD labels, chat lines and stored data. Tick
    /// counts are written as seconds times 50, for example 24 * 50 for 24 s.
    /// </summary>
    public class WagonTests : ModTest
    {
        [Fact]
        public void PieceIsRegisteredInHammerWithCategoryCostsIconAndKnownToPlayer()
        {
            // The hide cost is set to zero here, so the expected cost list below holds only wood,
            // nails and a core, with no hide entry.
            HostWorld w = Start("[5 - Crafting]\nBuildDeerHideCost = 0\n");

            GameObject prefab = w.BuildPiece;
            Assert.NotNull(prefab);
            Piece piece = prefab.GetComponent<Piece>();
            Assert.Equal("The Transporter", piece.m_name);
            Assert.NotEqual(Piece.PieceCategory.Misc, piece.m_category);
            // AddPieceCategory returns the category already registered under that name, so
            // equality shows the piece sits in the custom tab and not in a vanilla one.
            Assert.Equal(PieceManager.Instance.AddPieceCategory("ELVOTIA"), piece.m_category);
            Assert.Equal(new[] { "FineWood x20", "BronzeNails x10", "SurtlingCore x1" }, piece.m_resources.Select(r => r.m_resItem.name + " x" + r.m_amount));
            Assert.NotNull(piece.m_icon);
            // The icon must be the piece's own and not the one borrowed from the wooden chest
            // prefab.
            Assert.NotSame(ZNetScene.instance.GetPrefab("piece_chest_wood").GetComponent<Piece>().m_icon, piece.m_icon);
            Assert.True(w.Player.IsRecipeKnown("The Transporter"));
            Assert.Equal("The Transporter Cargo", prefab.GetComponent<Container>().m_name);
            Assert.NotNull(prefab.GetComponent<TransporterVehicle>());
        }

        [Fact]
        public void PlacedWagonSetsUpModelDriverPoseExhaustLampsAndFuelBin()
        {
            HostWorld w;
            TransporterVehicle wagon = StartWithWagon(out w);

            // Scale and parent names pin where each part is attached: the driver sits under the
            // model's chair node and the exhaust effect under a named model part.
            Assert.Equal(7.5f, wagon.transform.Find("Transporter_WagonModel").localScale.x, 3);
            Transform driver = Find(wagon, "Transporter_Driver");
            Assert.Equal("chair", driver.parent.name);
            Assert.Equal(0.44f, driver.localScale.x, 3);
            Assert.Equal("tripo_part_27", Find(wagon, "Transporter_SmelterExhaustVFX").parent.name);
            Assert.Equal(new[] { "HeadLamp_L", "HeadLamp_R", "TailLamp" }, wagon.transform.Find("Transporter_Lamps").GetComponentsInChildren<Light>(true).Select(l => l.name));
            Assert.Equal("Boiler Fuel", wagon.transform.Find("Transporter_FuelHold").GetComponent<Container>().m_name);

            // Bones posed from the settings on top of their rest pose (right side mirrored).
            GameObject rest = TransporterGlb.LoadGlb(TransporterPlugin.GetDriverGlbPath());
            // Each bone must equal its rest rotation times a fixed Euler offset, within half a
            // degree, so the pose is added to the rest pose and does not replace it.
            Assert.True(Degrees(Find(driver, "pelvis").localRotation, Find(rest.transform, "pelvis").localRotation * Quaternion.Euler(-32f, -22f, 72f)) < 0.5f);
            Assert.True(Degrees(Find(driver, "thigh_r").localRotation, Find(rest.transform, "thigh_r").localRotation * Quaternion.Euler(-37f, -37f, -3f)) < 0.5f);
            Assert.True(Degrees(Find(driver, "lowerarm_l").localRotation, Find(rest.transform, "lowerarm_l").localRotation * Quaternion.Euler(0f, -69f, 0f)) < 0.5f);
            // The reference copy is only for comparison and is destroyed so it does not stay in
            // the scene.
            Object.Destroy(rest);
        }

        [Fact]
        public void FollowingDrivesToTheMovingPlayerSprintsTurnsWheelsCatchesUpAndBurnsFuel()
        {
            HostWorld w;
            TransporterVehicle wagon = StartWithWagon(out w, 25f);
            Transform player = w.Player.transform;
            Transform wheel = Find(wagon, "wheel2");
            Quaternion wheelRest = wheel.localRotation;
            // The lambda reads both positions on every call, so each assertion sees the distance
            // after the latest walk.
            System.Func<float> distance = () => Vector3.Distance(wagon.transform.position, player.position);

            float d0 = distance();
            Walk(w, Vector3.right * 3f, 2f);
            // Before the hotkey is pressed the wagon stays in place, so walking away can only keep
            // or grow the gap.
            Assert.True(distance() >= d0, "a staying wagon does not close in");

            w.Press(KeyCode.V);
            Assert.True(wagon.IsFollowing());
            Assert.True(HasMessage("now following you"));
            float d1 = distance(), fuel = wagon.CurrentFuel;
            Walk(w, Vector3.right * 3f, 3f);
            Assert.True(distance() < d1 - 5f, "a following wagon closes in");
            // While following a walking player the wagon drives at about 6 to 7 units per second.
            Assert.InRange(wagon.CurrentSpeed, 6f, 7.01f);
            // Fuel must drop by more than 0.2 units during the 3 s drive.
            Assert.True(wagon.CurrentFuel < fuel - 0.2f, "fuel is used while driving");
            Assert.True(Degrees(wheel.localRotation, wheelRest) > 1f, "the wheels turn");

            w.Player.SetRun(true);
            Walk(w, Vector3.right * 6f, 1f);
            Assert.True(wagon.CurrentSpeed > 8f, "sprinting speeds it up");
            w.Player.SetRun(false);

            // After walking and then standing still for 6 s, the wagon settles between 4.3 and 5.5
            // units from the player and almost stops.
            Walk(w, Vector3.right * 3f, 4f);
            Walk(w, Vector3.zero, 6f);
            Assert.InRange(distance(), 4.3f, 5.5f);
            Assert.True(wagon.CurrentSpeed < 0.3f, "it stops at the stop distance");

            // A jump of 150 units followed by one tick can only be closed by placing the wagon
            // near the player, not by driving.
            player.position += new Vector3(0f, 0f, 150f);
            w.Tick();
            Assert.True(distance() < 6f, "it catches up past the teleport distance");

            w.Press(KeyCode.V);
            Assert.False(wagon.IsFollowing());
            // The parked wagon is given time to settle first, so the exact equality after the walk
            // shows it did not move at all.
            w.Tick(100);
            Vector3 parked = wagon.transform.position;
            Walk(w, Vector3.right * 3f, 2f);
            Assert.Equal(parked, wagon.transform.position);

            // With an empty tank the hotkey refuses to start following and shows the cannot-drive
            // message.
            wagon.CurrentFuel = 0f;
            w.Press(KeyCode.V);
            Assert.False(wagon.IsFollowing());
            Assert.True(HasMessage("Cannot drive"));
        }

        [Fact]
        public void RunningDryAtTheDefaultFuelRateStopsTheWagonWithTheOutOfFuelWarning()
        {
            HostWorld w;
            TransporterVehicle wagon = StartWithWagon(out w, 25f);
            // At 12 s per unit, the 0.1 units set below last about 0.1 × 12 = 1.2 s, so the 3 s
            // walk runs the tank dry.
            Assert.Equal(12f, TransporterConfig.Data.SecondsPerFuelUnit);
            wagon.CurrentFuel = 0.1f;
            w.Press(KeyCode.V);

            Walk(w, Vector3.right * 3f, 3f);
            Assert.True(wagon.CurrentFuel <= 0.01f);
            Assert.True(HasMessage("out of steam fuel"));
            Assert.Contains(Chat.NpcTexts, t => t.Contains("bone dry"));
            Assert.True(wagon.CurrentSpeed < 0.3f, "it stops");
        }

        [Fact]
        public void ALetterHotkeySetInTheConfigIsKeptAndTogglesFollowing()
        {
            HostWorld w = Start("[1 - General]\nCommandHotkey = B\n");
            TransporterVehicle wagon = w.PlaceWagon(10f);
            w.Tick();

            // The config file still holds the letter key after startup, so a letter setting is not
            // overwritten.
            Assert.Contains("CommandHotkey = B", System.IO.File.ReadAllText(w.ConfigFile));
            w.Press(KeyCode.B);
            Assert.True(wagon.IsFollowing());
            w.Press(KeyCode.B);
            Assert.False(wagon.IsFollowing());
        }

        [Fact]
        public void InteractOpensCargoOrBoilerAndTheBoilerBurnsBinFuelIntoTheTank()
        {
            HostWorld w;
            TransporterVehicle wagon = StartWithWagon(out w);
            Interactable use = wagon.GetComponent<Interactable>();

            // The third argument selects the target: false opens the cargo container and true
            // opens the boiler's fuel bin.
            Assert.True(use.Interact(w.Player, false, false));
            Assert.Equal("The Transporter Cargo", OpenContainer().m_name);
            InventoryGui.instance.Hide();
            Assert.True(use.Interact(w.Player, false, true));
            Assert.Equal("Boiler Fuel", OpenContainer().m_name);
            InventoryGui.instance.Hide();

            Inventory bin = wagon.transform.Find("Transporter_FuelHold").GetComponent<Container>().GetInventory();
            ItemDrop.ItemData coal = w.Give("Coal", 3);
            // Using the item moves one coal from a stack of 3 into the bin, leaving 2 with the
            // player.
            Assert.True(use.UseItem(w.Player, coal));
            Assert.Equal(2, coal.m_stack);
            Assert.Equal(1, bin.NrOfItems());
            Assert.True(HasMessage("Stowed in the boiler"));
            wagon.CurrentFuel = 10f;
            w.Tick(50);
            // Over 50 ticks the boiler burns the bin's one coal, taking the tank from 10 to 20, so
            // one coal gives 10 units and the bin is left empty.
            Assert.Equal(20f, wagon.CurrentFuel, 3);
            Assert.Equal(0, bin.NrOfItems());
            use.UseItem(w.Player, w.Give("Wood", 1));
            w.Tick(50);
            // One wood adds 3 units: 20 to 23.
            Assert.Equal(23f, wagon.CurrentFuel, 3);
            wagon.CurrentFuel = 0f;
            use.UseItem(w.Player, w.Give("SurtlingCore", 1));
            w.Tick(50);
            // A surtling core on an empty tank ends at 50, the tank size that the HUD test shows
            // as 25/50.
            Assert.Equal(50f, wagon.CurrentFuel, 3);

            // With a full tank the coal waits in the bin, whose contents live in the wagon's stored data.
            use.UseItem(w.Player, coal);
            w.Tick(50);
            // The inventory is read back with a 4 by 3 grid, the layout the stored bytes are
            // assumed to use.
            Inventory stored = new Inventory("stored", null, 4, 3);
            stored.Load(new ZPackage(wagon.GetComponent<ZNetView>().GetZDO().GetByteArray("Transporter_FuelBin")));
            Assert.Equal("$item_coal", stored.GetAllItems().Single().m_shared.m_name);

            // Another player stows one more coal: in the stored data only the stack count changes. Opening
            // the boiler loads that.
            int count = stored.GetAllItems().Single().m_stack + 1;
            stored.GetAllItems().Single().m_stack = count;
            ZPackage added = new ZPackage();
            stored.Save(added);
            wagon.GetComponent<ZNetView>().GetZDO().Set("Transporter_FuelBin", added.GetArray());
            // Opening the boiler reloads the bin from the stored data, so the live bin takes on
            // the count written to the byte array.
            Assert.True(use.Interact(w.Player, false, true));
            Assert.Equal(count, bin.GetAllItems().Single().m_stack);
        }

        [Fact]
        public void LampsFollowTheModeAndFuelAndAltLCyclesTheMode()
        {
            HostWorld w;
            TransporterVehicle wagon = StartWithWagon(out w);
            Light[] lamps = wagon.transform.Find("Transporter_Lamps").GetComponentsInChildren<Light>(true);
            System.Func<bool> lit = () => lamps.All(l => l.enabled);
            System.Func<bool> dark = () => lamps.All(l => !l.enabled);

            // In Auto mode the lamps follow the fuel: lit with fuel and dark without it.
            Assert.True(lit(), "Auto with fuel");
            wagon.CurrentFuel = 0f;
            w.Tick();
            Assert.True(dark(), "Auto without fuel");

            // L without Alt does not change the mode.
            w.Press(KeyCode.L);
            Assert.Equal("Auto", TransporterConfig.Data.LightMode);
            wagon.CurrentFuel = 25f;
            // Alt+L cycles Auto, Off, Always on and back to Auto. Each step updates both the
            // config entry and the shared data and shows a center message.
            w.Press(KeyCode.LeftAlt, KeyCode.L);
            Assert.True(HasMessage("Center: Lamps: Off"));
            Assert.Equal("Off", TransporterPlugin.LightMode.Value);
            // A tick is needed before the lamps reflect a new mode or fuel value.
            w.Tick();
            Assert.True(dark(), "Off with fuel");

            wagon.CurrentFuel = 0f;
            w.Press(KeyCode.LeftAlt, KeyCode.L);
            Assert.True(HasMessage("Lamps: Always on"));
            w.Tick();
            Assert.True(lit(), "Always without fuel");

            // The right Alt key cycles the mode as the left one does, here from Always on back to
            // Auto.
            w.Press(KeyCode.RightAlt, KeyCode.L);
            Assert.Equal("Auto", TransporterConfig.Data.LightMode);
            w.Tick();
            Assert.True(dark(), "Auto again without fuel");
        }

        [Fact]
        public void DriverSpeaksOnItsIntervalAndNotWhenVoiceIsOff()
        {
            HostWorld w;
            StartWithWagon(out w);
            // The driver stays silent for the first 24 s and has spoken once by 26 s, the first
            // line also showing as a top-left message. Nine seconds later there is still only one
            // line. The further 27 s must hold at least one more.
            TransporterConfig.Data.SpeechInterval = 20f;

            w.Tick(24 * 50);
            Assert.Empty(Chat.NpcTexts);
            w.Tick(2 * 50);
            Assert.StartsWith("The Driver: ", Assert.Single(Chat.NpcTexts));
            Assert.True(HasMessage("TopLeft: The Driver: \""));
            w.Tick(9 * 50);
            Assert.Single(Chat.NpcTexts);
            w.Tick(27 * 50);
            int said = Chat.NpcTexts.Count;
            Assert.True(said >= 2, "the next line comes within the interval -10 s .. +15 s");

            // Turning voice lines off stops any further line over the next 40 s.
            TransporterConfig.Data.EnableDriverVoiceLines = false;
            w.Tick(40 * 50);
            Assert.Equal(said, Chat.NpcTexts.Count);
        }

        [Fact]
        public void HudAndHoverTextShowFuelTimeLeftHealthAndCargo()
        {
            HostWorld w;
            TransporterVehicle wagon = StartWithWagon(out w);
            ItemDrop.ItemData coal = ObjectDB.instance.GetItemPrefab("Coal").GetComponent<ItemDrop>().m_itemData.Clone();
            coal.m_stack = 5;
            wagon.CargoContainer.GetInventory().AddItem(coal);
            wagon.GetComponent<ZNetView>().GetZDO().Set("health", 1250f);
            w.Tick();

            string hud = string.Join("\n", GUI.LabelsDrawn);
            // The HUD values follow from the setup: 25 units at 12 s each give 300 s, shown as 5m
            // 0s; 1250 of 2500 HP is 50%; and 5 coal fill one of 32 slots, shown as 10 kg.
            foreach (string part in new[] { "THE TRANSPORTER", "PARKED", "Steam: 25/50 (50%) — 5m 0s left", "1250/2500 HP (50%)", "Cargo: 1/32 slots (10 kg)", "Hotkey: [V]" })
                Assert.Contains(part, hud);
            string hover = wagon.GetHoverText();
            foreach (string part in new[] { "[<color=yellow><b>E</b></color>] Open Cargo", "Open Boiler", "Lamps: Auto", "Follow Me", "Boiler Steam: 50% (25/50)", "1250/2500 HP (50%)" })
                Assert.Contains(part, hover);

            // Moving the player 50 units away hides the HUD, so no labels are drawn on the next
            // tick.
            w.Player.transform.position += new Vector3(0f, 0f, -50f);
            w.Tick();
            Assert.Empty(GUI.LabelsDrawn);
        }

        [Fact]
        public void DestroyingThePluginStopsThePanelAndClearsThePieceState()
        {
            HostWorld w = Start();
            GameObject first = w.BuildPiece;
            Assert.NotNull(first);

            Object.Destroy(w.PluginObject);
            // Destroying the plugin object shuts the HTTP panel down, so a request fails with a
            // WebException.
            Assert.Throws<WebException>(() => Http("GET", "/"));
            Object.Destroy(first);
            // The piece prefab is destroyed first, so a stale copy cannot pass the check. The
            // event is then raised again to show that the destroyed plugin no longer registers on
            // it.
            PrefabManager.RaiseVanillaPrefabsAvailable();
            Assert.Null(PrefabManager.Instance.GetPrefab(HostWorld.PiecePrefab));

            // A plugin loaded again registers its piece afresh.
            w.LoadPlugin();
            PrefabManager.RaiseVanillaPrefabsAvailable();
            w.Tick(5);
            Assert.NotNull(w.BuildPiece);
            // The reloaded plugin serves the panel again, answering the root path with status 200.
            Assert.Equal(200, Http("GET", "/").Item1);
        }
    }
}
