#!/usr/bin/env python3
"""Stand-in for the receiver (the radio) on its serial line: a small working model that
answers every command DV1Control sends, in the reply forms its parser reads.

Usage: python3 stubs/radio.py [--link PATH]
Opens a pseudo-terminal pair, links PATH (or prints the path) to the end the program opens,
and answers there until killed. Each command and its reply are logged to stderr."""
import argparse, datetime, os, select, signal, sys, time, tty
from decimal import Decimal as D

Q5 = D('0.00001')
# A few frequencies carry a signal; the value is the LM level (lower is stronger).
SIGNALS = {D('145.5'): 87, D('118.1'): 73, D('446.00625'): 100, D('439.4125'): 80}
# Signals that are digital: the system (the MD digit: 7 DMR), its colour code and the data DK reads.
DIGITAL = {D('439.4125'): dict(system='7', cc='01', data='TG 2350 ID 2341234')}
TONES = {D('145.5'): ('14', '023')}  # CTCSS code and DCS code a signal carries, found by a tone search
STEP_TIME = 0.1  # seconds per channel while a search or scan runs


def mem(name, freq, step, md, mp='0'):
    return dict(name=name, freq=D(freq), step=D(step), md=md, mp=mp)


S = dict(
    power=False, where='VFA', vfo={v: dict(freq=D('145.5'), step=D('12.5'), md='0F0') for v in 'ABZ'},
    ifw='3', ag=15, sq='2', lq=10, nq=10, ox=0, ci='0', cn='00', di='0', ds='000',
    rn='00012345', vr='2205A', model='AR-DV1', trn=dict(mc=1, mcc=234, mnc=14, cc=1),
    banks=['LOCAL', 'AIRBAND', '', 'PMR'] + [''] * 36,
    mems={(0, 0): mem('2M CALL', '145.5', '12.5', '0F0'), (0, 1): mem('GB3 RPT', '145.775', '12.5', '0F0'),
          (1, 0): mem('TOWER', '118.1', '8.33', '0F1'), (1, 1): mem('APPROACH', '119.725', '8.33', '0F1'),
          (1, 2): mem('GUARD', '121.5', '8.33', '0F1', '1'),
          (3, 0): mem('PMR 1', '446.00625', '6.25', '0F0'), (3, 1): mem('PMR 2', '446.01875', '6.25', '0F0')},
    search={0: dict(name='AIR BAND', lo=D('118'), hi=D('136.975'), step=D('8.33'), md='0F1'),
            1: dict(name='2M', lo=D('144'), hi=D('146'), step=D('12.5'), md='0F0'),
            2: dict(name='PMR446', lo=D('446.00625'), hi=D('446.19375'), step=D('12.5'), md='0F0')},
    passes={0: [D('121.5')]},
    groups={g: dict(dl=20, fr=5, bk=[0, 1] if g == 0 else []) for g in range(20)},
    sgroups={g: dict(dl=20, fr=5, bk=[0, 2] if g == 0 else []) for g in range(20)},
    fr=5, dl=20, scan=None)


def f10(f): return format(f, '010.5f')
def st6(s): return format(s, '06.2f')
def exact(step): return D(25) / 3 / 1000 if step == D('8.33') else step / 1000  # MHz
def num(v): return int(D(v))


def fields(text):
    """'XXnn AAx BBy TTsome name' -> {'AA': 'x', 'BB': 'y', 'TT': 'some name'}"""
    head, sep, name = text.partition(' TT')
    d = {t[:2]: t[2:] for t in head.split()[1:]}
    if sep: d['TT'] = name.strip()
    return d


def current():
    """freq, step, mode and name of what the radio is receiving now."""
    w = S['where']
    if w.startswith('VF'): return dict(S['vfo'][w[2]], name=None)
    if w.startswith('SR'):
        b = S['search'][int(w[2:])]
        return dict(freq=search_freq(b, S['scan']['idx']), step=b['step'], md=b['md'], name=b['name'])
    return S['mems'][(int(w[2:4]), int(w[4:6]))]


