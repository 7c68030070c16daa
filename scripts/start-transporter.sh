#!/usr/bin/env bash
# Starts TRANSPORTER (the transport office program) under Mono, on the display in $DISPLAY or,
# where there is none, under xvfb-run.
#
#   bash scripts/start-transporter.sh
#
# It builds src/Transporter/TRANSPORTER.csproj (TRANSPORTER_NO_BUILD=1 skips that), starts the
# local services (scripts/services.sh: MariaDB and the SQL Server stand-in) when that script is
# there, sources the sign-in stand-in (stubs/Kerberos/realm.sh), lays out the program's run folder
# and runs the program from it.
#
# First run: TRANSPORTER_FIRSTRUN=1 leaves the company database to REGISTEREDORGANIZATION (see
# scripts/services.sh); the next plain start adds the business schema beside what it created.
#
# The program reads C:\TRANSPORTREPORTS\SETTING.ini and C:\TRANSPORTREPORTS\*.rpt. Under Mono
# with MONO_IOMAP=all those paths turn their backslashes into slashes and stay relative to the
# current folder, so they land in <run folder>/C:/TRANSPORTREPORTS/ (GENERATEBILL writes
# "c:\..." in lower case, hence the c: link). The run folder is .data/run
# (TRANSPORTER_RUN_DIR overrides it).
#
# Other settings (environment): TRANSPORTER_CONFIGURATION (Debug), and LANG: the program's dates
# are written and read back as dd/MM/yyyy, so an unset or C/POSIX LANG becomes en_IN.UTF-8.
set -euo pipefail

ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
CONFIGURATION=${TRANSPORTER_CONFIGURATION:-Debug}
PROJECT="$ROOT/src/Transporter/TRANSPORTER.csproj"
EXE="$ROOT/src/Transporter/bin/$CONFIGURATION/net48/TRANSPORTER.exe"
RUN_DIR=${TRANSPORTER_RUN_DIR:-$ROOT/.data/run}

if [ "${TRANSPORTER_NO_BUILD:-0}" != 1 ] || [ ! -f "$EXE" ]; then
  dotnet build "$PROJECT" -c "$CONFIGURATION" -nologo -v quiet -clp:NoSummary
fi

if [ -f "$ROOT/scripts/services.sh" ]; then
  bash "$ROOT/scripts/services.sh" || echo "start-transporter: scripts/services.sh failed; the screens will show database errors" >&2
fi
# The sign-in stand-in (stubs/Kerberos): a Kerberos ticket for the Integrated Security=SSPI
# connections of REGISTEREDORGANIZATION.
. "$ROOT/stubs/Kerberos/realm.sh" || echo "start-transporter: no Kerberos ticket (stubs/Kerberos/realm.sh); REGISTEREDORGANIZATION cannot sign in" >&2

# C:\TRANSPORTREPORTS as Mono sees it from the run folder.
mkdir -p "$RUN_DIR/C:/TRANSPORTREPORTS"
[ -e "$RUN_DIR/c:" ] || ln -s "C:" "$RUN_DIR/c:"
# The shipped settings go in once; later edits in the run folder are kept.
[ -f "$RUN_DIR/C:/TRANSPORTREPORTS/SETTING.ini" ] || cp "$ROOT/src/Transporter/SETTING.ini" "$RUN_DIR/C:/TRANSPORTREPORTS/SETTING.ini"

case "${LANG:-}" in
  ""|C|C.*|POSIX) export LANG=en_IN.UTF-8 ;;
esac
export MONO_IOMAP=all

cd "$RUN_DIR"
if [ -n "${DISPLAY:-}" ]; then
  exec mono "$EXE" "$@"
else
  exec xvfb-run -a -s "-screen 0 1366x768x24" mono "$EXE" "$@"
fi
