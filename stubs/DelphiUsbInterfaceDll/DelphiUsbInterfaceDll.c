/*
 * Stand-in for the locator and its USB driver library (DelphiUsbInterfaceDll).
 *
 * The programs reach the cable locator only through the native library DelphiUsbInterfaceDll
 * (Common USBInterface.cs, cdecl imports). This library exports the same functions and behaves as
 * ONE locator connected over USB, so that every device job can run on a machine without the
 * locator, its driver or Windows.
 *
 * What it does:
 * - The ASCII protocol of the current firmware: a command "$RD<CMD>[,arg...]\n" written with
 *   WriteBytesToDevice is answered with lines "$RD<RSP>,field,...*HH\r\n", HH being the two
 *   upper-case hex digits of the XOR of the characters between '$' and '*'. Replies that list
 *   records (DRC, LFC, LBC, SMLBC) end with "$RDEOT*48". A command the locator refuses is
 *   answered "$RDERR,n*HH" (n as in Device.Communication DeviceResponseError); an attribute value it refuses is
 *   answered "BTS0n" in place of the value (Device.Communication DeviceAttributeResponseError).
 *   ReadBytesFromDevice and ReadBytes return the reply one line (one USB transfer) at a time,
 *   at most the bytes asked for. Writing a new command drops what was left unread of the last
 *   reply.
 * - Commands: RSC; ARC/AWC with the attributes BATT, BATTPERCENT, BATTVOLT, BUBATTVOLT, PRODUCT,
 *   PRODUCTTYPE, RTC, VERSION, VERSIONS, CALDUE, CALSHUTDN, ECERT, CUSTOMFREQ, USERGENSETTING;
 *   LHC (serial number); survey logs SMLSC/SMLPC/SMLBC/SMLDC; usage logs LCC/DRC/LPC/LFC/LBC/ULDC;
 *   firmware update FUGC/FUSC, 136-byte binary packets (B1 B1 80 00 00 00 00 00 + 128 bytes),
 *   FUEC/FUAC (activation sets the firmware version, and the locator then restarts: the next
 *   GetConnected reports it unplugged once).
 * - ReadConfiguration/WriteConfiguration: the 192-byte configuration block and the eight eCert and
 *   CALSafe words (dates in seconds since 1970). ReadConfiguration fills the 'ref EcertData'
 *   form; the eight-'ref uint' import shares the entry point and cannot be told apart here.
 * - ReadCalCert/ReadCalMarkerCert: the calibration certificate CSV text as a BSTR ("H,name,value"
 *   header lines; a "T,column,..." line starts a table and the lines after it are its rows).
 * - The legacy 32-bit word messages (SendCommand) of the older MRX firmware are not answered:
 *   the buffers work, the exchange reports USB_BAD_RESPONSE.
 *
 * Its state (settings, dates, logs, firmware version) is kept in a text file of "key=value"
 * lines, read before and written after each change, so that a write can be read back and a
 * clear empties the logs. The file is $MRX_LOCATOR_STATE, or $HOME/.mrx-locator-state; when it
 * does not exist, the locator starts with a few survey and usage logs. MRX_LOCATOR_PLUGGED=0
 * makes the locator unplugged ("no device").
 */

#define _DEFAULT_SOURCE

#include <stdarg.h>
#include <stdbool.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <pthread.h>

#define EXPORT __attribute__((visibility("default")))

/* USBInterface.cs error codes (USB_BASE + n) */
#define NO_ERROR 0
#define USB_NOT_INITIALISED_ERROR 50
#define USB_NOT_CONNECTED 53
#define USB_INTERFACE_TIMEOUT 54
#define USB_BAD_RESPONSE 62

/* Device.Communication DeviceResponseError */
#define ERR_SYNTAX 0
#define ERR_PARAMETER_COUNT 1
#define ERR_NOT_AVAILABLE 7
#define ERR_UNKNOWN_COMMAND 8
#define ERR_BAD_PARAMETER 9
#define ERR_INVALID_KEY 10
#define ERR_ATTRIBUTE_NOT_SUPPORTED 11
#define ERR_ATTRIBUTE_NOT_IMPLEMENTED 12

#define SURVEY_DELETION_KEY 7384
#define USAGE_DELETION_KEY 4846
#define MAX_SURVEY 1000
#define MAX_USAGE 4096
#define MAX_DIRECTORIES 16
#define CUSTOM_FREQUENCIES 5
#define CONFIG_BYTES 192
#define WORDS 128
#define MAX_MODULES 16
#define MAX_ARGS 64

typedef struct
{
    uint32_t usb_interface_error_code;
    uint32_t win_driver_error_code;
} UsbErrorCodes;

typedef struct
{
    int64_t time;       /* seconds since 1970, UTC */
    int mode;           /* Device.Interfaces OperatingMode */
    int frequency;      /* Hz */
    int depth;          /* mm */
    int current;        /* mA */
    int signal;         /* hundredths */
    int gain;           /* hundredths of a dB */
    int gps_fix;        /* Device.Interfaces GpsFix */
    int latitude;       /* millionths of a degree */
    int longitude;
    int altitude;       /* dm */
} SurveyLog;

typedef struct
{
    int directory;
    int64_t time;
    int mode;
    int frequency;
    int depth;
    int signal;
    int battery;        /* percent */
    int gps_fix;
    int latitude;
    int longitude;
} UsageLog;

typedef struct
{
    uint32_t version;
    uint32_t versions[8];
    char product[32];
    char product_type[32];
    char serial[48];
    int region;
    int usb_pid;
    int battery_percent;
    int battery_centivolts;
    int rtc_battery;
    int battery_type;
    int64_t rtc_offset;
    int custom[CUSTOM_FREQUENCIES][3];
    uint32_t ecert[8];
    uint8_t config[CONFIG_BYTES];
    int64_t calibrated;
    int survey_count;
    SurveyLog survey[MAX_SURVEY];
    int usage_count;
    UsageLog usage[MAX_USAGE];
} State;

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static State state;
static bool initialised;
static bool connected;
static bool restarting;
static uint32_t command_words[WORDS];
static uint32_t response_words[WORDS];

/* What is left unread of the last reply. */
static char *output;
static size_t output_length, output_capacity, output_position;

/* Log pointers of this session. */
static int survey_pointer;       /* 1-based, 0 = before the first log */
static int directory = -1;       /* selected usage-log directory */
static int usage_pointer;        /* usage log identifier */

/* Firmware update of this session. */
static struct
{
    bool started;
    uint32_t version;
    int count;
    int type[MAX_MODULES], id[MAX_MODULES];
    long size[MAX_MODULES], received[MAX_MODULES];
    bool done[MAX_MODULES];
    int current;                 /* module being uploaded, -1 = none */
} update;

/* ---------------------------------------------------------------- environment and state file */

static bool plugged(void)
{
    const char *value = getenv("MRX_LOCATOR_PLUGGED");
    return !(value && strcmp(value, "0") == 0);
}

static void state_path(char *path, size_t size)
{
    const char *value = getenv("MRX_LOCATOR_STATE");
    if (value && *value)
        snprintf(path, size, "%s", value);
    else
        snprintf(path, size, "%s/.mrx-locator-state", getenv("HOME") ? getenv("HOME") : ".");
}

