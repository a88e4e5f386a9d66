#!/usr/bin/env python3
"""Stand-in for the RFID reader device (not available here).

It answers the native library stand-in (stubs/velvivel.c) over TCP and over one serial line (a
pseudo-terminal linked under a name Mono's SerialPort lists), holds the reader's keys, and runs
inventories and tag operations on a tag field read from a file, one tag a line:
    EPC TID USER ACCESS_PASSWORD KILL_PASSWORD      (hex; '-' for an empty user bank)
With --udp it also answers Ethernet discovery and IP settings on UDP port 50001 (PortUDP's
protocol); run it so only inside the project's network namespaces.

    reader.py --tags FILE [--tcp ADDRESS:PORT] [--serial /dev/ttyUSB_COM1] [--udp]
"""
import argparse, atexit, ipaddress, os, pty, random, signal, socket, subprocess, sys, threading, time, tty

# ipj_key, in the order of AlroDex/src/IpjTypes.cs.
KEYS = """PROFILE_ID ANTENNA_CONFIG WRITE_MEM_BANK WRITE_WORD_POINTER WRITE_WORD_COUNT
START_ANTENNA_POWER END_ANTENNA_POWER APPLICATION_VERSION CPU_USED_PERCENT REGION_ID
REGION_ON_TIME_NOMINAL REGION_ON_TIME_ACCESS REGION_OFF_TIME REGION_OFF_TIME_SAME_CHANNEL
REGION_START_FREQUENCY_KHZ REGION_CHANNEL_SPACING_KHZ REGION_RANDOM_HOP
REGION_INDY_PLL_R_DIVIDER REGION_CHANNEL_TABLE REGION_CHANNEL_TABLE_SIZE REGION_RF_FILTER
LBT_ENABLED LBT_TRESHOLD ANTENNA_DETECT_MODE ANTENNA_DETECT_THRESHOLD_MW ANTENNA_TX_POWER
RF_MODE INVENTORY_SESSION INVENTORY_SEARCH_MODE INVENTORY_WEAK_SELECT_CHANNEL
INVENTORY_REPEATED_TAG_INTERVAL INVENTORY_TIMED_METRICS_INTERVAL ACCESS_PASSWORD
ACCESS_RETRIES ACCESS_SET_MODE BUTTONGUARD_INPUT_VALUE GPI_VALUE GPO_REFRESH GPO_ALL GPO_VALUE
GPO_CONTROL GPO_PULSE_WIDTH GPO_AUTO_LBT REPORT_CONTROL_EVENT REPORT_CONTROL_TAG
REPORT_ASYNC_TAG TAG_SELECT_FLAG TAG_OPERATION_ENABLE TAG_OPERATION INVENTORY_ROUND_TIMER_CTRL
INVENTORY_ROUND_TIMER_MONITOR_MODE INVENTORY_ROUND_TIMER_CLOSE_DURATION TEST_MODE LOCK_PAYLOAD
ACCESS_PASSWORD_PAYLOAD KILL_PASSWORD BLOCK_WRITE_OVERRIDE WRITE_DATA WRITE_BITS_48BIT
TAG_OPERATION_STALL_TIMEOUT RETRY_COUNT CLEAR_TX_FREQUENCY_TABLE ANTENNA_SEQUENCE
ANTENNA_DWELL_LIST INVENTORY_SELECT_FLAG SELECT_ENABLE SELECT_MEM_BANK SELECT_POINTER
SELECT_MASK_LENGTH SELECT_MASK_VALUE SELECT_TARGET SELECT_ACTION FAST_ID_ENABLE
TAG_BUFFER_COUNT_MAXIMUM TAG_BUFFER_COUNT_NOTIFY_THRESHOLD REGION_CHANNEL_MASK RESET_COLD
RESET_WARM MODE_INDICATION AUTOSTOP_TAG_COUNT READ_MEM_BANK READ_WORD_POINTER READ_WORD_COUNT""".split()
# Keys with more than one value index, and their defaults.
SIZES = {'ANTENNA_SEQUENCE': 16, 'ANTENNA_DWELL_LIST': 16, 'REGION_CHANNEL_TABLE': 50, 'WRITE_DATA': 32,
         'SELECT_MASK_VALUE': 16}
