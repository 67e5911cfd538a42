#!/usr/bin/env python3
"""Stand-in for the Twitter API (stubs/, not the real service).

Serves on 127.0.0.1 only, in memory: xAuth at oauth/access_token, 1/statuses/update.xml and
1/statuses/destroy/{id}.xml. The registered app is the consumer key and secret that Program.cs
passes; every request must carry a valid OAuth 1.0a HMAC-SHA1 signature (else 401). A user's
token is derived from the user's name, so it stays valid when this server restarts.
Prints one line per stored or deleted status to stdout.

    python3 server.py --port 8780 --user alice:secret
"""
import argparse
import base64
import hashlib
import hmac
import itertools
import re
import urllib.parse
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from xml.sax.saxutils import escape

CONSUMER_KEY, CONSUMER_SECRET = "YOUR_CONSUMER_KEY", "YOUR_CONSUMER_SECRET"
users = {}     # name -> password
tokens = {}    # token -> (secret, name)
statuses = {}  # id -> (name, text)
ids = itertools.count(1)


def enc(s):
    return urllib.parse.quote(s, safe="-._~")


def derive(kind, name):
    return hmac.new(CONSUMER_SECRET.encode(), f"{kind}:{name}".encode(), hashlib.sha1).hexdigest()


def token_of(name):
    return f"{list(users).index(name) + 1}-{derive('token', name)}"


def signature(method, url, params, token_secret):
    pairs = sorted((enc(k), enc(v)) for k, v in params)
    base = "&".join([method, enc(url), enc("&".join(f"{k}={v}" for k, v in pairs))])
    key = f"{enc(CONSUMER_SECRET)}&{enc(token_secret)}"
    return base64.b64encode(hmac.new(key.encode(), base.encode(), hashlib.sha1).digest()).decode()


class Api(BaseHTTPRequestHandler):
    def answer(self, code, body, kind="text/xml"):
        data = body.encode()
        self.send_response(code)
        self.send_header("Content-Type", kind + "; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_POST(self):
        split = urllib.parse.urlsplit(self.path)
        body = self.rfile.read(int(self.headers.get("Content-Length") or 0)).decode()
        params = urllib.parse.parse_qsl(split.query, True) + urllib.parse.parse_qsl(body, True)
        header = self.headers.get("Authorization", "")
        oauth = {k: urllib.parse.unquote(v) for k, v in re.findall(r'(\w+)="([^"]*)"', header)}
        given = oauth.pop("oauth_signature", None)
        secret, name = tokens.get(oauth.get("oauth_token"), ("", None))
        url = f"http://{self.headers['Host'].lower()}{split.path}"
        if (not header.startswith("OAuth ") or oauth.get("oauth_consumer_key") != CONSUMER_KEY
                or ("oauth_token" in oauth and name is None)
                or given != signature("POST", url, params + list(oauth.items()), secret)):
            return self.answer(401, "<error>Could not authenticate you.</error>")
        form = dict(params)
        if split.path == "/oauth/access_token":
            user = form.get("x_auth_username")
            if form.get("x_auth_mode") != "client_auth" or users.get(user) != form.get("x_auth_password"):
                return self.answer(401, "<error>Invalid user name or password</error>")
            token = token_of(user)
            return self.answer(200, urllib.parse.urlencode({
                "oauth_token": token, "oauth_token_secret": tokens[token][0],
                "user_id": token.split("-")[0], "screen_name": user}), "text/plain")
        if name is None:
            return self.answer(401, "<error>Could not authenticate you.</error>")
        if split.path == "/1/statuses/update.xml":
            status_id = next(ids)
            statuses[status_id] = (name, form.get("status", ""))
            print(f"stored {status_id} {name}: {statuses[status_id][1]}", flush=True)
            return self.status(status_id)
        deleted = re.fullmatch(r"/1/statuses/destroy/(\d+)\.xml", split.path)
        if deleted and statuses.get(int(deleted.group(1)), (None,))[0] == name:
            answer = self.status(int(deleted.group(1)))
            del statuses[int(deleted.group(1))]
            print(f"deleted {deleted.group(1)} {name}", flush=True)
            return answer
        self.answer(404, "<error>Not found</error>")

    def status(self, status_id):
        text = escape(statuses[status_id][1])
        self.answer(200, f"<status><id>{status_id}</id><text>{text}</text></status>")

    def log_message(self, *args):
        pass


if __name__ == "__main__":
    parser = argparse.ArgumentParser()
    parser.add_argument("--port", type=int, required=True)
    parser.add_argument("--user", action="append", default=[], help="name:password")
    args = parser.parse_args()
    users.update(u.split(":", 1) for u in args.user)
    tokens.update((token_of(name), (derive("secret", name), name)) for name in users)
    ThreadingHTTPServer(("127.0.0.1", args.port), Api).serve_forever()
