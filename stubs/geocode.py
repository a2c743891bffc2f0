#!/usr/bin/env python3
"""Stand-in for the Bing Maps REST reverse-geocode service (GET /REST/v1/Locations/<lat>,<long>)
that frmFreqInfo.ReverseGeocode asks, reached as the program's HTTP proxy (http_proxy), which is
sent the full URL. It answers in the JSON form of stubs/BingMapsRESTService: one resource set
holding one location, whose address is made from the coordinates asked (no place database):
the position in degrees, its Maidenhead locator and its 1-degree square. Anything else: 404.

Usage: python3 stubs/geocode.py
Listens on a free port of 127.0.0.1, prints the port and answers until killed."""
import json, re
from http.server import BaseHTTPRequestHandler, HTTPServer
from urllib.parse import unquote, urlsplit

LOCATIONS = re.compile(r'/REST/v1/Locations/([-+0-9.E]+),([-+0-9.E]+)$')


def locator(lat, lon):
    """Maidenhead locator to six characters, e.g. IO91wm."""
    lon, lat = lon + 180, lat + 90
    return (chr(65 + int(lon / 20)) + chr(65 + int(lat / 10)) + str(int(lon % 20 / 2)) + str(int(lat % 10))
            + chr(97 + int(lon % 2 * 12)) + chr(97 + int(lat % 1 * 24)))


def address(lat, lon):
    ns, ew = 'NS'[lat < 0], 'EW'[lon < 0]
    return dict(addressLine='%.4f %s, %.4f %s' % (abs(lat), ns, abs(lon), ew),
                locality='Locator ' + locator(lat, lon),
                postalCode='%s%02d %s%03d' % (ns, abs(lat), ew, abs(lon)))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        m = LOCATIONS.match(unquote(urlsplit(self.path).path))
        try:
            lat, lon = float(m.group(1)), float(m.group(2))
            if not (-90 <= lat <= 90 and -180 <= lon <= 180): raise ValueError
        except (AttributeError, ValueError):
            return self.send_error(404)
        # DataContractJsonSerializer reads a derived type only when "__type" comes first.
        loc = {'__type': 'Location:http://schemas.microsoft.com/search/local/ws/rest/v1', 'address': address(lat, lon)}
        body = json.dumps(dict(resourceSets=[dict(resources=[loc])])).encode()
        self.send_response(200)
        self.send_header('Content-Type', 'application/json; charset=utf-8')
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    do_HEAD = do_POST = do_CONNECT = lambda self: self.send_error(404)


def main():
    server = HTTPServer(('127.0.0.1', 0), Handler)
    print(server.server_port, flush=True)
    server.serve_forever()


if __name__ == '__main__':
    main()
