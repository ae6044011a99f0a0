#!/usr/bin/python3
# Stands in for the company's file server: files.transfer.example (M-VIEW Touch display files)
# and files.config-updates.example (configuration tool files, installer, version list), both
# mapped to this machine in /etc/hosts. Debian's pyftpdlib serves each host's folder here under
# the account the program logs in with, read-only, on 127.0.0.1 port 21.
import os
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer

here = os.path.dirname(os.path.abspath(__file__))
accounts = DummyAuthorizer()
accounts.add_user('<FTP_USER>', '<FTP_PASSWORD>', os.path.join(here, 'files.transfer.example'), perm='elr')
accounts.add_user('<ftp-user>', '<ftp-password>', os.path.join(here, 'files.config-updates.example'), perm='elr')


class Handler(FTPHandler):
    authorizer = accounts

    def on_login(self, username):
        # The program asks SIZE before any TYPE, and pyftpdlib answers SIZE in binary mode only.
        self._current_type = 'i'


FTPServer(('127.0.0.1', 21), Handler).serve_forever()