def search_freq(b, idx): return (b['lo'] + idx * exact(b['step'])).quantize(Q5)


def level(freq):
    """LM level and whether the squelch opens for it (always while the monitor, OX1, is on)."""
    lm = SIGNALS.get(freq, 120)
    sig = 120 - lm
    return lm, bool(S['ox']) or sig > {'2': S['lq'], '1': S['nq']}.get(S['sq'], 0)


def decoded():
    """The digital signal being received and decoded now (open squelch, a digital mode that is
    Auto or that signal's system), else None."""
    c = current()
    d = DIGITAL.get(c['freq'])
    return d if d and level(c['freq'])[1] and c['md'][1] in ('0', d['system']) else None


def status():
    c = current()
    lm, busy = level(c['freq'])
    d = decoded()  # MD's first digit is the system detected; busy status 3 is busy digital
    line = '20RX %s RF%s ST%s MD%s%s LM%03d%d' % (S['where'], f10(c['freq']), st6(c['step']), d['system'] if d else '0',
                                                  c['md'][1:], lm, 3 if d else busy)
    return line + (' TT' + c['name'].ljust(12) if c['name'] is not None else '')


def to_vfo():
    """Tuning from a memory, search or scan carries it over into the VFO."""
    if not S['where'].startswith('VF'):
        c = current()
        S['where'] = 'VFA'
        S['vfo']['A'].update(freq=c['freq'], step=c['step'], md=c['md'])
    S['scan'] = None
    return S['vfo'][S['where'][2]]


def tick():
    """Move a running search or scan on, holding on a channel whose squelch opens."""
    sc = S['scan']
    if not sc or time.time() < sc['until']: return
    busy = level(current()['freq'])[1]
    if busy and S['fr'] == 0: return  # hold while busy
    if sc['kind'] == 'SR':
        b = S['search'][sc['bank']]
        n = int((b['hi'] - b['lo']) / exact(b['step'])) + 1
        for _ in range(n):
            sc['idx'] = (sc['idx'] + 1) % n
            if search_freq(b, sc['idx']) not in S['passes'].get(sc['bank'], []): break
    else:
        sc['idx'] = (sc['idx'] + 1) % len(sc['chans'])
        S['where'] = 'MS%02d%02d' % sc['chans'][sc['idx']]
    busy = level(current()['freq'])[1]
    sc['until'] = time.time() + (S['fr'] + S['dl'] / 10 if busy else STEP_TIME)


# ---- one handler per command prefix; each returns the reply lines ----
def h_power(c):
    S['power'] = c == 'ZP'
    return ['20'] if S['power'] else ['20', '10HALT']  # switching off halts the receiver


def h_vf(c):
    S['scan'], S['where'] = None, c[:3]
    for t in c.split()[1:]:  # 'VFZ RF145.5 MD000' also tunes the VFO
        handle(t)
    return ['20']


def h_rf(c):
    to_vfo()['freq'] = D(c[2:]).quantize(Q5)
    return ['20']


def h_updown(c):
    v = to_vfo()
    st = exact(v['step'])
    v['freq'] = ((v['freq'] / st).to_integral_value() + (1 if c == 'ZK' else -1)) * st
    v['freq'] = v['freq'].quantize(Q5)
    return ['20']


def h_st(c):
    to_vfo()['step'] = D(c[2:])
    return ['20']


def h_md(c):
    to_vfo()['md'] = c[2:5]
    return ['20']


def setting(key, width):
    def h(c):
        if len(c) == 2: return ['20%s%s' % (c, str(S[key]).zfill(width))]
        S[key] = int(c[2:]) if isinstance(S[key], int) else c[2:]
        return ['20']
    return h


def h_cn(c):
    if len(c) > 2:
        S['cn'] = c[2:4]
        return ['20']
    found = TONES.get(current()['freq'], ('00', '000'))[0] if S['cn'] == '99' else '00'
    return ['20CN%s%s' % (S['cn'], found)]  # set code, then tone found ('00' none)