static int64_t now(void)
{
    return (int64_t)time(NULL);
}

static void utc(int64_t seconds, struct tm *tm)
{
    time_t t = (time_t)seconds;
    gmtime_r(&t, tm);
}

/* A locator fresh from the factory: a few survey logs and two usage-log directories. */
static void initial_state(void)
{
    static const int frequencies[CUSTOM_FREQUENCIES] = { 512, 640, 760, 870, 980 };
    int64_t start = 1715677200;  /* 2024-05-14 09:00:00 UTC */
    memset(&state, 0, sizeof state);
    state.version = 3002004;
    const uint32_t versions[8] = { 3002004, 3002001, 1204, 31045, 102034, 1305, 31002, 2024 };
    memcpy(state.versions, versions, sizeof versions);
    snprintf(state.product, sizeof state.product, "RD8200");
    snprintf(state.product_type, sizeof state.product_type, "82MRXSG");
    snprintf(state.serial, sizeof state.serial, "10/82MRXSG-120034");
    state.region = 1;
    state.usb_pid = 10;
    state.battery_percent = 85;
    state.battery_centivolts = 370;
    state.rtc_battery = 150;
    state.battery_type = 2;
    for (int i = 0; i < CUSTOM_FREQUENCIES; i++)
    {
        state.custom[i][0] = i < 2;
        state.custom[i][1] = frequencies[i];
        state.custom[i][2] = i == 1 ? 1 : 0;
    }
    state.calibrated = start - 40 * 86400;
    state.ecert[0] = (uint32_t)(state.calibrated + 86400);          /* dispatch */
    state.ecert[1] = (uint32_t)(state.calibrated + 365 * 86400);    /* CALSafe */
    state.ecert[2] = (uint32_t)(state.calibrated + 365 * 86400);    /* calibration valid to */
    state.ecert[3] = 0;                                              /* extended calibration expiry */
    state.ecert[4] = (uint32_t)state.calibrated;                     /* eCert */
    state.ecert[5] = 365;
    state.ecert[6] = 365;
    state.ecert[7] = 1;
    for (int i = 0; i < 5; i++)
    {
        SurveyLog *log = &state.survey[state.survey_count++];
        log->time = start + i * 420;
        log->mode = i % 2 ? 3 : 15;              /* Power, Active Custom */
        log->frequency = i % 2 ? 50 : 33000;
        log->depth = 850 + 110 * i;
        log->current = 120 + 35 * i;
        log->signal = 6400 + 250 * i;
        log->gain = 3600 + 100 * i;
        log->gps_fix = i < 4 ? 1 : 0;
        log->latitude = 51385200 + 150 * i;
        log->longitude = -2360100 + 220 * i;
        log->altitude = 853 + 4 * i;
    }
    for (int i = 0; i < 7; i++)
    {
        UsageLog *log = &state.usage[state.usage_count++];
        log->directory = i < 4 ? 0 : 1;
        log->time = (i < 4 ? start + 3600 : start + 90000) + i;
        log->mode = i < 4 ? 15 : 3;
        log->frequency = i < 4 ? 33000 : 50;
        log->depth = 900 + 15 * i;
        log->signal = 5800 + 120 * i;
        log->battery = 85 - i;
        log->gps_fix = i < 4 ? 1 : 0;
        log->latitude = 51385300 + 40 * i;
        log->longitude = -2360000 + 55 * i;
    }
}

static bool parse_ints(const char *text, long long *values, int count)
{
    for (int i = 0; i < count; i++)
    {
        char *end;
        values[i] = strtoll(text, &end, 10);
        if (end == text)
            return false;
        text = end;
        if (i + 1 < count)
        {
            if (*text != ',')
                return false;
            text++;
        }
    }
    return true;
}

static void save_state(void)
{
    char path[1024];
    state_path(path, sizeof path);
    FILE *file = fopen(path, "w");
    if (!file)
        return;
    fprintf(file, "# MRX locator stand-in state (stubs/DelphiUsbInterfaceDll)\n");
    fprintf(file, "version=%u\n", state.version);
    fprintf(file, "versions=%u,%u,%u,%u,%u,%u,%u,%u\n", state.versions[0], state.versions[1], state.versions[2],
            state.versions[3], state.versions[4], state.versions[5], state.versions[6], state.versions[7]);
    fprintf(file, "product=%s\nproduct_type=%s\nserial=%s\nregion=%d\nusb_pid=%d\n", state.product,
            state.product_type, state.serial, state.region, state.usb_pid);
    fprintf(file, "battery_percent=%d\nbattery_centivolts=%d\nrtc_battery=%d\nbattery_type=%d\nrtc_offset=%lld\n",
            state.battery_percent, state.battery_centivolts, state.rtc_battery, state.battery_type,
            (long long)state.rtc_offset);
    for (int i = 0; i < CUSTOM_FREQUENCIES; i++)
        fprintf(file, "customfreq=%d,%d,%d\n", state.custom[i][0], state.custom[i][1], state.custom[i][2]);
    fprintf(file, "ecert=%u,%u,%u,%u,%u,%u,%u,%u\n", state.ecert[0], state.ecert[1], state.ecert[2], state.ecert[3],
            state.ecert[4], state.ecert[5], state.ecert[6], state.ecert[7]);
    fprintf(file, "config=");
    for (int i = 0; i < CONFIG_BYTES; i++)
        fprintf(file, "%02X", state.config[i]);
    fprintf(file, "\ncalibrated=%lld\n", (long long)state.calibrated);
    fprintf(file, "# survey=time,mode,frequency,depth(mm),current(mA),signal(/100),gain(/100),gpsfix,latitude,longitude(/1e6),altitude(dm)\n");
    for (int i = 0; i < state.survey_count; i++)
    {
        SurveyLog *log = &state.survey[i];
        fprintf(file, "survey=%lld,%d,%d,%d,%d,%d,%d,%d,%d,%d,%d\n", (long long)log->time, log->mode, log->frequency,
                log->depth, log->current, log->signal, log->gain, log->gps_fix, log->latitude, log->longitude,
                log->altitude);
    }
    fprintf(file, "# usage=directory,time,mode,frequency,depth(mm),signal(/100),battery(%%),gpsfix,latitude,longitude(/1e6)\n");
    for (int i = 0; i < state.usage_count; i++)
    {
        UsageLog *log = &state.usage[i];
        fprintf(file, "usage=%d,%lld,%d,%d,%d,%d,%d,%d,%d,%d\n", log->directory, (long long)log->time, log->mode,
                log->frequency, log->depth, log->signal, log->battery, log->gps_fix, log->latitude, log->longitude);
    }
    fclose(file);
}

