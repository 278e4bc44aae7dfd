#!/usr/bin/env python3
"""Stand-in for the serial instruments that the program drives (README): one instrument, chosen by
the first argument, talking on stdin/stdout, which socat joins to a pseudo-terminal named like the
port the program opens (start-instrument.sh). Commands and replies are those that cLux_Meter,
cPowerSupply and cSCX11 send and parse; every answer comes from the instrument's own state.

  cl200 | t10       Konica Minolta CL-200 / T-10 lux meter, receptor head 00 (cLux_Meter).
                    LUX: the illuminance it sees (default 100); LUX_CCT: the colour temperature
                    of that light in kelvin (default 2856). PS_STATE: a supply's state file; when
                    it is set the light is a lamp on that supply, giving LUX at 100 V and
                    following the lamp law (V / 100 V) ** 3.4. LUX_POWER=off: the meter is off.
  pcr-la            Kikusui PCR-LA AC supply (cPowerSupply). It writes its set and output values
                    to PS_STATE (default PCR-LA.state in the working directory).
  scx11 [ids]       Oriental Motor SCX11 controllers sharing one line (cSCX11), addressed by
                    "@<id> "; ids default to 123: 1 wiper arm, 2 vertical stage, 3 DUT table.
"""
import math
import os
import sys
import time

STX, ETX = 2, 3


def bcc(chars):
    """The check the lux meter frames carry: XOR of the characters and ETX, as two nibbles + 0x30."""
    x = ETX
    for c in chars:
        x ^= c
    return bytes([(x >> 4) + 0x30, (x & 15) + 0x30])


def read_state(path):
    state = {}
    try:
        with open(path) as f:
            for line in f:
                key, _, value = line.strip().partition('=')
                state[key] = value
    except OSError:
        pass
    return state


class LuxMeter:
    """CL-200 (measures when triggered) or T-10 (measures continuously)."""

    COMMANDS = {'cl200': ('54', '55', '40', '02', '08'), 't10': ('54', '55', '40', '10')}

    def __init__(self, model):
        self.model = model
        self.held = None        # (Ev, CCT) latched by the last measurement trigger
        self.buf = b''

    def light(self):
        lux = float(os.environ.get('LUX', '100'))
        path = os.environ.get('PS_STATE')
        if path:
            state = read_state(path)
            volts = float(state.get('vrms', '0'))
            lux = lux * (volts / 100.0) ** 3.4
        return lux, float(os.environ.get('LUX_CCT', '2856'))

    @staticmethod
    def chromaticity(cct):
        """x, y of a Planckian source (Kim et al. cubic fit, 1667 K to 25000 K)."""
        t = cct
        if t <= 4000:
            x = -0.2661239e9 / t ** 3 - 0.2343589e6 / t ** 2 + 0.8776956e3 / t + 0.179910
        else:
            x = -3.0258469e9 / t ** 3 + 2.1070379e6 / t ** 2 + 0.2226347e3 / t + 0.240390
        if t <= 2222:
            y = -1.1063814 * x ** 3 - 1.34811020 * x ** 2 + 2.18555832 * x - 0.20219683
        elif t <= 4000:
            y = -0.9549476 * x ** 3 - 1.37418593 * x ** 2 + 2.09137015 * x - 0.16748867
        else:
            y = 3.0817580 * x ** 3 - 5.87338670 * x ** 2 + 3.75112997 * x - 0.37001483
        return x, y

    @staticmethod
    def number(v):
        """Sign, four digits and an exponent digit: v = digits / 10000 * 10 ** exponent."""
        a = abs(v)
        e = 0
        while e < 9 and a >= 10 ** e:
            e += 1
        digits = round(a / 10 ** e * 10000)
        if digits >= 10000:
            e += 1
            digits = round(a / 10 ** e * 10000)
        return ('+' if v >= 0 else '-') + '%04d' % digits + str(e)

    def reply(self, head_cmd, status, data=''):
        body = (head_cmd + status + data).encode('ascii')
        return bytes([STX]) + body + bytes([ETX]) + bcc(body) + b'\r\n'

    def feed(self, data):
        self.buf += data
        out = b''
        while b'\r\n' in self.buf:
            frame, _, self.buf = self.buf.partition(b'\r\n')
            if os.environ.get('LUX_POWER', 'on') == 'off':
                continue
            if len(frame) != 12 or frame[0] != STX or frame[9] != ETX:
                continue
            chars = frame[1:9]
            text = chars.decode('ascii')
            head, cmd = text[0:2], text[2:4]
            if frame[10:12] != bcc(chars):
                # error field '9': BCC error
                out += self.reply(text[0:4], ' 900')
                continue
            if cmd not in self.COMMANDS[self.model] or head not in ('00', '99'):
                continue
            if cmd == '40' and head == '99':
                self.held = self.light()          # measurement trigger to every head
            if head == '99':
                continue                          # commands to all heads are not answered
            if cmd in ('54', '40', '55'):
                out += self.reply(text[0:4], ' 000')
                continue
            ev, cct = self.held if (self.model == 'cl200' and self.held) else self.light()
            if cmd == '02':
                x, y = self.chromaticity(cct)
                values = (ev, x, y)
            elif cmd == '08':
                values = (ev, cct, 0.0)           # a Planckian source lies on the locus: duv 0
            else:
                values = (ev, 0.0, 0.0)           # no target is set: difference and ratio read 0
            out += self.reply(text[0:4], ' 000', ''.join(self.number(v) for v in values))
        return out


