#!/usr/bin/env python3
"""Stand-in for the update server (not part of the program).

Listens on 127.0.0.1 and answers every GET with the version.xml file kept beside this script
(or the file named by UPDATE_VERSION_XML). The program's update check reaches it when started
with http_proxy=http://127.0.0.1:PORT, since Mono's web requests honour that variable.
Usage: update_server.py [PORT]   (default 8765)
"""
import http.server
import os
import sys

HERE = os.path.dirname(os.path.abspath(__file__))
VERSION_XML = os.environ.get('UPDATE_VERSION_XML', os.path.join(HERE, 'version.xml'))


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        with open(VERSION_XML, 'rb') as f:
            body = f.read()
        self.send_response(200)
        self.send_header('Content-Type', 'text/xml')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def log_message(self, format, *args):
        pass


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    http.server.HTTPServer(('127.0.0.1', port), Handler).serve_forever()
