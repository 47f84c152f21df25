#!/usr/bin/env python3
"""Stand-in for the update server (not part of the program).

Listens on 127.0.0.1 as the proxy that the program's update check goes through when started with
http_proxy=http://127.0.0.1:PORT, since Mono's web requests honour that variable. The check asks
for an https address, so the stand-in takes the CONNECT, answers the tunnel with TLS under a
certificate of its own for updates.example, and answers every GET in it with the version.xml file
kept beside this script (or the file named by UPDATE_VERSION_XML). It answers no plain request.
The certificate (for updates.example alone, and no CA) and its key are made once with openssl in
~/.cache/rmp_update_server, and the certificate is added to this user's Mono trust store
(~/.config/.mono/new-certs/Trust), so that the program accepts it.
Usage: update_server.py [PORT]   (default 8765)
"""
import filecmp
import glob
import http.server
import os
import shutil
import ssl
import subprocess
import sys

HERE = os.path.dirname(os.path.abspath(__file__))
VERSION_XML = os.environ.get('UPDATE_VERSION_XML', os.path.join(HERE, 'version.xml'))
CERT_DIR = os.path.join(os.environ.get('XDG_CACHE_HOME') or os.path.expanduser('~/.cache'), 'rmp_update_server')
CERT = os.path.join(CERT_DIR, 'cert.pem')
KEY = os.path.join(CERT_DIR, 'key.pem')


def trust_certificate():
    """Makes the certificate when there is none yet and adds it to the user's Mono trust store."""
    if not os.path.exists(CERT):
        os.makedirs(CERT_DIR, exist_ok=True)
        subprocess.run(['openssl', 'req', '-x509', '-newkey', 'rsa:2048', '-nodes', '-config', '/dev/null',
                        '-days', '3650', '-subj', '/CN=updates.example',
                        '-addext', 'subjectAltName=DNS:updates.example',
                        '-addext', 'basicConstraints=critical,CA:FALSE',
                        '-keyout', KEY, '-out', CERT], check=True, stderr=subprocess.DEVNULL)
    store = os.path.join(os.environ.get('XDG_CONFIG_HOME') or os.path.expanduser('~/.config'),
                         '.mono', 'new-certs', 'Trust')
    os.makedirs(store, exist_ok=True)
    # Mono finds a trusted certificate by its subject hash: the file is HASH.N, N counting from 0.
    subject_hash = subprocess.run(['openssl', 'x509', '-noout', '-subject_hash', '-in', CERT],
                                  check=True, capture_output=True, text=True).stdout.strip()
    names = glob.glob(os.path.join(store, subject_hash + '.*'))
    if not any(filecmp.cmp(CERT, name, shallow=False) for name in names):
        shutil.copyfile(CERT, os.path.join(store, '%s.%d' % (subject_hash, len(names))))


class VersionHandler(http.server.BaseHTTPRequestHandler):
    """Answers the requests inside the TLS tunnel."""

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


class ProxyHandler(http.server.BaseHTTPRequestHandler):
    """Opens the tunnel that the program asks its proxy for, and serves it over TLS."""

    def do_CONNECT(self):
        self.send_response(200, 'Connection established')
        self.end_headers()
        with CONTEXT.wrap_socket(self.connection, server_side=True) as tunnel:
            VersionHandler(tunnel, self.client_address, self.server)
        self.close_connection = True

    def log_message(self, format, *args):
        pass


if __name__ == '__main__':
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8765
    trust_certificate()
    CONTEXT = ssl.SSLContext(ssl.PROTOCOL_TLS_SERVER)
    CONTEXT.load_cert_chain(CERT, KEY)
    http.server.HTTPServer(('127.0.0.1', port), ProxyHandler).serve_forever()
