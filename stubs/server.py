#!/usr/bin/env python3
"""Stand-ins for two servers the program talks to and that can't be had here.

- The caller lookup web service (telsetting.xml's serverurl): answers
  GET /SfeTelApi.ashx?a=..&t=..&u=..&cid=..&key=.. with the JSON FrmTel reads, from the
  numbers in tel.csv beside this file, counting the calls per number.
- The program's socket server (info.xml's url): accepts the client, prints the uid it logs on
  with, and sends each line typed on standard input to it as a number to dial.

Usage: python3 stubs/server.py LOOKUP_PORT SOCKET_PORT   (both bound to 127.0.0.1)
"""
import csv
import json
import os
import socket
import sys
import threading
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "tel.csv"), encoding="utf-8") as f:
    NUMBERS = {row["number"]: row for row in csv.DictReader(f)}
times = {}
clients = []


class Lookup(BaseHTTPRequestHandler):
    def log_message(self, format, *args):
        pass  # keep the terminal for the numbers typed to dial

    def do_GET(self):
        url = urlparse(self.path)
        if url.path != "/SfeTelApi.ashx":
            self.send_error(404)
            return
        number = parse_qs(url.query).get("t", [""])[0]
        row = NUMBERS.get(number)
        if row is None:
            answer = {"state": "0"}
        else:
            times[number] = times.get(number, 0) + 1
            answer = {"state": "1", "times": str(times[number]), "rank": row["rank"],
                      "company": row["company"], "address": row["address"]}
        body = json.dumps(answer, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


def serve_socket(port):
    listener = socket.create_server(("127.0.0.1", port))
    while True:
        conn, _ = listener.accept()
        uid = conn.makefile("r", encoding="utf-8").readline().strip()
        print("logon: " + uid, flush=True)
        clients.append(conn)


def main():
    lookup_port, socket_port = int(sys.argv[1]), int(sys.argv[2])
    http = ThreadingHTTPServer(("127.0.0.1", lookup_port), Lookup)
    threading.Thread(target=http.serve_forever, daemon=True).start()
    threading.Thread(target=serve_socket, args=(socket_port,), daemon=True).start()
    print("lookup on 127.0.0.1:%d, socket server on 127.0.0.1:%d; type numbers to dial" % (lookup_port, socket_port), flush=True)
    for line in sys.stdin:
        for conn in list(clients):
            try:
                conn.sendall((line.strip() + "\n").encode("utf-8"))
            except OSError:
                clients.remove(conn)
    threading.Event().wait()  # standard input closed: go on serving the lookup


if __name__ == "__main__":
    main()
