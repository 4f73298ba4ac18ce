#!/usr/bin/env bash
# Starts Debian's dovecot-imapd on 127.0.0.1 with a throwaway configuration in a temp folder:
# plain IMAP on port ${IMAP_PORT:-10143}, IMAP over SSL (self-signed) on ${IMAPS_PORT:-10993}.
# Every user name logs in with the password "heslo" and gets its own mailbox; test@example.cz's
# holds two sample messages in INBOX (one with an attachment) and an empty folder Archiv.
# Prints the temp folder; `dovecot -c <folder>/dovecot.conf stop` stops it.
set -euo pipefail
dir=$(mktemp -d /tmp/maildesk-imap.XXXXXX)
chmod 755 "$dir"
mkdir -p "$dir/run" "$dir/state" "$dir/mail"
box="$dir/mail/test@example.cz"
mkdir -p "$box"/{cur,new,tmp} "$box/.Archiv"/{cur,new,tmp}
now=$(date -R)
printf 'From: Pavel Novák <pavel@example.cz>\r\nTo: test@example.cz\r\nSubject: Vítejte\r\nDate: %s\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nDobrý den, toto je zkušební zpráva.\r\n' "$now" > "$box/new/1.sample"
printf 'From: Laboratoř <lab@example.cz>\r\nTo: test@example.cz\r\nSubject: Výsledky RTG\r\nDate: %s\r\nMIME-Version: 1.0\r\nContent-Type: multipart/mixed; boundary=b\r\n\r\n--b\r\nContent-Type: text/plain; charset=utf-8\r\n\r\nV příloze posíláme výsledky.\r\n--b\r\nContent-Type: text/plain; name=vysledky.txt\r\nContent-Disposition: attachment; filename=vysledky.txt\r\n\r\nRTG: bez nálezu.\r\n--b--\r\n' "$now" > "$box/new/2.sample"
chown -R mail:mail "$dir/mail"
openssl req -x509 -newkey rsa:2048 -nodes -days 30 -subj "/CN=127.0.0.1" \
    -keyout "$dir/key.pem" -out "$dir/cert.pem" 2>/dev/null
cat > "$dir/dovecot.conf" <<CONF
base_dir = $dir/run
state_dir = $dir/state
log_path = $dir/dovecot.log
listen = 127.0.0.1
protocols = imap
ssl = yes
ssl_cert = <$dir/cert.pem
ssl_key = <$dir/key.pem
disable_plaintext_auth = no
auth_mechanisms = plain login
mail_uid = mail
mail_gid = mail
first_valid_uid = 1
first_valid_gid = 1
mail_location = maildir:$dir/mail/%u
passdb {
  driver = static
  args = password=heslo
}
userdb {
  driver = static
  args = uid=mail gid=mail home=$dir/mail/%u
}
service imap-login {
  inet_listener imap {
    port = ${IMAP_PORT:-10143}
  }
  inet_listener imaps {
    port = ${IMAPS_PORT:-10993}
    ssl = yes
  }
}
CONF
dovecot -c "$dir/dovecot.conf"
for _ in $(seq 50); do
    (exec 3<>"/dev/tcp/127.0.0.1/${IMAP_PORT:-10143}") 2>/dev/null && break
    sleep 0.1
done
echo "$dir"
