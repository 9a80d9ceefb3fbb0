#!/usr/bin/env python3
# Stand-in for the mail server the WeeTag window sends to (LorneTix.Export_Email_Send: port 587,
# STARTTLS, AUTH with the mail account of App.config). Stores each message it receives as an .eml file.
# Usage: smtp_standin.py <mail folder> <certificate.pem> <key.pem>  (listens on 127.0.0.1:587)
import base64, os, socket, ssl, sys, threading, time

USER, PASSWORD = "tech@mailer.example", "SMTP_PASSWORD_PLACEHOLDER"
HOST = "mail.mailer.example"
folder, cert, key = sys.argv[1], sys.argv[2], sys.argv[3]
context = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
context.load_cert_chain(cert, key)
# Mono's SmtpClient offers TLS 1.0 only, which needs the lowest OpenSSL security level.
context.minimum_version = ssl.TLSVersion.TLSv1
context.set_ciphers("DEFAULT:@SECLEVEL=0")
count = 0
lock = threading.Lock()


def session(sock):
    global count
    f = sock.makefile("rb")
    tls = authenticated = False
    sender, recipients = None, []

    def say(text):
        sock.sendall((text + "\r\n").encode())

    def line():
        data = f.readline()
        if not data:
            raise EOFError
        return data.decode("utf-8", "replace").rstrip("\r\n")

    def credentials(user, password):
        nonlocal authenticated
        authenticated = user == USER and password == PASSWORD
        say("235 2.7.0 Authentication successful" if authenticated else "535 5.7.8 Authentication credentials invalid")

    say("220 " + HOST + " ESMTP")
    while True:
        text = line()
        verb, _, arg = text.partition(" ")
        verb = verb.upper()
        if verb in ("EHLO", "HELO"):
            if verb == "HELO":
                say("250 " + HOST)
            else:
                say("250-" + HOST)
                say("250 AUTH PLAIN LOGIN" if tls else "250 STARTTLS")
        elif verb == "STARTTLS" and not tls:
            say("220 2.0.0 Ready to start TLS")
            sock = context.wrap_socket(sock, server_side=True)
            f = sock.makefile("rb")
            tls, authenticated = True, False
        elif verb == "AUTH" and tls:
            mechanism, _, initial = arg.partition(" ")
            if mechanism.upper() == "PLAIN":
                if not initial:
                    say("334 ")
                    initial = line()
                parts = base64.b64decode(initial).decode("utf-8", "replace").split("\0")
                credentials(parts[1] if len(parts) > 2 else "", parts[-1])
            elif mechanism.upper() == "LOGIN":
                if not initial:
                    say("334 VXNlcm5hbWU6")
                    initial = line()
                say("334 UGFzc3dvcmQ6")
                credentials(base64.b64decode(initial).decode("utf-8", "replace"), base64.b64decode(line()).decode("utf-8", "replace"))
            else:
                say("504 5.5.4 Unrecognized authentication type")
        elif verb in ("MAIL", "RCPT", "DATA") and not authenticated:
            say("530 5.7.0 Authentication required")
        elif verb == "MAIL":
            sender, recipients = arg, []
            say("250 2.1.0 OK")
        elif verb == "RCPT":
            recipients.append(arg)
            say("250 2.1.5 OK")
        elif verb == "DATA" and sender and recipients:
            say("354 End data with <CR><LF>.<CR><LF>")
            lines = []
            while True:
                data = f.readline()
                if not data or data.rstrip(b"\r\n") == b".":
                    break
                lines.append(data[1:] if data.startswith(b"..") else data)
            with lock:
                count += 1
                name = os.path.join(folder, "%s-%03d.eml" % (time.strftime("%Y%m%d-%H%M%S"), count))
            with open(name + ".part", "wb") as out:
                out.writelines(lines)
            os.replace(name + ".part", name)
            say("250 2.0.0 OK: stored")
            sender, recipients = None, []
        elif verb == "RSET":
            sender, recipients = None, []
            say("250 2.0.0 OK")
        elif verb == "NOOP":
            say("250 2.0.0 OK")
        elif verb == "QUIT":
            say("221 2.0.0 Bye")
            break
        else:
            say("503 5.5.1 Bad sequence of commands" if verb in ("DATA", "STARTTLS", "AUTH") else "502 5.5.2 Command not recognized")
    sock.close()


def serve(sock):
    try:
        session(sock)
    except (EOFError, OSError, ValueError):
        sock.close()


os.makedirs(folder, exist_ok=True)
listener = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
listener.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
listener.bind(("127.0.0.1", 587))
listener.listen(5)
while True:
    client, _ = listener.accept()
    threading.Thread(target=serve, args=(client,), daemon=True).start()
