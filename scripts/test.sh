#!/usr/bin/env bash
# Builds every project and runs every test:
#
#   bash scripts/test.sh
#
# 1. dotnet build of each project there is among src/Transporter/TRANSPORTER.csproj,
#    src/Mod/Transporter.csproj, examples/*/*.csproj and tests/*/*.csproj;
# 2. scripts/services.sh (MariaDB and the SQL Server stand-in), when that script is there, and
#    the sign-in stand-in (stubs/Kerberos/realm.sh: a Kerberos ticket for Integrated Security);
# 3. each test project: a net4x one runs under Mono with xunit's console runner
#    (xunit.runner.console 2.9.3, restored by the test project), on a display (xvfb-run where
#    $DISPLAY is unset), with the program's run folder laid out as scripts/start-transporter.sh
#    does (C:\TRANSPORTREPORTS\SETTING.ini, MONO_IOMAP=all, LANG=en_IN.UTF-8 when unset or C);
#    the runner makes the test assembly's folder the current one, so the layout goes there;
#    a net5+ one runs with `dotnet test`.
# The last line is "N passed, N failed"; the exit status is non-zero when anything failed
# (a build, a test, or a runner that gave no result).
set -uo pipefail

ROOT=$(cd "$(dirname "${BASH_SOURCE[0]}")/.." && pwd)
cd "$ROOT"
CONFIGURATION=${CONFIGURATION:-Debug}
NUGET=${NUGET_PACKAGES:-$HOME/.nuget/packages}
XUNIT_CONSOLE="$NUGET/xunit.runner.console/2.9.3/tools/net452/xunit.console.exe"
RESULTS="$ROOT/.data/test-results"
TEST_TIMEOUT=${TEST_TIMEOUT:-1800}

passed=0
failed=0
problems=()

note_problem() {
  echo "test.sh: $1" >&2
  problems+=("$1")
}

# 1. Build.
projects=()
for p in src/Transporter/TRANSPORTER.csproj src/Mod/Transporter.csproj examples/*/*.csproj tests/*/*.csproj; do
  [ -f "$p" ] && projects+=("$p")
done
for p in "${projects[@]}"; do
  echo "== build $p"
  if ! dotnet build "$p" -c "$CONFIGURATION" -nologo -v quiet -clp:ErrorsOnly; then
    note_problem "build failed: $p"
    failed=$((failed + 1))
  fi
done

# 2. Services.
if [ -f scripts/services.sh ]; then
  echo "== services"
  bash scripts/services.sh || echo "test.sh: scripts/services.sh failed; tests that need the database will fail" >&2
fi
# The sign-in stand-in: a Kerberos ticket for the tests' Integrated Security=SSPI connections.
. stubs/Kerberos/realm.sh || echo "test.sh: no Kerberos ticket (stubs/Kerberos/realm.sh); Integrated Security tests will fail" >&2

mkdir -p "$RESULTS"

lay_out_run_folder() { # C:\TRANSPORTREPORTS as Mono maps it with MONO_IOMAP=all (see scripts/start-transporter.sh)
  mkdir -p "$1/C:/TRANSPORTREPORTS"
  [ -e "$1/c:" ] || ln -s "C:" "$1/c:"
  cp "$ROOT/src/Transporter/SETTING.ini" "$1/C:/TRANSPORTREPORTS/SETTING.ini"
}

attr() { # attr NAME FILE: the first NAME="..." value in FILE
  grep -o " $1=\"[0-9]*\"" "$2" | head -1 | grep -o '[0-9]\+'
}