DEFAULTS = {'ANTENNA_SEQUENCE': [1] + [0] * 15, 'ANTENNA_TX_POWER': [3000], 'REGION_ID': [2],
            'APPLICATION_VERSION': [0x02010003], 'REPORT_CONTROL_TAG': [0x01]}
WRITE_ONLY = {'RESET_COLD', 'RESET_WARM', 'GPO_REFRESH', 'CLEAR_TX_FREQUENCY_TABLE'}
READ_ONLY = {'APPLICATION_VERSION', 'CPU_USED_PERCENT'}

# ipj_error codes, as AlroDex/src/IpjTypes.cs numbers them.
SUCCESS, INVALID_INPUT, BANK_OUT_OF_RANGE, VALUE_OUT_OF_RANGE, KEY_INVALID, KEY_WRITE_ONLY, TAG_ACCESS_FAILED = 0, 1, 5, 6, 7, 8, 9
READ, WRITE, LOCK, KILL = 1, 2, 3, 4          # ipj_tag_operations
EPC, TID, PC, RSSI, PHASE, CHANNEL, ANTENNA = 1, 2, 4, 8, 0x10, 0x20, 0x40   # ReportTags
PACE = 0.02                                   # seconds a receive waits for the next report


def crc16(words):
    """Gen2 CRC-16 over 16-bit words (preset 0xFFFF, polynomial 0x1021, complemented)."""
    crc = 0xFFFF
    for word in words:
        for byte in (word >> 8, word & 0xFF):
            crc ^= byte << 8
            for _ in range(8):
                crc = ((crc << 1) ^ 0x1021) & 0xFFFF if crc & 0x8000 else (crc << 1) & 0xFFFF
    return crc ^ 0xFFFF


def words_of(hex_text):
    return [int(hex_text[i:i + 4].ljust(4, '0'), 16) for i in range(0, len(hex_text), 4)] if hex_text != '-' else []


class Tag:
    # Lock areas in LockMemory's payload order: user, tid, epc, access password, kill password.
    def __init__(self, line):
        epc, tid, user, access, kill = line.split()
        epc_words, kill, access = words_of(epc), int(kill, 16), int(access, 16)
        reserved = [kill >> 16, kill & 0xFFFF, access >> 16, access & 0xFFFF]
        self.banks = [reserved, [0, len(epc_words) << 11] + epc_words, words_of(tid), words_of(user)]
        self.password_locked = [False] * 5
        self.perma_locked = [False] * 5
        self.killed = False

    def epc_words(self):
        bank = self.banks[1]
        return bank[2:2 + (bank[1] >> 11)]

    def memory(self, bank):
        if bank == 1:
            self.banks[1][0] = crc16(self.banks[1][1:2 + (self.banks[1][1] >> 11)])
        return self.banks[bank]

    def access_password(self):
        return self.banks[0][2] << 16 | self.banks[0][3]

    def kill_password(self):
        return self.banks[0][0] << 16 | self.banks[0][1]

    @staticmethod
    def area(bank, pointer):
        return {0: 4 if pointer < 2 else 3, 1: 2, 2: 1, 3: 0}[bank]


