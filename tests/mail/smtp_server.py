#!/usr/bin/python3
# Test SMTP server (python3-aiosmtpd) on 127.0.0.1: AUTH as test/secret, keeps each message
# as FOLDER/NNNN.eml headed by X-Envelope-To. Usage: smtp_server.py PORT FOLDER
import sys, os, threading, logging, warnings
from aiosmtpd.controller import Controller
from aiosmtpd.smtp import AuthResult

logging.disable(logging.WARNING)
warnings.simplefilter("ignore")
port, folder = int(sys.argv[1]), sys.argv[2]

class Keep:
    async def handle_DATA(self, server, session, envelope):
        path = os.path.join(folder, "%04d.eml" % len(os.listdir(folder)))
        with open(path + ".tmp", "wb") as f:
            f.write(b"X-Envelope-To: " + ", ".join(envelope.rcpt_tos).encode() + b"\r\n" + envelope.original_content)
        os.rename(path + ".tmp", path)
        return "250 OK"

def auth(server, session, envelope, mechanism, data):
    return AuthResult(success=data.login == b"test" and data.password == b"secret", handled=False)

Controller(Keep(), hostname="127.0.0.1", port=port, authenticator=auth,
           auth_required=True, auth_require_tls=False).start()
threading.Event().wait()
