#!/usr/bin/env python3
"""Stand-in for the netbar shop server (www.netbar-shop.example:8080, path netbar/) and for the
speech service's text2audio (tsn.baidu.com:80); stubs/run maps both names to 127.0.0.1.

Accounts, outlets, members and lock-screen pictures come from server_data.json beside this file.
A member signed in with surf/login is remembered (in memory) as on that PC of that outlet, which
surf/queryByMachineName then reports until surf/logout (the cashier's checkout) ends it.
text2audio speaks with espeak-ng.
"""
import json, os, secrets, struct, subprocess, tempfile, threading, zlib
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs, unquote, urlsplit

HERE = os.path.dirname(os.path.abspath(__file__))
with open(os.path.join(HERE, 'server_data.json'), encoding='utf-8') as f:
    DATA = json.load(f)
OUTLETS = {str(o['gid']): o for o in DATA['outlets']}
TOKENS = set()
ONLINE = {}  # (gid, pc name) -> member


def png(rgb, w=64, h=36):
    row = b'\0' + bytes.fromhex(rgb) * w
    chunk = lambda t, d: struct.pack('>I', len(d)) + t + d + struct.pack('>I', zlib.crc32(t + d))
    return (b'\x89PNG\r\n\x1a\n' + chunk(b'IHDR', struct.pack('>IIBBBBB', w, h, 8, 2, 0, 0, 0))
            + chunk(b'IDAT', zlib.compress(row * h)) + chunk(b'IEND', b''))


def public(member):
    return {k: v for k, v in member.items() if k != 'password'}


class Netbar(BaseHTTPRequestHandler):
    def send(self, body, ctype='application/json; charset=utf-8', code=200):
        if isinstance(body, dict):
            body = json.dumps(body, ensure_ascii=False).encode()
        self.send_response(code)
        self.send_header('Content-Type', ctype)
        self.send_header('Content-Length', str(len(body)))
        self.end_headers()
        self.wfile.write(body)

    def do_POST(self):
        url = urlsplit(self.path)
        form = {k: v[0] for k, v in parse_qs(self.rfile.read(int(self.headers.get('Content-Length') or 0)).decode()).items()}
        form.update({k: v[0] for k, v in parse_qs(url.query).items() if k not in form})
        path = url.path.rstrip('/')
        outlet = OUTLETS.get(form.get('gid', ''))
        if path == '/netbar/surf/login':
            if outlet is None:
                return self.send({'state': 2, 'des': '门店不存在'})
            m = next((m for m in outlet['members'] if m['account'] == form.get('account')), None)
            if m is None or m['password'] != form.get('password'):
                return self.send({'state': 1, 'des': '卡号或密码错误'})
            ONLINE[(form['gid'], form.get('pcName', ''))] = m
            return self.send({'state': 0, 'des': '登录成功', 'data': public(m)})
        if path == '/netbar/surf/queryByMachineName':
            m = ONLINE.get((form.get('gid', ''), form.get('machinename', '')))
            if m is None:
                return self.send({'state': 1, 'des': '该机器无人上机'})
            return self.send({'state': 0, 'des': '已上机', 'data': public(m)})
        if path == '/netbar/surf/logout':  # the cashier's checkout of the member on that PC
            if ONLINE.pop((form.get('gid', ''), form.get('machinename', '')), None) is None:
                return self.send({'state': 1, 'des': '该机器无人上机'})
            return self.send({'state': 0, 'des': '已结账'})
        if path == '/netbar/userProvider/OAuth/userLogin':
            a = next((a for a in DATA['admins'] if a['account'] == form.get('account')), None)
            if a is None or a['password'] != form.get('password'):
                return self.send({'state': 1, 'des': '账号或密码错误'})
            return self.send({'state': 0, 'des': '成功', 'data': [
                {'gid': g, 'uniacid': OUTLETS[str(g)].get('uniacid', a['uniacid']), 'netbarname': OUTLETS[str(g)]['netbarname']} for g in a['outlets']]})
        if path == '/netbar/tvBox/login':
            if not form.get('source'):
                return self.send({'state': 1, 'des': '缺少source'})
            token = secrets.token_hex(16)
            TOKENS.add(token)
            return self.send({'state': 0, 'des': '成功', 'data': {'token': token}})
        self.send({'state': 404, 'des': '无此接口'}, code=404)

    def do_GET(self):
        url = urlsplit(self.path)
        q = {k: v[0] for k, v in parse_qs(url.query).items()}
        parts = url.path.strip('/').split('/')
        if parts[:4] == ['netbar', 'tvbox', 'getUrl', 'desk'] and len(parts) == 5:
            if q.get('token') not in TOKENS:
                return self.send({'state': 401, 'des': 'token无效'})
            outlet = OUTLETS.get(parts[4])
            if outlet is None:
                return self.send({'state': 2, 'des': '门店不存在'})
            host = self.headers.get('Host', '127.0.0.1:8080')
            return self.send({'state': 0, 'des': '成功', 'data': [
                {'type': p['type'], 'url': 'http://%s/netbar/pic/%s/%d.png' % (host, parts[4], i)}
                for i, p in enumerate(outlet['pictures'])]})
        if parts[:2] == ['netbar', 'pic'] and len(parts) == 4 and parts[2] in OUTLETS:
            pics = OUTLETS[parts[2]]['pictures']
            i = parts[3].split('.')[0]
            if i.isdigit() and int(i) < len(pics):
                return self.send(png(pics[int(i)]['color']), 'image/png')
        if url.path == '/text2audio':
            return self.text2audio(q)
        self.send({'state': 404, 'des': '无此资源'}, code=404)

    def text2audio(self, q):
        tex = q.get('tex', '')
        if '%' in tex:
            tex = unquote(tex)
        if not tex:
            return self.send({'err_no': 501, 'err_msg': 'tex missing'})
        num = lambda k, d: int(q[k]) if q.get(k, '').isdigit() else d
        voice = 'cmn+m3' if q.get('per') == '1' else 'cmn+f3'
        with tempfile.NamedTemporaryFile(suffix='.wav') as wav:
            r = subprocess.run(['espeak-ng', '-v', voice, '-w', wav.name, '-s', str(80 + num('spd', 5) * 20),
                                '-a', str(num('vol', 5) * 13), tex], capture_output=True)
            if r.returncode != 0:
                return self.send({'err_no': 500, 'err_msg': 'tts error'})
            self.send(open(wav.name, 'rb').read(), 'audio/wav')

    def log_message(self, fmt, *args):
        pass


if __name__ == '__main__':
    speech = ThreadingHTTPServer(('127.0.0.1', 80), Netbar)
    threading.Thread(target=speech.serve_forever, daemon=True).start()
    ThreadingHTTPServer(('127.0.0.1', 8080), Netbar).serve_forever()
