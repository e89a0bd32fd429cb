#!/usr/bin/python3
# The store's FTP server (live updates and unity goods files), run by Debian's python3-pyftpdlib
# on this machine: user "ftpuser" with the passwords of Configure.xml (FTP_PASSWORD, UNITY_FTP_PASSWORD).
# Usage: /usr/bin/python3 ftpserver.py ROOT [PORT]   (ROOT holds /Update/Mart/Pda/...)
import fnmatch
import os
import sys
from pyftpdlib.authorizers import DummyAuthorizer, AuthenticationFailed
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

PASSWORDS = ("FTP_PASSWORD_PLACEHOLDER", "<FTP_PASSWORD>")


class StoreAuthorizer(DummyAuthorizer):
    def validate_authentication(self, username, password, handler):
        if username != "ftpuser" or password not in PASSWORDS:
            raise AuthenticationFailed("Authentication failed.")


class StoreHandler(FTPHandler):
    # NLST with a wildcard mask ("UNITY_GOODS_*.txt") lists the matching names, as the store's server does
    def ftp_NLST(self, path):
        folder, mask = os.path.split(path)
        if not any(c in mask for c in "*?[") or not self.fs.isdir(folder):
            return FTPHandler.ftp_NLST(self, path)
        names = sorted(n for n in self.fs.listdir(folder) if fnmatch.fnmatch(n, mask))
        self.push_dtp_data("".join(n + "\r\n" for n in names).encode("utf8"), cmd="NLST")
        return path


authorizer = StoreAuthorizer()
authorizer.add_user("ftpuser", "", sys.argv[1], perm="elr")
StoreHandler.authorizer = authorizer
StoreHandler.banner = "store ftp ready"
server = FTPServer(("127.0.0.1", int(sys.argv[2]) if len(sys.argv) > 2 else 21), StoreHandler)
server.serve_forever()
