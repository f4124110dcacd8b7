#!/usr/bin/python3
# Stand-in for the battery monitoring station (监测装置): a Modbus TCP or RTU slave serving
# holding registers and discrete inputs from a data file such as stubs/station.txt.
"""Usage: modbus_device.py DATAFILE --tcp HOST:PORT | --rtu DEVICE_PATH [--baud N]

Data file lines (# starts a comment):
  ADDRESS VALUE ...    consecutive holding registers; decimal or 0x hex; "text" gives one
                       register per character
  di ADDRESS BIT ...   consecutive discrete inputs
  [REG=N]              the following lines set registers that exist only while holding register
                       REG holds N; [] closes the page
"""
import argparse
import asyncio
import logging
import re
import signal

from pymodbus.datastore import ModbusServerContext, ModbusSlaveContext
from pymodbus.datastore.store import BaseModbusDataBlock
from pymodbus.server import StartAsyncSerialServer, StartAsyncTcpServer
from pymodbus.transaction import ModbusRtuFramer


class PagedBlock(BaseModbusDataBlock):
    """Addresses 0..65535, 0 unless set. An address some page of REG defines lives in the page
    that REG's current value selects (reads 0 there if that page lacks it)."""

    def __init__(self):
        self.values, self.pages, self.select = {}, {}, {}
        self.address, self.default_value = 0, 0

    def _store(self, address):
        reg = self.select.get(address)
        if reg is None:
            return self.values
        return self.pages.setdefault((reg, self.values.get(reg, 0)), {})

    def validate(self, address, count=1):
        return 0 <= address and address + count <= 65536

    def getValues(self, address, count=1):
        return [self._store(a).get(a, 0) for a in range(address, address + count)]

    def setValues(self, address, values):
        for a, value in enumerate(values, address):
            self._store(a)[a] = value


def number(word):
    return (int(word, 16) if word[:2].lower() == "0x" else int(word)) & 0xFFFF


def load(path, hr, di):
    page = None
    with open(path, encoding="utf-8") as lines:
        for line in lines:
            head = re.fullmatch(r"\[\s*(?:(\w+)\s*=\s*(\w+))?\s*\]\s*(#.*)?", line.strip())
            if head:
                page = (number(head[1]), number(head[2])) if head[1] else None
                continue
            words = []
            for text, comment, word in re.findall(r'"([^"]*)"|(#.*)|([^\s"#]+)', line):
                if comment:
                    break
                words += [word] if word else [ord(c) for c in text]
            if words[:1] == ["di"]:
                for i, bit in enumerate(words[2:]):
                    di.values[number(words[1]) + i] = number(bit) != 0
            elif words:
                address = number(words[0])
                for i, value in enumerate(words[1:]):
                    target = hr.values
                    if page:
                        hr.select[address + i] = page[0]
                        target = hr.pages.setdefault(page, {})
                    target[address + i] = value if isinstance(value, int) else number(value)


async def serve(args):
    hr, di = PagedBlock(), PagedBlock()
    load(args.datafile, hr, di)
    slave = ModbusSlaveContext(hr=hr, di=di, zero_mode=True)
    context = ModbusServerContext(slaves=slave, single=True)
    if args.tcp:
        host, port = args.tcp.rsplit(":", 1)
        await StartAsyncTcpServer(context=context, address=(host, int(port)))
    else:
        await StartAsyncSerialServer(context=context, framer=ModbusRtuFramer,
                                     port=args.rtu, baudrate=args.baud)


def main():
    parser = argparse.ArgumentParser(description="Modbus stand-in for the monitoring station")
    parser.add_argument("datafile")
    mode = parser.add_mutually_exclusive_group(required=True)
    mode.add_argument("--tcp", metavar="HOST:PORT")
    mode.add_argument("--rtu", metavar="DEVICE_PATH")
    parser.add_argument("--baud", type=int, default=9600)
    args = parser.parse_args()
    logging.getLogger("pymodbus").setLevel(logging.CRITICAL)  # it logs every disconnect
    signal.signal(signal.SIGTERM, signal.default_int_handler)
    try:
        asyncio.run(serve(args))
    except KeyboardInterrupt:
        pass


if __name__ == "__main__":
    main()
