/*
 * Stand-in for the native reader library VelviVel.dll (not available here).
 *
 * It does a host library's work for the calls that AlroDex makes: every call becomes one
 * text request to the reader, sent through the transmit callback that PortHandler registered,
 * and the answer is read back through the registered receive callback, so the project's own TCP
 * and serial transports carry all traffic.  Wire format, one line each way:
 *     request  "<seq> <COMMAND> [numbers...]\n"
 *     answer   "<seq> <ipj_error code> [payload]\n"
 * A line whose sequence number is not the one awaited (left over from a call cut short) is
 * dropped.  Built with gcc into a shared object named VelviVel.dll.
 */
#include <pthread.h>
#include <errno.h>
#include <stdarg.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#define E_SUCCESS 0
#define E_PORT_OPEN_FAIL 2
#define E_PORT_TRANSMIT_FAIL 3
#define E_PORT_RECEIVE_NO_DATA 4
#define RECEIVE_TIMEOUT_MS 1000

typedef uint32_t (*port_fn)(void);
typedef uint32_t (*transmit_fn)(void *buffer, uint16_t length);
typedef uint32_t (*receive_fn)(void *buffer, uint16_t length, uint16_t *received, uint16_t timeout_ms);
typedef uint32_t (*sleep_fn)(uint32_t milliseconds);
typedef uint32_t (*report_fn)(void *report);

/* The report structs, laid out as AlroDex/src/IpjTypes.cs declares them. */
typedef struct { uint32_t size; uint8_t bytes[64]; } ipj_bytes;
typedef struct {
    int32_t has_epc; ipj_bytes epc;
    int32_t has_tid; ipj_bytes tid;
    int32_t has_pc; uint32_t pc;
    int32_t has_rssi; int32_t rssi;
    int32_t has_phase; int32_t phase;
    int32_t has_channel; uint32_t channel;
    int32_t has_antenna; uint32_t antenna;
} ipj_tag;
typedef struct {
    int32_t has_error; int32_t error;
    int32_t has_tag_operation_type; uint32_t tag_operation_type;
    int32_t has_tag_operation_data; ipj_bytes tag_operation_data;
    ipj_tag tag;
} ipj_tag_operation_report;
typedef struct { int32_t error; } ipj_stop_report;

static port_fn port_open, port_close, port_flush, port_reset, port_wakeup, port_modify, get_time_stamp;
static transmit_fn port_transmit;
static receive_fn port_receive;
static sleep_fn port_sleep;
static report_fn report_tag_operation, report_stop, report_gpio, report_error, report_status, report_test;

#define REGISTER(name, type, var) void name(type callback) { var = callback; }
REGISTER(Register_CallbackPortOpen, port_fn, port_open)
REGISTER(Register_CallbackPortClose, port_fn, port_close)
REGISTER(Register_CallbackPortTransmit, transmit_fn, port_transmit)
REGISTER(Register_CallbackPortReceive, receive_fn, port_receive)
REGISTER(Register_CallbackGetTimeStamp, port_fn, get_time_stamp)
REGISTER(Register_CallbackPortFlush, port_fn, port_flush)
REGISTER(Register_CallbackPortReset, port_fn, port_reset)
REGISTER(Register_CallbackPortWakeup, port_fn, port_wakeup)
REGISTER(Register_CallbackPortModifyConnection, port_fn, port_modify)
REGISTER(Register_CallbackSleep, sleep_fn, port_sleep)
REGISTER(Register_CallbackReportTagOpertion, report_fn, report_tag_operation)
REGISTER(Register_CallbackReportStop, report_fn, report_stop)
REGISTER(Register_CallbackReportGpio, report_fn, report_gpio)
REGISTER(Register_CallbackReportError, report_fn, report_error)
REGISTER(Register_CallbackReportStatus, report_fn, report_status)
REGISTER(Register_CallbackReportTest, report_fn, report_test)

