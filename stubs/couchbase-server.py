# Stand-in for Couchbase Server: each folder of DATA is a bucket, each file in it a record.
import json, os, re, sys
from http.server import BaseHTTPRequestHandler, HTTPServer

DATA = sys.argv[1]


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        doc = re.fullmatch(r"/pools/default/buckets/([^/]+)/docs/([^/]+)", self.path)
        if self.path == "/pools/default/buckets":
            body = json.dumps([{"name": b} for b in next(os.walk(DATA))[1]]).encode()
        elif doc and os.path.isfile(path := os.path.join(DATA, *doc.groups())):
            body = open(path, "rb").read()
        else:
            return self.send_error(404)
        self.send_response(200)
        self.end_headers()
        self.wfile.write(body)


HTTPServer(("127.0.0.1", 8091), Handler).serve_forever()