static void load_state(void)
{
    char path[1024];
    state_path(path, sizeof path);
    FILE *file = fopen(path, "r");
    if (!file)
    {
        initial_state();
        save_state();
        return;
    }
    memset(&state, 0, sizeof state);
    static char line[4096];
    int custom = 0;
    while (fgets(line, sizeof line, file))
    {
        line[strcspn(line, "\r\n")] = 0;
        char *value = strchr(line, '=');
        if (line[0] == '#' || !value)
            continue;
        *value++ = 0;
        long long v[12];
        if (!strcmp(line, "version") && parse_ints(value, v, 1))
            state.version = (uint32_t)v[0];
        else if (!strcmp(line, "versions") && parse_ints(value, v, 8))
            for (int i = 0; i < 8; i++)
                state.versions[i] = (uint32_t)v[i];
        else if (!strcmp(line, "product"))
            snprintf(state.product, sizeof state.product, "%s", value);
        else if (!strcmp(line, "product_type"))
            snprintf(state.product_type, sizeof state.product_type, "%s", value);
        else if (!strcmp(line, "serial"))
            snprintf(state.serial, sizeof state.serial, "%s", value);
        else if (!strcmp(line, "region") && parse_ints(value, v, 1))
            state.region = (int)v[0];
        else if (!strcmp(line, "usb_pid") && parse_ints(value, v, 1))
            state.usb_pid = (int)v[0];
        else if (!strcmp(line, "battery_percent") && parse_ints(value, v, 1))
            state.battery_percent = (int)v[0];
        else if (!strcmp(line, "battery_centivolts") && parse_ints(value, v, 1))
            state.battery_centivolts = (int)v[0];
        else if (!strcmp(line, "rtc_battery") && parse_ints(value, v, 1))
            state.rtc_battery = (int)v[0];
        else if (!strcmp(line, "battery_type") && parse_ints(value, v, 1))
            state.battery_type = (int)v[0];
        else if (!strcmp(line, "rtc_offset") && parse_ints(value, v, 1))
            state.rtc_offset = v[0];
        else if (!strcmp(line, "customfreq") && custom < CUSTOM_FREQUENCIES && parse_ints(value, v, 3))
        {
            for (int i = 0; i < 3; i++)
                state.custom[custom][i] = (int)v[i];
            custom++;
        }
        else if (!strcmp(line, "ecert") && parse_ints(value, v, 8))
            for (int i = 0; i < 8; i++)
                state.ecert[i] = (uint32_t)v[i];
        else if (!strcmp(line, "config"))
            for (int i = 0; i < CONFIG_BYTES && value[2 * i] && value[2 * i + 1]; i++)
            {
                unsigned byte;
                if (sscanf(value + 2 * i, "%2X", &byte) == 1)
                    state.config[i] = (uint8_t)byte;
            }
        else if (!strcmp(line, "calibrated") && parse_ints(value, v, 1))
            state.calibrated = v[0];
        else if (!strcmp(line, "survey") && state.survey_count < MAX_SURVEY && parse_ints(value, v, 11))
        {
            SurveyLog *log = &state.survey[state.survey_count++];
            log->time = v[0];
            log->mode = (int)v[1];
            log->frequency = (int)v[2];
            log->depth = (int)v[3];
            log->current = (int)v[4];
            log->signal = (int)v[5];
            log->gain = (int)v[6];
            log->gps_fix = (int)v[7];
            log->latitude = (int)v[8];
            log->longitude = (int)v[9];
            log->altitude = (int)v[10];
        }
        else if (!strcmp(line, "usage") && state.usage_count < MAX_USAGE && parse_ints(value, v, 10))
        {
            UsageLog *log = &state.usage[state.usage_count++];
            log->directory = (int)v[0];
            log->time = v[1];
            log->mode = (int)v[2];
            log->frequency = (int)v[3];
            log->depth = (int)v[4];
            log->signal = (int)v[5];
            log->battery = (int)v[6];
            log->gps_fix = (int)v[7];
            log->latitude = (int)v[8];
            log->longitude = (int)v[9];
        }
    }
    fclose(file);
}

/* -------------------------------------------------------------------------------- replies */

static void output_append(const char *text, size_t length)
{
    if (output_length + length + 1 > output_capacity)
    {
        output_capacity = (output_length + length + 1) * 2;
        output = realloc(output, output_capacity);
    }
    memcpy(output + output_length, text, length);
    output_length += length;
    output[output_length] = 0;
}

static void output_clear(void)
{
    output_length = output_position = 0;
}

/* Queues "$RD<body>*HH\r\n". */
static void reply(const char *body)
{
    uint8_t checksum = 'R' ^ 'D';
    for (const char *c = body; *c; c++)
        checksum ^= (uint8_t)*c;
    char tail[8];
    snprintf(tail, sizeof tail, "*%02X\r\n", checksum);
    output_append("$RD", 3);
    output_append(body, strlen(body));
    output_append(tail, strlen(tail));
}

static void replyf(const char *format, ...) __attribute__((format(printf, 1, 2)));

static void replyf(const char *format, ...)
{
    static char body[4096];
    va_list arguments;
    va_start(arguments, format);
    vsnprintf(body, sizeof body, format, arguments);
    va_end(arguments);
    reply(body);
}

static void error_reply(int code)
{
    replyf("ERR,%d", code);
}

static void end_of_transmission(void)
{
    reply("EOT");
}

/* Decimal text of value/10^decimals, without the C locale's say. */
static char *fixed(char *buffer, long long value, int decimals)
{
    long long scale = 1;
    for (int i = 0; i < decimals; i++)
        scale *= 10;
    const char *sign = value < 0 ? "-" : "";
    long long magnitude = value < 0 ? -value : value;
    if (decimals)
        sprintf(buffer, "%s%lld.%0*lld", sign, magnitude / scale, decimals, magnitude % scale);
    else
        sprintf(buffer, "%s%lld", sign, magnitude);
    return buffer;
}

/* ------------------------------------------------------------------------------ attributes */

static const char *battery_state(int percent)
{
    return percent > 80 ? "FULL" : percent > 60 ? "HIGH" : percent > 40 ? "MED" : percent > 20 ? "LOW" : percent > 0 ? "VLOW" : "DEAD";
}

static int battery_state_value(int percent)
{
    return percent > 80 ? 0 : percent > 60 ? 1 : percent > 40 ? 2 : percent > 20 ? 3 : percent > 0 ? 4 : 5;
}

static bool digits(const char *text)
{
    if (!*text)
        return false;
    for (; *text; text++)
        if (*text < '0' || *text > '9')
            return false;
    return true;
}

