"""雲端會員服務 (portal API) 的替身 (stand-in)：真的雲端服務在這裏不能取得。

只有 Login 用到的 POST /api/ews_login/application (method=login)：
在 members.json 中找卡號 (rfid)，並像 Login 一樣計算 token
(卡號 + 中國標準時間 UTC+8 的當月日期 dd，SHA-256 小寫十六進位) 來核對。
只聽 127.0.0.1，埠號由 PORTAL_PORT 指定 (預設 8765)。只用 Python 3 標準庫。
"""
import hashlib
import json
import os
from datetime import datetime, timedelta, timezone
from http.server import BaseHTTPRequestHandler, ThreadingHTTPServer
from urllib.parse import parse_qs

MEMBERS_FILE = os.path.join(os.path.dirname(os.path.abspath(__file__)), "members.json")
CHINA_STANDARD_TIME = timezone(timedelta(hours=8))


def expected_token(rfid):
    dd = datetime.now(CHINA_STANDARD_TIME).strftime("%d")
    return hashlib.sha256((rfid + dd).encode("utf-8")).hexdigest()


def login(form):
    with open(MEMBERS_FILE, encoding="utf-8") as f:
        members = json.load(f)
    rfid = form.get("rfid", "")
    member = members.get(rfid)
    if member is None:
        return {"status": False, "errorMessage": "此會員卡未有登記。"}
    if form.get("token", "") != expected_token(rfid):
        return {"status": False, "errorMessage": "會員卡驗證碼不正確。"}
    return {"status": True, "fetch_assoc": {"id": member["id"], "name": member["name"]}}


class Handler(BaseHTTPRequestHandler):
    def do_POST(self):
        if self.path != "/api/ews_login/application":
            self.send_error(404)
            return
        body = self.rfile.read(int(self.headers.get("Content-Length", 0))).decode("utf-8")
        form = {k: v[0] for k, v in parse_qs(body).items()}
        if form.get("method") != "login":
            answer = {"status": False, "errorMessage": "不支援的 method。"}
        else:
            answer = login(form)
        data = json.dumps(answer, ensure_ascii=False).encode("utf-8")
        self.send_response(200)
        self.send_header("Content-Type", "application/json; charset=utf-8")
        self.send_header("Content-Length", str(len(data)))
        self.end_headers()
        self.wfile.write(data)


if __name__ == "__main__":
    ThreadingHTTPServer(("127.0.0.1", int(os.environ.get("PORTAL_PORT", "8765"))), Handler).serve_forever()
