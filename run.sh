#!/usr/bin/env bash
# Starts the game server stand-in and the game; the game takes its commands from standard input.
set -e
cd "$(dirname "$0")"
dotnet build Game.slnx -v q --nologo >&2
port=${GAME_SERVER_PORT:-8765}
mkdir -p "${GAME_DATA_DIR:-data}"
dotnet stubs/Server/bin/Debug/net10.0/Server.dll --port "$port" --version "${GAME_VERSION:-100}" --data "${GAME_DATA_DIR:-data}/server.json" >&2 &
server=$!
trap 'kill $server 2>/dev/null' EXIT
sleep 1
GAME_SERVER_URL="http://127.0.0.1:$port/gameapi/" dotnet host/bin/Debug/net10.0/Host.dll