/* Writes the attribute's value text; false if the locator has no such attribute. */
static bool attribute_value(const char *name, char **args, int count, char *value, size_t size)
{
    char text[32];
    if (!strcmp(name, "BATT"))
        snprintf(value, size, "%s", battery_state(state.battery_percent));
    else if (!strcmp(name, "BATTPERCENT"))
        snprintf(value, size, "%02X", state.battery_percent);
    else if (!strcmp(name, "BATTVOLT"))
        snprintf(value, size, "%s", fixed(text, state.battery_centivolts, 2));
    else if (!strcmp(name, "BUBATTVOLT"))
        snprintf(value, size, "%02X", state.rtc_battery);
    else if (!strcmp(name, "PRODUCT"))
        snprintf(value, size, "%s", state.product);
    else if (!strcmp(name, "PRODUCTTYPE"))
        snprintf(value, size, "%s", state.product_type);
    else if (!strcmp(name, "RTC"))
    {
        struct tm tm;
        utc(now() + state.rtc_offset, &tm);
        snprintf(value, size, "%d,%d,%d,%d,%d,%d", tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday, tm.tm_hour, tm.tm_min, tm.tm_sec);
    }
    else if (!strcmp(name, "VERSION"))
        snprintf(value, size, "%u", state.version);
    else if (!strcmp(name, "VERSIONS"))
        snprintf(value, size, "%u,%u,%u,%u,%u,%u,%u,%u", state.versions[0], state.versions[1], state.versions[2],
                 state.versions[3], state.versions[4], state.versions[5], state.versions[6], state.versions[7]);
    else if (!strcmp(name, "CALDUE"))
    {
        int64_t days = ((int64_t)state.ecert[2] - (now() + state.rtc_offset)) / 86400;
        snprintf(value, size, "%lld", (long long)(days < 0 ? 0 : days));
    }
    else if (!strcmp(name, "CALSHUTDN"))
        snprintf(value, size, "%u", state.ecert[7]);
    else if (!strcmp(name, "ECERT"))
        /* Only the results block (0): the self test passes while the battery is above 3.40 V. */
        snprintf(value, size, "%s,%s", count > 0 ? args[0] : "0", state.battery_centivolts >= 340 ? "PASS" : "FAIL");
    else if (!strcmp(name, "CUSTOMFREQ"))
    {
        size_t used = 0;
        value[0] = 0;
        for (int i = 0; i < CUSTOM_FREQUENCIES; i++)
            used += snprintf(value + used, size - used, "%s%d,%d,%d", i ? "," : "", state.custom[i][0], state.custom[i][1], state.custom[i][2]);
    }
    else if (!strcmp(name, "USERGENSETTING"))
        snprintf(value, size, "%s,%d", count > 0 ? args[0] : "1", state.battery_type);
    else
        return false;
    return true;
}

static void read_attribute(char **args, int count)
{
    static char value[2048];
    if (count < 1)
        return error_reply(ERR_PARAMETER_COUNT);
    if (!strcmp(args[0], "ECERT") && count > 1 && strcmp(args[1], "0"))
        return error_reply(ERR_ATTRIBUTE_NOT_IMPLEMENTED);
    if (!strcmp(args[0], "USERGENSETTING") && (count < 2 || strcmp(args[1], "1")))
        return error_reply(ERR_BAD_PARAMETER);
    if (!attribute_value(args[0], args + 1, count - 1, value, sizeof value))
        return error_reply(ERR_ATTRIBUTE_NOT_SUPPORTED);
    replyf("ARR,%s,%s", args[0], value);
}

/* Writes an attribute; "BTS01" (invalid data) when a value is out of range. */
static void write_attribute(char **args, int count)
{
    static char value[2048];
    if (count < 2)
        return error_reply(ERR_PARAMETER_COUNT);
    const char *name = args[0];
    char **values = args + 1;
    int n = count - 1;
    bool valid = true;
    if (!strcmp(name, "CUSTOMFREQ"))
    {
        if (n != 3 * CUSTOM_FREQUENCIES)
            return error_reply(ERR_PARAMETER_COUNT);
        for (int i = 0; i < n; i++)
            valid = valid && digits(values[i]);
        for (int i = 0; valid && i < CUSTOM_FREQUENCIES; i++)
        {
            long enabled = atol(values[3 * i]), frequency = atol(values[3 * i + 1]), mode = atol(values[3 * i + 2]);
            valid = enabled <= 1 && frequency >= 10 && frequency <= 200000 && mode <= 2;
        }
        for (int i = 0; valid && i < CUSTOM_FREQUENCIES; i++)
            for (int j = 0; j < 3; j++)
                state.custom[i][j] = atoi(values[3 * i + j]);
    }
    else if (!strcmp(name, "RTC"))
    {
        if (n != 6)
            return error_reply(ERR_PARAMETER_COUNT);
        struct tm tm = { 0 };
        for (int i = 0; i < 6; i++)
            valid = valid && digits(values[i]);
        if (valid)
        {
            tm.tm_year = atoi(values[0]) - 1900;
            tm.tm_mon = atoi(values[1]) - 1;
            tm.tm_mday = atoi(values[2]);
            tm.tm_hour = atoi(values[3]);
            tm.tm_min = atoi(values[4]);
            tm.tm_sec = atoi(values[5]);
            valid = tm.tm_mon >= 0 && tm.tm_mon < 12 && tm.tm_mday >= 1 && tm.tm_mday <= 31 && tm.tm_hour < 24 && tm.tm_min < 60 && tm.tm_sec < 60;
        }
        if (valid)
            state.rtc_offset = (int64_t)timegm(&tm) - now();
    }
    else if (!strcmp(name, "CALSHUTDN"))
    {
        if (n != 1)
            return error_reply(ERR_PARAMETER_COUNT);
        valid = !strcmp(values[0], "0") || !strcmp(values[0], "1");
        if (valid)
            state.ecert[7] = (uint32_t)atoi(values[0]);
    }
    else if (!strcmp(name, "USERGENSETTING"))
    {
        if (n != 2 || strcmp(values[0], "1"))
            return error_reply(ERR_BAD_PARAMETER);
        valid = !strcmp(values[1], "0") || !strcmp(values[1], "1") || !strcmp(values[1], "2");
        if (valid)
            state.battery_type = atoi(values[1]);
    }
    else
        return error_reply(ERR_ATTRIBUTE_NOT_SUPPORTED);   /* unknown or read-only */
    if (!valid)
        return replyf("AWR,%s,BTS01", name);
    save_state();
    attribute_value(name, values, n, value, sizeof value);
    replyf("AWR,%s,%s", name, value);
}

/* ------------------------------------------------------------------------------ survey logs */

/* 34 decimal fields, in the order Device.Communication SurveyMeasurementLogCommands reads them. */
static void survey_reply(int identifier)
{
    static const char *codes[] = { "INVA", "ACTV", "RADI", "POWE" };
    SurveyLog *log = &state.survey[identifier];
    struct tm tm;
    utc(log->time, &tm);
    const char *code = log->mode >= 0 && log->mode < 4 ? codes[log->mode] : log->mode == 8 ? "PASI" : "ACTV";
    uint32_t text = (uint32_t)code[0] << 24 | (uint32_t)code[1] << 16 | (uint32_t)code[2] << 8 | (uint32_t)code[3];
    uint32_t compass = (uint32_t)((log->time / 7) % 360);
    int volume = 2;
    uint32_t status = compass << 20 | 6u << 16 | (uint32_t)(log->mode == 12) << 7 |
                      (uint32_t)battery_state_value(state.battery_percent) << 4 |
                      (uint32_t)(volume & 3) << 2 | (uint32_t)(volume >> 2);
    uint32_t date = (uint32_t)(tm.tm_year + 1900) | (uint32_t)(tm.tm_mon + 1) << 16 | (uint32_t)tm.tm_mday << 24;
    uint32_t clock = (uint32_t)tm.tm_sec << 16 | (uint32_t)tm.tm_min << 8 | (uint32_t)tm.tm_hour;
    bool fix = log->gps_fix != 0;
    char depth[32], current[32], signal[32], gain[32], gps_time[32], altitude[32], latitude[32], longitude[32];
    sprintf(gps_time, "%02d%02d%02d.00", fix ? tm.tm_hour : 0, fix ? tm.tm_min : 0, fix ? tm.tm_sec : 0);
    replyf("SMLBR,%d,%d,%d,%u,%u,%s,0.00,%s,0.00,%s,%s,1,1,0.00,0.00,0.00,%u,%u,0,%u,%s,%s,%s,%s,0,0,%d,%d,%d,%d,%s,%s,0,0",
           identifier, log->mode, log->frequency, text, status, fixed(depth, log->depth, 3),
           fixed(current, log->current, 0), fixed(signal, log->signal, 2), fixed(gain, log->gain, 2), date, clock,
           fix ? date : 0u, gps_time, fix ? "0.90" : "0.00", fix ? fixed(altitude, log->altitude, 1) : "0.0",
           fix ? "47.10" : "0.00", fix ? 1 : 0, log->gps_fix, fix ? 9 : 0, fix ? 1 : 0,
           fixed(latitude, fix ? log->latitude : 0, 6), fixed(longitude, fix ? log->longitude : 0, 6));
}