class PowerSupply:
    """PCR-LA: keeps what it is told and writes its state where the lamp's lux meter reads it."""

    def __init__(self):
        self.path = os.environ.get('PS_STATE', 'PCR-LA.state')
        self.s = {'out': 0, 'acdc': 0, 'range': 100, 'freq': 60.0, 'vset': 0.0,
                  'meter': 'RMS', 'remote': 0, 'silent': 0, 'alarm': 0}
        self.buf = b''
        self.save()

    def save(self):
        s = dict(self.s)
        s['vrms'] = s['vset'] if s['out'] else 0.0
        s['vpk'] = s['vrms'] * math.sqrt(2)
        tmp = self.path + '.tmp'
        with open(tmp, 'w') as f:
            f.write(''.join('%s=%s\n' % kv for kv in s.items()))
        os.replace(tmp, self.path)

    def feed(self, data):
        self.buf += data
        while b'\r\n' in self.buf:
            line, _, self.buf = self.buf.partition(b'\r\n')
            words = line.decode('ascii', 'replace').split()
            if not words:
                continue
            cmd, arg = words[0], (words[1] if len(words) > 1 else '')
            s = self.s
            s['remote'] = 0 if cmd == 'LOC' else 1
            if cmd == 'ALMCLR':
                s['alarm'] = 0
            elif cmd == 'SILENT':
                s['silent'] = int(arg)
            elif cmd == 'OUT':
                s['out'] = int(arg)
            elif cmd == 'ACDC':
                s['acdc'] = int(arg)
            elif cmd == 'RANGE':
                s['range'] = 100 if int(arg) in (0, 100) else 200
            elif cmd == 'FSET':
                s['freq'] = float(arg)
            elif cmd == 'ACVSET':
                # the 100 V range reaches 150 V, the 200 V range 300 V; a higher setting is refused
                if float(arg) <= s['range'] * 1.5:
                    s['vset'] = float(arg)
            elif cmd in ('VMRMS', 'VMPK'):
                s['meter'] = cmd[2:]
            self.save()
        # The program sets SILENT 1 on opening and reads nothing back, so no reply is sent.
        return b''


