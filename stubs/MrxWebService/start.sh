#!/usr/bin/env bash
# Stand-in for the online MrxWebService: starts it on 127.0.0.1:<port> with its records and
# files/ in <data-dir> (a new data directory is seeded). Build it first (dotnet build MRXManager.sln).
set -euo pipefail
if [ $# -ne 2 ]; then
    echo "usage: $0 <port> <data-dir>" >&2
    exit 2
fi
here="$(cd "$(dirname "$0")" && pwd)"
mkdir -p "$2"
exec mono "$here/root/bin/MrxWebService.StandIn.Host.exe" "$1" "$2"