static void survey_command(const char *command, char **args, int count)
{
    if (!strcmp(command, "SMLSC"))
    {
        survey_pointer = state.survey_count;
        replyf("SMLSR,%d", state.survey_count);
    }
    else if (!strcmp(command, "SMLPC"))
    {
        if (count != 1)
            return error_reply(ERR_PARAMETER_COUNT);
        if (!digits(args[0]) || atol(args[0]) < 1 || atol(args[0]) > state.survey_count)
            return error_reply(ERR_BAD_PARAMETER);
        survey_pointer = atoi(args[0]);
        replyf("SMLPR,%d", survey_pointer);
    }
    else if (!strcmp(command, "SMLBC"))
    {
        if (count != 1)
            return error_reply(ERR_PARAMETER_COUNT);
        if (!digits(args[0]))
            return error_reply(ERR_BAD_PARAMETER);
        /* The logs at and before the pointer, newest first; the pointer moves past them. */
        for (long n = atol(args[0]); n > 0 && survey_pointer > 0 && survey_pointer <= state.survey_count; n--)
            survey_reply(--survey_pointer);
        end_of_transmission();
    }
    else if (!strcmp(command, "SMLDC"))
    {
        if (count != 1)
            return error_reply(ERR_PARAMETER_COUNT);
        if (!digits(args[0]) || atol(args[0]) != SURVEY_DELETION_KEY)
            return error_reply(ERR_INVALID_KEY);
        state.survey_count = 0;
        survey_pointer = 0;
        save_state();
        reply("SMLDR,OK");
    }
    else
        error_reply(ERR_UNKNOWN_COMMAND);
}

/* ------------------------------------------------------------------------------- usage logs */

/* The identifier range of a directory; false if it holds no usage logs. */
static bool directory_range(int index, int *first, int *last)
{
    *first = -1;
    for (int i = 0; i < state.usage_count; i++)
        if (state.usage[i].directory == index)
        {
            if (*first < 0)
                *first = i;
            *last = i;
        }
    return *first >= 0;
}

static void directory_reply(int index)
{
    int first, last = 0, sessions = 1;
    directory_range(index, &first, &last);
    for (int i = first + 1; i <= last; i++)
        if (state.usage[i].time - state.usage[i - 1].time > 1)
            sessions++;
    struct tm tm;
    utc(state.usage[first].time, &tm);
    replyf("DRR,%d,%d,%d,%d,%d,%d,%d,%d,%d,%d", index, tm.tm_year + 1900, tm.tm_mon + 1, tm.tm_mday, tm.tm_hour,
           tm.tm_min, tm.tm_sec, first, last, sessions);
}

static size_t hex(char *buffer, uint32_t value)
{
    return (size_t)sprintf(buffer, "%X,", value);
}

static size_t decimal(char *buffer, long long value, int decimals)
{
    char text[40];
    return (size_t)sprintf(buffer, "%s,", fixed(text, value, decimals));
}

/* 102 fields, in the order Device.Communication UsageLogGroupCommands reads them: whole numbers in hexadecimal,
   except the time of day (field 99); fractions in decimal. */
static void usage_reply(const char *identifier, int index)
{
    static char body[4096];
    UsageLog *log = &state.usage[index];
    struct tm tm;
    utc(log->time, &tm);
    bool fix = log->gps_fix != 0;
    int first, last;
    directory_range(log->directory, &first, &last);
    char *p = body;
    p += sprintf(p, "%s,", identifier);
    p += hex(p, (uint32_t)log->directory + 1);                      /* 0 session reference */
    p += hex(p, (uint32_t)index);                                   /* 1 log record identifier */
    p += hex(p, 0);                                                 /* 2 language */
    p += decimal(p, log->frequency, 0);                             /* 3 frequency */
    p += hex(p, (uint32_t)log->mode);                               /* 4 operating mode */
    p += hex(p, 0);                                                 /* 5 antenna mode */
    p += hex(p, 0);                                                 /* 6 accessory */
    p += hex(p, 0x11);                                              /* 7 GPS mode, antenna compensation */
    p += hex(p, 0);                                                 /* 8 Bluetooth */
    p += hex(p, 0);                                                 /* 9 Bluetooth low energy */
    p += hex(p, (uint32_t)state.battery_type | 2u << 2);            /* 10 battery type, volume */
    p += hex(p, 0);                                                 /* 11 power, locate mode */
    p += hex(p, 0x03 | (state.ecert[7] ? 0x40u : 0));               /* 12 compass, alerts, CALSafe */
    p += hex(p, 0);                                                 /* 13 marker type */
    p += hex(p, 0x81);                                              /* 14 utility */
    p += hex(p, 0);                                                 /* 15 utility owner */
    p += hex(p, 0x70);                                              /* 16 ticket and utility systems */
    p += sprintf(p, "%08X%04X4000800000%010X,", (uint32_t)state.usage[first].time, (unsigned)log->directory, 120034u); /* 17 ticket */
    for (int i = 0; i < 25; i++)                                    /* 18-42 bargraph */
        p += hex(p, (uint32_t)((log->signal / 100 + 3 * i) % 100));
    for (int i = 0; i < 5; i++)                                     /* 43-47 directions */
        p += hex(p, 6 | 1 << 4 | 1 << 6);
    for (int i = 0; i < 5; i++)                                     /* 48-52 volume */
        p += hex(p, 2);
    for (int i = 0; i < 5; i++)                                     /* 53-57 alerts */
        p += hex(p, 0);
    for (int i = 0; i < 5; i++)                                     /* 58-62 battery */
        p += hex(p, (uint32_t)log->battery);
    for (int i = 0; i < 5; i++)                                     /* 63-67 tilt */
        p += hex(p, (uint16_t)(int16_t)(i - 2));
    for (int i = 0; i < 5; i++)                                     /* 68-72 tilt */
        p += hex(p, (uint16_t)(int16_t)(2 - i));
    p += decimal(p, log->depth, 3);                                 /* 73 depth */
    p += decimal(p, 125, 0);                                        /* 74 current */
    p += hex(p, 36);                                                /* 75 gain */
    for (int i = 0; i < 4; i++)                                     /* 76-79 signal strengths */
        p += decimal(p, log->signal - 300 * i, 2);
    p += hex(p, (uint32_t)((log->time / 7) % 360));                 /* 80 compass */
    p += hex(p, 0);                                                 /* 81 current direction phase */
    p += hex(p, 0);                                                 /* 82 */
    p += decimal(p, log->signal / 10, 2);                           /* 83 null signal */
    p += hex(p, 0);                                                 /* 84 flags */
    p += hex(p, (uint32_t)((log->time / 7 + 180) % 360));           /* 85 compass */
    p += hex(p, 0);                                                 /* 86 keys */
    p += hex(p, (uint32_t)battery_state_value(log->battery));       /* 87 battery state */
    p += hex(p, 23);                                                /* 88 temperature */
    p += hex(p, (uint32_t)(state.battery_centivolts / 2));          /* 89 battery, 20 mV */
    p += hex(p, 180);                                               /* 90 transmitter battery, 20 mV */
    p += hex(p, 0);                                                 /* 91 flags */
    p += hex(p, (uint32_t)log->gps_fix);                            /* 92 GPS fix */
    p += hex(p, fix ? 9 : 0);                                       /* 93 satellites */
    p += hex(p, fix ? 85 : 0);                                      /* 94 altitude */
    p += hex(p, fix ? 1 : 0);                                       /* 95 horizontal dilution of precision */
    p += decimal(p, fix ? log->latitude : 0, 6);                    /* 96 latitude */
    p += decimal(p, fix ? log->longitude : 0, 6);                   /* 97 longitude */
    p += hex(p, (uint32_t)(tm.tm_year + 1900) << 16 | (uint32_t)(tm.tm_mon + 1) << 8 | (uint32_t)tm.tm_mday); /* 98 date */
    p += sprintf(p, "%d,", tm.tm_hour * 10000 + tm.tm_min * 100 + tm.tm_sec);              /* 99 time */
    p += hex(p, fix ? 9000 : 0);                                    /* 100 heading, 0.01 degree */
    p += sprintf(p, "%X", fix ? 5 : 0);                             /* 101 ground speed, 0.1 */
    reply(body);
}

