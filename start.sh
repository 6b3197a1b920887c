#!/usr/bin/env bash
# Starts the program: the printer, the AgentServer in the background on the client's port
# (CustomConfig.ServerPort, 2567), then the client. Build first with: dotnet build Enterprise.sln
set -e
cd "$(dirname "$0")"
export MONO_IOMAP=all
bin=Client/bin/Debug/net48
mkdir -p "$bin/Data"
bash stubs/printer.sh || echo "printer not started"
mono stubs/AgentServer/bin/Debug/net48/AgentServer.exe 2567 "$bin/Data/Main.db" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
mono "$bin/Client.exe" "$@"
