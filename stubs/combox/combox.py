#!/usr/bin/env python3
"""Stand-in for the ComBox (the USB serial programming box) and the LED driver behind it.

It makes a pseudo-terminal, links its slave as /dev/ttyUSB<n> (where Mono's SerialPort.GetPortNames
finds it; Mono opens it with LD_PRELOAD=libioctlshim.so, see ioctl_shim.c) and answers the commands
ComPort.cs sends, from a 256-byte driver memory loaded from drivers/driver_<ID>.txt:
  ?          -> the line "Combox"          verbose0, out1 -> nothing
  GETB a     -> one raw byte at a          SETB a v -> stores v at a, answers "o"
  SETW a v   -> v & 0xFF at a, v >> 8 at a+1, answers "oo"
  version    -> one raw byte
With --no-driver only the box answers (no GETB/SETB/SETW answer); with --reversed every GETB
answers 0xFF and writes get no answer. Writes change the memory of this run only, never the file.
"""
import argparse
import os
import pty
import select
import signal
import sys
import tty

HERE = os.path.dirname(os.path.abspath(__file__))
VERSION_BYTE = 3


def load_memory(path):
    """Reads 'addr: hex bytes' lines (decimal or 0x address, '#' comments); unlisted bytes are 0."""
    memory = bytearray(256)
    with open(path) as f:
        for line in f:
            line = line.split('#', 1)[0].strip()
            if line:
                addr, data = line.split(':', 1)
                for i, b in enumerate(data.split()):
                    memory[int(addr, 0) + i] = int(b, 16)
    return memory


def answer(cmd, memory, args):
    """Returns the bytes the box sends back for one command line (b'' for none)."""
    words = cmd.split()
    if cmd == '?':
        return b'Combox\r\n'
    if cmd == 'version':
        return bytes([VERSION_BYTE])
    if args.no_driver or not words or words[0] not in ('GETB', 'SETB', 'SETW'):
        return b''
    try:
        nums = [int(w) for w in words[1:]]
    except ValueError:
        return b''
    if words[0] == 'GETB' and len(nums) == 1:
        if args.reversed:
            return b'\xff'
        return bytes([memory[nums[0]]]) if 0 <= nums[0] <= 255 else b''
    if args.reversed or len(nums) != 2:
        return b''
    a, v = nums
    if words[0] == 'SETB' and 0 <= a <= 255 and 0 <= v <= 255:
        memory[a] = v
        return b'o'
    if words[0] == 'SETW' and 0 <= a <= 254 and 0 <= v <= 0xFFFF:
        memory[a], memory[a + 1] = v & 0xFF, v >> 8
        return b'oo'
    return b''


def main():
    p = argparse.ArgumentParser(description=__doc__.splitlines()[0])
    p.add_argument('--port', type=int, default=0, help='n of /dev/ttyUSB<n> (default 0)')
    p.add_argument('--driver', default='288',
                   help='driver ID (drivers/driver_<ID>.txt) or a memory file path (default 288)')
    p.add_argument('--no-driver', action='store_true', help='a ComBox with no driver behind it')
    p.add_argument('--reversed', action='store_true', help='driver reversed: every GETB gives 0xFF')
    p.add_argument('--log', help='append each command and its answer to this file')
    args = p.parse_args()

    path = args.driver if os.path.isfile(args.driver) else \
        os.path.join(HERE, 'drivers', 'driver_%s.txt' % args.driver)
    memory = load_memory(path)

    master, slave = pty.openpty()
    tty.setraw(slave)
    link = '/dev/ttyUSB%d' % args.port
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    log = open(args.log, 'a') if args.log else None
    print('ComBox stand-in on %s, driver %s%s' % (link, path, ' (absent)' if args.no_driver else
                                                  ' (reversed)' if args.reversed else ''), flush=True)
    try:
        pending = b''
        while True:
            select.select([master], [], [])
            pending += os.read(master, 1024)
            while b'\n' in pending:
                line, pending = pending.split(b'\n', 1)
                cmd = line.decode('ascii', 'replace').strip()
                reply = answer(cmd, memory, args)
                if reply:
                    os.write(master, reply)
                if log:
                    log.write('%s -> %s\n' % (cmd, reply.hex(' ') if reply else '-'))
                    log.flush()
    except KeyboardInterrupt:
        pass
    finally:
        if os.path.islink(link) and os.readlink(link) == os.ttyname(slave):
            os.remove(link)


if __name__ == '__main__':
    main()