static void usage_command(const char *command, char **args, int count)
{
    int first, last;
    if (!strcmp(command, "LCC"))
        replyf("LCR,%d,%d", MAX_DIRECTORIES, MAX_USAGE);
    else if (!strcmp(command, "DRC"))
    {
        if (count != 2)
            return error_reply(ERR_PARAMETER_COUNT);
        if (!digits(args[0]) || !digits(args[1]) || atol(args[1]) < 1)
            return error_reply(ERR_BAD_PARAMETER);
        long start = atol(args[0]), n = atol(args[1]);
        if (n == 1)
        {
            directory = start < MAX_DIRECTORIES && directory_range((int)start, &first, &last) ? (int)start : -1;
            usage_pointer = directory < 0 ? 0 : first;
        }
        for (long index = start; index < start + n && index < MAX_DIRECTORIES; index++)
            if (directory_range((int)index, &first, &last))
                directory_reply((int)index);
        end_of_transmission();
    }
    else if (!strcmp(command, "LPC"))
    {
        if (count != 1)
            return error_reply(ERR_PARAMETER_COUNT);
        if (directory < 0 || !directory_range(directory, &first, &last))
            return error_reply(ERR_NOT_AVAILABLE);
        if (!digits(args[0]) || atol(args[0]) < first || atol(args[0]) > last)
            return error_reply(ERR_BAD_PARAMETER);
        usage_pointer = atoi(args[0]);
        replyf("LPR,%d", usage_pointer);
    }
    else if (!strcmp(command, "LFC") || !strcmp(command, "LBC"))
    {
        bool forwards = command[1] == 'F';
        if (count != 1)
            return error_reply(ERR_PARAMETER_COUNT);
        if (!digits(args[0]))
            return error_reply(ERR_BAD_PARAMETER);
        if (directory < 0 || !directory_range(directory, &first, &last))
            return error_reply(ERR_NOT_AVAILABLE);
        /* From the pointer on, within the directory; the pointer moves past what is sent. */
        for (long n = atol(args[0]); n > 0 && usage_pointer >= first && usage_pointer <= last; n--)
            usage_reply(forwards ? "LFR" : "LBR", forwards ? usage_pointer++ : usage_pointer--);
        end_of_transmission();
    }
    else if (!strcmp(command, "ULDC"))
    {
        if (count != 1)
            return error_reply(ERR_PARAMETER_COUNT);
        if (!digits(args[0]) || atol(args[0]) != USAGE_DELETION_KEY)
            return error_reply(ERR_INVALID_KEY);
        state.usage_count = 0;
        directory = -1;
        usage_pointer = 0;
        save_state();
        reply("ULDR,OK");
    }
}

/* -------------------------------------------------------------------------- firmware update */

static void update_command(const char *command, char **args, int count)
{
    if (!strcmp(command, "FUGC"))
    {
        /* version{,type,id,size} */
        if (count < 4 || (count - 1) % 3 || (count - 1) / 3 > MAX_MODULES)
            return error_reply(ERR_PARAMETER_COUNT);
        for (int i = 0; i < count; i++)
            if (!digits(args[i]))
                return error_reply(ERR_BAD_PARAMETER);
        memset(&update, 0, sizeof update);
        update.started = true;
        update.version = (uint32_t)strtoul(args[0], NULL, 10);
        update.count = (count - 1) / 3;
        update.current = -1;
        for (int i = 0; i < update.count; i++)
        {
            update.type[i] = atoi(args[1 + 3 * i]);
            update.id[i] = atoi(args[2 + 3 * i]);
            update.size[i] = atol(args[3 + 3 * i]);
        }
        reply("FUGR,OK");
    }
    else if (!strcmp(command, "FUSC"))
    {
        /* type,id,size of an announced module */
        if (count != 3)
            return error_reply(ERR_PARAMETER_COUNT);
        if (!update.started)
            return error_reply(ERR_NOT_AVAILABLE);
        update.current = -1;
        for (int i = 0; i < update.count; i++)
            if (update.type[i] == atoi(args[0]) && update.id[i] == atoi(args[1]) && update.size[i] == atol(args[2]))
                update.current = i;
        if (update.current < 0)
            return error_reply(ERR_BAD_PARAMETER);
        update.received[update.current] = 0;
        update.done[update.current] = false;
        reply("FUSR,OK");
    }
    else if (!strcmp(command, "FUEC"))
    {
        /* type: the module's bytes must all have come */
        if (count != 1)
            return error_reply(ERR_PARAMETER_COUNT);
        int i = update.current;
        if (!update.started || i < 0 || update.type[i] != atoi(args[0]) || update.received[i] != update.size[i])
            return error_reply(ERR_BAD_PARAMETER);
        update.done[i] = true;
        update.current = -1;
        reply("FUER,OK");
    }
    else if (!strcmp(command, "FUAC"))
    {
        /* version,method{,type,id}: every announced module uploaded; method 2 restarts */
        if (count < 2 || count % 2)
            return error_reply(ERR_PARAMETER_COUNT);
        if (!update.started || strtoul(args[0], NULL, 10) != update.version)
            return error_reply(ERR_BAD_PARAMETER);
        for (int i = 0; i < update.count; i++)
            if (!update.done[i])
                return error_reply(ERR_NOT_AVAILABLE);
        state.version = update.version;
        save_state();
        restarting = !strcmp(args[1], "2");
        memset(&update, 0, sizeof update);
        reply("FUAR,OK");
    }
}