/* One request at a time.  Robust, because a managed thread can be aborted inside a callback
 * while it holds the lock; the next caller then takes the lock over. */
static pthread_mutex_t link_lock;
static pthread_once_t link_once = PTHREAD_ONCE_INIT;
static char in_buffer[4096];
static size_t in_length;
static uint32_t next_seq;

static void link_lock_init(void)
{
    pthread_mutexattr_t attr;
    pthread_mutexattr_init(&attr);
    pthread_mutexattr_setrobust(&attr, PTHREAD_MUTEX_ROBUST);
    pthread_mutex_init(&link_lock, &attr);
}

static void lock_link(void)
{
    pthread_once(&link_once, link_lock_init);
    if (pthread_mutex_lock(&link_lock) == EOWNERDEAD)
        pthread_mutex_consistent(&link_lock);
}

/* Reads one line (without its newline) into line; 0 on timeout or a closed link. */
static int read_line(char *line, size_t size)
{
    for (;;) {
        char *end = memchr(in_buffer, '\n', in_length);
        if (end) {
            size_t n = (size_t)(end - in_buffer);
            size_t copy = n < size - 1 ? n : size - 1;
            memcpy(line, in_buffer, copy);
            line[copy] = 0;
            in_length -= n + 1;
            memmove(in_buffer, end + 1, in_length);
            return 1;
        }
        if (in_length == sizeof in_buffer)
            in_length = 0;
        uint8_t chunk[256];
        uint16_t received = 0;
        size_t room = sizeof in_buffer - in_length;
        uint16_t want = (uint16_t)(room < sizeof chunk ? room : sizeof chunk);
        if (!port_receive || !port_receive(chunk, want, &received, RECEIVE_TIMEOUT_MS) || received == 0)
            return 0;
        memcpy(in_buffer + in_length, chunk, received);
        in_length += received;
    }
}

/* Sends one request and leaves the answer's payload (after seq and code) in payload. */
static int32_t transact(char *payload, size_t size, const char *format, ...)
{
    char request[512], line[1024];
    va_list args;
    lock_link();
    uint32_t seq = ++next_seq;
    int n = snprintf(request, sizeof request, "%u ", seq);
    va_start(args, format);
    n += vsnprintf(request + n, sizeof request - n, format, args);
    va_end(args);
    request[n++] = '\n';
    if (!port_transmit || !port_transmit(request, (uint16_t)n)) {
        pthread_mutex_unlock(&link_lock);
        return E_PORT_TRANSMIT_FAIL;
    }
    for (;;) {
        if (!read_line(line, sizeof line)) {
            pthread_mutex_unlock(&link_lock);
            return E_PORT_RECEIVE_NO_DATA;
        }
        char *rest;
        unsigned long got = strtoul(line, &rest, 10);
        if (got != seq)
            continue;
        long code = strtol(rest, &rest, 10);
        while (*rest == ' ')
            rest++;
        if (payload) {
            strncpy(payload, rest, size - 1);
            payload[size - 1] = 0;
        }
        pthread_mutex_unlock(&link_lock);
        return (int32_t)code;
    }
}

int32_t ipj_util_setup(const char *reader_identifier)
{
    (void)reader_identifier;
    if (!port_open || !port_open())
        return E_PORT_OPEN_FAIL;
    lock_link();
    in_length = 0;
    pthread_mutex_unlock(&link_lock);
    int32_t error = transact(NULL, 0, "HELLO");
    if (error != E_SUCCESS && port_close)
        port_close();
    return error;
}

int32_t ipj_disconnect(void)
{
    if (port_close)
        port_close();
    return E_SUCCESS;
}

int32_t ipj_deinitialize_iri_device(void)
{
    return E_SUCCESS;
}

int32_t ipj_reset(uint32_t reset_type)
{
    return transact(NULL, 0, "RESET %u", reset_type);
}

