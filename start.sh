#!/usr/bin/env bash
# Starts the program from its build output (building it first on a clean clone), with the
# update-server stand-in from stubs/ answering the update check through http_proxy.
# Arguments go to the program: files and folders to list, -profile NAME, or -nogui for the console.
here=$(cd "$(dirname "$0")" && pwd)
exe="$here/ResizeMyPhotos/bin/Debug/ResizeMyPhotos.exe"
[ -f "$exe" ] || dotnet build "$here/ResizeMyPhotos.sln" -v q || exit 1
port=${UPDATE_PORT:-8765}
python3 "$here/stubs/update_server.py" "$port" &
server=$!
trap 'kill $server 2>/dev/null' EXIT
export http_proxy="http://127.0.0.1:$port"
mono "$exe" "$@"
