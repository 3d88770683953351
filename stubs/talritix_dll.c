/* Stand-in for the native driver talritix_dll.dll and the USB force gauges behind it, which these
   machines lack. Each line of the file that TALRITIX_LOADS names is the load on one gauge in newtons. */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>

#pragma pack(1)
typedef struct
{
    unsigned int idx;
    int open;
    char vid_pid[256], dev_info[256], sn_info[256];
    int hw_info;
    unsigned char hw_var;
    int fw_vers;
} DeviceInfoItem;
typedef struct
{
    unsigned int count;
    DeviceInfoItem items[10];
} DeviceInfo;
typedef struct
{
    double value;
    unsigned char status, unit;
} DeviceData;
#pragma pack()

enum { NoErr = 0, Err = 1, ErrDeviceNotOpen = 10, ErrDeviceNotExist = 254, ErrDllNotInit = 255 };
enum { Null = 2, Tara = 4, Over = 8, Under = 16, ChgUnit = 32, ChgRange = 64 };
static const unsigned char units[] = { 1, 2, 4, 6 };
static const double newtons[] = { 1, 1000, 9.80665, 4.4482216 };
static const double capacity[] = { 500, 5000 };
typedef struct { int open, unit, range, net; unsigned char status; double zero, tare; } Gauge;
static Gauge gauges[10];
static int count = -1;

/* Reads the loads into load; gives their number, or -1 when the file can't be read. */
static int loads(double *load)
{
    const char *path = getenv("TALRITIX_LOADS");
    FILE *file = path ? fopen(path, "r") : NULL;
    int n = 0;
    if (!file)
        return -1;
    while (n < 10 && fscanf(file, "%lf", &load[n]) == 1)
        n++;
    fclose(file);
    return n;
}

static double gross(int i)
{
    double load[10] = { 0 };
    loads(load);
    return load[i] - gauges[i].zero;
}

static int check(int i)
{
    if (count < 0)
        return ErrDllNotInit;
    if (i < 0 || i >= count)
        return ErrDeviceNotExist;
    return gauges[i].open ? NoErr : ErrDeviceNotOpen;
}

/* Begins a call on an open gauge g: any other result of check is returned at once. */
#define OPEN_GAUGE(i) int result = check(i); if (result != NoErr) return result; Gauge *g = &gauges[i]

int TalritixDllInit(void)
{
    double load[10];
    int n = loads(load);
    if (n < 0)
        return Err;
    count = n;
    memset(gauges, 0, sizeof gauges);
    return NoErr;
}

int TalritixDllReInit(void) { return count < 0 ? ErrDllNotInit : TalritixDllInit(); }

int TalritixDllSearch(DeviceInfo *info)
{
    if (count < 0)
        return ErrDllNotInit;
    memset(info, 0, sizeof *info);
    info->count = count;
    for (int i = 0; i < count; i++)
    {
        DeviceInfoItem *item = &info->items[i];
        item->idx = i;
        item->open = gauges[i].open;
        strcpy(item->vid_pid, "0000:0001");
        strcpy(item->dev_info, "force gauge stand-in");
        sprintf(item->sn_info, "SN%04d", i + 1);
        item->hw_info = 1;
        item->fw_vers = 0x0100;
    }
    return NoErr;
}

int TalritixDllOpen(int i)
{
    int result = check(i);
    if (result == ErrDeviceNotOpen)
        gauges[i].open = 1;
    return result == ErrDeviceNotOpen ? NoErr : result;
}

int TalritixDllClose(int i)
{
    OPEN_GAUGE(i);
    g->open = 0;
    return NoErr;
}

int TalritixDllReadData(int i, DeviceData *data)
{
    OPEN_GAUGE(i);
    double value = gross(i), cap = capacity[g->range];
    data->value = (g->net ? value - g->tare : value) / newtons[g->unit];
    data->unit = units[g->unit];
    data->status = g->status | (g->net ? Tara : 0) | (value > cap ? Over : 0) | (value < -cap ? Under : 0);
    return NoErr;
}

int TalritixDllNull(int i)
{
    OPEN_GAUGE(i);
    g->zero += gross(i);
    g->status |= Null;
    g->net = 0;
    return NoErr;
}

int TalritixDllGrossNet(int i)
{
    OPEN_GAUGE(i);
    g->net = !g->net;
    if (g->net)
        g->tare = gross(i);
    return NoErr;
}

int TalritixDllChangeUnit(int i)
{
    OPEN_GAUGE(i);
    g->unit = (g->unit + 1) % 4;
    g->status |= ChgUnit;
    return NoErr;
}

int TalritixDllChangeRange(int i)
{
    OPEN_GAUGE(i);
    g->range = !g->range;
    g->status |= ChgRange;
    return NoErr;
}

int TalritixDllAckChangeStatusBits(int i)
{
    OPEN_GAUGE(i);
    g->status &= ~(ChgUnit | ChgRange);
    return NoErr;
}

int TalritixDllReset(int i)
{
    OPEN_GAUGE(i);
    memset(g, 0, sizeof *g);
    g->open = 1;
    return NoErr;
}

int TalritixDllDLLVersion(void) { return 0x01020304; }
