#!/usr/bin/python3
# The store's FTP server (live updates and unity goods files), run by Debian's python3-pyftpdlib
# on this machine: user "ftpuser" with the passwords the Updater and the PDA's ConfigureForm name.
# Usage: /usr/bin/python3 ftpserver.py ROOT [PORT]   (ROOT holds /Update/Mart/Pda/...)
import sys
from pyftpdlib.authorizers import DummyAuthorizer, AuthenticationFailed
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

PASSWORDS = ("FTP_PASSWORD_PLACEHOLDER", "<FTP_PASSWORD>")


class StoreAuthorizer(DummyAuthorizer):
    def validate_authentication(self, username, password, handler):
        if username != "ftpuser" or password not in PASSWORDS:
            raise AuthenticationFailed("Authentication failed.")


authorizer = StoreAuthorizer()
authorizer.add_user("ftpuser", "", sys.argv[1], perm="elr")
FTPHandler.authorizer = authorizer
FTPHandler.banner = "store ftp ready"
server = FTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 21), FTPHandler)
server.serve_forever()
