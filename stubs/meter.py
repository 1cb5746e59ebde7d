#!/usr/bin/env python3
"""Stand-in for the heat meter device: a plain M-Bus slave on a pseudo-terminal.

It prints the port name (e.g. /dev/pts/5) to type into the program's port box, then answers what
the program sends from its own state: E5 to SND_NKE, SND_UD and a matching SelectByID; RSP_UD
(CI 72) to REQ_UD2 after the last 50 xx / 51 xx; A1/A2 0F 00/02 memory and flash access; B8..BF
baud changes. It answers its primary address, 0xFE, and 0xFD while selected; no echo.
Named RAM addresses come from src/quadavel/add_file/current.ini when that file is there.
Usage: python3 stubs/meter.py [--verbose]      (Mono needs stubs/modemlines.so to open the pty)
"""
import configparser, datetime, os, pty, select, signal, struct, sys, time, tty

VERBOSE = '--verbose' in sys.argv
INI = os.path.join(os.path.dirname(os.path.abspath(__file__)), '..', 'src', 'quadavel', 'add_file', 'current.ini')
LEN = [0, 1, 2, 3, 4, 4, 6, 8, 0, 1, 2, 3, 4, None, 6]   # data bytes by DIF low nibble (D: LVAR)
ARCHIVE_BASE = {0x20: 1, 0x30: 16, 0x40: 16, 0x60: 1133}  # storage number of entry k is base + k
ARCHIVE_DEPTH = 4
BAUDS = [300, 600, 1200, 2400, 4800, 9600, 19200, 38400]  # CI B8..BF


def log(*a):
    if VERBOSE:
        print(*a, file=sys.stderr, flush=True)


def i32(v):
    return struct.pack('<i', int(v))


def f32(v):
    return struct.pack('<f', v)


def date_f(t):  # EN 13757-3 type F: minute, hour, day | year low bits, month | year high bits
    y = t.year % 100
    return bytes([t.minute, t.hour, t.day | (y & 7) << 5, t.month | (y >> 3) << 4])


def rec(func, low, vif, data, st=0, ta=0, su=0):
    """One data record with the fewest DIFEs: (func, storage, tariff, subunit, vif, bytes)."""
    difes, s, t, u = [], st >> 1, ta, su
    while s or t or u:
        difes.append((s & 15) | (t & 3) << 4 | (u & 1) << 6)
        s, t, u = s >> 4, t >> 2, u >> 1
    difes = [d | 0x80 for d in difes[:-1]] + difes[-1:]
    dif = func << 4 | (st & 1) << 6 | low | (0x80 if difes else 0)
    return (func, st, ta, su, list(vif), bytes([dif] + difes + list(vif)) + data)


def parse_records(d):
    """Records of a CI 51 telegram as (dif, difes, vifs, data); raises on a malformed one."""
    out, i = [], 0
    while i < len(d):
        dif = d[i]
        i += 1
        if dif == 0x2F:
            continue
        if dif & 0x0F == 0x0F:
            break
        difes, e = [], dif
        while e & 0x80:
            e = d[i]
            difes.append(e)
            i += 1
        vifs = [d[i]]
        i += 1
        while vifs[-1] & 0x80:
            vifs.append(d[i])
            i += 1
        n = LEN[dif & 0x0F]
        if n is None or i + n > len(d):
            raise ValueError('bad record')
        out.append((dif, difes, vifs, d[i:i + n]))
        i += n
    return out


def fields(dif, difes):
    """Function, storage, tariff, subunit of a DIB; a field whose bits are all 1 is None (any)."""
    st, sb, ta, tb, su, ub = (dif >> 6) & 1, 1, 0, 0, 0, 0
    for e in difes:
        st, sb = st | (e & 15) << sb, sb + 4
        ta, tb = ta | ((e >> 4) & 3) << tb, tb + 2
        su, ub = su | ((e >> 6) & 1) << ub, ub + 1
    ones = lambda v, n: n > 0 and v == (1 << n) - 1
    return ((dif >> 4) & 3, None if difes and ones(st, sb) else st,
            None if ones(ta, tb) else ta, None if ones(su, ub) else su)


def selected_by(r, sel):
    """True if record r matches selection entry sel = (func, storage, tariff, subunit, vif pattern)."""
    if r[0] != sel[0] or any(s is not None and s != v for s, v in zip(sel[1:4], r[1:4])):
        return False
    i = 0
    for p in sel[4]:
        if p == 0x7E:                 # any VIF from here on
            return True
        if i >= len(r[4]) or (p != 0xFE and p != r[4][i]):
            return False
        i += 1
    return i == len(r[4])


