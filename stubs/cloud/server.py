#!/usr/bin/env python3
"""Stands in for the cloud service RestCommunicator talks to: company id, version check, result
upload, profile list and profile fetch. It listens on 127.0.0.1 only and answers from the files
in its data folder, read afresh on every request:

  tokens.json                              {"<auth token>": <company id>, ...}
  versions.json                            the SoftwareVersion list ([{"id": .., "description": ..}])
  profiles/<company id>/index.json         {"<profile name>": "<status: 1 enabled, 0 disabled>", ...}
  profiles/<company id>/<name>.otprofile   the text of each profile in the index

Each uploaded record is appended as one JSON line to <run>/otdata.jsonl.
Start: python3 stubs/cloud/server.py [--port 5080] [--data DIR] [--run DIR]
"""
import argparse
import datetime
import json
import os
import tempfile
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

HERE = os.path.dirname(os.path.abspath(__file__))


class Cloud(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"  # answers "Expect: 100-continue", which WebClient sends

    def load(self, *parts, default=None):
        path = os.path.join(self.server.data, *parts)
        if not os.path.exists(path):
            return default
        with open(path, encoding="utf-8") as f:
            return json.load(f)

    def company(self, token):
        return self.load("tokens.json", default={}).get(token)

    def do_POST(self):
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        form = {k: v[0] for k, v in parse_qs(body, keep_blank_values=True).items()}
        route = {
            "/api/get_company_id": self.get_company_id,
            "/versions/check": self.check_version,
            "/otdata/": self.otdata,
            "/api/get_otprofile_list_by_key": self.profile_list,
            "/api/get_otprofile": self.profile,
        }.get(self.path)
        if route is None:
            self.reply(404, {"error": "no such path"})
        else:
            route(form)

    def reply(self, status, obj, ctype="application/json"):
        data = (obj if isinstance(obj, str) else json.dumps(obj)).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", ctype + "; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def get_company_id(self, form):
        company = self.company(form.get("auth_token"))
        if company is None:
            self.reply(403, {"error": "unknown token"})
        else:
            self.reply(200, {"company_id": company})

    def check_version(self, form):
        self.log_message("version check: version=%s otuuid=%s os=%s mode=%s", form.get("version"),
                         form.get("otuuid"), form.get("os"), form.get("mode"))
        self.reply(200, self.load("versions.json", default=[]))

    def otdata(self, form):
        company = self.company(form.get("auth_token"))
        if company is None:
            self.reply(403, {"error": "unknown token"})
            return
        try:
            data = json.loads(form["data"])
        except (KeyError, ValueError):
            self.reply(400, {"error": "no data"})
            return
        record = {"received": datetime.datetime.now().isoformat(timespec="seconds"),
                  "company_id": company, "data": data}
        with self.server.lock, open(os.path.join(self.server.run, "otdata.jsonl"), "a", encoding="utf-8") as f:
            f.write(json.dumps(record) + "\n")
        self.reply(200, {"status": "ok"})

    def profile_list(self, form):
        company = self.company(form.get("auth_key"))
        if company is None:
            self.reply(403, {"error": "unknown token"})
            return
        index = self.load("profiles", str(company), "index.json", default={})
        self.reply(200, [{"name": name, "status": status} for name, status in index.items()])

    def profile(self, form):
        company = self.company(form.get("auth_token"))
        if company is None:
            self.reply(403, {"error": "unknown token"})
            return
        name = form.get("profile_name", "")
        folder = os.path.realpath(os.path.join(self.server.data, "profiles", str(company)))
        path = os.path.realpath(os.path.join(folder, name + ".otprofile"))
        if name not in self.load("profiles", str(company), "index.json", default={}) \
                or os.path.dirname(path) != folder or not os.path.exists(path):
            self.reply(404, "", "text/plain")
            return
        with open(path, encoding="utf-8") as f:
            self.reply(200, f.read(), "text/plain")


def main():
    ap = argparse.ArgumentParser(description="Cloud stand-in for OT Program Tool (127.0.0.1 only)")
    ap.add_argument("--port", type=int, default=5080)
    ap.add_argument("--data", default=os.path.join(HERE, "data"), help="tokens, versions, profiles")
    ap.add_argument("--run", default=os.path.join(tempfile.gettempdir(), "cloud-run"),
                    help="folder that receives otdata.jsonl")
    args = ap.parse_args()
    os.makedirs(args.run, exist_ok=True)
    server = ThreadingHTTPServer(("127.0.0.1", args.port), Cloud)
    server.data, server.run, server.lock = os.path.abspath(args.data), args.run, threading.Lock()
    print("cloud stand-in on http://127.0.0.1:%d, data %s, records to %s"
          % (args.port, server.data, os.path.join(args.run, "otdata.jsonl")), flush=True)
    server.serve_forever()


if __name__ == "__main__":
    main()
