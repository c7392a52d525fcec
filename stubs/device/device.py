#!/usr/bin/env python3
"""Stand-in for the air-conditioning bus: the simulated VRF system behind the serial line.

Opens its end of the pseudo-terminal pair that start.sh makes with socat and answers the
20-byte requests of /work/shared/PROTOCOL.md sections 2-4 from a settings file (device.json):

  C0 -> 44-byte system frame, for each configured system index s (unit address 96+4s)
  C1 -> 44-byte ODU frame, for each configured ODU offset k (unit address 96+4s+k)
  D2 -> 44-byte MS frame, at 96+4s, when the system has MS boxes
  D0 -> 36-byte IDU frame, for each configured IDU address (silence for the others)
  C3 CC CD CE -> 20-byte echo, to a configured IDU; C3 sets mode/fan/set temperature and
        CC/CD set/clear the lock bit(s), which show in that IDU's following D0 replies
  DE -> 20-byte echo (holds DE), at 96+4s
  DB d7=0 -> 20-byte time frame (valid date, [8]=group); DB d7=1 -> 282-byte fault record
        built from the current C0/C1/D2 frames for records 0..fault_records-1, else silence

With --ms (or "ms_mode": true) it sends nothing in reply and instead streams the passive
MS-monitoring frames of PROTOCOL.md 2.4 (D3 per MS box, C0 with the check flag, D0 per IDU).

Python 3, standard library only. Run by start.sh; see there for the settings file format.
"""
import argparse
import json
import os
import select
import signal
import sys
import termios
import time
import tty

# Base values of PROTOCOL.md section 4 (byte index -> value). The settings file can override
# them at top level ("c0", "c1", "d0", "d2") and per system.
DEFAULTS = {
    "c0": {7: 74, 8: 74, 9: 70, 10: 31, 11: 0x02, 14: 0x11, 17: 28, 18: 80, 19: 25, 20: 85,
           21: 110, 22: 10, 30: 60, 31: 70},
    "c1": {7: 110, 8: 140, 9: 10, 10: 10, 11: 10, 12: 10, 13: 10, 14: 95, 15: 95, 16: 95,
           17: 95, 18: 95, 19: 65, 20: 70, 21: 60, 22: 28, 23: 85, 24: 10, 25: 50, 28: 60,
           29: 60, 30: 60, 31: 60, 32: 200, 33: 200, 36: 120, 37: 70, 38: 74},
    "d0": {7: 0x42, 8: 0x79, 9: 66, 10: 74, 11: 62, 12: 102, 21: 24, 22: 22, 24: 100, 29: 0,
           30: 100, 32: 2},
    "d2": {7: 28, 8: 28, 9: 85, 10: 50, 11: 50, 12: 50, 13: 60,   # MS box 0
           16: 85, 19: 50, 20: 60,                                # MS box 1
           23: 85, 26: 50, 27: 60},                               # MS box 2
}
# C3 d7 (E_RunModel) -> D0 [7] (b7 auto, b6 on, low nibble E_IDURunModel):
# FAN(=WIND) 1, COOL 2, HEAT 3, AUTO 4, DEHUMIDIFY 5. STOP is 0, the same as "not given":
# a C3 with d7, d8 and d9 all 0 is taken as OFF (D0 [7] = 0). The settings file may add or
# change entries ("c3_mode": {"<d7>": "<D0 [7]>"}).
C3_MODE = {1: 0x41, 2: 0x42, 3: 0x43, 4: 0xC4, 5: 0x45}
MS_BOX_BYTES = ((7, 8, 9, 10, 11, 12, 13), (16, 19, 20), (23, 26, 27))
MS_PERIOD = 70.0          # clsMsMonitor: 12 s + 30 s + 28 s per MS box
MS_RISE_FROM, MS_RISE_TO = 25.0, 60.0   # T2B raised in [t0+70k+25, t0+70k+60)
BYTE_TIME = 10 / 9600.0   # pacing of the passive stream: 10 bits per byte at 9600 baud


def num(v):
    """A value from the settings file: an int or a string such as "0x42"."""
    return int(v, 0) if isinstance(v, str) else int(v)


