/*
 * Supplies one self-contained HTML page, with inline CSS and JavaScript, that works as a browser
 * control deck for the Transporter wagon. The page script polls GET /state once a second. It shows
 * the live telemetry and copies each config entry into the control whose id matches the key.
 * Changing a slider or the lamp select edits the page's config copy, then POSTs the whole copy as
 * JSON to /apply after 100 ms with no further changes. Buttons POST an action name to /command and
 * then poll again at once.
 */
using System;

namespace Transporter
{
    /// <summary>
    /// Holds no state. The page exists only as the value of Html, so callers read it straight from
    /// the type without creating an instance.
    /// </summary>
    public static class TransporterWebPage
    {
        /// <summary>
        /// The page needs three routes from whatever serves it. GET /state returns JSON with a live
        /// object (hasWagon, isFollowing, speed, distance, cargoSlots, cargoWeight, health,
        /// maxHealth, fuel, maxFuel, fuelTimeLeft) and a config object. Config keys must equal
        /// element ids such as WagonScale or LightMode, and keys with no matching element are
        /// ignored. POST /apply takes the config object as JSON. POST /command takes an action
        /// query value of refuel, toggle_follow, speak, repair or reset_defaults.
        /// </summary>
        public static string Html
        {
            // Nothing is cached. Each read rebuilds the string by concatenation, so
            // WebNav.Html("transporter") is called again on every access, and its result is placed
            // right after the opening body tag, where the nav.top CSS rules style it.
            get
            {
                // This is a verbatim literal, so each doubled quote becomes one quote in the
                // output; a new single double quote would end the string early. While a debounce
                // timer is pending (syncTimeout not null), fetchState leaves g_config alone, so an
                // unsent edit survives a poll; the focused control is also never overwritten.
                // Sliders store numbers through parseFloat, while the select stores its string
                // value. The fuel bar width is the rounded ratio clamped to 0..100: fuel 12.5 of
                // 50 gives 25%. Buttons can call window.command because top-level function
                // declarations in a classic script become window properties.
                return @"<!DOCTYPE html>
<html lang=""en"">
<head>
<meta charset=""utf-8"">
<meta name=""viewport"" content=""width=device-width, initial-scale=1.0"">
<title>The Transporter — Control & Customization Deck</title>
<style>
nav.top{position:sticky;top:0;z-index:20;font-family:Segoe UI,Arial,sans-serif;background:#0d1219;border-bottom:1px solid #2b3b4c;padding:6px 14px;display:flex;align-items:center;gap:6px;flex-wrap:wrap}
nav.top .brand{color:#7f8fa0;font-size:11px;text-transform:uppercase;letter-spacing:.6px;margin-right:8px}
nav.top a{color:#9fc3dd;text-decoration:none;font-size:13px;padding:4px 9px;border-radius:5px}
nav.top a:hover{background:#1a2530}
nav.top a.here{background:#3a2b4c;border:1px solid #55406b;color:#efe0ff}

:root {
  --bg-primary: #0e1117;
  --bg-card: #161b22;
  --bg-card-hover: #1f242c;
  --border-color: #30363d;
  --accent-gold: #f1b34a;
  --accent-cyan: #38bdf8;
  --accent-green: #4ade80;
  --accent-red: #f87171;
  --text-main: #f0f6fc;
  --text-muted: #8b949e;
}
* { box-sizing: border-box; margin: 0; padding: 0; }
body {
  background-color: var(--bg-primary);
  color: var(--text-main);
  font-family: -apple-system, BlinkMacSystemFont, 'Segoe UI', Roboto, Helvetica, Arial, sans-serif;
  line-height: 1.5;
  padding: 0;
}
.page-container {
  padding: 20px;
  max-width: 1200px;
  margin: 0 auto;
}
header {
  display: flex;
  justify-content: space-between;
  align-items: center;
  padding-bottom: 16px;
  border-bottom: 1px solid var(--border-color);
  margin-bottom: 24px;
}
.header-title h1 {
  font-size: 24px;
  color: var(--accent-gold);
  display: flex;
  align-items: center;
  gap: 10px;
}
.header-title p {
  color: var(--text-muted);
  font-size: 14px;
}
.badge {
  padding: 4px 10px;
  border-radius: 9999px;
  font-size: 12px;
  font-weight: 600;
  text-transform: uppercase;
}
.badge-online { background: rgba(74, 222, 128, 0.15); color: var(--accent-green); border: 1px solid var(--accent-green); }
.badge-offline { background: rgba(248, 113, 113, 0.15); color: var(--accent-red); border: 1px solid var(--accent-red); }

.grid {
  display: grid;
  grid-template-columns: repeat(auto-fit, minmax(360px, 1fr));
  gap: 20px;
}
.card {
  background: var(--bg-card);
  border: 1px solid var(--border-color);
  border-radius: 8px;
  padding: 18px;
}
.card h2 {
  font-size: 17px;
  color: var(--accent-cyan);
  margin-bottom: 14px;
  display: flex;
  align-items: center;
  gap: 8px;
  border-bottom: 1px solid rgba(48, 54, 61, 0.6);
  padding-bottom: 8px;
}
.form-group {
  margin-bottom: 14px;
}
.form-label {
  display: flex;
  justify-content: space-between;
  font-size: 13px;
  font-weight: 500;
  margin-bottom: 5px;
  color: var(--text-main);
}
.form-label span.val {
  color: var(--accent-gold);
  font-family: monospace;
  font-size: 13px;
}
input[type=""range""] {
  width: 100%;
  height: 6px;
  border-radius: 3px;
  background: #21262d;
  outline: none;
  -webkit-appearance: none;
}
input[type=""range""]::-webkit-slider-thumb {
  -webkit-appearance: none;
  width: 16px;
  height: 16px;
  border-radius: 50%;
  background: var(--accent-gold);
  cursor: pointer;
}
select {
  width: 100%;
  background: #0e1117;
  color: var(--text-main);
  border: 1px solid var(--border-color);
  border-radius: 6px;
  padding: 8px 10px;
  font-size: 14px;
}
.stat-row {
  display: flex;
  justify-content: space-between;
  padding: 8px 0;
  border-bottom: 1px dashed rgba(48, 54, 61, 0.5);
  font-size: 13px;
}
.stat-label { color: var(--text-muted); }
.stat-val { font-weight: 600; color: var(--text-main); }

.btn-group {
  display: flex;
  gap: 10px;
  margin-top: 15px;
}
button {
  background: var(--bg-card-hover);
  color: var(--text-main);
  border: 1px solid var(--border-color);
  padding: 8px 14px;
  border-radius: 6px;
  font-size: 13px;
  font-weight: 600;
  cursor: pointer;
  transition: all 0.15s ease;
}
button:hover {
  background: #30363d;
  border-color: var(--accent-cyan);
}
button.primary {
  background: #b45309;
  border-color: var(--accent-gold);
  color: #fff;
}
button.primary:hover {
  background: var(--accent-gold);
  color: #000;
}
button.success {
  background: #15803d;
  border-color: var(--accent-green);
}
button.success:hover {
  background: var(--accent-green);
  color: #000;
}
.fuel-meter-container {
  background: #21262d;
  border-radius: 6px;
  height: 20px;
  width: 100%;
  overflow: hidden;
  margin: 10px 0;
  position: relative;
  border: 1px solid var(--border-color);
}
.fuel-meter-bar {
  background: linear-gradient(90deg, #ea580c, #f1b34a);
  height: 100%;
  width: 0%;
  transition: width 0.3s ease;
}
.fuel-meter-text {
  position: absolute;
  top: 0; left: 0; right: 0; bottom: 0;
  display: flex;
  align-items: center;
  justify-content: center;
  font-size: 11px;
  font-weight: bold;
  color: #fff;
  text-shadow: 0 1px 2px #000;
}
</style>
</head>
<body>
" + MelvoVia.Web.WebNav.Html("transporter") + @"
<div class=""page-container"">

<header>
  <div class=""header-title"">
    <h1>🚚 The Transporter <span style=""font-size:14px; color:var(--text-muted);"">Live Control Deck</span></h1>
    <p>Tune scaling, driver seating posture, fuel consumption, and driving mechanics in real time.</p>
  </div>
  <div id=""status-badge"" class=""badge badge-offline"">Searching for Wagon...</div>
</header>

<div class=""grid"">

  <!-- 1. LIVE TELEMETRY & FUEL GAUGE -->
  <div class=""card"">
    <h2>⚡ Steam Boiler & Live Status</h2>
    <div class=""stat-row"">
      <span class=""stat-label"">Operation State</span>
      <span id=""stat-state"" class=""stat-val"">Parked</span>
    </div>
    <div class=""stat-row"">
      <span class=""stat-label"">Current Speed</span>
      <span id=""stat-speed"" class=""stat-val"">0.0 m/s</span>
    </div>
    <div class=""stat-row"">
      <span class=""stat-label"">Distance to Master</span>
      <span id=""stat-distance"" class=""stat-val"">--</span>
    </div>
    <div class=""stat-row"">
      <span class=""stat-label"">Cargo Storage</span>
      <span id=""stat-cargo"" class=""stat-val"">0 / 32 Slots (0 kg)</span>
    </div>
    <div class=""stat-row"">
      <span class=""stat-label"">Hull Health</span>
      <span id=""stat-health"" class=""stat-val"">2500 / 2500 HP</span>
    </div>

    <div style=""margin-top: 15px;"">
      <div class=""form-label"">
        <span>Boiler Fuel Reserve</span>
        <span id=""fuel-val"" class=""val"">0 / 50</span>
      </div>
      <div class=""fuel-meter-container"">
        <div id=""fuel-bar"" class=""fuel-meter-bar""></div>
        <div id=""fuel-text"" class=""fuel-meter-text"">0%</div>
      </div>
    </div>

    <div class=""btn-group"">
      <button class=""success"" onclick=""window.command('refuel')"">⚡ Refuel 100%</button>
      <button class=""primary"" onclick=""window.command('toggle_follow')"">🔄 Toggle Follow / Stay</button>
    </div>
    <div class=""btn-group"" style=""margin-top: 8px;"">
      <button onclick=""window.command('speak')"">💬 Speak Line</button>
      <button onclick=""window.command('repair')"">🔨 Repair Hull</button>
    </div>
  </div>

  <!-- 2. SCALING & POSITIONING -->
  <div class=""card"">
    <h2>📐 Vehicle & Driver Scale</h2>
    
    <div class=""form-group"">
      <div class=""form-label"">
        <span>Wagon Scale</span>
        <span id=""val-WagonScale"" class=""val"">7.5</span>
      </div>
      <input type=""range"" id=""WagonScale"" min=""1.0"" max=""15.0"" step=""0.1"" oninput=""syncVal('WagonScale')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Driver Scale</span>
        <span id=""val-DriverScale"" class=""val"">0.44</span>
      </div>
      <input type=""range"" id=""DriverScale"" min=""0.05"" max=""0.50"" step=""0.01"" oninput=""syncVal('DriverScale')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Driver Offset X (Left / Right)</span>
        <span id=""val-DriverOffsetX"" class=""val"">0.00</span>
      </div>
      <input type=""range"" id=""DriverOffsetX"" min=""-1.0"" max=""1.0"" step=""0.01"" oninput=""syncVal('DriverOffsetX')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Driver Offset Y (Seat Height)</span>
        <span id=""val-DriverOffsetY"" class=""val"">-0.16</span>
      </div>
      <input type=""range"" id=""DriverOffsetY"" min=""-0.50"" max=""0.50"" step=""0.01"" oninput=""syncVal('DriverOffsetY')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Driver Offset Z (Forward / Back)</span>
        <span id=""val-DriverOffsetZ"" class=""val"">0.01</span>
      </div>
      <input type=""range"" id=""DriverOffsetZ"" min=""-1.0"" max=""1.0"" step=""0.01"" oninput=""syncVal('DriverOffsetZ')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Driver Facing (Yaw)</span>
        <span id=""val-DriverRotY"" class=""val"">0°</span>
      </div>
      <input type=""range"" id=""DriverRotY"" min=""0"" max=""360"" step=""5"" oninput=""syncVal('DriverRotY')"">
    </div>
  </div>

  <!-- 3. DRIVER POSTURE & JOINTS -->
  <div class=""card"">
    <h2>🧘 Waist & Spine (3-Axis)</h2>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Waist Axis X (Pitch / Tilt)</span>
        <span id=""val-WaistRotX"" class=""val"">-32°</span>
      </div>
      <input type=""range"" id=""WaistRotX"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('WaistRotX')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Waist Axis Y (Yaw / Twist)</span>
        <span id=""val-WaistRotY"" class=""val"">-22°</span>
      </div>
      <input type=""range"" id=""WaistRotY"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('WaistRotY')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Waist Axis Z (Roll / Lean)</span>
        <span id=""val-WaistRotZ"" class=""val"">72°</span>
      </div>
      <input type=""range"" id=""WaistRotZ"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('WaistRotZ')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Spine / Chest Axis X (Arch / Slouch)</span>
        <span id=""val-SpineRotX"" class=""val"">0°</span>
      </div>
      <input type=""range"" id=""SpineRotX"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('SpineRotX')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Spine / Chest Axis Z (Side Tilt)</span>
        <span id=""val-SpineRotZ"" class=""val"">-81°</span>
      </div>
      <input type=""range"" id=""SpineRotZ"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('SpineRotZ')"">
    </div>
  </div>

  <!-- 4. LEGS & ARMS (3-AXIS) -->
  <div class=""card"">
    <h2>🦵 Legs & Arms (3-Axis)</h2>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Thighs Axis X (Forward / Back)</span>
        <span id=""val-ThighRotX"" class=""val"">-37°</span>
      </div>
      <input type=""range"" id=""ThighRotX"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('ThighRotX')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Thighs Axis Y (Twist / Splay)</span>
        <span id=""val-ThighRotY"" class=""val"">37°</span>
      </div>
      <input type=""range"" id=""ThighRotY"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('ThighRotY')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Thighs Axis Z (Side Swing / Spread)</span>
        <span id=""val-ThighRotZ"" class=""val"">3°</span>
      </div>
      <input type=""range"" id=""ThighRotZ"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('ThighRotZ')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Calves / Knees Axis X (Bend)</span>
        <span id=""val-CalfRotX"" class=""val"">18°</span>
      </div>
      <input type=""range"" id=""CalfRotX"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('CalfRotX')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Calves / Knees Axis Z (Swing)</span>
        <span id=""val-CalfRotZ"" class=""val"">16°</span>
      </div>
      <input type=""range"" id=""CalfRotZ"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('CalfRotZ')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Left Arm Axis X</span>
        <span id=""val-ArmLeftRotX"" class=""val"">-11°</span>
      </div>
      <input type=""range"" id=""ArmLeftRotX"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('ArmLeftRotX')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Left Arm Axis Z</span>
        <span id=""val-ArmLeftRotZ"" class=""val"">-48°</span>
      </div>
      <input type=""range"" id=""ArmLeftRotZ"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('ArmLeftRotZ')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Right Arm Axis X</span>
        <span id=""val-ArmRightRotX"" class=""val"">-4°</span>
      </div>
      <input type=""range"" id=""ArmRightRotX"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('ArmRightRotX')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Right Arm Axis Z</span>
        <span id=""val-ArmRightRotZ"" class=""val"">-87°</span>
      </div>
      <input type=""range"" id=""ArmRightRotZ"" min=""-180"" max=""180"" step=""1"" oninput=""syncVal('ArmRightRotZ')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Elbow Bend</span>
        <span id=""val-ElbowBend"" class=""val"">-69°</span>
      </div>
      <input type=""range"" id=""ElbowBend"" min=""-120"" max=""120"" step=""1"" oninput=""syncVal('ElbowBend')"">
    </div>
  </div>

  <!-- 5. FUEL & DRIVING MECHANICS & HUD -->
  <div class=""card"">
    <h2>⚙️ Fuel, Driving, Health & HUD</h2>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Max Vehicle Health (HP)</span>
        <span id=""val-MaxVehicleHealth"" class=""val"">2500</span>
      </div>
      <input type=""range"" id=""MaxVehicleHealth"" min=""500"" max=""50000"" step=""500"" oninput=""syncVal('MaxVehicleHealth')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Driver Speech Interval (seconds)</span>
        <span id=""val-SpeechInterval"" class=""val"">75s</span>
      </div>
      <input type=""range"" id=""SpeechInterval"" min=""15"" max=""300"" step=""5"" oninput=""syncVal('SpeechInterval')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>HUD Horizontal Position X (px from left)</span>
        <span id=""val-HudPositionX"" class=""val"">25</span>
      </div>
      <input type=""range"" id=""HudPositionX"" min=""0"" max=""2500"" step=""10"" oninput=""syncVal('HudPositionX')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>HUD Vertical Position Y (px from top)</span>
        <span id=""val-HudPositionY"" class=""val"">160</span>
      </div>
      <input type=""range"" id=""HudPositionY"" min=""0"" max=""1400"" step=""10"" oninput=""syncVal('HudPositionY')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Lamps (Alt+L cycles Auto / Off / Always)</span>
      </div>
      <select id=""LightMode"" onchange=""syncChoice('LightMode')"">
        <option value=""Auto"">Auto (on while fueled)</option>
        <option value=""Off"">Off</option>
        <option value=""Always"">Always on</option>
      </select>
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Follow Speed (m/s)</span>
        <span id=""val-FollowSpeed"" class=""val"">7.0</span>
      </div>
      <input type=""range"" id=""FollowSpeed"" min=""2.0"" max=""20.0"" step=""0.5"" oninput=""syncVal('FollowSpeed')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Sprint Catchup Speed (m/s)</span>
        <span id=""val-SprintSpeed"" class=""val"">11.0</span>
      </div>
      <input type=""range"" id=""SprintSpeed"" min=""4.0"" max=""30.0"" step=""0.5"" oninput=""syncVal('SprintSpeed')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Steering Turn Speed (deg/s)</span>
        <span id=""val-TurnSpeed"" class=""val"">120</span>
      </div>
      <input type=""range"" id=""TurnSpeed"" min=""30"" max=""300"" step=""5"" oninput=""syncVal('TurnSpeed')"">
    </div>

    <div class=""form-group"">
      <div class=""form-label"">
        <span>Drive Seconds per Fuel Unit</span>
        <span id=""val-SecondsPerFuelUnit"" class=""val"">12s</span>
      </div>
      <input type=""range"" id=""SecondsPerFuelUnit"" min=""3"" max=""60"" step=""1"" oninput=""syncVal('SecondsPerFuelUnit')"">
    </div>

    <div class=""btn-group"">
      <button class=""primary"" onclick=""applySettings()"">💾 Save & Apply Now</button>
      <button onclick=""resetDefaults()"">🔄 Reset Defaults</button>
    </div>
  </div>

</div>
</div>

<script>
let g_config = {};

async function fetchState() {
  try {
    const res = await fetch('/state');
    if (!res.ok) return;
    const data = await res.json();
    if (!syncTimeout) g_config = data.config;
    updateUI(data);
  } catch (e) {
    document.getElementById('status-badge').className = 'badge badge-offline';
    document.getElementById('status-badge').innerText = 'Game Disconnected';
  }
}

function updateUI(data) {
  const live = data.live;
  const badge = document.getElementById('status-badge');
  if (live.hasWagon) {
    badge.className = 'badge badge-online';
    badge.innerText = live.isFollowing ? 'Following Master' : 'Parked / Staying';
    document.getElementById('stat-state').innerText = live.isFollowing ? 'Following' : 'Parked';
    document.getElementById('stat-speed').innerText = live.speed.toFixed(1) + ' m/s';
    document.getElementById('stat-distance').innerText = live.distance.toFixed(1) + ' m';
    document.getElementById('stat-cargo').innerText = live.cargoSlots + ' / 32 Slots (' + Math.round(live.cargoWeight) + ' kg)';
    document.getElementById('stat-health').innerText = Math.round(live.health) + ' / ' + Math.round(live.maxHealth) + ' HP';
    
    const pct = Math.max(0, Math.min(100, Math.round((live.fuel / live.maxFuel) * 100)));
    document.getElementById('fuel-val').innerText = live.fuel.toFixed(0) + ' / ' + live.maxFuel.toFixed(0);
    document.getElementById('fuel-bar').style.width = pct + '%';
    document.getElementById('fuel-text').innerText = pct + '% (' + live.fuelTimeLeft + ')';
  } else {
    badge.className = 'badge badge-offline';
    badge.innerText = 'No Wagon Placed in World';
  }

  // Populate sliders once if not focused
  for (const [k, v] of Object.entries(data.config)) {
    const input = document.getElementById(k);
    if (input && document.activeElement !== input) {
      input.value = v;
      const span = document.getElementById('val-' + k);
      if (span) span.innerText = v;
    }
  }
}

function syncChoice(id) {
  const input = document.getElementById(id);
  if (!input) return;
  g_config[id] = input.value;
  sendLiveUpdate();
}

function syncVal(id) {
  const input = document.getElementById(id);
  const span = document.getElementById('val-' + id);
  if (input && span) {
    span.innerText = input.value;
    g_config[id] = parseFloat(input.value);
    sendLiveUpdate();
  }
}

let syncTimeout = null;
function sendLiveUpdate() {
  clearTimeout(syncTimeout);
  syncTimeout = setTimeout(() => {
    syncTimeout = null;
    applySettings();
  }, 100);
}

async function applySettings() {
  try {
    await fetch('/apply', {
      method: 'POST',
      headers: { 'Content-Type': 'application/json' },
      body: JSON.stringify(g_config)
    });
  } catch (e) { }
}

async function command(cmd) {
  try {
    await fetch('/command?action=' + cmd, { method: 'POST' });
    fetchState();
  } catch (e) { }
}

async function resetDefaults() {
  if (confirm('Reset all Transporter settings to factory defaults?')) {
    command('reset_defaults');
  }
}

setInterval(fetchState, 1000);
fetchState();
</script>
</body>
</html>";
            }
        }
    }
}
