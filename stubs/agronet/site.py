#!/usr/bin/env python3
"""Stand-in for the listing and company pages of 中国农业网 (www.agronet.com.cn), which can't be
reached here. The program reaches it as its HTTP proxy (http_proxy=http://127.0.0.1:PORT), so each
request carries the whole address. It answers the company listing address that PelviNia's
ZhongGuoNongYeWang builds (q: the keyword in UTF-8, areaID: the province in GBK, page from 1) from
companies.csv beside it, PAGE_SIZE matches a page, and each company page; any other address: 404.
Pages are GBK, as the site setting in rules/ names. Usage: python3 site.py [PORT] (default 8808)."""
import csv, html, os, sys
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import unquote_to_bytes, urlsplit

HOST = "www.agronet.com.cn"
PAGE_SIZE = 3
with open(os.path.join(os.path.dirname(os.path.abspath(__file__)), "companies.csv"), encoding="utf-8") as f:
    COMPANIES = list(csv.DictReader(f))


def query(text):
    pairs = (p.split("=", 1) for p in text.split("&") if "=" in p)
    return {k: unquote_to_bytes(v.replace("+", " ")) for k, v in pairs}


def listing(args):
    keyword = args.get("q", b"").decode("utf-8")
    province = args.get("areaID", b"").decode("gbk")
    page = int(args.get("page", b"1"))
    found = [i for i, c in enumerate(COMPANIES)
             if keyword in c["name"] + " " + c["products"] and province in ("", c["province"])]
    shown = found[(page - 1) * PAGE_SIZE:page * PAGE_SIZE]
    items = "".join('<li><a href="http://%s/company/Detail/%d.html">%s</a></li>\n'
                    % (HOST, i, html.escape(COMPANIES[i]["name"])) for i in shown)
    return "<html><head><title>企业列表</title></head><body><ul>\n%s</ul><p>第%d页</p></body></html>" % (items, page)


def company(number):
    c = COMPANIES[number]
    fields = "".join('<li>%s：<span class="%s">%s</span></li>\n' % (label, key, html.escape(c[key])) for key, label in (
        ("contact", "联系人"), ("phone", "电话"), ("mobile", "手机"), ("fax", "传真"), ("email", "邮箱"),
        ("address", "地址"), ("products", "主营产品"), ("province", "所在省份")))
    return '<html><head><title>%s</title></head><body><h1 class="name">%s</h1><ul>\n%s</ul></body></html>' % (
        html.escape(c["name"]), html.escape(c["name"]), fields)


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        body = None
        if url.hostname == HOST and url.path == "/company/List":
            body = listing(query(url.query))
        elif url.hostname == HOST and url.path.startswith("/company/Detail/") and url.path.endswith(".html"):
            number = url.path[len("/company/Detail/"):-len(".html")]
            if number.isdigit() and int(number) < len(COMPANIES):
                body = company(int(number))
        data = (body or "<html><body>404</body></html>").encode("gbk")
        self.send_response(200 if body else 404)
        self.send_header("Content-Type", "text/html; charset=gbk")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(sys.argv[1]) if len(sys.argv) > 1 else 8808), Handler).serve_forever()
