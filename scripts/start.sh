#!/usr/bin/env bash
# Builds, starts the web service stand-in (stubs/KonsultService, port 8085, data in
# run/konsult-data.json) and runs the program from the working folder run/, which holds C:/temp
# and a link c: -> C: for the Windows paths the program names (MONO_IOMAP=all maps backslashes
# when files are read and written).
set -euo pipefail
cd "$(dirname "$0")/.."
dotnet build KonsultApp.slnx -nologo -v q
# File and directory look-ups and Process.Start do not map backslashes: links named as the
# program names them lead there too.
mkdir -p "run/C:/temp"
[ -e "run/c:" ] || ln -s C: "run/c:"
for link in 'c:\temp' 'C:\temp'; do [ -e "run/$link" ] || ln -s C:/temp "run/$link"; done
[ -L 'run/C:\temp\temp.txt' ] || ln -s C:/temp/temp.txt 'run/C:\temp\temp.txt'
cd run
mono ../stubs/KonsultService/bin/Debug/net48/KonsultService.exe 8085 konsult-data.json &
service=$!
trap 'kill $service 2>/dev/null || true' EXIT
for i in $(seq 50); do (echo > /dev/tcp/127.0.0.1/8085) 2>/dev/null && break; sleep 0.2; done
app=(env MONO_IOMAP=all mono ../src/KonsultApp/bin/Debug/net48/KonsultApp.exe)
if [ -z "${DISPLAY:-}" ]; then app=(xvfb-run -a "${app[@]}"); fi
"${app[@]}"