def values(*dicts):
    out = {}
    for d in dicts:
        for k, v in (d or {}).items():
            out[int(k)] = num(v) & 0xFF
    return out


def checksum(buf, lo, hi):
    """PROTOCOL.md 2.1: bytes lo..hi plus the check byte sum to 0 mod 256."""
    return (-sum(buf[lo:hi + 1])) & 0xFF


def frame(n, addr, sysidx, cmd, data):
    """FE AA <addr> <sys> 00 80 <cmd> data[7..n-4] chk 55 FE."""
    b = bytearray(n)
    b[0:7] = bytes((0xFE, 0xAA, addr, sysidx, 0x00, 0x80, cmd))
    for i, v in data.items():
        if 7 <= i <= n - 4:
            b[i] = v
    b[n - 3] = checksum(b, 2, n - 4)
    b[n - 2] = 0x55
    b[n - 1] = 0xFE
    return b


class System:
    def __init__(self, idx, conf, top):
        self.idx = idx
        self.addr = 96 + 4 * idx
        self.odus = sorted(int(k) for k in conf.get("odus", [0]))
        self.idus = sorted(int(a) for a in conf.get("idus", []))
        self.ms = [sorted(int(a) for a in box) for box in conf.get("ms", [])][:3]
        model = num(conf.get("model", 1))
        bitmap = 0
        for k in self.odus:
            bitmap |= 1 << k
        self.c0 = values(DEFAULTS["c0"], top.get("c0"), conf.get("c0"))
        self.c0.update({24: bitmap, 34: model, 35: len(self.idus)})
        self.c1 = values(DEFAULTS["c1"], top.get("c1"), conf.get("c1"))
        self.d2 = values(DEFAULTS["d2"], top.get("d2"), conf.get("d2"))
        for box in range(len(self.ms), 3):
            for i in MS_BOX_BYTES[box]:
                self.d2[i] = 0
        d0 = values(DEFAULTS["d0"], top.get("d0"), conf.get("d0"))
        self.d0 = {a: dict(d0) for a in self.idus}   # per-IDU state, changed by C3/CC/CD