class Reader:
    def __init__(self, tag_file):
        with open(tag_file) as f:
            self.tags = [Tag(line) for line in f if line.strip() and not line.startswith('#')]
        self.lock = threading.RLock()
        self.reset()

    def reset(self):
        self.keys = {name: list(DEFAULTS.get(name, [0] * SIZES.get(name, 1))) for name in KEYS}
        self.running = False
        self.reports = []
        self.cursor = 0

    def value(self, name, index=0):
        return self.keys[name][index]

    # ----- requests from the native library stand-in -----
    def handle(self, line):
        parts = line.split()
        if len(parts) < 2:
            return None
        seq, command, args = parts[0], parts[1], [int(a) for a in parts[2:]]
        with self.lock:
            code, payload = getattr(self, 'do_' + command.lower(), self.do_unknown)(*args)
        if command == 'RECV' and code == SUCCESS and payload == 'NONE':
            time.sleep(PACE)
        return ('%s %d %s' % (seq, code, payload)).rstrip() + '\n'

    def do_unknown(self, *args):
        return INVALID_INPUT, ''

    def do_hello(self):
        return SUCCESS, ''

    def do_reset(self, reset_type):
        self.reset()
        return SUCCESS, ''

    def check(self, key, bank, index):
        if key >= len(KEYS):
            return KEY_INVALID
        if bank > 0:
            return BANK_OUT_OF_RANGE
        if index >= len(self.keys[KEYS[key]]):
            return VALUE_OUT_OF_RANGE
        return SUCCESS

    def do_get(self, key, bank, index):
        code = self.check(key, bank, index)
        if code == SUCCESS and KEYS[key] in WRITE_ONLY:
            code = KEY_WRITE_ONLY
        return code, str(self.keys[KEYS[key]][index]) if code == SUCCESS else ''

    def do_set(self, key, bank, index, value):
        code = self.check(key, bank, index)
        if code == SUCCESS and KEYS[key] in READ_ONLY:
            code = INVALID_INPUT
        if code == SUCCESS:
            self.keys[KEYS[key]][index] = value
            if KEYS[key] in ('RESET_COLD', 'RESET_WARM'):
                self.reset()
        return code, ''

    def do_start(self, action):
        self.running, self.cursor, self.reports = True, 0, []
        if self.value('TAG_OPERATION_ENABLE'):
            tag = next(iter(self.visible()), None)
            if tag is not None:
                self.reports.append(self.operate(tag))
                if self.value('AUTOSTOP_TAG_COUNT'):
                    self.running = False
                    self.reports.append('STOP 0')
        return SUCCESS, ''

    def do_stop(self, action):
        self.running = False
        return SUCCESS, ''

    def do_recv(self):
        if self.reports:
            return SUCCESS, self.reports.pop(0)
        if self.running and not self.value('TAG_OPERATION_ENABLE'):
            seen = [(tag, antenna) for tag in self.visible() for antenna in self.antennas()]
            if seen:
                tag, antenna = seen[self.cursor % len(seen)]
                self.cursor += 1
                time.sleep(PACE)
                return SUCCESS, self.report(tag, antenna)
        return SUCCESS, 'NONE'

    # ----- the tag field -----
    def antennas(self):
        return sorted({a for a in self.keys['ANTENNA_SEQUENCE'] if 1 <= a <= 4})

    def selected(self, tag):
        if not self.value('SELECT_ENABLE'):
            return True
        bank, pointer, length = self.value('SELECT_MEM_BANK'), self.value('SELECT_POINTER'), self.value('SELECT_MASK_LENGTH')
        if bank > 3:
            return False
        memory = ''.join('{:016b}'.format(w) for w in tag.memory(bank))
        mask = ''.join('{:016b}'.format(w) for w in self.keys['SELECT_MASK_VALUE'])[:length]
        return len(mask) == length and memory[pointer:pointer + length] == mask

    def visible(self):
        return [tag for tag in self.tags if not tag.killed and self.selected(tag)] if self.antennas() else []

    def report(self, tag, antenna, extra=''):
        fields, control = [], self.value('REPORT_CONTROL_TAG')
        if control & EPC:
            fields.append('epc=' + ''.join('%04X' % w for w in tag.epc_words()))
        if control & TID and tag.banks[2]:
            fields.append('tid=' + ''.join('%04X' % w for w in tag.banks[2]))
        if control & PC:
            fields.append('pc=%04X' % tag.banks[1][1])
        if control & RSSI:
            fields.append('rssi=%d' % (-5500 - 100 * self.tags.index(tag) - random.randint(0, 99)))
        if control & PHASE:
            fields.append('phase=%d' % random.randint(0, 359))
        if control & CHANNEL:
            fields.append('channel=%d' % (self.cursor % 4))
        if control & ANTENNA:
            fields.append('antenna=%d' % antenna)
        return ' '.join(['TAG'] + ([extra] if extra else []) + fields)

    def operate(self, tag):
        operation = self.value('TAG_OPERATION')
        error, data = self.perform(tag, operation)
        extra = 'op=%d' % operation + (' error=%d' % error if error else '') + (' data=' + data if data else '')
        return self.report(tag, self.antennas()[0], extra)

    def perform(self, tag, operation):
        password, tag_password = self.value('ACCESS_PASSWORD'), tag.access_password()
        if password and tag_password and password != tag_password:
            return TAG_ACCESS_FAILED, ''
        secured = tag_password == 0 or password == tag_password
        if operation == READ:
            bank, pointer, count = self.value('READ_MEM_BANK'), self.value('READ_WORD_POINTER'), self.value('READ_WORD_COUNT')
            if bank > 3:
                return TAG_ACCESS_FAILED, ''
            memory = tag.memory(bank)
            end = len(memory) if count == 0 else pointer + count
            if end > len(memory) or pointer >= end or (bank == 0 and not secured and any(
                    tag.password_locked[Tag.area(0, p)] for p in range(pointer, end))):
                return TAG_ACCESS_FAILED, ''
            return SUCCESS, ''.join('%04X' % w for w in memory[pointer:end])
        if operation == WRITE:
            bank, pointer, count = self.value('WRITE_MEM_BANK'), self.value('WRITE_WORD_POINTER'), self.value('WRITE_WORD_COUNT')
            if bank > 3:
                return TAG_ACCESS_FAILED, ''
            memory = tag.memory(bank)
            limit = 2 + 31 if bank == 1 else len(memory)
            for p in range(pointer, pointer + count):
                area = Tag.area(bank, p)
                # CRC and TID are never written; a password-locked area needs the secured state.
                if p >= limit or p == 0 and bank == 1 or bank == 2 \
                        or tag.password_locked[area] and (tag.perma_locked[area] or not secured):
                    return TAG_ACCESS_FAILED, ''
            for i, p in enumerate(range(pointer, pointer + count)):
                memory.extend([0] * (p + 1 - len(memory)))
                memory[p] = self.keys['WRITE_DATA'][i]
            return SUCCESS, ''
        if operation == LOCK:
            if not secured:
                return TAG_ACCESS_FAILED, ''
            payload = self.value('LOCK_PAYLOAD')
            for area in range(5):
                if payload >> (10 + 2 * area + 1) & 1:
                    tag.password_locked[area] = bool(payload >> (2 * area + 1) & 1)
                if payload >> (10 + 2 * area) & 1:
                    tag.perma_locked[area] = bool(payload >> (2 * area) & 1)
            return SUCCESS, ''
        if operation == KILL:
            if tag.kill_password() == 0 or self.value('KILL_PASSWORD') != tag.kill_password():
                return TAG_ACCESS_FAILED, ''
            tag.killed = True
            return SUCCESS, ''
        return INVALID_INPUT, ''


