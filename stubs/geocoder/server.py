#!/usr/bin/env python3
"""Stand-in for the public OpenStreetMap reverse-geocoding service (Nominatim's /reverse).

Serves GET /reverse?format=json&lat=..&lon=.. on 127.0.0.1 and answers with the nearest place
in places.json (beside this file) as {"display_name": ..., "address": {...}}. The display name
is "[house number, ]road, suburb, city, state, postcode, country", the order in which
MetadataMain.GetImageMetaData reads it. Like the real service over open sea (e.g. at 0, 0, where
a photo without GPS lands), a position with no listed place within 1000 km gets
{"error": "Unable to geocode"}. Point the ReverseGeocodeUrl setting at
http://127.0.0.1:<port>/reverse.

Usage: python3 server.py [port]   (default port 8089)
"""
import json
import math
import os
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse

PARTS = ["house_number", "road", "suburb", "city", "state", "postcode", "country"]

with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "places.json"), encoding="utf-8") as f:
    PLACES = json.load(f)


def distance(lat1, lon1, lat2, lon2):
    """Great-circle distance in radians."""
    p1, p2, dl = math.radians(lat1), math.radians(lat2), math.radians(lon2 - lon1)
    c = math.sin(p1) * math.sin(p2) + math.cos(p1) * math.cos(p2) * math.cos(dl)
    return math.acos(max(-1.0, min(1.0, c)))


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        query = parse_qs(url.query)
        if url.path != "/reverse":
            return self.send_json(404, {"error": "Not found"})
        try:
            lat, lon = float(query["lat"][0]), float(query["lon"][0])
        except (KeyError, ValueError):
            return self.send_json(400, {"error": "lat and lon are required"})
        place = min(PLACES, key=lambda p: distance(lat, lon, p["lat"], p["lon"]))
        if distance(lat, lon, place["lat"], place["lon"]) * 6371 > 1000:
            return self.send_json(200, {"error": "Unable to geocode"})
        address = {k: place[k] for k in PARTS if k in place}
        self.send_json(200, {"display_name": ", ".join(address[k] for k in PARTS if k in address),
                             "address": address})

    def send_json(self, status, obj):
        body = json.dumps(obj, ensure_ascii=False).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(body)))
        self.end_headers()
        self.wfile.write(body)


if __name__ == "__main__":
    port = int(sys.argv[1]) if len(sys.argv) > 1 else 8089
    ThreadingHTTPServer(("127.0.0.1", port), Handler).serve_forever()
