#!/usr/bin/env bash
# The README's test command: installs what is missing, builds, starts the IMAP test server and runs
# the tests under Mono and Xvfb with HOME and the XDG folders in a throwaway folder.
set -euo pipefail
cd "$(dirname "$0")/.."

need=()
for pair in mono:mono-complete xvfb-run:xvfb xauth:xauth dovecot:dovecot-imapd gcc:gcc openssl:openssl; do
    command -v "${pair%%:*}" >/dev/null || [ -x "/usr/sbin/${pair%%:*}" ] || need+=("${pair#*:}")
done
if [ ${#need[@]} -gt 0 ]; then
    apt-get update -qq && DEBIAN_FRONTEND=noninteractive apt-get install -y -qq --no-install-recommends "${need[@]}" >/dev/null
fi

dotnet build tests/MailDeskHelper.Tests -nologo -v q

work=$(mktemp -d)
export HOME="$work/home" XDG_CONFIG_HOME="$work/home/.config" XDG_DATA_HOME="$work/home/.local/share" MONO_IOMAP=all
mkdir -p "$XDG_CONFIG_HOME" "$XDG_DATA_HOME"
imap=$(bash tests/imap-server.sh)
trap 'dovecot -c "$imap/dovecot.conf" stop 2>/dev/null; rm -rf "$work"' EXIT
out=tests/MailDeskHelper.Tests/bin/Debug/net48
xvfb-run -a -s "-screen 0 1400x900x24" mono "$out/xunit.console.exe" "$out/MailDeskHelper.Tests.dll" -parallel none -noshadow "$@"
