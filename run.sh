#!/usr/bin/env bash
# Starts the program under Mono with its stand-ins: builds it, starts the Onsite and web phonebook
# stand-in servers on 127.0.0.1, points the program at them (debug_config.txt beside the exe, if
# there is none yet) and runs it, under Xvfb when there is no display. See README.
set -e
cd "$(dirname "$0")"
for p in src/pritaFen.csproj stubs/OnsiteServer/OnsiteServer.csproj stubs/WebPhonebookServer/WebPhonebookServer.csproj; do
  dotnet build -nologo -v q "$p" >/dev/null
done
app=src/bin/Debug/net48
[ -f "$app/debug_config.txt" ] || cat > "$app/debug_config.txt" <<CFG
onsite-server-addr=http://127.0.0.1:18080
kasukon-server-addr=http://127.0.0.1:18080
app-ver-check-url=http://127.0.0.1:18080/pbx/download/upload.xml
test-addr=127.0.0.1
test-port=5060
CFG
# The screens are drawn for "MS UI Gothic"; map it to IPA P Gothic (Debian: fonts-ipafont-gothic).
export FONTCONFIG_FILE="${TMPDIR:-/tmp}/pritaFen-fonts.conf"
cat > "$FONTCONFIG_FILE" <<FC
<?xml version="1.0"?><!DOCTYPE fontconfig SYSTEM "fonts.dtd">
<fontconfig><include>/etc/fonts/fonts.conf</include>
<alias binding="same"><family>MS UI Gothic</family><prefer><family>IPAPGothic</family></prefer></alias></fontconfig>
FC
export MONO_IOMAP=all CCSTUB_CTL="${CCSTUB_CTL:-${TMPDIR:-/tmp}/pritaFen-cc.ctl}"
touch "$CCSTUB_CTL"
mono stubs/OnsiteServer/bin/Debug/net48/OnsiteServer.exe & onsite=$!
mono stubs/WebPhonebookServer/bin/Debug/net48/WebPhonebookServer.exe & wpb=$!
trap 'kill $onsite $wpb 2>/dev/null' EXIT
if [ -n "$DISPLAY" ]; then
  mono "$app/pritaFen.exe" "$@"
else
  xvfb-run -a -s "-screen 0 800x700x24" mono "$app/pritaFen.exe" "$@"
fi
