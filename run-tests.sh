#!/usr/bin/env bash
# Builds every part and runs every test project under tests/ with Mono, each under its own Xvfb.
set -u
cd "$(dirname "$0")"
dotnet build CymeTec.slnx -nologo -v q -clp:ErrorsOnly || exit 1
runner=$(ls "${NUGET_PACKAGES:-$HOME/.nuget/packages}"/xunit.runner.console/2.9.3/tools/net472/xunit.console.exe) || exit 1
export MONO_IOMAP=all
passed=0 failed=0
for dll in tests/*/bin/Debug/net48/*.Tests.dll; do
  log=$(mktemp)
  # A run that ends with no summary died in Mono or libgdiplus (a native crash seen now and then
  # with many GUI threads): it is run once more, and counts as failed if that ends the same way.
  for attempt in 1 2; do
    # Each project runs a fresh copy of the runner: the program under test keeps its .config beside
    # its executable, which in a test is the runner.
    (cd "$(dirname "$dll")" && rm -rf runner && cp -r "$(dirname "$runner")" runner &&
      timeout 1200 xvfb-run -a mono runner/xunit.console.exe "$(basename "$dll")" -noshadow -nologo -parallel none) 2>&1 | tee "$log"
    total=$(grep -o 'Total: [0-9]*' "$log" | tail -1 | grep -o '[0-9]*')
    [ -n "$total" ] && break
    echo "$dll: the test run ended with no summary; running it once more"
  done
  bad=$(grep -o 'Failed: [0-9]*' "$log" | tail -1 | grep -o '[0-9]*')
  errors=$(grep -o 'Errors: [0-9]*' "$log" | tail -1 | grep -o '[0-9]*')
  if [ -z "$total" ]; then failed=$((failed + 1)); continue; fi
  passed=$((passed + total - ${bad:-0})); failed=$((failed + ${bad:-0} + ${errors:-0}))
  rm -f "$log"
done
echo "$passed passed, $failed failed"
[ "$failed" -eq 0 ]
