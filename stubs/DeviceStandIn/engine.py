# Stand-in for the LoRa devices' AT command set (no device exists on these machines): the part of
# the device stand-in that answers AT lines, shared by the serial side (device_standin.py) and the
# UDP side (udpside.py). Values start from profiles/<profile>.txt and live in a plain store.
import os
import re
import threading
import time

# Commands that collect remote-node replies; both the ContentCore Cmd names and the names some panels
# used before are taken as the same command. The reply always carries the ContentCore name.
REMOTE_READ = {'READCMD', 'READ', 'DR206SETUPR'}
REMOTE_SCAN = {'SCANCMD', 'SCANDEV', 'DR206SCANR'}
REMOTE_WRITE = {'WRITECMD', 'WRITE', 'DR206SETUPW'}
SET_ALIASES = {'DR206EN': 'SCANWORD', 'DR206RS': 'LORAPROT'}
NODE_LIST = {'NINFO', 'QNINFO', '组网查询'}


def unescape(v):
    out, i = [], 0
    while i < len(v):
        c = v[i]
        if c == '\\' and i + 1 < len(v):
            n = v[i + 1]
            out.append({'n': '\n', 'r': '\r', '\\': '\\'}.get(n, '\\' + n))
            i += 2
        else:
            out.append(c)
            i += 1
    return ''.join(out)


def escape(v):
    return v.replace('\\', '\\\\').replace('\r', '\\r').replace('\n', '\\n')


def load_profile(path):
    """NAME=value lines (value escapes \\n \\r \\\\); '#' comment lines; '@key=value' are
    stand-in settings; '@node.<id>=K:v#K:v' are remote nodes reachable over the air."""
    values, settings, nodes = {}, {}, {}
    with open(path, encoding='utf-8') as f:
        for raw in f:
            line = raw.rstrip('\r\n')
            if not line.strip() or line.lstrip().startswith('#') or '=' not in line:
                continue
            name, value = line.split('=', 1)
            name, value = name.strip(), unescape(value)
            if name.startswith('@node.'):
                nodes[name[6:]] = dict(kv.split(':', 1) for kv in value.split('#') if ':' in kv)
            elif name.startswith('@'):
                settings[name[1:].lower()] = value
            else:
                values[name] = value
    return values, settings, nodes


