// The plugin's load and config, its JSON settings, the web panel and the GLB loader, through the plugin as
// the example host starts it.
using System.IO;
using System.Linq;
using System.Net;
using System.Text.RegularExpressions;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;
using TransporterHost;
using UnityEngine;
using Xunit;

namespace Transporter.Tests
{
    /// <summary>
    /// Each test runs the plugin as the example host starts it. The panel is reached over HTTP, and
    /// the settings through the files the plugin writes.
    /// </summary>
    public class PluginTests : ModTest
    {
        [Fact]
        public void LoadBindsConfigWritesSettingsAndStartsPanel()
        {
            // With no config text, the plugin writes every entry at its default, and the lines
            // below pin those defaults.
            HostWorld w = Start();

            string cfg = File.ReadAllText(w.ConfigFile);
            foreach (string line in new[] { "[1 - General]", "Enabled = true", "CommandHotkey = V", "TeleportDistance = 80", "LightMode = Auto", "BuildFineWoodCost = 20" })
                Assert.Contains(line, cfg);
            Assert.Equal(KeyCode.V, TransporterPlugin.CommandHotkey.Value);
            // The JSON settings file is a separate store from the config file. A fresh one holds
            // the data defaults, including WagonScale 7.5.
            JObject settings = JObject.Parse(File.ReadAllText(w.SettingsFile));
            Assert.Equal(7.5, (double)settings["WagonScale"]);
            Assert.Equal("Auto", (string)settings["LightMode"]);
            Assert.Equal(200, Http("GET", "/").Item1);
        }

        [Fact]
        public void MasterSwitchOffBindsConfigButSkipsSettingsPanelAndPiece()
        {
            // With the switch off, every entry is still bound, so the file keeps the hotkey line.
            // Nothing else starts.
            HostWorld w = Start("[1 - General]\nEnabled = false\n");
            // These ticks give a late piece registration the chance to show up before the null
            // check below.
            w.Tick(100);

            Assert.False(TransporterPlugin.Enabled.Value);
            Assert.Contains("CommandHotkey = V", File.ReadAllText(w.ConfigFile));
            Assert.False(File.Exists(w.SettingsFile));
            // Nothing is listening, so the request fails outright rather than returning a status.
            Assert.Throws<WebException>(() => Http("GET", "/"));
            Assert.Null(w.BuildPiece);
        }

        [Fact]
        public void SettingsFileLoadsRoundTripsAndResetsWhenUnreadable()
        {
            // The file is written before Start so the plugin reads it at load. Only two keys are
            // set, so the rest must fall back to defaults (DriverScale 0.44).
            string file = Path.Combine(Root, "BepInEx", "plugins", "Transporter", "transporter_config.json");
            Directory.CreateDirectory(Path.GetDirectoryName(file));
            File.WriteAllText(file, "{ \"WagonScale\": 9.5, \"MaxFuel\": 80 }");
            HostWorld w = Start();

            Assert.Equal(9.5f, TransporterConfig.Data.WagonScale);
            Assert.Equal(80f, TransporterConfig.Data.MaxFuel);
            Assert.Equal(0.44f, TransporterConfig.Data.DriverScale);
            TransporterConfig.Data.SpeechInterval = 33f;
            // Save followed by Load must give back every value unchanged, not only the one edited.
            string before = JsonConvert.SerializeObject(TransporterConfig.Data);
            TransporterConfig.Save();
            TransporterConfig.Load();
            Assert.Equal(before, JsonConvert.SerializeObject(TransporterConfig.Data));
            Assert.Equal(33.0, (double)JObject.Parse(File.ReadAllText(file))["SpeechInterval"]);

            // The first host is disposed so that the second Start loads the plugin afresh.
            w.Dispose();
            File.WriteAllText(file, "{ this is not json");
            // An unparsable file gives the defaults and is overwritten with them, so
            // SpeechInterval is back to 75.
            Start();
            Assert.Equal(7.5f, TransporterConfig.Data.WagonScale);
            Assert.Equal(75.0, (double)JObject.Parse(File.ReadAllText(file))["SpeechInterval"]);
        }

