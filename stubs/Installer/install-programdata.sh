#!/usr/bin/env bash
# Stand-in for the data step of MRXManager's installer. The installer puts the program's shared data
# in FileManagement.SourceDataDirectory (the machine-wide application data folder + Bellelor\MRXManager;
# Mono's is /usr/share, so /usr/share/Bellelor/MRXManager), and MRXManager copies it from there into the
# user's data folder at every start (MRXRegistry.Create). This copies that data from the source tree:
#   Languages/  the interface texts and the licence and privacy agreement texts (src/Rentadex/.../Common/LanguageData/Languages)
#   Firmware/   the firmware packages the firmware tab writes to the locator (src/MRXManager/ProgramData/Firmware)
#   CertificateResources/  the calibration certificate's stylesheet and logo (src/MRXManager/ProgramData/CertificateResources)
# It also marks a "Configuration Upgrade" for the user who runs it (registry value HKCU\Software\Bellelor\
# MRXManager [(Debug)]\Configuration Upgrade = True, in Mono's registry files), as an installation does: the menu
# tab then loads the menu configuration tables from the web service at its first start and keeps them in
# the configuration file (MRXConfig.dat), which this source tree does not ship. And it points the user's
# "Mail Server" (same key, \Mail Server; MRXManager's e-mail goes there, on the port of MRXManager.exe.config's
# <system.net><mailSettings>) at this machine, where stubs/start-standins.sh runs the mail server stand-in; the
# program itself only ever writes its shipped default, smtp.vendor.example, and has no setting for it.
# usage: stubs/Installer/install-programdata.sh [target-dir]   (default /usr/share/Bellelor/MRXManager; needs write access)
set -euo pipefail
root="$(cd "$(dirname "$0")/../.." && pwd)"
target="${1:-/usr/share/Bellelor/MRXManager}"
mkdir -p "$target"
cp -r "$root/src/Rentadex/Bellelor/Managers/Desktop/Rd/Online/Common/LanguageData/Languages" "$target/"
cp -r "$root/src/MRXManager/ProgramData/Firmware" "$target/"
cp -r "$root/src/MRXManager/ProgramData/CertificateResources" "$target/"
for product in "mrxmanager" "mrxmanager (debug)"; do
    key="${MONO_REGISTRY_PATH:-$HOME/.mono/registry}/CurrentUser/software/bellelor/$product/configuration upgrade"
    mkdir -p "$key"
    printf '<values>\n<value name=""\ntype="string">True</value>\n</values>\n' >"$key/values.xml"
    key="${MONO_REGISTRY_PATH:-$HOME/.mono/registry}/CurrentUser/software/bellelor/$product/mail server"
    mkdir -p "$key"
    printf '<values>\n<value name=""\ntype="string">127.0.0.1</value>\n</values>\n' >"$key/values.xml"
done
echo "MRXManager program data installed in $target; configuration upgrade marked and mail server set in $HOME"
