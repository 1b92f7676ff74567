#!/usr/bin/env bash
# Starts the smart plug stand-in and the app in the example host; the data folder (HOME) is kept between runs.
set -e
cd "$(dirname "$0")/.."
dotnet build -v q -nologo example/ElraLin.Host >/dev/null
dotnet build -v q -nologo stubs/SmartPlug >/dev/null
# The plug runs until its standard input, held open by this script, closes.
exec 3>&1
coproc PLUG { exec dotnet stubs/SmartPlug/bin/Debug/net10.0/SmartPlug.dll --ssdp-port 19001 --http-port 19002 >&3 2>&3; }
mkdir -p "${ELRALIN_DATA:-.data}"
HOME="$(cd "${ELRALIN_DATA:-.data}" && pwd)" UPNP_SSDP_ADDRESS=127.0.0.1:19001 dotnet example/ElraLin.Host/bin/Debug/net10.0/ElraLin.Host.dll "$@"