def long_frame(c, a, body):
    f = bytes([c, a]) + body
    return bytes([0x68, len(f), len(f), 0x68]) + f + bytes([sum(f) & 0xFF, 0x16])


class Meter:
    def __init__(self):
        self.names = {}
        try:
            ini = configparser.ConfigParser(strict=False, interpolation=None)
            ini.read(INI)
            self.names = {s: int(ini[s]['address'], 16) for s in ini.sections() if 'address' in ini[s]}
        except (configparser.Error, ValueError, KeyError):
            pass
        self.P, self.selected, self.baud, self.acc = 1, True, 2400, 0
        self.flash = {}
        self.mem = {}
        self.put(0x0208, i32(25600) + i32(12800))           # optic / M-Bus credits
        self.put(0x10A8, bytes([0x01] + [0] * 11))           # display-mask lock
        self.put(0x10C0, bytes([0x1F, 0, 0, 0, 0x03, 0, 0, 0, 0x01, 0, 0, 0]))  # display mask
        self.put(0x105D, b'\xAE\x4C')                        # manufacturer code
        self.put(0x10DC, b'\x78\x56\x34\x12')                # fabrication number
        self.put(0x10E6, b'\x01')                            # EneCFG
        self.put(0x10E7, b'\x03')                            # QpCFG
        self.put(0x10FB, b'\x04')                            # medium: heat
        self.put(0x10037, b'\x0A\x02\x03')                   # hits, gain offset, gain deviation
        self.id = self.get(0x10DC, 4)
        self.registers()
        self.clock0, self.t0 = datetime.datetime.now(), time.monotonic()
        self.link_reset()

    def put(self, addr, data, mem=None):
        for i, b in enumerate(data):
            (self.mem if mem is None else mem)[addr + i] = b

    def get(self, addr, n, mem=None, blank=0):
        return bytes((self.mem if mem is None else mem).get(addr + i, blank) for i in range(n))

    def registers(self):
        self.heat, self.cool, self.tar1, self.tar2 = 12345678, 23456, 345678, 4567
        self.vol, self.pulse1, self.pulse2, self.errfree = 98765, 1111, 2222, 168000
        self.errors, self.errdate = 5, datetime.datetime(2024, 3, 2, 8, 15)
        self.t1, self.t2, self.flow, self.power = 70.25, 40.5, 1.234, 42.5
        self.tof_up, self.tof_dw = 123456, 123789
        self.set_ontime(172800)
        for name, v in (('act_temperature1', self.t1), ('act_temperature2', self.t2),
                        ('act_temp_diff', self.t1 - self.t2), ('act_flow', self.flow)):
            if name in self.names:
                self.put(self.names[name], f32(v))

    # the on-time lives at battery_on_time when current.ini names it (key -4 is off the bus)
    def ontime(self):
        return struct.unpack('<I', self.get(self.names.get('battery_on_time', -4), 4))[0]

    def set_ontime(self, v):
        self.put(self.names.get('battery_on_time', -4), struct.pack('<I', v))

    def now(self):
        return self.clock0 + datetime.timedelta(seconds=time.monotonic() - self.t0)

    def link_reset(self):
        self.kind, self.sel, self.cursor, self.last_fcb, self.cache = 0, [], 1, None, None

    # ---- telegrams ----
    def universe(self):
        t = self.now()
        return [
            rec(0, 4, [0x83, 0x3B], i32(self.heat)), rec(0, 4, [0x83, 0x3C], i32(self.cool)),
            rec(0, 4, [0x83, 0x3B], i32(self.tar1), ta=1), rec(0, 4, [0x83, 0x3B], i32(self.tar2), ta=2),
            rec(0, 4, [0x13], i32(self.vol)), rec(0, 4, [0x13], i32(self.pulse1), su=1),
            rec(0, 4, [0x13], i32(self.pulse2), su=2), rec(0, 4, [0x6D], date_f(t)),
            rec(0, 4, [0x20], i32(self.ontime())), rec(0, 4, [0x24], i32(self.errfree)),
            rec(3, 4, [0x6D], date_f(self.errdate)), rec(3, 4, [0xFD, 0x17], i32(self.errors)),
            rec(0, 5, [0x5B], f32(self.t1)), rec(0, 5, [0x5F], f32(self.t2)),
            rec(0, 5, [0x63], f32(self.t1 - self.t2)), rec(0, 5, [0x3E], f32(self.flow)),
            rec(0, 5, [0x2E], f32(self.power)),
            # not in the standard telegram, only when selected
            rec(0, 4, [0xFF, 0x05], i32(self.tof_up)), rec(0, 4, [0xFF, 0x06], i32(self.tof_dw)),
            rec(1, 5, [0x3E], f32(self.flow * 1.5)), rec(2, 5, [0x3E], f32(self.flow / 2)),
            rec(1, 5, [0x2E], f32(self.power * 1.5)), rec(0, 5, [0xBE, 0x40], f32(0.05)),
            rec(0, 5, [0xBE, 0x48], f32(3.0)), rec(0, 4, [0xBE, 0x50], i32(60)),
            rec(0, 4, [0xBE, 0x58], i32(30)), rec(0, 1, [0xFF, 0x0C], b'\x03'),
        ]

    def archive_entry(self, k):
        st, t = ARCHIVE_BASE[self.kind] + k, self.now()
        m = t.year * 12 + t.month - k                        # entry k: 1st of the k-1th month back
        ts = datetime.datetime(m // 12, m % 12 + 1, 1)
        return [rec(f, low, vif, d, st, ta, su) for f, low, vif, d, ta, su in (
            (3, 4, [0x6D], date_f(self.errdate), 0, 0), (0, 4, [0x6D], date_f(ts), 0, 0),
            (0, 4, [0x83, 0x3B], i32(max(self.heat - 100000 * k, 0)), 0, 0),
            (0, 4, [0x83, 0x3C], i32(max(self.cool - 1000 * k, 0)), 0, 0),
            (0, 4, [0x13], i32(max(self.vol - 1000 * k, 0)), 0, 0),
            (0, 4, [0x83, 0x3B], i32(max(self.tar1 - 10000 * k, 0)), 1, 0),
            (0, 4, [0x83, 0x3B], i32(max(self.tar2 - 100 * k, 0)), 2, 0),
            (0, 4, [0x13], i32(max(self.pulse1 - 10 * k, 0)), 0, 1),
            (0, 4, [0x13], i32(max(self.pulse2 - 10 * k, 0)), 0, 2),
            (0, 4, [0x24], i32(max(self.errfree - 72000 * k, 0)), 0, 0),
            (3, 4, [0xFD, 0x17], i32(self.errors), 0, 0),
            (1, 5, [0x3E], f32(self.flow * 1.5), 0, 0),
            (1, 4, [0xBE, 0x6D], date_f(ts + datetime.timedelta(days=9, hours=13)), 0, 0))]

    def rsp_ud(self):
        if self.kind in ARCHIVE_BASE:
            if self.cursor > ARCHIVE_DEPTH:
                return b'\xE5'                               # archive exhausted
            recs = self.archive_entry(self.cursor)
            self.cursor += 1
        else:
            u = self.universe()
            recs = u if self.sel else u[:17] if self.kind == 0 else [u[i] for i in (7, 11, 12, 13, 14, 15, 16)]
        if self.sel:                                         # nothing selected: all records
            recs = [r for r in recs if any(selected_by(r, s) for s in self.sel)] or \
                (recs if self.kind in ARCHIVE_BASE else recs[:17])
        self.acc = (self.acc + 1) & 0xFF
        self.tof_up += 5
        head = bytes([0x72]) + self.id + self.get(0x105D, 2) + bytes([1]) + self.get(0x10FB, 1) + bytes([self.acc, 0, 0, 0])
        return long_frame(0x08, self.P, head + b''.join(r[5] for r in recs))

    # ---- requests ----
    def ci51(self, d):
        try:
            recs = parse_records(d)
        except (ValueError, IndexError):
            return
        sel = []
        for dif, difes, vifs, data in recs:
            if dif & 0x0F == 8:
                sel.append(fields(dif, difes) + (vifs,))
            elif vifs == [0x7A] and len(data) == 1:
                self.P = data[0]
            elif vifs == [0x79] and len(data) == 4:
                self.id = bytes(data)
            elif vifs == [0x6D] and len(data) == 4:
                try:
                    self.clock0 = datetime.datetime(2000 + (data[2] >> 5 | (data[3] >> 1) & 0x78),
                                                    data[3] & 15, data[2] & 31, data[1] & 31, data[0] & 63)
                    self.t0 = time.monotonic()
                except ValueError:
                    pass
            elif vifs == [0x20] and len(data) == 4:
                self.set_ontime(struct.unpack('<I', bytes(data))[0])
        if sel:
            self.sel = sel
            if self.kind in ARCHIVE_BASE:                    # an explicit storage starts there
                own = [s[1] - ARCHIVE_BASE[self.kind] for s in sel if s[1] is not None]
                if own and min(own) > 0:
                    self.cursor = min(own)

    def snd_ud(self, ci, d):
        """Reply to a SND_UD with CI ci and data d."""
        if ci == 0x50:
            self.link_reset()
            sub = d[0] if d else 0
            if sub in ARCHIVE_BASE or sub == 0x50:
                self.kind = sub
            if sub == 0xB0:                                  # manufacturer reset
                self.registers()
                self.clock0, self.t0 = datetime.datetime(2000, 1, 1), time.monotonic()
        elif ci == 0x51:
            self.ci51(d)
        elif 0xB8 <= ci <= 0xBF:
            self.baud = BAUDS[ci - 0xB8]                     # a pty has no line speed to switch
        elif ci == 0xA1 and len(d) >= 3 and d[0] == 0x0F and d[1] in (0, 2):
            n = d[2]
            addr = int.from_bytes(bytes(d[3:7]).ljust(4, b'\0'), 'little')
            if n > 251:
                return b'\xE5'
            data = self.get(addr, n) if d[1] == 0 else self.get(addr, n, self.flash, 0xFF)
            return long_frame(0x08, self.P, bytes([0xA1, 0x0F]) + data)
        elif ci == 0xA2 and len(d) >= 2 and d[0] == 0x0F and d[1] in (0, 2):
            addr = int.from_bytes(bytes(d[2:6]).ljust(4, b'\0'), 'little')
            self.put(addr, d[6:], self.mem if d[1] == 0 else self.flash)
        elif ci == 0xA2 and d[:2] == b'\x0F\x03':
            self.flash.clear()
        return b'\xE5'

    def frame(self, f):
        """Reply to one checked frame (bytes), or None for no reply."""
        if f[0] == 0x10:
            c, a, d = f[1], f[2], b''
        else:
            c, a, d = f[4], f[5], f[6:-2]
        if a == 0xFD and d[:1] == b'\x52' and len(d) >= 9:   # SelectByID
            want = d[1:9]
            mine = self.id + self.get(0x105D, 2) + bytes([1]) + self.get(0x10FB, 1)
            ok = all(w == 0xFF or w == m for w, m in zip(want[4:], mine[4:])) and \
                all(wn in (0xF, mn) for w, m in zip(want[:4], mine[:4]) for wn, mn in ((w >> 4, m >> 4), (w & 15, m & 15)))
            self.selected = ok
            self.link_reset()
            return b'\xE5' if ok else None
        if not (a in (self.P, 0xFE, 0xFF) or (a == 0xFD and self.selected)):
            return None
        if f[0] == 0x10 and c & 0x4F == 0x40:                # SND_NKE
            self.link_reset()
            reply = b'\xE5'
        elif f[0] == 0x10 and c & 0x4F == 0x4B:              # REQ_UD2
            fcb = c & 0x20
            if self.cache is None or fcb != self.last_fcb:
                self.cache, self.last_fcb = self.rsp_ud(), fcb
            reply = self.cache
        elif f[0] == 0x68 and d:                             # SND_UD
            self.cache = self.last_fcb = None
            reply = self.snd_ud(d[0], d[1:])
        else:
            return None
        return None if a == 0xFF else reply


def take_frame(buf):
    """Split one frame off the front of buf: (frame or None, rest). Junk is dropped byte-wise."""
    while buf:
        if buf[0] == 0x10:
            if len(buf) < 5:
                return None, buf
            if buf[4] == 0x16 and buf[3] == (buf[1] + buf[2]) & 0xFF:
                return buf[:5], buf[5:]
        elif buf[0] == 0x68:
            if len(buf) < 4:
                return None, buf
            n = buf[1] + 6
            if buf[1] == buf[2] and buf[3] == 0x68:
                if len(buf) < n:
                    return None, buf
                if buf[n - 1] == 0x16 and buf[n - 2] == sum(buf[4:n - 2]) & 0xFF:
                    return buf[:n], buf[n:]
        buf = buf[1:]
    return None, buf


def main():
    master, slave = pty.openpty()
    tty.setraw(slave)          # no echo, no CR/LF translation; the slave stays open so reads never hit EIO
    tty.setraw(master)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    print(os.ttyname(slave), flush=True)
    meter, buf = Meter(), b''
    try:
        while True:
            if not select.select([master], [], [], 0.5)[0]:
                buf = b''              # a frame left incomplete this long is dropped
                continue
            buf += os.read(master, 1024)
            while True:
                f, buf = take_frame(buf)
                if f is None:
                    break
                reply = meter.frame(f)
                log('<', f.hex(' '), '\n>', reply.hex(' ') if reply else '-')
                if reply:
                    time.sleep(0.04)   # turnaround: the master discards input just after sending
                    os.write(master, reply)
    except KeyboardInterrupt:
        pass
    finally:
        os.close(master)
        os.close(slave)


if __name__ == '__main__':
    main()