class Device:
    def __init__(self, settings, ms_mode, verbose):
        self.verbose = verbose
        self.systems = {}
        for k, conf in settings.get("systems", {"0": {"idus": [1]}}).items():
            s = System(int(k), conf, settings)
            self.systems[s.idx] = s
        self.fault_records = int(settings.get("fault_records", 3))
        self.c3_mode = dict(C3_MODE)
        self.c3_mode.update({num(k): num(v) for k, v in settings.get("c3_mode", {}).items()})
        self.lock_mask = num(settings.get("lock_mask", 0x01))
        # passive MS stream
        self.ms_mode = ms_mode or bool(settings.get("ms_mode", False))
        ms_sys = [s for s in sorted(self.systems) if self.systems[s].ms]
        self.ms_sys = self.systems[ms_sys[0]] if ms_sys else None
        self.ms_t2b = num(settings.get("ms_t2b", 24))
        self.ms_rise = num(settings.get("ms_rise", 10))
        after = settings.get("ms_check_after")
        self.started = time.monotonic()
        self.ms_auto = None if after is None else self.started + float(after)
        self.ms_t0 = None
        self.stream = []
        self.stream_pos = 0

    def log(self, *a):
        print(time.strftime("%H:%M:%S"), *a, file=sys.stderr, flush=True)

    # ---- polled replies ------------------------------------------------------------------
    def c0(self, s):
        return frame(44, s.addr, s.idx, 0xC0, s.c0)

    def c1(self, s, k):
        return frame(44, s.addr + k, s.idx, 0xC1, s.c1)

    def d2(self, s):
        return frame(44, s.addr, s.idx, 0xD2, s.d2)

    def d0(self, s, a):
        return frame(36, a, s.idx, 0xD0, s.d0[a])

    def db_time(self, s, group):
        t = time.localtime(time.time() - 86400 * group)   # group g: g days back
        data = {7: 0, 8: group, 9: 0, 10: t.tm_sec % 60, 11: t.tm_min, 12: t.tm_hour,
                13: t.tm_wday, 14: t.tm_mday, 15: t.tm_mon, 16: t.tm_year - 2000}
        return frame(20, s.addr, s.idx, 0xDB, data)

    def db_record(self, s, group, rec):
        b = bytearray(282)
        b[0:10] = bytes((0xFE, 0xAA, s.addr, s.idx, 0x00, 0x80, 0xDB, 0x01, group, rec))
        b[10:14] = (60 * (rec + 1)).to_bytes(4, "little")   # seconds after the group's time
        b[14:58] = self.c0(s)
        for k in s.odus:
            b[58 + 44 * k:102 + 44 * k] = self.c1(s, k)
        if s.ms:
            b[234:278] = self.d2(s)
        b[279] = checksum(b, 2, 278)
        b[280] = 0x55
        b[281] = 0xFE
        return b

    def operate(self, s, a, cmd, req):
        st = s.d0[a]
        if cmd == 0xC3:
            mode, fan, temp = req[7], req[8], req[9]
            if not (mode or fan or temp):
                st[7] = 0x00                         # OFF (E_RunModel.STOP = 0)
            elif mode:
                if mode in self.c3_mode:
                    st[7] = self.c3_mode[mode]
                else:
                    self.log("C3: unknown mode value %d (add it to c3_mode)" % mode)
            if fan == 0x07:                          # E_WindSpeedSource 7: auto (0: not given)
                st[8] = 0x3F                         # auto, speed code 7 in bits 3..6
            elif fan:                                # 1, 2, 4: low, medium, high
                st[8] = 0x78 | (fan & 0x07)          # manual, speed in bits 0..2
            if temp:
                st[21] = st[22] = temp & 0x7F        # set temperatures (cooling/heating)
        elif cmd == 0xCC:
            st[17] = st.get(17, 0) | self.lock_mask
        elif cmd == 0xCD:
            st[17] = st.get(17, 0) & ~self.lock_mask & 0xFF
        return frame(20, a, s.idx, cmd, {i: req[i] for i in range(7, 17)})

    def answer(self, req):
        addr, sysidx, cmd = req[4], req[5], req[6]
        s = self.systems.get(sysidx)
        if s is None:
            return None
        if addr == s.addr:
            if cmd == 0xC0:
                return self.c0(s)
            if cmd == 0xD2 and s.ms:
                return self.d2(s)
            if cmd == 0xDE:
                return frame(20, addr, sysidx, 0xDE, {i: req[i] for i in range(7, 17)})
            if cmd == 0xDB and req[8] <= 2:
                if req[7] == 0:
                    return self.db_time(s, req[8])
                if req[7] == 1 and req[9] < self.fault_records:
                    return self.db_record(s, req[8], req[9])
                return None
        if cmd == 0xC1 and addr - s.addr in s.odus:
            return self.c1(s, addr - s.addr)
        if addr in s.d0:
            if cmd == 0xD0:
                return self.d0(s, addr)
            if cmd in (0xC3, 0xCC, 0xCD, 0xCE):
                return self.operate(s, addr, cmd, req)
        return None

    # ---- passive MS stream ---------------------------------------------------------------
    def ms_check_start(self):
        self.ms_t0 = time.monotonic()
        self.log("MS check started: %d box(es), %.0f s each" % (len(self.ms_sys.ms), MS_PERIOD))

    def ms_frames(self):
        """One round: D0 frames in address order, each followed by one of C0, D3(box...)."""
        s, now = self.ms_sys, time.monotonic()
        if self.ms_auto is not None and now >= self.ms_auto:
            self.ms_auto = None
            self.ms_check_start()
        checking = self.ms_t0 is not None and now < self.ms_t0 + MS_PERIOD * len(s.ms) + 10
        c0 = bytearray(40)
        c0[0], c0[3], c0[39] = 0xAA, 0xC0, 0x55
        c0[22] = 0x40 if checking else 0x00          # b6: MS check running
        others = [c0]
        for k, box in enumerate(s.ms):
            d3 = bytearray(36)
            d3[0], d3[1], d3[3], d3[35] = 0xAA, k, 0xD3, 0x55
            d3[31] = box[0] if len(box) > 0 else 0xFF
            d3[32] = box[1] if len(box) > 1 else 0xFF
            others.append(d3)
        idus = sorted(set(a for box in s.ms for a in box) | set(s.idus))
        out = []
        for i, a in enumerate(idus or [None]):
            if a is not None:
                t2b = self.ms_t2b
                for k, box in enumerate(s.ms):
                    w = (self.ms_t0 or 0) + MS_PERIOD * k
                    if self.ms_t0 is not None and a in box and \
                            w + MS_RISE_FROM <= now < w + MS_RISE_TO:
                        t2b += self.ms_rise
                d0 = bytearray(32)
                d0[0], d0[1], d0[3], d0[7], d0[31] = 0xAA, (a - 1) & 0xFF, 0xD0, t2b & 0xFF, 0x55
                out.append(d0)
            out.append(others[i % len(others)])
        for o in others[len(idus):]:
            out.append(o)
        return out


