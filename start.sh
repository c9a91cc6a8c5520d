#!/usr/bin/env bash
# Starts the program under Mono, with what it needs from stubs/.
set -euo pipefail
cd "$(dirname "$0")"
if [ ! -f 005_NiceBluePC/NiceOBoxDesktop.csproj ]; then
  echo "The program part (005_NiceBluePC) is not in the build yet: see README.md, 'What is left out'." >&2
  exit 1
fi
