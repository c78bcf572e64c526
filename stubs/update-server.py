#!/usr/bin/env python3
"""update-server.py - stands in for the project's release feed (GitHub's releases API,
https://api.github.com/repos/BrareNiannn/SiamSerialPortDebugTool/releases/latest).

Answers GET /repos/BrareNiannn/SiamSerialPortDebugTool/releases/latest on 127.0.0.1 with a
release in the feed's shape whose tag_name is the version given; like the real feed it refuses
requests without a User-Agent (403). Prints the feed URL to give the program's updateFeedUrl
setting, then serves until stopped.

    python3 stubs/update-server.py v1.2.3 [PORT]      (PORT 0 or absent: any free port)
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, HTTPServer

FEED_PATH = "/repos/BrareNiannn/SiamSerialPortDebugTool/releases/latest"


def main():
    tag = sys.argv[1]
    port = int(sys.argv[2]) if len(sys.argv) > 2 else 0

    class Feed(BaseHTTPRequestHandler):
        def do_GET(self):
            if self.path != FEED_PATH:
                self.answer(404, {"message": "Not Found"})
            elif not self.headers.get("User-Agent"):
                self.answer(403, {"message": "Request forbidden by administrative rules. "
                                             "Please make sure your request has a User-Agent header."})
            else:
                self.answer(200, {
                    "url": "http://%s:%d%s" % (self.server.server_address + (FEED_PATH,)),
                    "html_url": "https://github.com/BrareNiannn/SiamSerialPortDebugTool/releases/tag/" + tag,
                    "tag_name": tag,
                    "name": tag,
                    "draft": False,
                    "prerelease": False,
                    "published_at": "2026-01-01T00:00:00Z",
                    "assets": [],
                })

        def answer(self, status, body):
            data = json.dumps(body).encode("utf-8")
            self.send_response(status)
            self.send_header("Content-Type", "application/json; charset=utf-8")
            self.send_header("Content-Length", str(len(data)))
            self.end_headers()
            self.wfile.write(data)

        def log_message(self, fmt, *args):
            sys.stderr.write("update-server: " + (fmt % args) + "\n")

    server = HTTPServer(("127.0.0.1", port), Feed)
    print("http://127.0.0.1:%d%s" % (server.server_address[1], FEED_PATH), flush=True)
    try:
        server.serve_forever()
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
