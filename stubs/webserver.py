#!/usr/bin/env python3
"""Stand-in for the wallpaper site and the update site.

An HTTP server on 127.0.0.1 that serves DIR/<host>/<path> for whatever host a request names.
The programs reach it through http_proxy, so their fixed addresses stay as they are.
Usage: webserver.py DIR [PORT]   (PORT defaults to 8080)
"""
import http.server
import os
import sys
import urllib.parse

root = os.path.abspath(sys.argv[1])


class Handler(http.server.SimpleHTTPRequestHandler):
    def translate_path(self, path):
        # Through a proxy the request names the whole address; else the Host header names the host.
        url = urllib.parse.urlsplit(path)
        host = url.hostname or self.headers.get('Host', '').split(':')[0]
        parts = [urllib.parse.unquote(p) for p in url.path.split('/') if p not in ('', '.', '..')]
        return os.path.join(root, host, *parts)


port = int(sys.argv[2]) if len(sys.argv) > 2 else 8080
http.server.ThreadingHTTPServer(('127.0.0.1', port), Handler).serve_forever()
