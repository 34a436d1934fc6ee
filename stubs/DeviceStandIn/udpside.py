# Stand-in for the LG210-H gateway's network side (no device exists on these machines): device
# search and framed JSON commands on one UDP port (default 127.0.0.1:48899), and the TFTP-like
# file transfers from the device port 13633 to the program's ports 69 (requests) and SVPORT
# (data/acks, 40300). AT commands in the JSON run through the same engine as the serial side.
import json
import os
import socket
import struct
import threading
import time

MARK = 'FENRINIX1566'
BLOCK = 512


def key_of(d, name):
    for k in d:
        if k.upper() == name:
            return k
    return None


class UdpSide:
    def __init__(self, dev, ip, bind_ip, port, tftp_port, pc_tftp_port, search_key, files_dir,
                 device_log, file_errs):
        self.dev, self.ip, self.search_key = dev, ip, search_key
        self.pc_tftp_port, self.files = pc_tftp_port, files_dir
        self.file_errs = file_errs
        self.sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        self.sock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        self.sock.bind((bind_ip, port))
        self.tsock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        self.tsock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        self.tsock.bind((ip, tftp_port))
        self.tlock = threading.Lock()
        self.device_log = device_log or os.path.join(files_dir, 'device.log')
        if not os.path.exists(self.device_log):
            with open(self.device_log, 'w', encoding='utf-8') as f:
                f.write(''.join('%04d gateway %s: uplink ch1 rssi -%d snr %d\r\n' %
                                (i, dev.profile_name, 60 + i % 30, i % 12) for i in range(1, 61)))

    def start(self, stop):
        threading.Thread(target=self.loop, args=(stop,), daemon=True).start()

    def send(self, text, addr):
        data = text.encode('utf-8')
        self.dev.log('UDP-TX', data)
        self.sock.sendto(data, addr)

    def loop(self, stop):
        self.sock.settimeout(0.2)
        while not stop.is_set():
            try:
                data, addr = self.sock.recvfrom(65536)
            except socket.timeout:
                continue
            except OSError:
                return
            self.dev.log('UDP-RX', data)
            try:
                self.datagram(data.decode('utf-8', 'replace'), addr)
            except Exception as e:  # a bad datagram must not stop the device
                self.dev.log('UDP-ERR', repr(e))

    def datagram(self, text, addr):
        if MARK in text:
            self.command(json.loads(text.replace(MARK, '')), addr)
        elif self.search_key.lower() in text.lower():
            mac = (self.dev.lookup('MAC') or '020000000001').replace(':', '').replace('-', '')
            model = self.dev.lookup('INMDL') or self.dev.profile_name
            self.send('%s,%s,%s' % (self.ip, mac, model), addr)

    def envelope(self, req, msg, cmd):
        rep = dict(req)
        rep[key_of(req, 'MSG') or 'MSG'] = msg
        rep[key_of(req, 'CMD') or 'CMD'] = cmd
        return MARK + json.dumps(rep, ensure_ascii=False) + MARK

    def command(self, req, addr):
        ck = key_of(req, 'CMD')
        cmd = req.get(ck) if ck else None
        if isinstance(cmd, dict):
            return self.file_command(req, cmd, addr)
        line = str(cmd or '')
        parsed = self.dev.split_at(line)
        if parsed and parsed[0].upper() in ('NINFO', 'QNINFO') and parsed[1] != 'set':
            # node list: one datagram per node, then the closing +OK
            with self.dev.mutex:
                recs = self.dev.node_records()
            for r in recs or ['NULL']:
                self.send(self.envelope(req, 'OK', '+NINFO:%s\r\nOK\r\n' % r), addr)
            self.send(self.envelope(req, 'OK', '\r\n+OK\r\n'), addr)
            return
        reply = self.dev.handle_line(line, 'udp') or 'ERR:2\r\n'
        self.send(self.envelope(req, 'ERR' if 'ERR' in reply else 'OK', reply), addr)

    # ---- file commands ---------------------------------------------------------------------
    def file_command(self, req, cmd, addr):
        g = lambda n, d='': cmd.get(key_of(cmd, n), d) if key_of(cmd, n) else d  # noqa: E731
        ctype = str(g('CMDTYPE')).upper()
        svip, svport = str(g('SVIP', addr[0])), int(g('SVPORT', 40300))
        name = os.path.basename(str(g('FILENAME')).replace('\\', '/'))
        ver = req.get(key_of(req, 'VER') or 'VER', '1.0')

        def ack(err, length=0):
            self.send(MARK + json.dumps({'VER': ver, 'MSG': 'OK' if err == 0 else 'ERR',
                                         'ERR': err, 'LEN': length}) + MARK, addr)

        if ctype in self.file_errs:
            return ack(self.file_errs[ctype])
        cert, edge = os.path.join(self.files, 'cert'), os.path.join(self.files, 'edge')
        job = None
        if ctype == 'TFTP':
            job = (self.receive, name, os.path.join(self.files, name))
        elif ctype == 'TFTP-CER':
            job = (self.receive, name, os.path.join(cert, name))
        elif ctype == 'TFTP-EDGE-RECV':
            job = (self.receive, name, os.path.join(edge, name))
        elif ctype in ('TFTP-DEL-CER', 'TFTP-EDGE-DEL'):
            folder = cert if ctype == 'TFTP-DEL-CER' else edge
            for f in os.listdir(folder) if os.path.isdir(folder) else []:
                os.remove(os.path.join(folder, f))
            self.dev.log('FILES', 'cleared %s' % folder)
            return ack(0)
        elif ctype in ('TFTP-LOG', 'TFTP-EDGE-SEND'):
            if ctype == 'TFTP-LOG':
                path = self.device_log
            elif name == 'edge_nodelist':
                nodes = sorted(os.listdir(edge)) if os.path.isdir(edge) else []
                data = ''.join('%d,%s\r\n' % (i + 1, n) for i, n in enumerate(nodes)).encode()
                path = None
            else:
                path = os.path.join(edge, name)
            if path is not None:
                if not os.path.isfile(path):
                    return ack(2)
                with open(path, 'rb') as f:
                    data = f.read()
            ack(0, len(data))
            job = (self.send_file, name, data)
        else:
            return ack(1)
        if job[0] == self.receive:
            ack(0)
        threading.Thread(target=job[0], args=(job[1], job[2], svip, svport), daemon=True).start()

    def tsend(self, pkt, addr):
        self.tsock.sendto(pkt, addr)

    def trecv(self, timeout):
        self.tsock.settimeout(timeout)
        try:
            return self.tsock.recvfrom(65536)
        except socket.timeout:
            return None, None

    def drain(self):
        while self.trecv(0.01)[0] is not None:
            pass

    def request(self, op, name):
        return struct.pack('>H', op) + name.encode() + b'\0octet\0'

    def receive(self, name, path, svip, svport):
        """RRQ: the device reads NAME from the program and stores it at PATH."""
        with self.tlock:
            time.sleep(0.3)
            self.drain()
            req, data, expect, tries = self.request(1, name), bytearray(), 1, 0
            self.tsend(req, (svip, self.pc_tftp_port))
            self.dev.log('TFTP', 'RRQ %s -> %s:%d' % (name, svip, self.pc_tftp_port))
            while True:
                pkt, src = self.trecv(3)
                if pkt is None:
                    tries += 1
                    if tries > 5:
                        self.dev.log('TFTP', 'RRQ %s timed out after %d bytes' % (name, len(data)))
                        return
                    if expect == 1:
                        self.tsend(req, (svip, self.pc_tftp_port))
                    else:
                        self.tsend(struct.pack('>HH', 4, expect - 1), (svip, svport))
                    continue
                if len(pkt) < 4 or struct.unpack('>H', pkt[:2])[0] != 3:
                    continue
                blk = struct.unpack('>H', pkt[2:4])[0]
                if blk == expect & 0xFFFF:
                    tries = 0
                    data += pkt[4:]
                    self.tsend(struct.pack('>HH', 4, blk), (svip, svport))
                    expect += 1
                    if len(pkt) - 4 < BLOCK:
                        break
                elif blk == (expect - 1) & 0xFFFF:
                    self.tsend(struct.pack('>HH', 4, blk), (svip, svport))
            os.makedirs(os.path.dirname(path), exist_ok=True)
            with open(path, 'wb') as f:
                f.write(data)
            self.dev.log('TFTP', 'stored %s (%d bytes)' % (path, len(data)))

    def send_file(self, name, data, svip, svport):
        """WRQ: the device writes DATA to the program under NAME."""
        with self.tlock:
            time.sleep(0.2)
            self.drain()
            req = self.request(2, name)
            self.dev.log('TFTP', 'WRQ %s (%d bytes) -> %s:%d' % (name, len(data), svip, self.pc_tftp_port))
            if not self.wait_ack(0, lambda: self.tsend(req, (svip, self.pc_tftp_port)), 5, 3):
                self.dev.log('TFTP', 'WRQ %s: no ACK 0' % name)
                return
            n = 1
            while True:
                chunk = data[(n - 1) * BLOCK:n * BLOCK]
                pkt = struct.pack('>HH', 3, n & 0xFFFF) + chunk
                if not self.wait_ack(n & 0xFFFF, lambda: self.tsend(pkt, (svip, svport)), 3, 5):
                    self.dev.log('TFTP', 'WRQ %s: block %d not acknowledged' % (name, n))
                    return
                if len(chunk) < BLOCK:
                    break
                n += 1
            self.dev.log('TFTP', 'sent %s (%d bytes)' % (name, len(data)))

    def wait_ack(self, blk, send, timeout, tries):
        for _ in range(tries):
            send()
            end = time.time() + timeout
            while time.time() < end:
                pkt, _ = self.trecv(max(0.01, end - time.time()))
                if pkt is not None and len(pkt) >= 4 and struct.unpack('>HH', pkt[:4]) == (4, blk):
                    return True
        return False
