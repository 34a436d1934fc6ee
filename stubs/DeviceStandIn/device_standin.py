#!/usr/bin/env python3
# Stand-in for the LoRa gateways/nodes the program configures (no device exists on these
# machines). It answers the AT command set on the device end of a socat pty pair, has the DR124
# boot menu with an XMODEM-1K receiver, and (for the LG210-H gateway) a UDP side on 127.0.0.1 with
# device search, framed JSON commands and the TFTP-like file transfers. Not the firmware: a plain
# store of NAME=value pairs that starts from profiles/<profile>.txt.
#
#   device_standin.py --tty /tmp/ttyV1 --profile dr124 [--log F] [--state F] [--files DIR] ...
# Usually started by stubs/run-device.sh PROFILE [options].
import argparse
import binascii
import os
import select
import signal
import sys
import termios
import threading
import time
import tty

sys.dont_write_bytecode = True  # no __pycache__ in the source tree
sys.path.insert(0, os.path.dirname(os.path.abspath(__file__)))
from engine import Device  # noqa: E402

SOH, STX, EOT, ACK, NAK, CAN = 0x01, 0x02, 0x04, 0x06, 0x15, 0x18
BANNER = b"\r\n'F': update firmware\r\n'R': run\r\n"  # short: the upgrade form reads 128 bytes


class SerialSide:
    def __init__(self, dev, tty_path, files_dir, boot, boot_wait):
        self.dev, self.files_dir, self.boot_wait = dev, files_dir, boot_wait
        self.fd = os.open(tty_path, os.O_RDWR | os.O_NOCTTY)
        tty.setraw(self.fd)
        attrs = termios.tcgetattr(self.fd)
        attrs[3] &= ~termios.ECHO
        termios.tcsetattr(self.fd, termios.TCSANOW, attrs)
        self.buf = bytearray()
        self.mode = 'at'
        self.boot_request = boot
        self.mode_since = self.last_banner = 0.0
        self.xm = None
        self.boot_on_reset = False
        self.last_env = 0.0

    def write(self, data):
        if isinstance(data, str):
            data = data.encode('utf-8')
        if data:
            self.dev.log('TX', data)
            os.write(self.fd, data)  # one write per reply

    # ---- AT mode -------------------------------------------------------------------------
    def at_bytes(self, data):
        self.buf += data
        while b'\n' in self.buf:
            i = self.buf.index(b'\n')
            line, self.buf = bytes(self.buf[:i + 1]), self.buf[i + 1:]
            self.at_line(line)

    def at_idle(self):
        # text without CR/LF, taken when the line goes quiet: '+++', the 'a' echo, typed data
        line, self.buf = bytes(self.buf), bytearray()
        if line == b'+++':
            self.dev.log('RX', line)
            with self.dev.mutex:
                self.dev.handshake = False
            self.write('a')
        else:
            self.at_line(line)

    def at_line(self, raw):
        self.dev.log('RX', raw)
        text = raw.decode('utf-8', 'replace')
        if text.strip('\r\n') == 'a':
            with self.dev.mutex:
                self.dev.handshake = True
            self.write('+ok')
            return
        reply = self.dev.handle_line(text, 'serial')
        self.write(reply)
        parsed = self.dev.split_at(text)
        if self.boot_on_reset and reply == 'OK\r\n' and parsed and parsed[0].upper() == 'Z':
            self.boot_request = True

    # ---- boot menu + XMODEM-1K -----------------------------------------------------------
    def enter_boot(self):
        self.buf = bytearray()
        self.mode, self.mode_since, self.last_banner = 'boot', time.time(), 0.0
        self.dev.log('BOOT', 'boot menu')

    def boot_bytes(self, data):
        self.dev.log('RX', data)
        for c in bytes(data).lower():
            if self.mode == 'boot' and c == ord('f'):
                self.mode, self.mode_since = 'confirm', time.time()
                self.write(b"Sure to update, 'Y' or 'N'\r\n")
            elif self.mode == 'boot' and c == ord('r'):
                self.mode = 'at'
            elif self.mode == 'confirm' and c == ord('y'):
                self.write(b'y\r\n')
                time.sleep(0.1)
                self.xm = XmodemReceiver(self, os.path.join(self.files_dir, 'xmodem.bin'))
                self.mode, self.mode_since = 'xmodem', time.time()
                self.write(b'C')
                return
            elif self.mode == 'confirm' and c == ord('n'):
                self.enter_boot()

    def tick(self):
        now = time.time()
        if self.boot_request:
            self.boot_request = False
            self.enter_boot()
        if self.mode == 'boot':
            if now - self.mode_since > self.boot_wait:
                self.dev.log('BOOT', 'no key: run application')
                self.mode = 'at'
            elif now - self.last_banner >= 1.0:
                self.last_banner = now
                self.write(BANNER)
        elif self.mode == 'confirm' and now - self.mode_since > 30:
            self.enter_boot()
        elif self.mode == 'xmodem' and self.xm.idle(now):
            self.mode = 'at'
        elif self.mode == 'at' and not self.buf and now - self.last_env >= float(self.dev.settings.get('env_interval', '2')):
            # environment test on: an unsolicited link report every @env_interval seconds
            self.last_env = now
            self.write(self.dev.env_report() or b'')

    def run(self, stop):
        while not stop.is_set():
            r, _, _ = select.select([self.fd], [], [], 0.05)
            if r:
                try:
                    data = os.read(self.fd, 4096)
                except OSError:
                    time.sleep(0.1)
                    continue
                if self.mode == 'at':
                    self.at_bytes(data)
                elif self.mode == 'xmodem':
                    if self.xm.feed(data):
                        self.mode = 'at'
                else:
                    self.boot_bytes(data)
            elif self.mode == 'at' and self.buf:
                self.at_idle()
            self.tick()


