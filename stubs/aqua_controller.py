#!/usr/bin/env python3
"""Stand-in for the aquarium controller, a device this machine lacks.

Usage: aqua_controller.py COMn STATE.json
Listens on 127.0.0.1 at COMPORT_BASE + n (default 47000), as stubs/CommBase.cs maps the COM
names, takes one connection after another and keeps its state in memory for its whole run.
The state file holds raw protocol bytes: messwerte (temperature, pH, conductivity, fourth
value), relais 1..7 (1 on, 0 off), prozent, grenzwerte (the ten limits) and logger, records of
11 bytes (temperature, pH, conductivity, year - 1792, month, day, hour, Licht1, Licht2, CO2,
Heizung).
"""
import datetime
import json
import os
import socket
import sys

# relay test: the code that switches relay 1..6 on; the code + 10 switches it off
TESTCODES = {15: 0, 35: 1, 55: 2, 75: 3, 115: 4, 95: 5}


class Controller:
    def __init__(self, state):
        self.state = state
        self.offset = datetime.timedelta(0)
        self.relaistest = False

    def uhr(self):
        return datetime.datetime.now() + self.offset

    def antwort(self, befehl, lesen):
        """Answers one command byte; lesen(n) reads n more bytes."""
        s = self.state
        if befehl == 84:
            return [87]
        if befehl == 1:
            t = self.uhr()
            out = list(s["messwerte"]) + [t.year - 1792, t.month, t.day, t.hour, t.minute]
            out += [189 + 2 * k if an else 190 + 2 * k for k, an in enumerate(s["relais"], 1)]
            out += [s["prozent"]] + list(s["grenzwerte"]) + [254]
            for record in s["logger"]:
                out += list(record) + [255]
            s["logger"] = []
            return out + [255]
        if befehl == 5:
            daten = lesen(16)
            s["grenzwerte"] = daten[:10]
            s["prozent"] = daten[15]
            try:
                neu = datetime.datetime(daten[10] + 1792, daten[11], daten[12], daten[13], daten[14])
                self.offset = neu - datetime.datetime.now()
            except ValueError:
                pass
            return [255, 255]
        if befehl in (9, 20):
            self.relaistest = befehl == 9
        elif befehl in (11, 12):
            s["relais"][6] = int(befehl == 11)
        elif self.relaistest and befehl in TESTCODES:
            s["relais"][TESTCODES[befehl]] = 1
        elif self.relaistest and befehl - 10 in TESTCODES:
            s["relais"][TESTCODES[befehl - 10]] = 0
        return []


def main():
    name, statefile = sys.argv[1], sys.argv[2]
    with open(statefile) as f:
        controller = Controller(json.load(f))
    port = int(os.environ.get("COMPORT_BASE") or 47000) + int(name.upper().rstrip(":")[3:])
    server = socket.socket()
    server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
    server.bind(("127.0.0.1", port))
    server.listen(1)
    print("bereit auf %s (Port %d)" % (name, port), flush=True)
    while True:
        conn, _ = server.accept()
        datei = conn.makefile("rb")

        def lesen(n):
            return list(datei.read(n))

        try:
            while True:
                b = datei.read(1)
                if not b:
                    break
                antwort = controller.antwort(b[0], lesen)
                if antwort:
                    conn.sendall(bytes(antwort))
        except OSError:
            pass
        conn.close()


if __name__ == "__main__":
    main()