def serve_lines(reader, read, write):
    """Answers request lines until read() gives no more data."""
    pending = b''
    while True:
        data = read()
        if not data:
            return
        pending += data
        while b'\n' in pending:
            line, pending = pending.split(b'\n', 1)
            answer = reader.handle(line.decode('ascii', 'replace'))
            if answer:
                write(answer.encode('ascii'))


class TcpServer:
    def __init__(self, reader, address):
        host, port = address.rsplit(':', 1)
        self.reader, self.clients = reader, []
        self.server = socket.socket(socket.AF_INET, socket.SOCK_STREAM)
        self.server.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        self.server.bind((host, int(port)))
        self.server.listen(4)
        threading.Thread(target=self.accept, daemon=True).start()

    def accept(self):
        while True:
            client, _ = self.server.accept()
            self.clients.append(client)
            threading.Thread(target=self.serve, args=(client,), daemon=True).start()

    def serve(self, client):
        try:
            serve_lines(self.reader, lambda: client.recv(4096), client.sendall)
        except OSError:
            pass
        client.close()

    def drop_clients(self):
        for client in self.clients:
            try:
                client.shutdown(socket.SHUT_RDWR)
            except OSError:
                pass
        self.clients = []


def serve_serial(reader, link):
    master, slave = pty.openpty()
    tty.setraw(slave)
    if os.path.lexists(link):
        os.remove(link)
    os.symlink(os.ttyname(slave), link)
    atexit.register(lambda: os.path.lexists(link) and os.remove(link))

    def read():
        try:
            return os.read(master, 4096)
        except OSError:           # no side open: wait for the next one
            time.sleep(0.05)
            return b' '
    # The slave stays open here too, so the master survives the host closing the port.
    threading.Thread(target=serve_lines, args=(reader, read, lambda data: os.write(master, data)), daemon=True).start()


