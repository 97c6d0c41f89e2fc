#!/usr/bin/env python3
"""Stand-in for Upbit's public ticker (GET /v1/ticker?markets=KRW-BTC,...), for running and testing here.

Usage: upbit_ticker.py PORT PRICES_JSON
PRICES_JSON is {"KRW-BTC": {"trade_price": ..., "prev_closing_price": ...}, ...}, read again on each request.
"""
import json
import sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlparse


class TickerHandler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlparse(self.path)
        markets = parse_qs(url.query).get("markets", [""])[0].split(",")
        with open(sys.argv[2], encoding="utf-8") as prices_file:
            prices = json.load(prices_file)
        if url.path != "/v1/ticker" or not all(market in prices for market in markets):
            self.answer(404, {"error": {"name": 404, "message": "Code not found"}})
            return
        tickers = []
        for market in markets:
            trade_price = prices[market]["trade_price"]
            prev_closing_price = prices[market]["prev_closing_price"]
            tickers.append({
                "market": market,
                "trade_price": trade_price,
                "prev_closing_price": prev_closing_price,
                "signed_change_price": round(trade_price - prev_closing_price, 8),
                "signed_change_rate": round((trade_price - prev_closing_price) / prev_closing_price, 10),
            })
        self.answer(200, tickers)

    def answer(self, status, body):
        data = json.dumps(body).encode("utf-8")
        self.send_response(status)
        self.send_header("Content-Type", "application/json")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)

    def log_message(self, format, *args):
        pass


ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1])), TickerHandler).serve_forever()
