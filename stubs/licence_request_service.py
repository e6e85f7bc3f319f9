#!/usr/bin/env python3
"""Stand-in for the Dalrivex licence request web service (LicenseRequest.asmx), which cannot be
reached here. It is a licence server, so it always refuses: every RequestLicense call (SOAP 1.1,
document/literal) gets a RequestLicenseResult with no licenses and a MessageText saying that no
license is available for the e-mail, product id and version asked for. It never makes a key.

It listens on 127.0.0.1 only and also answers requests sent to it as an HTTP proxy, so the
wizard reaches it with http_proxy=http://127.0.0.1:PORT.

Usage: python3 stubs/licence_request_service.py PORT
"""
import sys
import xml.etree.ElementTree as ET
from http.server import BaseHTTPRequestHandler, HTTPServer

SOAP = "http://schemas.xmlsoap.org/soap/envelope/"
NS = "http://www.dalrivex.com/ExternalService/LicenseRequest.asmx"


class Handler(BaseHTTPRequestHandler):
    protocol_version = "HTTP/1.1"

    def do_POST(self):
        request = ET.fromstring(self.rfile.read(int(self.headers["Content-Length"])))
        call = request.find("{%s}Body/{%s}RequestLicense" % (SOAP, NS))
        if call is None:
            self.send_error(400, "Not a RequestLicense call")
            return
        field = lambda name: call.findtext("{%s}%s" % (NS, name), "")

        envelope = ET.Element("{%s}Envelope" % SOAP)
        response = ET.SubElement(ET.SubElement(envelope, "{%s}Body" % SOAP), "{%s}RequestLicenseResponse" % NS)
        result = ET.SubElement(response, "{%s}RequestLicenseResult" % NS)
        ET.SubElement(result, "{%s}Licenses" % NS)
        ET.SubElement(result, "{%s}MessageText" % NS).text = (
            "No license is available for %s, product %s, version %s."
            % (field("email"), field("productID"), field("version")))
        body = ET.tostring(envelope, encoding="utf-8", xml_declaration=True)

        self.send_response(200)
        self.send_header("Content-Type", "text/xml; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    HTTPServer(("127.0.0.1", int(sys.argv[1])), Handler).serve_forever()
