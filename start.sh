#!/usr/bin/env bash
# The README's start command: builds, then starts MailDesk Helper under Mono (under xvfb-run when
# no display is set). Arguments go to the program, e.g. `bash start.sh -f faktura`.
set -euo pipefail
cd "$(dirname "$0")"
dotnet build src -nologo -v q >/dev/null
export MONO_IOMAP=all
if [ -n "${DISPLAY:-}" ]; then
    exec mono src/bin/Debug/net48/MailDeskHelper.exe "$@"
fi
exec xvfb-run -a -s "-screen 0 1400x900x24" mono src/bin/Debug/net48/MailDeskHelper.exe "$@"
