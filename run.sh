#!/usr/bin/env bash
# Starts the program on the sample data with the stand-ins: builds it, lays out run/ (the sample
# database, made once from the schema and the sample rows, the .wav files and the DFU folder),
# attaches the simulated sounder and the ALSA null device, and runs it with mono (under Xvfb
# when there is no display).
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src -nologo -v q
mkdir -p run/Database run/Wav run/DFU
cp stubs/wav/*.wav run/Wav/
if [ ! -f "run/Database/Telririo Main Database.db" ]; then
    cat src/Database/schema.sql stubs/sample-data.sql | sqlite3 "run/Database/Telririo Main Database.db"
fi
export FULDFU_VID="${FULDFU_VID-2B4C}" FULDFU_PID="${FULDFU_PID-0201}" FULDFU_NAME="${FULDFU_NAME-Syleza Sounder}"
export FULDFU_FLASH="${FULDFU_FLASH-$PWD/run/sounder-flash.bin}"
export ALSA_CONFIG_PATH="$PWD/stubs/alsa-null.conf"
cd run
if [ -n "${DISPLAY:-}" ]; then
    mono ../src/bin/Debug/net48/TorlaTec.exe
else
    xvfb-run -a -s "-screen 0 1280x1024x24" mono ../src/bin/Debug/net48/TorlaTec.exe
fi
