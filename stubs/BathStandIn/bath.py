#!/usr/bin/env python3
# Stand-in for the temperature bath driven by the CalibrationBath form: its serial protocol on
# stdin/stdout (start.sh puts it on a pseudo-terminal with socat).
# Frames: CA 00 01 cmd n data... cs, cs = 0xFF XOR (sum of the bytes between CA and cs) & 0xFF.
#   CA 00 01 20 00 DE            read temperature -> CA 00 01 20 03 11 HH LL cs
#   CA 00 01 F0 02 HH LL cs      set point        -> CA 00 01 F0 03 11 HH LL cs (the set point)
# HH LL: signed big-endian tenths of a degree. Frames with a bad checksum get no answer.
# The bath temperature moves toward the set point at a fixed rate.
#   bath.py [start temperature, default 20.0] [rate in degrees per second, default 0.05]
import os
import sys
import time


def checksum(body):
    return (sum(body) & 0xFF) ^ 0xFF


def frame(cmd, tenths):
    body = bytes([0x00, 0x01, cmd, 0x03, 0x11]) + (tenths & 0xFFFF).to_bytes(2, "big")
    return b"\xCA" + body + bytes([checksum(body)])


class Bath:
    def __init__(self, temperature, rate):
        self.temperature = temperature
        self.set_point = temperature
        self.rate = rate
        self.time = time.monotonic()

    def update(self):
        now = time.monotonic()
        step = self.rate * (now - self.time)
        self.time = now
        gap = self.set_point - self.temperature
        self.temperature = self.set_point if abs(gap) <= step else self.temperature + (step if gap > 0 else -step)

    def answer(self, cmd, data):
        self.update()
        if cmd == 0x20:
            return frame(cmd, round(self.temperature * 10))
        if cmd == 0xF0 and len(data) == 2:
            self.set_point = int.from_bytes(data, "big", signed=True) / 10.0
            return frame(cmd, round(self.set_point * 10))
        return None


def main():
    bath = Bath(float(sys.argv[1]) if len(sys.argv) > 1 else 20.0, float(sys.argv[2]) if len(sys.argv) > 2 else 0.05)
    pending = b""
    while True:
        chunk = os.read(0, 256)
        if not chunk:
            return
        pending += chunk
        while True:
            start = pending.find(b"\xCA")
            if start < 0:
                pending = b""
                break
            pending = pending[start:]
            if len(pending) < 5 or len(pending) < 6 + pending[4]:
                break
            size = 6 + pending[4]
            body, cs = pending[1:size - 1], pending[size - 1]
            pending = pending[size:]
            reply = bath.answer(body[2], body[4:]) if checksum(body) == cs else None
            if reply:
                # 9 bytes at 9600 baud take about 10 ms on the line.
                time.sleep(0.01)
                os.write(1, reply)


if __name__ == "__main__":
    main()
