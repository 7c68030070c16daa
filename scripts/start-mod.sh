#!/usr/bin/env bash
# Builds the Transporter mod with its example host (examples/TransporterHost) and runs the host with mono: it lays out
# a plugin folder under .data/transporter-host (or the folder given as the first argument), loads the plugin, places
# the wagon, and keeps the web panel on http://127.0.0.1:8791/ until Ctrl+C or SIGTERM. Type "help" for its commands.
set -euo pipefail

ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
cd "$ROOT"
dotnet build examples/TransporterHost/TransporterHost.csproj -nologo -v quiet
exec mono examples/TransporterHost/bin/Debug/net48/TransporterHost.exe "${1:-$ROOT/.data/transporter-host}"