def h_ds(c):
    if len(c) > 2:
        S['ds'] = c[2:5]
        return ['20']
    found = TONES.get(current()['freq'], ('00', '000'))[1] if S['ds'] == '999' else '000'
    return ['20DS%s%s' % (S['ds'], found)]  # set code, then code found ('000' none)


def h_mw(c):
    b = int(c[2:4])
    if ' TT' in c:
        S['banks'][b] = fields(c)['TT']
        return ['20']
    return ['20MW%02d TT%s' % (b, S['banks'][b].ljust(12)[:12])]


def mx_line(b, ch):
    m = S['mems'][(b, ch)]
    return '21MX%02d%02d MP%s RF%s ST%s MD%s TT%s' % (b, ch, m['mp'], f10(m['freq']), st6(m['step']), m['md'], m['name'])


def h_ma(c):
    b = int(c[2:4])
    return [mx_line(b, ch) for ch in range(50) if (b, ch) in S['mems']] + ['20MX%02d' % b]


def h_mx(c):
    f = fields(c)
    S['mems'][(int(c[2:4]), int(c[4:6]))] = mem(f.get('TT', ''), f['RF'], f['ST'], f['MD'].zfill(3)[-3:], f.get('MP', '0'))
    return ['20']


def h_mq(c):
    S['mems'].pop((int(c[2:4]), int(c[4:6])), None)
    return ['20']


def h_mb(c):
    b = int(c[2:4])
    S['banks'][b] = ''
    for k in [k for k in S['mems'] if k[0] == b]: del S['mems'][k]
    return ['20']


def h_mr(c):
    if (int(c[2:4]), int(c[4:6])) not in S['mems']: return ['30?']
    S['scan'], S['where'] = None, 'MR' + c[2:6]
    return ['20']


def h_ms(c):
    b = int(c[2:4])
    chans = [k for k in sorted(S['mems']) if k[0] == b and S['mems'][k]['mp'] != '1']
    if not chans: return ['30?']
    S['scan'] = dict(kind='MS', bank=b, chans=chans, idx=0, until=time.time() + STEP_TIME)
    S['where'] = 'MS%02d%02d' % chans[0]
    return ['20']


def h_ss(c):
    b = int(c[2:4])
    if b not in S['search']: return ['30?']
    S['scan'] = dict(kind='SR', bank=b, idx=0, until=time.time() + STEP_TIME)
    S['where'] = 'SR%02d' % b
    return ['20']


def h_sr(c):
    b = S['search'].get(int(c[2:4]))
    if not b: return ['20']  # an empty search bank
    return ['20SE%s SL%s SU%s ST%s MD%s TT%s' % (c[2:4], f10(b['lo']), f10(b['hi']), st6(b['step']), b['md'], b['name'].ljust(8))]


def h_se(c):
    f = fields(c)
    S['search'][int(c[2:4])] = dict(name=f['TT'], lo=D(f['SL']), hi=D(f['SU']), step=D(f['ST']), md=f['MD'][-3:])
    return ['20']


def h_mg(c):
    """MG links memory banks into a scan group, SG search banks into a search group."""
    g = S['groups' if c[:2] == 'MG' else 'sgroups'][int(c[2:4])]
    if ' ' in c:
        f = fields(c)
        g.update(dl=num(f['DL']), fr=num(f['FR']), bk=[int(f['BK'][i:i + 2]) for i in range(0, len(f['BK']) - 1, 2)])
        return ['20']
    return ['20%s%s DL%03d FR%02d BK%s' % (c[:2], c[2:4], g['dl'], g['fr'], ''.join('%02d' % b for b in g['bk']) or '99')]


def h_bk(c):
    """The banks of the running search or scan: its link group's, or its own bank alone."""
    sc = S['scan']
    if not sc: return ['20BK99']
    bk = next((g['bk'] for g in S['sgroups' if sc['kind'] == 'SR' else 'groups'].values() if sc['bank'] in g['bk']), [sc['bank']])
    return ['20BK' + ''.join('%02d' % b for b in bk)]