class Device:
    def __init__(self, profile_path, log_path=None, state_path=None, lock_password=None,
                 strict=False):
        self.profile_name = os.path.splitext(os.path.basename(profile_path))[0]
        self.defaults, self.settings, self.default_nodes = load_profile(profile_path)
        self.lock_enabled = self.settings.get('lock', 'off').lower() == 'on'
        self.password = self.settings.get('password', '123456')
        if lock_password is not None:
            self.lock_enabled, self.password = True, lock_password
        self.password_cmds = {c.strip().upper() for c in
                              self.settings.get('password_cmds', 'PASSLOGIN').split(',') if c.strip()}
        self.strict = strict
        self.log_path, self.state_path = log_path, state_path
        self.mutex = threading.RLock()
        self.reset_store()

    # ---- state -------------------------------------------------------------------------
    def reset_store(self):
        with self.mutex:
            self.store = dict(self.defaults)
            self.nodes = {k: dict(v) for k, v in self.default_nodes.items()}
            self.locked = self.lock_enabled
            self.handshake = False
            self.write_state()

    def lookup(self, name):
        if name in self.store:
            return self.store[name]
        for k, v in self.store.items():
            if k.upper() == name.upper():
                return v
        return None

    def put(self, name, value):
        for k in list(self.store):
            if k != name and k.upper() == name.upper():
                del self.store[k]
        self.store[name] = value

    def write_state(self):
        if not self.state_path:
            return
        lines = ['@locked=%s' % ('on' if self.locked else 'off'), '@password=' + escape(self.password)]
        lines += ['%s=%s' % (k, escape(v)) for k, v in self.store.items()]
        lines += ['@node.%s=%s' % (n, '#'.join('%s:%s' % kv for kv in d.items()))
                  for n, d in self.nodes.items()]
        tmp = self.state_path + '.tmp'
        with open(tmp, 'w', encoding='utf-8') as f:
            f.write('\n'.join(lines) + '\n')
        os.replace(tmp, self.state_path)

    def env_report(self):
        """Environment test: while the switch the profile names in @envtest (e.g. LORACSQ) holds
        a value other than 0/OFF, the device reports the link it hears as
        'ENVIR:SNR:<@snr>,RSSI:<@rssi>'; None while the test is off."""
        name = self.settings.get('envtest')
        if not name:
            return None
        with self.mutex:
            value = self.lookup(name) or '0'
        if value.strip().upper() in ('0', 'OFF'):
            return None
        return 'ENVIR:SNR:%s,RSSI:%s\r\n' % (self.settings.get('snr', '10'), self.settings.get('rssi', '-90'))

    def log(self, tag, text):
        if not self.log_path:
            return
        if isinstance(text, (bytes, bytearray)):
            text = bytes(text).decode('utf-8', 'backslashreplace')
        text = re.sub(r'[\x00-\x1f\x7f]', lambda m: {'\r': '\\r', '\n': '\\n'}.get(
            m.group(), '\\x%02x' % ord(m.group())), text)
        with self.mutex, open(self.log_path, 'a', encoding='utf-8') as f:
            f.write('%s %s %s\n' % (time.strftime('%H:%M:%S'), tag, text))

    # ---- AT engine ---------------------------------------------------------------------
    @staticmethod
    def split_at(line):
        """'AT+NAME?' -> (NAME, 'query', None); 'AT+NAME=v' -> (NAME, 'set', v);
        'AT+NAME' -> (NAME, 'cmd', None); anything else -> None."""
        s = line.strip('\r\n')
        if s.strip().upper() == 'AT':
            return '', 'cmd', None
        if not s.upper().startswith('AT+'):
            return None
        body = s[3:]
        eq = body.find('=')
        if eq > 0 and '?' not in body[:eq]:
            return body[:eq], 'set', body[eq + 1:]
        if body.endswith('?'):
            return body[:-1], 'query', None
        return body, 'cmd', None

    def handle_line(self, line, via='serial'):
        """Answers one AT line; returns the reply text ('' = no reply)."""
        parsed = self.split_at(line)
        if parsed is None:
            return ''  # not a command (e.g. transparent data): logged by the caller only
        name, kind, value = parsed
        with self.mutex:
            reply = self._answer(name, kind, value, via)
            self.write_state()
            return reply

    def _answer(self, name, kind, value, via):
        up = name.upper()
        if name == '':
            return 'OK\r\n'
        if up in self.password_cmds:
            if kind == 'set' and value == self.password:
                self.locked = False
                return 'OK\r\n'
            if kind == 'set' and value == 'a' and self.handshake:
                self.handshake = False
                return 'OK\r\n'
            return 'ERR:0\r\n'
        if self.locked and via == 'serial':
            return 'ERR:0\r\n'
        if kind == 'set' and value == 'a' and self.handshake:
            # the '=a' order panels send right after the '+++' / 'a' / '+ok' handshake
            self.handshake = False
            return 'OK\r\n'
        if up == 'Z':
            self.locked, self.handshake = self.lock_enabled, False
            return 'OK\r\n'
        if up == 'RELD':
            self.store = dict(self.defaults)
            self.nodes = {k: dict(v) for k, v in self.default_nodes.items()}
            self.locked, self.handshake = self.lock_enabled, False
            return 'OK\r\n'
        if up == 'ENTM':
            self.handshake = False
            return 'OK\r\n'
        if up == 'PING' and kind == 'set':
            return '+PING:%s,time=1ms\r\nOK\r\n' % value
        if up == 'CLEARNINFO':
            self.put('NINFO', '')
            return self._set_reply(name, value or 'ALL', via)
        if up in NODE_LIST and kind != 'set':
            recs = self.node_records()
            return ''.join('+NINFO:%s\r\n' % r for r in recs or ['NULL']) + '+OK\r\n'
        if up == 'PASSWRITE' and kind == 'set':
            self.password = value
            return self._set_reply(name, value, via)
        if up in REMOTE_READ and kind == 'set':
            return self.remote_read(value)
        if up in REMOTE_SCAN and kind == 'set':
            return self.remote_scan(value)
        if up in REMOTE_WRITE and kind == 'set':
            return self.remote_write(value)
        if kind == 'set':
            self.put(SET_ALIASES.get(up, name), value)
            return self._set_reply(name, value, via)
        v = self.lookup(name)
        if kind == 'query':
            if v is None:
                if self.strict:
                    return 'ERR:2\r\n'
                v = '0'
            if via == 'udp' and '\n' in v:
                v += '\r\n'  # over the network each line of a multi-line value ends with CRLF
            return '+%s:%s\r\nOK\r\n' % (name, v)
        # bare command: a name that holds a value (e.g. SCANWORD) answers with it
        return '+%s:%s\r\nOK\r\n' % (name, v) if v is not None else 'OK\r\n'

    @staticmethod
    def _set_reply(name, value, via):
        # Over UDP a set answers with the value it now holds (the node-list handler tells the
        # clear reply apart by its name); on the serial line a set answers plain OK.
        return '+%s:%s\r\nOK\r\n' % (name, value) if via == 'udp' else 'OK\r\n'

    def node_records(self):
        v = self.lookup('NINFO') or ''
        return [r for r in re.split(r'\r?\n', v) if r.strip() and r.strip().upper() != 'NULL']

    def find_node(self, nid):
        for k in self.nodes:
            if k.upper() == nid.strip().upper():
                return k
        return None

    def remote_read(self, value):
        parts = value.split(',', 3)
        node = self.find_node(parts[0]) if parts else None
        if node is None or len(parts) < 4:
            return 'ERR:3\r\n'
        fields = []
        for key in [k for k in parts[3].split('#') if k]:
            v = self.nodes[node].get(key)
            if v is None:
                v = self.lookup(key)
            fields.append('%s:%s' % (key, v if v is not None else '0'))
        return '+READCMD:#%s#\r\nOK\r\n' % '#'.join(fields)

    def remote_scan(self, value):
        parts = value.split(',')
        ch = parts[0] if parts else '0'
        spd = parts[1] if len(parts) > 1 else '0'
        rows = ['%d,%s,%s,%s' % (i + 1, n, ch, spd) for i, n in enumerate(self.nodes)]
        return '+SCANCMD:%s\r\nOK\r\n' % ';'.join(rows)

    def remote_write(self, value):
        parts = value.split(',', 3)
        node = self.find_node(parts[0]) if parts else None
        if node is None or len(parts) < 4:
            return 'ERR:3\r\n'
        for item in [k for k in parts[3].split('#') if k]:
            if '=' in item:
                k, v = item.split('=', 1)
                self.nodes[node][k] = v
            elif item.upper() == 'Z':
                self.nodes[node]['@restarts'] = str(int(self.nodes[node].get('@restarts', '0')) + 1)
        return '+WRITECMD:%s\r\nOK\r\n' % node
