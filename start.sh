#!/bin/bash
# Builds and starts HIDSP15 under Mono with the stand-ins (simulated touch module and camera).
# With no X display it starts a virtual one (Xvfb 1920x1080x24) with a window manager and a
# system tray, since focus, SendKeys and the tray icon need them.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src/HIDSP15.csproj -nologo -v q
export MONO_IOMAP=all
# The simulated module keeps its registers and gain table across starts, as the module's flash does: one file a model.
export HIDSP15_STATE="${HIDSP15_STATE:-$HOME/.hidsp15-module${HIDSP15_MODEL:-15}}"
# With no sound card Mono's SoundPlayer loops for ever on its fallback device: play into ALSA's null device.
[ -e /dev/snd ] || export ALSA_CONFIG_PATH="$PWD/stubs/asound.conf"
# The program reads the two-letter language of the current culture: give Mono one.
case "${LANG:-C}" in C|C.*|POSIX) export LANG=en_US.UTF-8 ;; esac
if [ -z "${DISPLAY:-}" ]; then
    export DISPLAY=:${HIDSP15_DISPLAY:-7}
    Xvfb "$DISPLAY" -screen 0 1920x1080x24 >/dev/null 2>&1 &
    sleep 1
    openbox >/dev/null 2>&1 &
    trayer --edge bottom --align right --widthtype pixel --width 120 >/dev/null 2>&1 &
fi
cd src/bin/Debug/net48
exec mono HIDSP15.exe "$@"
