#!/bin/sh
# Setup for the stand-in NSIS folder: copies makensis.exe from beside this script into the folder
# given (default: NSISPublisher/bin/NSIS), with the Include and Plugins folders that NSIS has,
# and registers that copy as HKLM\SOFTWARE\NSIS in Mono's registry ($MONO_REGISTRY_PATH, else
# /etc/mono/registry), where the publisher looks for NSIS.
set -e
here=$(cd "$(dirname "$0")" && pwd)
nsis=${1:-$here/../../NSISPublisher/bin/NSIS}
mkdir -p "$nsis/Include" "$nsis/Plugins/x86-ansi" "$nsis/Plugins/x86-unicode"
nsis=$(cd "$nsis" && pwd)
cp "$here/makensis.exe" "$nsis/makensis.exe"
key=${MONO_REGISTRY_PATH:-/etc/mono/registry}/LocalMachine/software/nsis
mkdir -p "$key"
printf '<values>\n<value name=""\ntype="string">%s</value>\n</values>\n' "$nsis" > "$key/values.xml"
echo "NSIS stand-in registered: $nsis"
