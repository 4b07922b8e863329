#!/usr/bin/env bash
# The card's FTP server: Debian's pyftpdlib on 127.0.0.1:21, and on 127.0.0.2:21 for a second
# screen (the same card), serving the card's folder ($1), with the card's user guest/guest (the
# login the program's projects use) and anonymous read.
dir="$1"; mkdir -p "$dir"
exec /usr/bin/python3 - "$dir" <<'PY'
import sys
from pyftpdlib.authorizers import DummyAuthorizer
from pyftpdlib.handlers import FTPHandler
from pyftpdlib.servers import FTPServer
a = DummyAuthorizer()
a.add_user("guest", "guest", sys.argv[1], perm="elradfmwMT")
h = FTPHandler; h.authorizer = a; h.passive_ports = range(30000, 30100)
FTPServer(("127.0.0.2", 21), h)  # registered on the same IO loop, served by the serve_forever below
FTPServer(("127.0.0.1", 21), h).serve_forever()
PY
