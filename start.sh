#!/usr/bin/env bash
# Starts the console stand-in with the snap-in against site/, a copy of stubs/example-site made
# when site/ is missing. Under Xvfb when there is no display.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/CIMIO/Management/Client/Client.csproj -nologo -v q
[ -d site ] || cp -r stubs/example-site site
export CIMIO_SITE="$PWD/site/" CIMIOETC="$PWD/site/etc/" MONO_IOMAP=all
bin=src/CIMIO/Management/Client/bin/Debug
run=(); [ -n "${DISPLAY:-}" ] || run=(xvfb-run -a)
exec "${run[@]}" mono "$bin/Microsoft.ManagementConsole.exe" "$bin/BelneLia.CIMIO.Management.Client.dll"
