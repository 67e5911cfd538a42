#!/usr/bin/env python3
"""Stands in for a player (stubs/, not a real one): sends TEXT as UTF-16LE to the window of
class CLASS that stubs/user32 made, at $USER32_STUB_DIR/CLASS (default /tmp).

    send.py MsnMsgrUIManager '\\0Music\\01\\0{0} - {1}\\0Title\\0Artist\\0Album\\0'
"""
import os
import socket
import sys

name, text = sys.argv[1:3]
with socket.socket(socket.AF_UNIX, socket.SOCK_DGRAM) as s:
    s.sendto(text.encode("utf-16-le"), os.path.join(os.environ.get("USER32_STUB_DIR", "/tmp"), name))