class Axis:
    """One SCX11 controller and its motor: position, moves, the FindHome program and its flag Z."""

    def __init__(self, units, dpr, vr, dis, home_offset):
        self.units, self.dpr, self.mr = units, dpr, 1000
        self.v = {'VS': vr / 10, 'VR': vr, 'TA': 0.2, 'TD': 0.2, 'DIS': dis, 'Z': 0}
        self.pos100 = home_offset
        self.mech = 0.0            # motor position from the home sensor, in user units
        self.offset = 0.0          # PC = mech + offset
        self.move = None           # (start, end, t0, duration)
        self.homing = False

    def now_mech(self):
        if self.move:
            start, end, t0, dur = self.move
            frac = (time.monotonic() - t0) / dur if dur > 0 else 1.0
            if frac < 1.0:
                return start + (end - start) * frac
            self.mech, self.move = end, None
            if self.homing:
                self.homing, self.offset, self.v['Z'] = False, 0.0, 1
        return self.mech

    def moving(self):
        self.now_mech()
        return self.move is not None

    def move_to(self, mech):
        start = self.now_mech()
        dur = abs(mech - start) / self.v['VR'] + (self.v['TA'] + self.v['TD']) / 2
        self.move = (start, mech, time.monotonic(), dur)

    def query(self, name):
        if name == 'UU':
            return 'UU=' + self.units
        if name in ('DPR', 'MR'):
            value = self.dpr if name == 'DPR' else self.mr
            return ['%s=%g (%g)' % (name, value, value),
                    '  Units: %s' % self.units,
                    '  Resolution: %d steps/rev' % self.mr,
                    '  Distance per step: %.6f %s' % (self.dpr / self.mr, self.units)]
        if name == 'PC':
            return 'PC=%.3f %s' % (self.now_mech() + self.offset, self.units)
        if name == 'DIS':
            return 'DIS=%.3f %s' % (self.v['DIS'], self.units)
        if name in ('VS', 'VR'):
            return '%s=%.3f %s/SEC' % (name, self.v[name], self.units)
        if name in ('TA', 'TD'):
            return '%s=%.3f' % (name, self.v[name])
        if name == 'POS[100]':
            return 'POS[100]=%.3f' % self.pos100
        if name == 'SIGMOVE':
            return 'SIGMOVE=%d' % self.moving()
        if name == 'Z':
            self.now_mech()
            return 'Z=%d' % self.v['Z']
        return None

    def statement(self, st):
        """Runs one statement; returns the lines it prints, or None for an unknown one."""
        name, eq, value = st.partition('=')
        name = name.strip()
        if eq:
            if name == 'PC':
                self.offset = float(value) - self.now_mech()
            elif name == 'POS[100]':
                self.pos100 = float(value)
            elif name in self.v:
                self.v[name] = int(value) if name == 'Z' else float(value)
            else:
                return None
            return self.query(name)
        words = st.split()
        if words[0] == 'MA' and len(words) == 2:
            self.move_to(float(words[1]) - self.offset)
            return []
        if words[0] == 'MI':
            self.move_to(self.now_mech() + self.v['DIS'])
            return []
        if words[0] == 'RUN' and words[1:] == ['FindHome']:
            self.v['Z'], self.homing = 0, True
            self.move_to(0.0)
            return []
        return self.query(st)


class SCX11Line:
    AXES = {'1': ('REV', 1.0, 1.0, 1.0, 0.0),          # wiper arm: one turn a stroke
            '2': ('mm', 5.0, 20.0, 10.0, 10.0),       # vertical stage: home offset in POS[100]
            '3': ('STEP', 1600.0, 800.0, 100.0, 0.0)}  # DUT table: 1600 units a turn

    def __init__(self, ids):
        self.axes = {i: Axis(*self.AXES.get(i, self.AXES['1'])) for i in ids}
        self.buf = b''

    def feed(self, data):
        self.buf += data
        out = []
        while b'\n' in self.buf:
            raw, _, self.buf = self.buf.partition(b'\n')
            line = raw.decode('ascii', 'replace').strip()
            if not line.startswith('@') or len(line) < 2 or line[1] not in self.axes:
                continue                                # another controller's line
            axis = self.axes[line[1]]
            out.append(line)                            # echo
            for st in line[2:].split(';'):
                if not st.strip():
                    continue
                lines = axis.statement(st.strip())
                if lines is None:
                    lines = 'Invalid command: ' + st.strip()
                out += [lines] if isinstance(lines, str) else lines
        return ''.join(l + '\r\n' for l in out).encode('ascii')


def main():
    kind = sys.argv[1] if len(sys.argv) > 1 else ''
    if kind in ('cl200', 't10'):
        inst = LuxMeter(kind)
    elif kind == 'pcr-la':
        inst = PowerSupply()
    elif kind == 'scx11':
        inst = SCX11Line(sys.argv[2] if len(sys.argv) > 2 else '123')
    else:
        sys.exit(__doc__)
    while True:
        data = os.read(0, 4096)
        if not data:
            break
        reply = inst.feed(data)
        if reply:
            os.write(1, reply)


if __name__ == '__main__':
    main()
