#!/usr/bin/env bash
# Starts the controllers' stand-in (S7 on 102, OPC on 4840), the update file on 127.0.0.1:8090 and the program.
set -e
cd "$(dirname "$0")/.."
dotnet build src/MainForm.csproj -v q -nologo
dotnet build stubs/LineSim/LineSim.csproj -v q -nologo
mono stubs/LineSim/bin/Debug/net48/LineSim.exe &
SIM=$!
python3 -m http.server 8090 --bind 127.0.0.1 -d stubs/update >/dev/null 2>&1 &
WEB=$!
trap 'kill $SIM $WEB' EXIT
mono src/bin/Debug/net48/Com.Welrivex.MainForm.exe