int32_t ipj_get(uint32_t key, uint32_t bank_index, uint32_t value_index, uint32_t *value)
{
    char payload[64];
    int32_t error = transact(payload, sizeof payload, "GET %u %u %u", key, bank_index, value_index);
    if (error == E_SUCCESS)
        *value = (uint32_t)strtoul(payload, NULL, 10);
    return error;
}

int32_t ipj_get_value(uint32_t key, uint32_t *value)
{
    return ipj_get(key, 0, 0, value);
}

int32_t ipj_set(uint32_t key, uint32_t bank_index, uint32_t value_index, uint32_t value)
{
    return transact(NULL, 0, "SET %u %u %u %u", key, bank_index, value_index, value);
}

int32_t ipj_set_value(uint32_t key, uint32_t value)
{
    return ipj_set(key, 0, 0, value);
}

int32_t ipj_start(uint32_t action)
{
    return transact(NULL, 0, "START %u", action);
}

int32_t ipj_stop(uint32_t action)
{
    return transact(NULL, 0, "STOP %u", action);
}

static void parse_hex(ipj_bytes *bytes, const char *hex)
{
    bytes->size = 0;
    while (hex[0] && hex[1] && bytes->size < sizeof bytes->bytes) {
        char pair[3] = { hex[0], hex[1], 0 };
        bytes->bytes[bytes->size++] = (uint8_t)strtoul(pair, NULL, 16);
        hex += 2;
    }
}

/* Fetches at most one report and hands it to the matching report callback.  A tag report is
 * "TAG name=value ..." with only the fields the reader has; a stop report is "STOP <error>". */
int32_t ipj_receive(void)
{
    char payload[1024];
    int32_t error = transact(payload, sizeof payload, "RECV");
    if (error != E_SUCCESS)
        return error;
    if (strncmp(payload, "STOP", 4) == 0) {
        ipj_stop_report stop = { (int32_t)strtol(payload + 4, NULL, 10) };
        if (report_stop)
            report_stop(&stop);
    } else if (strncmp(payload, "TAG", 3) == 0) {
        ipj_tag_operation_report report;
        memset(&report, 0, sizeof report);
        for (char *field = strtok(payload + 3, " "); field; field = strtok(NULL, " ")) {
            char *value = strchr(field, '=');
            if (!value)
                continue;
            *value++ = 0;
            if (!strcmp(field, "error")) { report.has_error = 1; report.error = (int32_t)strtol(value, NULL, 10); }
            else if (!strcmp(field, "op")) { report.has_tag_operation_type = 1; report.tag_operation_type = (uint32_t)strtoul(value, NULL, 10); }
            else if (!strcmp(field, "data")) { report.has_tag_operation_data = 1; parse_hex(&report.tag_operation_data, value); }
            else if (!strcmp(field, "epc")) { report.tag.has_epc = 1; parse_hex(&report.tag.epc, value); }
            else if (!strcmp(field, "tid")) { report.tag.has_tid = 1; parse_hex(&report.tag.tid, value); }
            else if (!strcmp(field, "pc")) { report.tag.has_pc = 1; report.tag.pc = (uint32_t)strtoul(value, NULL, 16); }
            else if (!strcmp(field, "rssi")) { report.tag.has_rssi = 1; report.tag.rssi = (int32_t)strtol(value, NULL, 10); }
            else if (!strcmp(field, "phase")) { report.tag.has_phase = 1; report.tag.phase = (int32_t)strtol(value, NULL, 10); }
            else if (!strcmp(field, "channel")) { report.tag.has_channel = 1; report.tag.channel = (uint32_t)strtoul(value, NULL, 10); }
            else if (!strcmp(field, "antenna")) { report.tag.has_antenna = 1; report.tag.antenna = (uint32_t)strtoul(value, NULL, 10); }
        }
        if (report_tag_operation)
            report_tag_operation(&report);
    }
    return E_SUCCESS;
}