run_xunit_mono() { # run_xunit_mono PROJECT TFM
  local proj=$1 tfm=$2 dll name xml rc
  dll=$(dotnet msbuild "$proj" -nologo -getProperty:TargetPath -p:Configuration="$CONFIGURATION" -p:TargetFramework="$tfm" 2>/dev/null | tail -1)
  name=$(basename "$proj" .csproj)
  xml="$RESULTS/$name.$tfm.xml"
  rm -f "$xml"
  if [ ! -f "$dll" ]; then
    note_problem "no test assembly for $proj ($tfm)"
    failed=$((failed + 1))
    return
  fi
  if [ ! -f "$XUNIT_CONSOLE" ]; then
    note_problem "xunit console runner missing: $XUNIT_CONSOLE (add xunit.runner.console 2.9.3 to the test project)"
    failed=$((failed + 1))
    return
  fi
  echo "== test $proj ($tfm, mono)"
  lay_out_run_folder "$(dirname "$dll")"
  local cmd=(mono "$XUNIT_CONSOLE" "$dll" -parallel none -xml "$xml")
  if [ -z "${DISPLAY:-}" ]; then
    cmd=(xvfb-run -a -s "-screen 0 1366x768x24" "${cmd[@]}")
  fi
  (
    cd "$(dirname "$dll")"
    case "${LANG:-}" in ""|C|C.*|POSIX) export LANG=en_IN.UTF-8 ;; esac
    export MONO_IOMAP=all
    timeout "$TEST_TIMEOUT" "${cmd[@]}"
  )
  rc=$?
  if [ ! -s "$xml" ] || [ -z "$(attr total "$xml")" ]; then
    note_problem "$proj ($tfm): the runner gave no result (exit $rc)"
    failed=$((failed + 1))
    return
  fi
  local t f s e
  t=$(attr total "$xml"); f=$(attr failed "$xml"); s=$(attr skipped "$xml"); e=$(attr errors "$xml")
  passed=$((passed + t - f - s))
  failed=$((failed + f + ${e:-0}))
  if [ "$rc" -ne 0 ] && [ "$f" -eq 0 ] && [ "${e:-0}" -eq 0 ]; then
    note_problem "$proj ($tfm): the runner exited $rc"
    failed=$((failed + 1))
  fi
}

run_dotnet_test() { # run_dotnet_test PROJECT TFM
  local proj=$1 tfm=$2 name dir trx rc
  name=$(basename "$proj" .csproj)
  dir="$RESULTS/$name.$tfm"
  rm -rf "$dir"
  echo "== test $proj ($tfm, dotnet test)"
  timeout "$TEST_TIMEOUT" dotnet test "$proj" -c "$CONFIGURATION" -f "$tfm" --no-build -nologo \
    --logger "trx;LogFileName=results.trx" --results-directory "$dir"
  rc=$?
  trx="$dir/results.trx"
  if [ ! -s "$trx" ] || ! grep -q "<Counters" "$trx"; then
    note_problem "$proj ($tfm): dotnet test gave no result (exit $rc)"
    failed=$((failed + 1))
    return
  fi
  local counters p f
  counters=$(grep -o "<Counters [^>]*>" "$trx" | head -1)
  p=$(echo "$counters" | grep -o ' passed="[0-9]*"' | grep -o '[0-9]\+')
  f=$(echo "$counters" | grep -o ' failed="[0-9]*"' | grep -o '[0-9]\+')
  passed=$((passed + ${p:-0}))
  failed=$((failed + ${f:-0}))
  if [ "$rc" -ne 0 ] && [ "${f:-0}" -eq 0 ]; then
    note_problem "$proj ($tfm): dotnet test exited $rc"
    failed=$((failed + 1))
  fi
}

# 3. Tests.
for proj in tests/*/*.csproj; do
  [ -f "$proj" ] || continue
  tfms=$(grep -o '<TargetFrameworks\?>[^<]*' "$proj" | head -1 | sed 's/<[^>]*>//' | tr ';' ' ')
  for tfm in $tfms; do
    case "$tfm" in
      net4*) run_xunit_mono "$proj" "$tfm" ;;
      *) run_dotnet_test "$proj" "$tfm" ;;
    esac
  done
done

if [ "${#problems[@]}" -gt 0 ]; then
  echo "Problems:"
  for p in "${problems[@]}"; do echo "  - $p"; done
fi
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ] && [ "$passed" -gt 0 ]
