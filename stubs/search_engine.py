#!/usr/bin/env python3
# Stand-in for the Baidu, 360 and Sogou search engines, which can't be reached here: an HTTP proxy on 127.0.0.1
# that answers their search URLs from local documents, one a line. Usage: search_engine.py PORT FILE...
# PORT 0 takes a free port; the port is printed once the proxy listens.
import sys
from difflib import SequenceMatcher
from html import escape
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, urlsplit

# (host, path): (query parameter, tag, the rest of the tag that starts a result)
ENGINES = {('www.baidu.com', '/s'): ('wd', 'div', ' class="result c-container">'),
	('www.so.com', '/s'): ('q', 'li', ' class="res-list">'),
	('www.sogou.com', '/web'): ('query', 'div', ' class="vrwrap">')}
FOLD = str.maketrans('，（）', ',()')
DOCS = [line.strip().translate(FOLD) for name in sys.argv[2:] for line in open(name, encoding='utf-8') if line.strip()]

class Handler(BaseHTTPRequestHandler):
	def do_GET(self):
		url = urlsplit(self.path)
		if (url.hostname, url.path) not in ENGINES:
			return self.answer(404, 'Not found')
		if not self.headers.get('Cookie'):
			return self.answer(302, '', ('Location', 'http://%s/verify' % url.hostname))
		param, tag, attrs = ENGINES[url.hostname, url.path]
		query = parse_qs(url.query).get(param, [''])[0].translate(FOLD)
		found = []
		for doc in DOCS:
			match = SequenceMatcher(None, query, doc, False).find_longest_match(0, len(query), 0, len(doc))
			if match.size >= 2:
				found.append((match.b, match.size, doc))
		found.sort(key=lambda result: -result[1])
		self.answer(200, ''.join('<%s%s%s<em>%s</em>%s</%s>\n' % (tag, attrs, escape(doc[:b]), escape(doc[b:b + size]),
			escape(doc[b + size:]), tag) for b, size, doc in found))

	def answer(self, status, text, *headers):
		self.send_response(status)
		for header in headers + (('Content-Type', 'text/html; charset=utf-8'),):
			self.send_header(*header)
		self.end_headers()
		self.wfile.write(text.encode('utf-8'))

server = ThreadingHTTPServer(('127.0.0.1', int(sys.argv[1])), Handler)
print(server.server_port, flush=True)
server.serve_forever()