/* A 136-byte packet: B1 B1 80 00 00 00 00 00 and 128 bytes of the module being uploaded. */
static void update_packet(const uint8_t *data, uint32_t length)
{
    int i = update.current;
    if (length != 136 || !update.started || i < 0 || update.received[i] >= update.size[i])
        return error_reply(ERR_NOT_AVAILABLE);
    long part = update.size[i] - update.received[i];
    update.received[i] += part < 128 ? part : 128;
    (void)data;
    replyf("FUDR,%ld,OK", update.received[i]);
}

/* --------------------------------------------------------------------------------- commands */

static void command_line(char *line)
{
    line[strcspn(line, "\r\n")] = 0;
    if (strncmp(line, "$RD", 3) || !line[3])
        return error_reply(ERR_SYNTAX);
    char *args[MAX_ARGS];
    int count = 0;
    char *command = line + 3;
    char *comma = strchr(command, ',');
    if (comma)
    {
        *comma = 0;
        char *field = comma + 1;
        while (count < MAX_ARGS)
        {
            args[count++] = field;
            char *next = strchr(field, ',');
            if (!next)
                break;
            *next = 0;
            field = next + 1;
        }
    }
    if (!strcmp(command, "RSC"))
    {
        survey_pointer = state.survey_count;
        directory = -1;
        usage_pointer = 0;
        memset(&update, 0, sizeof update);
        reply("RSR,OK");
    }
    else if (!strcmp(command, "ARC"))
        read_attribute(args, count);
    else if (!strcmp(command, "AWC"))
        write_attribute(args, count);
    else if (!strcmp(command, "LHC"))
    {
        /* serial number, product type, firmware version, region code */
        replyf("LHR,%s,%s,%u,%d", state.serial, state.product_type, state.version, state.region);
    }
    else if (!strncmp(command, "SML", 3))
        survey_command(command, args, count);
    else if (!strcmp(command, "LCC") || !strcmp(command, "DRC") || !strcmp(command, "LPC") || !strcmp(command, "LFC") ||
             !strcmp(command, "LBC") || !strcmp(command, "ULDC"))
        usage_command(command, args, count);
    else if (!strcmp(command, "FUGC") || !strcmp(command, "FUSC") || !strcmp(command, "FUEC") || !strcmp(command, "FUAC"))
        update_command(command, args, count);
    else
        error_reply(ERR_UNKNOWN_COMMAND);
}

static UsbErrorCodes codes(uint32_t code)
{
    UsbErrorCodes result = { code, 0 };
    return result;
}

/* Not initialised or unplugged: the error code; otherwise NO_ERROR. */
static uint32_t link_error(void)
{
    if (!initialised)
        return USB_NOT_INITIALISED_ERROR;
    if (!plugged())
        return USB_NOT_CONNECTED;
    return NO_ERROR;
}

EXPORT UsbErrorCodes WriteBytesToDevice(const uint8_t *data, uint32_t length, uint32_t timeout)
{
    (void)timeout;
    pthread_mutex_lock(&lock);
    uint32_t error = link_error();
    if (error == NO_ERROR)
    {
        output_clear();
        load_state();
        if (length >= 3 && data[0] == 0xB1 && data[1] == 0xB1 && data[2] == 0x80)
            update_packet(data, length);
        else
        {
            /* one command per line */
            char *text = malloc(length + 1);
            memcpy(text, data, length);
            text[length] = 0;
            for (char *line = strtok(text, "\n"); line; line = strtok(NULL, "\n"))
                if (line[strspn(line, "\r ")])
                    command_line(line);
            free(text);
        }
    }
    pthread_mutex_unlock(&lock);
    return codes(error);
}

/* Up to `length` bytes of the reply, never past the end of its current line. */
static uint32_t read_line(uint8_t *data, uint32_t length)
{
    size_t available = output_length - output_position;
    const char *end = memchr(output + output_position, '\n', available);
    size_t line = end ? (size_t)(end - (output + output_position)) + 1 : available;
    uint32_t count = (uint32_t)(line < length ? line : length);
    memcpy(data, output + output_position, count);
    output_position += count;
    return count;
}

EXPORT UsbErrorCodes ReadBytesFromDevice(uint8_t *data, uint32_t length, uint32_t timeout, uint32_t *read)
{
    (void)timeout;
    pthread_mutex_lock(&lock);
    *read = 0;
    uint32_t error = link_error();
    if (error == NO_ERROR)
    {
        if (output_position < output_length && length > 0)
            *read = read_line(data, length);
        else
            error = USB_INTERFACE_TIMEOUT;
    }
    pthread_mutex_unlock(&lock);
    return codes(error);
}

EXPORT int ReadBytes(uint8_t *data, uint32_t length)
{
    pthread_mutex_lock(&lock);
    int error = (int)link_error();
    memset(data, 0, length);
    if (error == NO_ERROR)
    {
        if (output_position < output_length && length > 0)
            read_line(data, length);
        else
            error = USB_INTERFACE_TIMEOUT;
    }
    pthread_mutex_unlock(&lock);
    return error;
}

/* ---------------------------------------------------------------------------- the link */

EXPORT void New(void)
{
    pthread_mutex_lock(&lock);
    initialised = false;
    connected = false;
    output_clear();
    pthread_mutex_unlock(&lock);
}

EXPORT int Initialise(void)
{
    pthread_mutex_lock(&lock);
    initialised = true;
    restarting = false;
    output_clear();
    load_state();
    survey_pointer = state.survey_count;
    directory = -1;
    usage_pointer = 0;
    memset(&update, 0, sizeof update);
    pthread_mutex_unlock(&lock);
    return NO_ERROR;
}

EXPORT bool GetConnected(void)
{
    pthread_mutex_lock(&lock);
    /* A restart after firmware activation shows as one poll unplugged. */
    connected = initialised && plugged() && !restarting;
    if (restarting)
    {
        restarting = false;
        output_clear();
        load_state();
        survey_pointer = state.survey_count;
        directory = -1;
    }
    bool result = connected;
    pthread_mutex_unlock(&lock);
    return result;
}

EXPORT void Close(void)
{
    pthread_mutex_lock(&lock);
    initialised = false;
    connected = false;
    output_clear();
    pthread_mutex_unlock(&lock);
}

EXPORT int GetUsbPid(void)
{
    pthread_mutex_lock(&lock);
    load_state();
    int pid = plugged() ? state.usb_pid : 0;
    pthread_mutex_unlock(&lock);
    return pid;
}

/* ------------------------------------------------------------ legacy 32-bit word messages */

EXPORT void InitCommandMessage(void)
{
    memset(command_words, 0, sizeof command_words);
}

EXPORT void SetCommandMessage(int index, uint32_t value)
{
    if (index >= 0 && index < WORDS)
        command_words[index] = value;
}

EXPORT uint32_t GetCommandMessage(int index)
{
    return index >= 0 && index < WORDS ? command_words[index] : 0;
}