def h_pr(c):
    b = int(c[2:4])
    return ['21PR%02d%02d %s' % (b, i, f10(f)) for i, f in enumerate(S['passes'].get(b, []))] + ['20PR%02d' % b]


def h_digital(c):
    """CC: the colour code at 7-8; DK: the decoded data. Blank when no digital signal is decoded."""
    d = decoded() or dict(cc='  ', data='')
    return ['20CC   ' + d['cc'] if c[:2] == 'CC' else '20DK' + d['data']]


def h_dt(c):
    return [datetime.datetime.now().strftime('20DT%y%m%d%H%M')]


def h_trn(c):
    t = S['trn']
    mc = ''.join(reversed(['%02X' % ((t['mc'] >> s) & 255) for s in (24, 16, 8, 0)]))
    return ['`TRN 00%s%02X00%02X00%02X' % (mc, t['mcc'], t['mnc'], t['cc'])]


HANDLERS = {
    'ZP': h_power, 'QP': h_power, 'VF': h_vf, 'RF': h_rf, 'ZJ': h_updown, 'ZK': h_updown, 'ST': h_st, 'MD': h_md,
    'RX': lambda c: [status()], 'IF': setting('ifw', 1), 'AG': setting('ag', 2), 'SQ': setting('sq', 1),
    'LQ': setting('lq', 2), 'NQ': setting('nq', 2), 'CI': setting('ci', 1), 'DI': setting('di', 1),
    'CN': h_cn, 'DS': h_ds, 'FR': setting('fr', 2), 'DL': setting('dl', 3), 'DT': h_dt,
    'RN': lambda c: ['20RN' + S['rn']], 'VR': lambda c: ['20VR' + S['vr']], 'WI': lambda c: ['20AOR ' + S['model']],
    'MW': h_mw, 'MA': h_ma, 'MX': h_mx, 'MQ': h_mq, 'MB': h_mb, 'MR': h_mr, 'MS': h_ms, 'MM': lambda c: ['20'],
    'PR': h_pr, 'SR': h_sr, 'SE': h_se, 'SS': h_ss, 'MG': h_mg, 'SG': h_mg, 'BK': h_bk, 'CC': h_digital,
    'DK': h_digital, 'OX': setting('ox', 1),
    '`T': h_trn,
}
# Settings the program sends but never reads back.
for k in ('RE', 'RT', 'LT', 'LC', 'CM', 'VQ', 'DJ', 'EX'): HANDLERS[k] = lambda c: ['20']


def handle(cmd):
    if not S['power'] and cmd != 'ZP': return []  # switched off: silent
    h = HANDLERS.get(cmd[:2])
    try:
        return h(cmd) if h else ['30?']
    except (ValueError, KeyError, IndexError, ArithmeticError):
        return ['30?']


def main():
    ap = argparse.ArgumentParser()
    ap.add_argument('--link')
    args = ap.parse_args()
    master, slave = os.openpty()  # the slave stays open here so the master never sees EIO
    tty.setraw(slave)
    path = os.ttyname(slave)
    if args.link:
        if os.path.lexists(args.link): os.remove(args.link)
        os.symlink(path, args.link)
    print(args.link or path, flush=True)
    signal.signal(signal.SIGTERM, lambda *a: sys.exit(0))
    buf = b''
    try:
        while True:
            if select.select([master], [], [], STEP_TIME / 2)[0]:
                buf += os.read(master, 4096)
            while b'\r' in buf:
                line, buf = buf.split(b'\r', 1)
                cmd = line.decode('ascii', 'replace').strip('\n')
                if not cmd.strip(): continue
                replies = handle(cmd)
                print('%r -> %r' % (cmd, replies), file=sys.stderr, flush=True)
                os.write(master, ''.join(r + '\r\n' for r in replies).encode('ascii', 'replace'))
            try:
                tick()
            except KeyError:  # the scanned channel was deleted
                S['scan'], S['where'] = None, 'VFA'
    finally:
        if args.link and os.path.islink(args.link): os.remove(args.link)


if __name__ == '__main__':
    main()