class XmodemReceiver:
    """Receives XMODEM (CRC-16, 128- or 1024-byte blocks) and writes every data block as received
    to the output file, the 0x1A padding of the last block included: the file length is not sent,
    so a test compares the sent file with the start of this one (the rest is 0x1A)."""

    def __init__(self, side, path):
        self.side, self.path = side, path
        os.makedirs(os.path.dirname(path), exist_ok=True)
        self.out = open(path, 'wb')
        self.buf = bytearray()
        self.expect = 1
        self.last = time.time()

    def finish(self, ok):
        self.out.close()
        self.side.dev.log('XMODEM', '%s %s (%d blocks)' % ('received' if ok else 'aborted',
                                                         self.path, self.expect - 1))

    def idle(self, now):
        if now - self.last > 10:
            self.finish(False)
            return True
        return False

    def feed(self, data):
        """Returns True when the transfer has ended."""
        self.last = time.time()
        self.buf += data
        while self.buf:
            head = self.buf[0]
            if head == EOT:
                self.side.write(bytes([ACK]))
                self.finish(True)
                return True
            if head == CAN:
                self.finish(False)
                return True
            if head not in (SOH, STX):
                del self.buf[:1]
                continue
            size = 128 if head == SOH else 1024
            if len(self.buf) < size + 5:
                return False
            blk, nblk = self.buf[1], self.buf[2]
            payload = bytes(self.buf[3:3 + size])
            crc = (self.buf[3 + size] << 8) | self.buf[4 + size]
            del self.buf[:size + 5]
            if (blk ^ nblk) != 0xFF or binascii.crc_hqx(payload, 0) != crc:
                self.side.write(bytes([NAK]))
            elif blk == self.expect & 0xFF:
                self.out.write(payload)
                self.expect += 1
                self.side.write(bytes([ACK]))
            elif blk == (self.expect - 1) & 0xFF:
                self.side.write(bytes([ACK]))  # repeated block
            else:
                self.side.write(bytes([CAN, CAN]))
                self.finish(False)
                return True
        return False


def start_pair(pc_tty, dev_tty):
    """socat -d -d pty,raw,echo=0,link=PC pty,raw,echo=0,link=DEV; socat gets SIGTERM if this
    process dies, so no pair outlives the stand-in."""
    import ctypes
    import subprocess

    def die_with_parent():
        ctypes.CDLL(None).prctl(1, signal.SIGTERM)  # PR_SET_PDEATHSIG

    for p in (pc_tty, dev_tty):
        if os.path.islink(p):
            os.remove(p)
    proc = subprocess.Popen(['socat', '-d', '-d', 'pty,raw,echo=0,link=' + pc_tty,
                             'pty,raw,echo=0,link=' + dev_tty], preexec_fn=die_with_parent)
    for _ in range(100):
        if os.path.exists(pc_tty) and os.path.exists(dev_tty):
            return proc
        time.sleep(0.05)
    proc.terminate()
    sys.exit('socat made no pty pair %s %s' % (pc_tty, dev_tty))


