#!/bin/bash
# Starts the SMTP stand-in (smtp_standin.py) in the background on 127.0.0.1:587, storing the
# messages as .eml files in the folder given as $1, and prints its process id.
# The code's host name mail.mailer.example is added to /etc/hosts. A self-signed certificate for
# that name is made once (in ~/.local/share/smtp-standin) and added to the user's Mono trusted roots
# with cert-sync --user (Mono's TLS checks the server certificate against that store); the roots
# already there are handed to cert-sync with it, since cert-sync drops those not in its list.
set -e
HERE="$(cd "$(dirname "$0")" && pwd)"
CERTS="${XDG_DATA_HOME:-$HOME/.local/share}/smtp-standin"
MAIL="$(mkdir -p "$1" && cd "$1" && pwd)"
if (exec 3<> /dev/tcp/127.0.0.1/587) 2> /dev/null; then
    echo "SMTP stand-in not started: port 587 is in use" >&2
    exit 1
fi
mkdir -p "$CERTS"
if [ ! -f "$CERTS/cert.pem" ]; then
    openssl req -x509 -newkey rsa:2048 -nodes -days 3650 -subj "/CN=mail.mailer.example" \
        -addext "subjectAltName=DNS:mail.mailer.example" -keyout "$CERTS/key.pem" -out "$CERTS/cert.pem" 2> /dev/null
fi
TRUST="$HOME/.config/.mono/new-certs/Trust"
if ! cat "$TRUST"/*.0 2> /dev/null | grep -qF "$(sed -n 2p "$CERTS/cert.pem")"; then
    cat "$TRUST"/*.0 "$CERTS/cert.pem" 2> /dev/null > "$CERTS/roots.crt" || true
    cert-sync --quiet --user "$CERTS/roots.crt"
fi
grep -q "mail\.mailer\.example" /etc/hosts || echo "127.0.0.1 mail.mailer.example" >> /etc/hosts
python3 "$HERE/smtp_standin.py" "$MAIL" "$CERTS/cert.pem" "$CERTS/key.pem" > /dev/null 2>&1 &
PID=$!
until (exec 3<> /dev/tcp/127.0.0.1/587) 2> /dev/null; do
    kill -0 $PID 2> /dev/null || { echo "SMTP stand-in did not start" >&2; exit 1; }
    sleep 0.1
done
echo $PID
