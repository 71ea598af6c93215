#!/usr/bin/env bash
# Stand-in for the data step of MRXManager's installer. The installer puts the program's shared data
# in FileManagement.SourceDataDirectory (the machine-wide application data folder + Bellelor\MRXManager;
# Mono's is /usr/share, so /usr/share/Bellelor/MRXManager), and MRXManager copies it from there into the
# user's data folder at every start (MRXRegistry.Create). This copies that data from the source tree:
#   Languages/  the interface texts and the licence and privacy agreement texts (011 .../Common/LanguageData/Languages)
#   Firmware/   the firmware packages the firmware tab writes to the locator (017_MRXManager/ProgramData/Firmware)
# usage: stubs/Installer/install-programdata.sh [target-dir]   (default /usr/share/Bellelor/MRXManager; needs write access)
set -euo pipefail
root="$(cd "$(dirname "$0")/../.." && pwd)"
target="${1:-/usr/share/Bellelor/MRXManager}"
mkdir -p "$target"
cp -r "$root/011_Rentadex/src/Rentadex/Bellelor/Managers/Desktop/Rd/Online/Common/LanguageData/Languages" "$target/"
cp -r "$root/017_MRXManager/ProgramData/Firmware" "$target/"
echo "MRXManager program data installed in $target"
