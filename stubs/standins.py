# Stand-ins for the outside billing services (PayPal NVP API and IPN check, Authorize.Net ARB XML API) and the JanRain sign-in service.
# Billing never succeeds here: PayPal answers ACK=Failure, the IPN check INVALID, Authorize.Net the E00027 decline.
# Usage: python3 standins.py [port]   (default 8093, bound to 127.0.0.1)
import json
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlencode, urlsplit

ANET_NS = "AnetApi/xml/v1/schema/AnetApiSchema.xsd"


def paypal_nvp(body, query):
    return "application/x-www-form-urlencoded", urlencode({
        "ACK": "Failure",
        "L_ERRORCODE0": "10001",
        "L_SHORTMESSAGE0": "Transaction refused",
        "L_LONGMESSAGE0": "The transaction was unsuccessful.",
        "L_SEVERITYCODE0": "Error",
    })


def paypal_ipn(body, query):
    return "text/plain", "INVALID"


def authorizenet(body, query):
    try:
        request_name = ET.fromstring(body).tag.rpartition("}")[2]
    except ET.ParseError:
        request_name = ""
    if request_name.endswith("Request"):
        response_name = request_name[:-len("Request")] + "Response"
    else:
        response_name = "ErrorResponse"
    xml = ('<?xml version="1.0" encoding="utf-8"?>'
           '<%s xmlns="%s">'
           '<messages><resultCode>Error</resultCode>'
           '<message><code>E00027</code><text>The transaction was unsuccessful.</text></message>'
           '</messages></%s>') % (response_name, ANET_NS, response_name)
    return "text/xml; charset=utf-8", xml


def janrain_auth_info(body, query):
    params = parse_qs(query)
    params.update(parse_qs(body.decode("utf-8", "replace")))
    token = params.get("token", [""])[0]
    if not token:
        answer = {"stat": "fail", "err": {"msg": "token missing", "code": 1}}
    else:
        answer = {"stat": "ok", "profile": {
            "providerName": "standin",
            "identifier": "standin:" + token,
            "displayName": token,
            "preferredUsername": token,
            "name": {"formatted": token, "givenName": token, "familyName": ""},
            "email": token + "@example.test",
            "photo": "",
        }}
    return "application/json; charset=utf-8", json.dumps(answer)


ROUTES = {
    ("POST", "/paypal/nvp"): paypal_nvp,
    ("POST", "/paypal/ipn"): paypal_ipn,
    ("POST", "/authorizenet"): authorizenet,
    ("GET", "/janrain/api/v2/auth_info"): janrain_auth_info,
    ("POST", "/janrain/api/v2/auth_info"): janrain_auth_info,
}


class Handler(BaseHTTPRequestHandler):
    def answer(self, method):
        url = urlsplit(self.path)
        length = int(self.headers.get("Content-Length") or 0)
        body = self.rfile.read(length) if length else b""
        route = ROUTES.get((method, url.path))
        if route is None:
            self.send_error(404)
            return
        content_type, text = route(body, url.query)
        data = text.encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", content_type)
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def do_GET(self):
        self.answer("GET")

    def do_POST(self):
        self.answer("POST")


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8093
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
