#!/bin/sh
# Stand-in for Windows' own settings, which every Windows program is given and this machine
# lacks. It makes a folder tree under FOLDER and points at it the user's shell folders (the
# values AppData, Recent and Startup of HKCU\Software\Microsoft\Windows\CurrentVersion\Explorer\
# Shell Folders, which Mono keeps under $HOME/.mono/registry) and the variables TEMP, windir and
# SystemDrive, and puts stubs/ (regedit.exe) on PATH, as Windows finds its own regedit. With a
# COMMAND it runs that command with them; without one it prints them.
#
# usage: stubs/windows.sh FOLDER [COMMAND [ARGUMENT...]]
set -e
[ $# -ge 1 ] || { echo "usage: $0 FOLDER [COMMAND [ARGUMENT...]]" >&2; exit 2; }
mkdir -p "$1"
root=$(cd "$1" && pwd)
shift
mkdir -p "$root/AppData" "$root/Recent" "$root/Startup" "$root/Temp" "$root/Windows/Temp" "$root/C/Temp"

key="${HOME}/.mono/registry/CurrentUser/software/microsoft/windows/currentversion/explorer/shell folders"
mkdir -p "$key"
escape() { printf '%s' "$1" | sed 's/&/\&amp;/g; s/</\&lt;/g; s/>/\&gt;/g'; }
{
	echo "<values>"
	for name in AppData Recent Startup; do
		printf '<value name="%s"\ntype="string">%s</value>\n' "$name" "$(escape "$root/$name")"
	done
	echo "</values>"
} > "$key/values.xml"

export TEMP="$root/Temp" windir="$root/Windows" SystemDrive="$root/C" PATH="$(cd "$(dirname "$0")" && pwd):$PATH"
if [ $# -eq 0 ]; then
	printf 'TEMP=%s\nwindir=%s\nSystemDrive=%s\nPATH=%s\n' "$TEMP" "$windir" "$SystemDrive" "$PATH"
else
	exec "$@"
fi