        [Fact]
        public void PanelServesPageAndStateAppliesSettingsAndRefusesBadRequests()
        {
            HostWorld w;
            TransporterVehicle wagon = StartWithWagon(out w);

            var page = Http("GET", "/");
            Assert.Equal(200, page.Item1);
            Assert.Contains("status-badge", page.Item2);
            // A button's own "command" property (Chromium's invoker commands) would shadow the page's command().
            Assert.DoesNotContain("onclick=\"command(", page.Item2);
            var state = Http("GET", "/state");
            Assert.Equal(200, state.Item1);
            // Names the script reads as data.X are looked up at the top level of /state, and those
            // read as live.X under "live".
            JObject json = JObject.Parse(state.Item2);
            // Every name the page's script reads from /state is there.
            foreach (Match m in Regex.Matches(page.Item2, @"\b(data|live)\.(\w+)"))
                Assert.True((m.Groups[1].Value == "data" ? json : json["live"])[m.Groups[2].Value] != null, m.Value + " missing from /state");
            Assert.True((bool)json["live"]["hasWagon"]);
            Assert.Equal(25.0, (double)json["live"]["fuel"]);
            // Worked: 25 units at the default 12 seconds per unit is 300 s, shown as "5m 0s left".
            Assert.Equal("5m 0s left", (string)json["live"]["fuelTimeLeft"]);

            JObject config = (JObject)json["config"];
            config["WagonScale"] = 9.0;
            config["LightMode"] = "Always";
            // A request from another origin is refused with 403 and changes nothing, as the
            // unchanged scale shows.
            Assert.Equal(403, Http("POST", "/apply", config.ToString(), Foreign).Item1);
            Assert.Equal(7.5f, TransporterConfig.Data.WagonScale);
            Assert.Equal(200, Http("POST", "/apply", config.ToString(), "http://127.0.0.1:8791").Item1);
            Assert.Equal(9.0, (double)JObject.Parse(File.ReadAllText(w.SettingsFile))["WagonScale"]);
            Assert.Equal("Always", TransporterPlugin.LightMode.Value);
            // The new scale reaches the model on the next tick, not when /apply answers.
            w.Tick();
            Assert.Equal(9f, wagon.transform.Find("Transporter_WagonModel").localScale.x, 3);

            // The wrong method on a known path gives 405, and an unknown path gives 404.
            Assert.Equal(405, Http("GET", "/apply").Item1);
            Assert.Equal(404, Http("GET", "/missing").Item1);
        }

        [Fact]
        public void PanelCommandsRefuelRepairSpeakToggleFollowAndResetDefaults()
        {
            HostWorld w;
            TransporterVehicle wagon = StartWithWagon(out w);

            // Refuel is refused from another origin the same way /apply is. When let through, it
            // fills the tank to 50.
            wagon.CurrentFuel = 5f;
            Assert.Equal(403, Command("refuel", Foreign));
            Assert.Equal(5f, wagon.CurrentFuel);
            Assert.Equal(200, Command("refuel"));
            Assert.Equal(50f, wagon.CurrentFuel);

            // Health is kept in the ZDO key "health", and repair raises it to 2500.
            wagon.GetComponent<ZNetView>().GetZDO().Set("health", 1000f);
            Assert.Equal(1000f, wagon.Health, 1);
            Command("repair");
            Assert.Equal(2500f, wagon.Health, 1);

            Command("speak");
            Assert.Single(Chat.NpcTexts);

            Command("toggle_follow");
            Assert.True(wagon.IsFollowing());
            Command("toggle_follow");
            Assert.False(wagon.IsFollowing());
            // With an empty tank, the follow toggle stays off and shows "Cannot drive" instead.
            wagon.CurrentFuel = 0f;
            Command("toggle_follow");
            Assert.False(wagon.IsFollowing());
            Assert.True(HasMessage("Cannot drive"));

            // A settings field and the light mode are both changed, so the reset is checked
            // against both stores.
            TransporterConfig.Data.WagonScale = 12f;
            TransporterConfig.ApplyLightMode("Off");
            Command("reset_defaults");
            Assert.Equal(7.5, (double)JObject.Parse(File.ReadAllText(w.SettingsFile))["WagonScale"]);
            Assert.Equal("Auto", TransporterPlugin.LightMode.Value);
            w.Tick();
            Assert.Equal(7.5f, wagon.transform.Find("Transporter_WagonModel").localScale.x, 3);
        }

