#!/usr/bin/env bash
# Builds the example host and starts it: bash example/run.sh pat8xx [--service] [--lang XX] FILE... | pat10 [--lang XX] [MODEL]
set -euo pipefail
here="$(cd "$(dirname "$0")" && pwd)"
dotnet build "$here/PATExample.csproj" -nologo -v q >/dev/null
exe="$here/bin/Debug/net48/PATExample.exe"
if [ -n "${DISPLAY:-}" ]; then mono "$exe" "$@"; else xvfb-run -a mono "$exe" "$@"; fi
