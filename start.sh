#!/usr/bin/env bash
# Starts the program under Mono, with what it needs from stubs/.
set -euo pipefail
cd "$(dirname "$0")"
export MONO_IOMAP=all
program=005_NiceBluePC/bin/Debug/net48/NiceOBoxDesktop.exe
box=stubs/OBox/bin/Debug/net48/OBox.exe
dotnet build 005_NiceBluePC/NiceOBoxDesktop.csproj -c Debug -nologo -v q > /dev/null
dotnet build stubs/OBox/OBox.csproj -c Debug -nologo -v q > /dev/null

# The O-Box stand-in listens on the TCP port of the connection settings the program reads (its own copy of
# 005_NiceBluePC/config.xml, a UTF-16 file).
config="$(dirname "$program")/config.xml"
[ -f "$config" ] || config=005_NiceBluePC/config.xml
port="$(iconv -f UTF-16 -t UTF-8 "$config" | tr -d '\r\n' | sed -n 's:.*<TcpIp>.*<Port>\([0-9]*\)</Port>.*</TcpIp>.*:\1:p')"
if [ -z "$port" ]; then
  echo "No TcpIp port in $config." >&2
  exit 1
fi

mono "$box" "$port" ${OBOX_ARGS:-} > /dev/null &
box_pid=$!
trap 'kill "$box_pid" 2>/dev/null || true' EXIT

mono "$program"