        [Fact]
        public void ResetDefaultsBringsBackTheDrivingAndFuelSettingsThatApplyWrites()
        {
            HostWorld w = Start();
            JObject config = (JObject)JObject.Parse(Http("GET", "/state").Item2)["config"];
            string[] names = { "FollowSpeed", "SprintSpeed", "TurnSpeed", "StopDistance", "SecondsPerFuelUnit" };
            foreach (string name in names) config[name] = 3.0;
            Assert.Equal(200, Http("POST", "/apply", config.ToString(), "http://127.0.0.1:8791").Item1);
            // This proves /apply took the values, so the reset below has something to undo.
            Assert.Equal(3f, TransporterConfig.Data.SecondsPerFuelUnit);

            Assert.Equal(200, Command("reset_defaults"));
            JObject saved = JObject.Parse(File.ReadAllText(w.SettingsFile));
            JObject defaults = JObject.FromObject(new TransporterSettingsData());
            foreach (string name in names)
                Assert.Equal((double)defaults[name], (double)saved[name]);
        }

        [Fact]
        public void LoadGlbBuildsThePlaceholderModelsAndRejectsBadFiles()
        {
            // The host is only constructed, not started, so the loader has to work with no plugin
            // loaded.
            HostWorld w = new HostWorld(Root);
            GameObject wagon = TransporterGlb.LoadGlb(Path.Combine(w.PluginDir, "wagon.glb"));
            Assert.NotNull(wagon);
            Transform body = Find(wagon.transform, "Wagon");
            foreach (string part in new[] { "body", "chair", "tripo_part_27", "wheel1", "wheel5", "wheel8" })
                Assert.Same(body, Find(wagon.transform, part).parent);
            Transform wheel1 = Find(wagon.transform, "wheel1");
            Assert.True(wheel1.localPosition.z > 0.3f, "wheel1 is at the front");
            Mesh mesh = Find(wagon.transform, "body").GetComponent<MeshFilter>().sharedMesh;
            Assert.True(mesh.vertices.Length > 0);
            Material material = Find(wagon.transform, "body").GetComponent<MeshRenderer>().sharedMaterial;
            // Shaders under Hidden/ are Unity's internal ones, so the material must not end up on
            // one.
            Assert.False(material.shader.name.StartsWith("Hidden/"));
            // Every call builds a new object, so the caller owns what it gets.
            Assert.NotSame(wagon, TransporterGlb.LoadGlb(Path.Combine(w.PluginDir, "wagon.glb")));

            GameObject driver = TransporterGlb.LoadGlb(Path.Combine(w.PluginDir, "the_driver.glb"));
            SkinnedMeshRenderer skin = driver.GetComponentInChildren<SkinnedMeshRenderer>(true);
            Assert.Equal(13, skin.bones.Length);
            Assert.Equal("neck_01", Find(driver.transform, "head").parent.name);
            Assert.Contains(Find(driver.transform, "pelvis"), skin.bones);
            Assert.Equal(skin.sharedMesh.vertices.Length, skin.sharedMesh.boneWeights.Length);
            Assert.Equal(13, skin.sharedMesh.bindposes.Length);

            // A file that starts with "glTF" but is not a GLB, one cut to 200 bytes, and a missing
            // file all give null rather than throwing.
            string bad = Path.Combine(Root, "bad.glb");
            File.WriteAllText(bad, "glTF but not really");
            Assert.Null(TransporterGlb.LoadGlb(bad));
            File.WriteAllBytes(bad, File.ReadAllBytes(Path.Combine(w.PluginDir, "wagon.glb")).Take(200).ToArray());
            Assert.Null(TransporterGlb.LoadGlb(bad));
            Assert.Null(TransporterGlb.LoadGlb(Path.Combine(Root, "missing.glb")));
        }
    }
}
