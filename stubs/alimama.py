#!/usr/bin/env python3
# Stand-in for tool.alimama.com, which these machines can't reach. The site reaches it as its
# HTTP proxy (http_proxy=http://127.0.0.1:8089) and gets UTF-8 pages of the shape the pages cut.
from html import escape
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit


def page(title, body):
    return f"<html><head><title>{title}</title></head><body>{body}</body></html>"


def alexa(domain):
    section = ""
    if domain:
        site = domain[4:] if domain.startswith("www.") else domain
        section = (f'<h3 class="sitettl01">{domain}</h3>'
                   f'<p><a href="../www.{site}/" target="_blank">www.{site}</a></p>'
                   f'<iframe src="/images.php?u={domain}&y=3m"></iframe>')
    return page(f"{domain} Alexa", f'<div class="nav">Alexa</div>{section}<div class="sitemap">sitemap</div><p>footer</p>')


def images(site, period):
    links = " ".join(f'<a href="images.php?u={site}&y={p}">{p}</a>' for p in ("7d", "1m", "3m"))
    return page(f"{site} trend", f"<p>{site} {period}</p><p>{links}</p>")


class Handler(BaseHTTPRequestHandler):
    def do_GET(self):
        url = urlsplit(self.path)
        query = {k: escape(v[0]) for k, v in parse_qs(url.query).items()}
        if url.path.startswith("/alexa/"):
            body = alexa(escape(unquote(url.path[7:].strip("/"))))
        elif url.path == "/images.php":
            body = images(query.get("u", ""), query.get("y", ""))
        else:
            return self.send_error(404)
        data = body.encode()
        self.send_response(200)
        self.send_header("Content-Type", "text/html; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


ThreadingHTTPServer(("127.0.0.1", 8089), Handler).serve_forever()
