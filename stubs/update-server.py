#!/usr/bin/env python3
# Stand-in for the program's update server (updates.example), which can't be had here.
# A file server on 127.0.0.1: it answers "GET http://updates.example/<file>", the form that a
# request takes through an HTTP proxy, with the file of that name from the folder it is given.
# Start: python3 stubs/update-server.py FOLDER [PORT], then start the program with
# http_proxy=http://127.0.0.1:PORT (see README.md).
import http.server, os, sys, urllib.parse

folder = sys.argv[1]
port = int(sys.argv[2]) if len(sys.argv) > 2 else 8080


class Handler(http.server.BaseHTTPRequestHandler):
    def do_GET(self):
        path = os.path.join(folder, os.path.basename(urllib.parse.urlsplit(self.path).path))
        if not os.path.isfile(path):
            self.send_error(404)
            return
        with open(path, "rb") as f:
            data = f.read()
        self.send_response(200)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


http.server.HTTPServer(("127.0.0.1", port), Handler).serve_forever()