def main():
    here = os.path.dirname(os.path.abspath(__file__))
    ap = argparse.ArgumentParser(description='Device stand-in (AT over a pty, UDP for LG210-H).')
    ap.add_argument('--tty', default='/tmp/ttyV1', help='device end of the pty pair')
    ap.add_argument('--pair', metavar='PC_TTY',
                    help='start socat for a pty pair PC_TTY <-> --tty first (stopped on exit)')
    ap.add_argument('--profile', required=True, help='profile name (profiles/<name>.txt) or path')
    ap.add_argument('--log', default=os.environ.get('DEVICE_LOG'),
                    help='append every received (RX) and sent (TX) line here')
    ap.add_argument('--state', default=os.environ.get('DEVICE_STATE'),
                    help='rewrite the store (NAME=value lines) here after every change')
    ap.add_argument('--files', default=os.environ.get('DEVICE_FILES', '/tmp/device-standin'),
                    help='folder for received files (XMODEM, TFTP) and the device log')
    ap.add_argument('--lock', metavar='PASSWORD', help='start locked with this password')
    ap.add_argument('--strict', action='store_true', help='ERR:2 for names the store lacks')
    ap.add_argument('--boot', action='store_true', help='start in the boot menu (SIGUSR1 too)')
    ap.add_argument('--boot-wait', type=float, default=60, help='seconds the boot menu waits')
    ap.add_argument('--boot-on-reset', action='store_true', help='AT+Z shows the boot menu')
    ap.add_argument('--udp', choices=['on', 'off'], help='UDP side (default: profile @udp)')
    ap.add_argument('--ip', default='127.0.0.1', help='device IP for the UDP side')
    ap.add_argument('--udp-bind', help='address the search/command socket binds (default --ip;'
                    ' 0.0.0.0 also takes broadcasts)')
    ap.add_argument('--udp-port', type=int, default=48899, help='search/command port')
    ap.add_argument('--tftp-port', type=int, default=13633, help='device TFTP port')
    ap.add_argument('--pc-tftp-port', type=int, default=69, help='program port for requests')
    ap.add_argument('--search-key', default='www.device-vendor.example')
    ap.add_argument('--device-log', help='file served by TFTP-LOG (default <files>/device.log)')
    ap.add_argument('--file-err', action='append', default=[], metavar='CMDTYPE[=N]',
                    help='answer this file command with Err N (default 1); repeatable')
    ap.add_argument('--pid-file')
    a = ap.parse_args()

    profile = a.profile if os.path.isfile(a.profile) else os.path.join(here, 'profiles', a.profile + '.txt')
    os.makedirs(a.files, exist_ok=True)
    socat = start_pair(a.pair, a.tty) if a.pair else None
    dev = Device(profile, a.log, a.state, a.lock, a.strict)
    if a.pid_file:
        with open(a.pid_file, 'w') as f:
            f.write(str(os.getpid()))
    stop = threading.Event()
    side = SerialSide(dev, a.tty, a.files, a.boot, a.boot_wait)
    side.boot_on_reset = a.boot_on_reset

    def on_usr1(*_):
        side.boot_request = True

    signal.signal(signal.SIGUSR1, on_usr1)
    signal.signal(signal.SIGTERM, lambda *_: stop.set())
    signal.signal(signal.SIGINT, lambda *_: stop.set())

    if (a.udp or dev.settings.get('udp', 'off')) == 'on':
        from udpside import UdpSide
        errs = {}
        for e in a.file_err:
            k, _, n = e.partition('=')
            errs[k.upper()] = int(n or 1)
        UdpSide(dev, a.ip, a.udp_bind or a.ip, a.udp_port, a.tftp_port, a.pc_tftp_port, a.search_key, a.files,
                a.device_log, errs).start(stop)
    dev.log('START', 'profile %s on %s' % (dev.profile_name, a.tty))
    try:
        side.run(stop)
    finally:
        dev.write_state()
        dev.log('STOP', 'exit')
        if socat:
            socat.terminate()
            socat.wait()
            for p in (a.pair, a.tty):
                if os.path.islink(p):
                    os.remove(p)


if __name__ == '__main__':
    main()