EXPORT void InitResponseMessage(void)
{
    memset(response_words, 0, sizeof response_words);
}

EXPORT uint32_t GetResponseMessage(int index)
{
    return index >= 0 && index < WORDS ? response_words[index] : 0;
}

EXPORT void ResetMessageBuffers(void)
{
    InitCommandMessage();
    InitResponseMessage();
}

/* The current firmware speaks only the ASCII protocol: word messages get no answer. */
static int word_exchange(void)
{
    pthread_mutex_lock(&lock);
    int error = (int)link_error();
    pthread_mutex_unlock(&lock);
    InitResponseMessage();
    return error == NO_ERROR ? USB_BAD_RESPONSE : error;
}

EXPORT int SendCommand(void)
{
    return word_exchange();
}

/* ------------------------------------------------------------ configuration and certificate */

EXPORT int ReadConfiguration(uint8_t *data, uint32_t *ecert)
{
    pthread_mutex_lock(&lock);
    int error = (int)link_error();
    if (error == NO_ERROR)
    {
        load_state();
        memcpy(data, state.config, CONFIG_BYTES);
        memcpy(ecert, state.ecert, sizeof state.ecert);
    }
    pthread_mutex_unlock(&lock);
    return error;
}

EXPORT int WriteConfiguration(const uint8_t *data, uint32_t dispatch, uint32_t calsafe, uint32_t valid_to,
                              uint32_t extended_expiry, uint32_t ecert_date, uint32_t ecert_period,
                              uint32_t original_period, uint32_t calsafe_enabled)
{
    pthread_mutex_lock(&lock);
    int error = (int)link_error();
    if (error == NO_ERROR)
    {
        load_state();
        memcpy(state.config, data, CONFIG_BYTES);
        const uint32_t words[8] = { dispatch, calsafe, valid_to, extended_expiry, ecert_date, ecert_period, original_period, calsafe_enabled };
        memcpy(state.ecert, words, sizeof words);
        save_state();
    }
    pthread_mutex_unlock(&lock);
    return error;
}

/* A BSTR as Mono frees it on Linux: a 4-byte byte length before the UTF-16 text, freed at ptr-4. */
static uint16_t *bstr(const char *text)
{
    size_t length = strlen(text);
    uint8_t *block = malloc(4 + 2 * length + 2);
    uint32_t bytes = (uint32_t)(2 * length);
    memcpy(block, &bytes, 4);
    uint16_t *characters = (uint16_t *)(block + 4);
    for (size_t i = 0; i < length; i++)
        characters[i] = (uint8_t)text[i];
    characters[length] = 0;
    return characters;
}

static size_t date_text(char *buffer, int64_t seconds, bool with_time)
{
    struct tm tm;
    utc(seconds, &tm);
    return (size_t)(with_time ? sprintf(buffer, "%02d/%02d/%04d %02d:%02d", tm.tm_mday, tm.tm_mon + 1, tm.tm_year + 1900, tm.tm_hour, tm.tm_min)
                              : sprintf(buffer, "%02d/%02d/%04d", tm.tm_mday, tm.tm_mon + 1, tm.tm_year + 1900));
}

/* The header lines and the calibration rig's instruments (table 0). */
static char *certificate_head(char *p)
{
    static const char *instruments[][3] = {
        { "34461A", "Digital Multimeter", "MY5301" },
        { "33512B", "Waveform Generator", "MY5702" },
        { "HC-200", "Helmholtz Coil", "RD0417" },
    };
    p += sprintf(p, "H,FLASH_SERIAL,%s\r\nH,DATE_OF_CAL,", state.serial);
    p += date_text(p, state.calibrated, true);
    p += sprintf(p, "\r\nH,TECHNICIAN_ID,T017\r\nH,LOCATION1,Calibration Laboratory\r\nH,LOCATION2,Bath\r\n"
                    "H,LOCATION3,Somerset\r\nH,LOCATION4,BA1 3AD\r\nH,LOCATION5,United Kingdom\r\nH,TEMPERATURE,21.5\r\n"
                    "H,RELATIVE_HUMIDITY,45\r\nH,SEQUENCE_FILE,%s.seq\r\nH,ITCC_VERSION,4.2.1\r\nH,RIG_ID,RIG02\r\n"
                    "H,RIG_DESCRIPTION,Locator calibration rig\r\n", state.product_type);
    p += sprintf(p, "T,modelnumber,modeldesc,sernumb,lastcaldate,duecaldate\r\n");
    for (size_t i = 0; i < sizeof instruments / sizeof instruments[0]; i++)
    {
        p += sprintf(p, "%s,%s,%s,", instruments[i][0], instruments[i][1], instruments[i][2]);
        p += date_text(p, state.calibrated - (int64_t)(30 + 10 * i) * 86400, false);
        *p++ = ',';
        p += date_text(p, state.calibrated + (int64_t)(335 - 10 * i) * 86400, false);
        p += sprintf(p, "\r\n");
    }
    return p;
}

static int certificate(uint16_t **text, bool marker)
{
    static char csv[16384];
    pthread_mutex_lock(&lock);
    int error = (int)link_error();
    *text = NULL;
    if (error == NO_ERROR)
    {
        load_state();
        char *p = certificate_head(csv);
        char a[32], b[32], c[32], d[32];
        if (!marker)
        {
            /* measured horizontal and vertical top/bottom ratios against limits, per test frequency */
            static const int frequencies[] = { 50, 512, 640, 8192, 32768, 65536, 83000, 131000 };
            p += sprintf(p, "T,FREQUENCY,H_TOP_BOT_HIGH,H_TOP_BOT_LOW,V_TOP_BOT_HIGH,V_TOP_BOT_LOW,UNCERTAINTY,HIGHLIMIT,LOWLIMIT,PASSFAIL\r\n");
            for (size_t i = 0; i < sizeof frequencies / sizeof frequencies[0]; i++)
                p += sprintf(p, "%d,%s,%s,%s,%s,0.5,1.050,0.950,PASS\r\n", frequencies[i], fixed(a, 1000 + (long long)(i * 3) % 7, 3),
                             fixed(b, 998 - (long long)(i * 5) % 9, 3), fixed(c, 1002 + (long long)(i * 2) % 5, 3), fixed(d, 997 - (long long)i % 4, 3));
        }
        else
        {
            /* marker responses per gain and marker colour against limits */
            p += sprintf(p, "T,Gain,Red,Blue,blue/red,Green,Orange,Yellow,black/orange,Purple,Natural,Uncertainty,HL,LL,Status\r\n");
            for (int gain = 1; gain <= 3; gain++)
            {
                p += sprintf(p, "%d", gain);
                for (int colour = 0; colour < 9; colour++)
                    p += sprintf(p, ",%s", fixed(a, 990 + (gain * 7 + colour * 3) % 21, 3));
                p += sprintf(p, ",0.8,1.050,0.950,PASS\r\n");
            }
        }
        *text = bstr(csv);
    }
    pthread_mutex_unlock(&lock);
    return error;
}

EXPORT int ReadCalCert(uint16_t **text)
{
    return certificate(text, false);
}

EXPORT int ReadCalMarkerCert(uint16_t **text)
{
    return certificate(text, true);
}