class Discovery:
    """PortUDP's protocol: CRLF lines, 'MA' + six MAC bytes first, then 'PW' + password."""
    MAC = bytes([0x02, 0xA1, 0xB2, 0xFF, 0xD4, 0xE5])   # one 0xff byte, as a real MAC may have
    PORT = 50001

    def __init__(self, tcp):
        self.tcp, self.password = tcp, ''
        line = subprocess.run(['ip', '-o', '-4', 'addr', 'show', 'scope', 'global'], capture_output=True,
                              text=True).stdout.split('\n')[0].split()
        self.device, interface = line[1], ipaddress.ip_interface(line[3])
        self.original = interface
        self.current = {'VR': '1.0.2', 'ST': '1', 'IM': '0', 'LI': str(interface.ip),
                        'SM': str(interface.netmask), 'GW': '0.0.0.0', 'DS': '0.0.0.0'}
        self.saved = dict(self.current)
        atexit.register(self.apply, {'LI': str(self.original.ip), 'SM': str(self.original.netmask)})
        self.sock = socket.socket(socket.AF_INET, socket.SOCK_DGRAM)
        self.sock.setsockopt(socket.SOL_SOCKET, socket.SO_BROADCAST, 1)
        self.sock.setsockopt(socket.SOL_SOCKET, socket.SO_REUSEADDR, 1)
        self.sock.bind(('', self.PORT))
        threading.Thread(target=self.serve, daemon=True).start()

    def apply(self, settings):
        interface = ipaddress.ip_interface(settings['LI'] + '/' + settings['SM'])
        subprocess.run(['ip', 'addr', 'flush', 'dev', self.device])
        subprocess.run(['ip', 'addr', 'add', str(interface), 'dev', self.device])
        subprocess.run(['ip', 'route', 'replace', 'default', 'dev', self.device])

    def serve(self):
        while True:
            data, sender = self.sock.recvfrom(2048)
            if len(data) < 10 or data[:2] != b'MA' or data[2:8] not in (self.MAC, b'\xff' * 6):
                continue
            lines = data[10:].decode('latin-1').replace('\r', '').split('\n')
            password = next((l[2:].strip() for l in lines if l.startswith('PW')), None)
            commands = [l for l in lines if len(l) >= 2 and not l.startswith('PW')]
            sets = [l for l in commands if len(l) > 2 or l in ('SV', 'RT')]
            if not sets:
                answer = ['MC' + self.MAC.hex().upper()] + [c + self.current[c] for c in commands if c in self.current]
                self.reply(sender, answer + ['PW' + self.password])
                continue
            if password != self.password:
                continue
            for line in sets:
                if line[:2] in self.current:
                    self.current[line[:2]] = line[2:].strip()
                elif line == 'SV':
                    self.saved = dict(self.current)
            self.reply(sender, ['OK'])
            if 'RT' in sets:
                time.sleep(0.2)
                self.current = dict(self.saved)
                self.apply(self.saved)
                self.tcp and self.tcp.drop_clients()

    def reply(self, sender, lines):
        self.sock.sendto(b'MA' + self.MAC + b'\r\n' + ''.join(l + '\r\n' for l in lines).encode('ascii'),
                         (sender[0], self.PORT))


def main():
    parser = argparse.ArgumentParser(description='RFID reader stand-in')
    parser.add_argument('--tags', required=True)
    parser.add_argument('--tcp')
    parser.add_argument('--serial')
    parser.add_argument('--udp', action='store_true')
    args = parser.parse_args()
    reader = Reader(args.tags)
    tcp = TcpServer(reader, args.tcp) if args.tcp else None
    if args.serial:
        serve_serial(reader, args.serial)
    if args.udp:
        Discovery(tcp)
    signal.signal(signal.SIGTERM, lambda *_: sys.exit(0))
    print('reader ready', flush=True)
    try:
        while True:
            time.sleep(3600)
    except KeyboardInterrupt:
        pass


if __name__ == '__main__':
    main()