def open_line(path):
    deadline = time.monotonic() + 10
    while True:
        try:
            fd = os.open(path, os.O_RDWR | os.O_NOCTTY | os.O_NONBLOCK)
            break
        except OSError:
            if time.monotonic() > deadline:
                raise
            time.sleep(0.1)
    tty.setraw(fd)
    attrs = termios.tcgetattr(fd)
    attrs[3] &= ~termios.ECHO
    termios.tcsetattr(fd, termios.TCSANOW, attrs)
    return fd


def send(fd, data):
    try:
        os.write(fd, bytes(data))
    except BlockingIOError:
        pass      # nobody reading the other end: drop it, like a bus with no listener


def main():
    ap = argparse.ArgumentParser(description="Stand-in for the air-conditioning bus")
    ap.add_argument("--settings", default=os.path.join(os.path.dirname(__file__), "device.json"))
    ap.add_argument("--line", required=True, help="simulator end of the pty pair")
    ap.add_argument("--ms", action="store_true", help="stream passive MS-monitoring frames")
    ap.add_argument("-v", "--verbose", action="store_true", help="log every frame in hex")
    args = ap.parse_args()
    with open(args.settings) as f:
        settings = json.load(f)
    dev = Device(settings, args.ms, args.verbose)
    if dev.ms_mode and dev.ms_sys is None:
        sys.exit("MS mode needs a system with \"ms\" boxes in %s" % args.settings)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    if dev.ms_mode:
        signal.signal(signal.SIGUSR1, lambda *a: dev.ms_check_start())
    fd = open_line(args.line)
    dev.log("listening on %s (%s), systems %s" % (args.line, "MS stream" if dev.ms_mode
                                                  else "polled", sorted(dev.systems)))
    buf = bytearray()
    next_emit = time.monotonic()
    while True:
        timeout = max(0.0, next_emit - time.monotonic()) if dev.ms_mode else None
        try:
            r, _, _ = select.select([fd], [], [], timeout)
        except InterruptedError:
            continue
        if r:
            try:
                chunk = os.read(fd, 4096)
            except (BlockingIOError, InterruptedError):
                chunk = b""
            except OSError:          # EIO: other end gone for a moment
                time.sleep(0.05)
                chunk = b""
            if not dev.ms_mode:
                buf += chunk
        if dev.ms_mode:
            if time.monotonic() >= next_emit:
                if not dev.stream:
                    dev.stream = dev.ms_frames()
                fr = dev.stream.pop(0)
                send(fd, fr)
                if dev.verbose:
                    dev.log("ms>", fr.hex(" "))
                next_emit = max(next_emit + len(fr) * BYTE_TIME, time.monotonic() - 1)
            continue
        while True:
            i = buf.find(b"\xfe\xaa")
            if i < 0:
                del buf[:-1]
                break
            if len(buf) - i < 20:
                del buf[:i]
                break
            req = buf[i:i + 20]
            if req[18] != 0x55 or req[19] != 0xFE or checksum(req, 2, 16) != req[17]:
                del buf[:i + 1]
                continue
            del buf[:i + 20]
            reply = dev.answer(req)
            if reply is not None:
                send(fd, reply)
            if dev.verbose:
                dev.log("rx", req.hex(" "))
                dev.log("tx", reply.hex(" ") if reply is not None else "(silent)")


if __name__ == "__main__":
    main()
