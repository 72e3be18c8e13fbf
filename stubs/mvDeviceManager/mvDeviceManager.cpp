// Stand-in for the native driver library mvDeviceManager and its cameras (a device).
//
// Written for this project from the C# callers (the DllImport declarations of the ellevo.impact.acquire SDK
// classes) and the agreed contract of this stand-in; it is not derived from any published header or source.
// It keeps, per device, a tree of lists, properties and methods, simulates three cameras (a colour virtual
// camera, a mono mvBlueFOX and a camera of another manufacturer) and produces test-pattern images on a
// capture thread per open device.
//
// Handles: (listId << 16) | index in that list. The handle of a list is the handle of its entry in the parent.
// All state is guarded by one global mutex; the capture thread and waiters release it while waiting (through
// the condition variable of the open device).

#include <algorithm>
#include <chrono>
#include <cerrno>
#include <cinttypes>
#include <cmath>
#include <condition_variable>
#include <cstdarg>
#include <cstdint>
#include <cstdio>
#include <cstdlib>
#include <cstring>
#include <deque>
#include <fstream>
#include <map>
#include <memory>
#include <mutex>
#include <sstream>
#include <string>
#include <thread>
#include <type_traits>
#include <utility>
#include <vector>
#include <sys/stat.h>

#define API extern "C" __attribute__((visibility("default")))

namespace {

// ---------------------------------------------------------------- numbers of the contract
enum : int { ctProp = 0x10000, ctPropInt = 0x10001, ctPropFloat = 0x10002, ctPropString = 0x10004,
             ctPropPtr = 0x10008, ctPropInt64 = 0x10010, ctList = 0x20000, ctMeth = 0x40000 };
enum : int { cfReadAccess = 0x1, cfWriteAccess = 0x2, cfInvisible = 0x4 };
enum : int { RO = cfReadAccess, RW = cfReadAccess | cfWriteAccess };
enum : int { dltSetting, dltRequest, dltRequestCtrl, dltInfo, dltStatistics, dltSystemSettings, dltCount = 9 };
enum : int { sGlobal = 0, sUser = 1 };
enum : int { sfFile = 1, sfRAM = 2 };
enum : int { stIdle = 0, stWaiting = 1, stCapturing = 2, stReady = 3 };
enum : int { rrOK = 0, rrAborted = 2 };

#define ERRORS(X) \
    X(PROPHANDLING_NO_ERROR, 0) X(PROPHANDLING_NOT_A_LIST, -2000) X(PROPHANDLING_NOT_A_PROPERTY, -2001) \
    X(PROPHANDLING_NOT_A_METHOD, -2002) X(PROPHANDLING_NO_READ_RIGHTS, -2003) X(PROPHANDLING_NO_WRITE_RIGHTS, -2004) \
    X(PROPHANDLING_NO_MODIFY_SIZE_RIGHTS, -2005) X(PROPHANDLING_INCOMPATIBLE_COMPONENTS, -2006) \
    X(PROPHANDLING_UNSUPPORTED_PARAMETER, -2008) X(PROPHANDLING_SIZE_MISMATCH, -2009) \
    X(PROPHANDLING_IMPLEMENTATION_MISSING, -2010) X(PROPHANDLING_ACCESS_DENIED, -2011) \
    X(PROPHANDLING_INVALID_PROP_VALUE, -2012) X(PROPHANDLING_PROP_TRANSLATION_TABLE_CORRUPTED, -2013) \
    X(PROPHANDLING_PROP_VAL_ID_OUT_OF_BOUNDS, -2014) X(PROPHANDLING_PROP_TRANSLATION_TABLE_NOT_DEFINED, -2015) \
    X(PROPHANDLING_INVALID_PROP_VALUE_TYPE, -2016) X(PROPHANDLING_PROP_VAL_TOO_LARGE, -2017) \
    X(PROPHANDLING_PROP_VAL_TOO_SMALL, -2018) X(PROPHANDLING_COMPONENT_NOT_FOUND, -2019) \
    X(PROPHANDLING_LIST_ID_INVALID, -2020) X(PROPHANDLING_COMPONENT_ID_INVALID, -2021) \
    X(PROPHANDLING_LIST_ENTRY_OCCUPIED, -2022) X(PROPHANDLING_LIST_CANT_ACCESS_DATA, -2025) \
    X(PROPHANDLING_METHOD_PTR_INVALID, -2026) X(PROPHANDLING_METHOD_INVALID_PARAM_LIST, -2027) \
    X(PROPHANDLING_INVALID_INPUT_PARAMETER, -2029) X(PROPHANDLING_INPUT_BUFFER_TOO_SMALL, -2031) \
    X(PROPHANDLING_WRONG_PARAM_COUNT, -2032) X(PROPHANDLING_UNSUPPORTED_OPERATION, -2033) \
    X(PROPHANDLING_CANT_SERIALIZE_DATA, -2034) X(PROPHANDLING_INVALID_FILE_CONTENT, -2035) \
    X(PROPHANDLING_CANT_ALLOCATE_LIST, -2036) X(PROPHANDLING_CANT_REGISTER_COMPONENT, -2037) \
    X(PROPHANDLING_PROP_VALIDATION_FAILED, -2038) X(PROPHANDLING_NO_USER_ALLOCATED_MEMORY, -2039) \
    X(PROPHANDLING_NON_APPLICABLE_DATA_DETECTED, -2040) X(PROPHANDLING_UNPROCESSED_COMPONENTS_DETECTED, -2041) \
    X(DMR_NOT_INITIALIZED, -2101) X(DMR_ALREADY_INITIALIZED, -2102) X(DMR_INIT_FAILED, -2103) \
    X(DMR_CANT_OPEN_DRIVER, -2104) X(DMR_INTERNAL_ERROR, -2105) X(DMR_NO_FREE_DEVICE_FOUND_WITH_NAME, -2106) \
    X(DMR_NO_FREE_DEVICE_FOUND_AT_ADDRESS, -2107) X(DMR_INVALID_PARAMETER, -2108) \
    X(DMR_TOO_MANY_EVENTS_REQUESTED, -2109) X(DMR_NO_FREE_DEVICE_FOUND, -2110) \
    X(DMR_INVALID_DEVICE_HANDLE, -2111) X(DMR_DEV_IS_BUSY, -2112) X(DMR_TIMEOUT, -2113) \
    X(DMR_INPUT_BUFFER_TOO_SMALL, -2114) X(DMR_INVALID_INDEX, -2115) X(DMR_HANDLE_ALREADY_USED, -2116) \
    X(DMR_NO_FILE, -2117) X(DMR_FLASH_CORRUPTED, -2118) X(DMR_PROPERTY_NOT_FOUND, -2119) \
    X(DMR_INVALID_PROPERTY_DATA_TYPE, -2120) X(DMR_ADDRESS_ASSIGMENT_FAILED, -2121) \
    X(DMR_INCOMPLETE_READ, -2122) X(DMR_EXECUTION_FAILED, -2123) X(DMR_TRIGGER_SET_FAILED, -2124) \
    X(DMR_BUFFER_STILL_IN_USE, -2125) X(DMR_INVALID_ACCESS, -2126) X(DMR_INPUT_BUFFER_OVERFLOW, -2127) \
    X(DMR_FILE_ACCESS_DENIED, -2128) X(DMR_INVALID_ARGUMENT, -2129) X(DMR_NEWER_LIBRARY_REQUIRED, -2130) \
    X(DMR_FEATURE_NOT_AVAILABLE, -2133) X(DEV_NO_FREE_REQUEST_AVAILABLE, -2210)

#define AS_ENUM(n, v) n = v,
enum : int { ERRORS(AS_ENUM) };
#define AS_ROW(n, v) {v, #n},
const struct { int code; const char* name; } kErrorNames[] = { ERRORS(AS_ROW) };

const char* errorName(int code)
{
    for (auto& e : kErrorNames)
        if (e.code == code) return e.name;
    return "UNKNOWN_ERROR";
}

// ---------------------------------------------------------------- global state and last error
// Globals live on the heap and are never destroyed: a process may exit with a device still open, and its
// capture thread must not meet destroyed globals while the static destructors run.
std::mutex& g_mx = *new std::mutex;
int g_lastCode = 0;
std::string& g_lastText = *new std::string;

int fail(int code, const char* fmt, ...)
{
    char msg[512];
    va_list ap;
    va_start(ap, fmt);
    vsnprintf(msg, sizeof msg, fmt, ap);
    va_end(ap);
    g_lastCode = code;
    g_lastText = std::string(errorName(code)) + ": " + msg;
    return code;
}

int putStr(char* buf, size_t size, const std::string& s)
{
    if (!buf || size < s.size() + 1)
        return fail(PROPHANDLING_INPUT_BUFFER_TOO_SMALL, "buffer of %zu bytes, %zu needed", size, s.size() + 1);
    memcpy(buf, s.c_str(), s.size() + 1);
    return 0;
}

// ---------------------------------------------------------------- the component store
typedef std::vector<std::pair<std::string, int64_t>> IDict;
typedef std::vector<std::pair<std::string, double>> FDict;

struct Comp {
    std::string name, doc;
    int type = 0, flags = RO;
    int sub = -1;                              // list: id of the list holding its entries
    std::vector<int64_t> iv, idef;             // int and int64 values, defaults
    std::vector<double> fv, fdef;
    std::vector<std::string> sv, sdef;
    std::vector<void*> pv, pdef;
    bool hasMin = false, hasMax = false, hasStep = false;
    int64_t imin = 0, imax = 0, istep = 0;
    double fmin = 0, fmax = 0, fstep = 0;
    IDict idict;
    FDict fdict;
    unsigned changed = 0, changedAttr = 0;
};

struct List {
    std::vector<Comp> c;
    int ownerList = -1, ownerIdx = -1;         // where this list's own entry lives (-1: hidden container)
    int dev = -1;
};

const int kMaxList = 0x7fff;                   // keeps every handle positive
std::vector<std::unique_ptr<List>>& g_lists = *new std::vector<std::unique_ptr<List>>(kMaxList + 1);
int g_nextList = 1;

inline int H(int list, int idx) { return (list << 16) | idx; }
List* L(int id) { return (id > 0 && id <= kMaxList) ? g_lists[id].get() : nullptr; }
Comp* C(int h)
{
    List* l = h >= 0 ? L(h >> 16) : nullptr;
    size_t i = size_t(h & 0xffff);
    return (l && i < l->c.size()) ? &l->c[i] : nullptr;
}
int handleOf(int listId) { List* l = L(listId); return (l && l->ownerList > 0) ? H(l->ownerList, l->ownerIdx) : -1; }

int allocList(int dev, int ownerList, int ownerIdx)
{
    for (int k = 0; k < kMaxList; ++k) {               // fresh ids first, wrapping to free ones
        int id = g_nextList;
        g_nextList = g_nextList >= kMaxList ? 1 : g_nextList + 1;
        if (!g_lists[id]) {
            g_lists[id].reset(new List);
            g_lists[id]->ownerList = ownerList;
            g_lists[id]->ownerIdx = ownerIdx;
            g_lists[id]->dev = dev;
            return id;
        }
    }
    abort();                                            // 32767 live lists: cannot happen here
}

void freeList(int id)
{
    List* l = L(id);
    if (!l) return;
    for (auto& c : l->c)
        if (c.sub > 0) freeList(c.sub);
    g_lists[id].reset();
}

// a value change: the component's counter and those of all lists above it
void touch(int h)
{
    if (Comp* c = C(h)) c->changed++;
    for (List* l = L(h >> 16); l && l->ownerList > 0; l = L(l->ownerList))
        L(l->ownerList)->c[l->ownerIdx].changed++;
}

int checkHandle(int h, bool full)
{
    if (h < 0 || !L(h >> 16)) return fail(PROPHANDLING_LIST_ID_INVALID, "handle 0x%08x: no such list", h);
    if (full && !C(h)) return fail(PROPHANDLING_COMPONENT_ID_INVALID, "handle 0x%08x: no such entry", h);
    return 0;
}

// ---------------------------------------------------------------- building trees
int addComp(int list, Comp c)
{
    List* l = L(list);
    l->c.push_back(std::move(c));
    return H(list, int(l->c.size()) - 1);
}

Comp make(const char* name, int type, int flags)
{
    Comp c;
    c.name = name;
    c.type = type;
    c.flags = flags;
    return c;
}

int addList(int list, const char* name)                // returns the id of the new (sub) list
{
    int h = addComp(list, make(name, ctList, RO));
    int sub = allocList(L(list)->dev, list, h & 0xffff);
    C(h)->sub = sub;
    return sub;
}

int addI(int list, const char* name, int64_t v, int flags, int type = ctPropInt, int count = 1)
{
    Comp c = make(name, type, flags);
    c.iv = c.idef = std::vector<int64_t>(count, v);
    return addComp(list, c);
}

int addF(int list, const char* name, double v, int flags, double lo = NAN, double hi = NAN)
{
    Comp c = make(name, ctPropFloat, flags);
    c.fv = c.fdef = {v};
    if (!std::isnan(lo)) { c.hasMin = c.hasMax = true; c.fmin = lo; c.fmax = hi; }
    return addComp(list, c);
}

int addS(int list, const char* name, const char* v, int flags)
{
    Comp c = make(name, ctPropString, flags);
    c.sv = c.sdef = {v};
    return addComp(list, c);
}

int addP(int list, const char* name, int flags)
{
    Comp c = make(name, ctPropPtr, flags);
    c.pv = c.pdef = {nullptr};
    return addComp(list, c);
}

int limits(int h, int64_t lo, int64_t hi, int64_t step = 0)
{
    Comp* c = C(h);
    c->hasMin = c->hasMax = true;
    c->imin = lo;
    c->imax = hi;
    if (step) { c->hasStep = true; c->istep = step; }
    return h;
}

int dict(int h, IDict d) { C(h)->idict = std::move(d); return h; }
int doc(int h, const char* text) { C(h)->doc = text; return h; }

// direct children by path ("Image/Width")
int child(int list, const std::string& path)
{
    size_t slash = path.find('/');
    std::string first = path.substr(0, slash);
    List* l = L(list);
    if (!l) return -1;
    for (size_t i = 0; i < l->c.size(); ++i) {
        if (l->c[i].name != first) continue;
        if (slash == std::string::npos) return H(list, int(i));
        if (l->c[i].sub > 0) return child(l->c[i].sub, path.substr(slash + 1));
    }
    return -1;
}

// internal writes (no rights or limit checks), counters move on a change
void setIv(int h, int64_t v, int idx = 0) { Comp* c = C(h); if (c && c->iv[idx] != v) { c->iv[idx] = v; touch(h); } }
void setFv(int h, double v) { Comp* c = C(h); if (c && c->fv[0] != v) { c->fv[0] = v; touch(h); } }
void setSv(int h, const std::string& v) { Comp* c = C(h); if (c && c->sv[0] != v) { c->sv[0] = v; touch(h); } }
void setPv(int h, void* v) { Comp* c = C(h); if (c && c->pv[0] != v) { c->pv[0] = v; touch(h); } }

// ---------------------------------------------------------------- devices
struct DevInfo {
    const char *product, *serial, *family, *manufacturer;
    bool colour;
    int maxW, maxH, defW, defH;
};
const DevInfo kDev[] = {
    {"VirtualDevice", "VD000001", "mvVirtualDevice", "VALROLIX GmbH", true, 1280, 960, 640, 480},
    {"mvBlueFOX-200wG", "BF000002", "mvBlueFOX", "VALROLIX GmbH", false, 752, 480, 752, 480},
    {"OC-1000", "OC000003", "OtherCam", "Other Vision Corp.", false, 640, 480, 640, 480},
};
const int kDevCount = 3;

struct Req {
    int list = -1;                             // the "Entry k" list
    int state = stIdle;
    std::vector<uint8_t> buf;                  // image memory, valid until the next fill
};

struct Open {
    int dev = -1, hidden = -1, root[dltCount] = {};
    int hW, hH, hExp, hPF, hReqCount, hFPS, hImageCount, hErrorCount, hCaptureTime, layoutList;
    std::vector<Req> reqs;
    std::deque<int> queue, results;
    int capturing = -1;
    bool stop = false;
    std::condition_variable cv;
    std::thread th;
    int64_t frameNr = 0;
    std::chrono::steady_clock::time_point t0 = std::chrono::steady_clock::now();
    std::deque<double> done;                   // completion times (s since open) for FramesPerSecond
};

struct Device {
    int list = -1;                             // this device's entry list in the device list
    std::shared_ptr<Open> open;
};

bool g_init = false;
int g_hidden = -1, g_devList = -1;
Device* const g_devs = new Device[kDevCount];
std::map<std::string, std::string>& g_ram = *new std::map<std::string, std::string>;   // settings kept with sfRAM

void ensureInit()
{
    if (g_init) return;
    g_init = true;
    g_hidden = allocList(-1, -1, -1);
    g_devList = addList(g_hidden, "Devices");
    for (int d = 0; d < kDevCount; ++d) {
        const DevInfo& di = kDev[d];
        int l = addList(g_devList, di.serial);
        L(l)->dev = d;
        g_devs[d].list = l;
        addS(l, "Product", di.product, RO);
        addS(l, "Serial", di.serial, RO);
        addS(l, "Family", di.family, RO);
        addS(l, "Manufacturer", di.manufacturer, RO);
        addS(l, "ManufacturerSpecificInformation", "", RO);
        dict(addI(l, "InterfaceLayout", 1, RW), {{"DeviceSpecific", 1}});
        dict(addI(l, "State", 1, RO), {{"Absent", 0}, {"Present", 1}});
        addI(l, "DeviceID", d, RO);
    }
}

void addRequestShape(int l)
{
    dict(addI(l, "Result", rrOK, RO), {{"OK", 0}, {"Timeout", 1}, {"Aborted", 2}});
    dict(addI(l, "State", stIdle, RO), {{"Idle", 0}, {"Waiting", 1}, {"Capturing", 2}, {"Ready", 3}});
    addI(l, "BufferSizeFilled", 0, RO, ctPropInt64);
    addI(l, "PayloadType", 0, RO);
    int info = addList(l, "Info");
    addI(info, "FrameID", 0, RO, ctPropInt64);
    addI(info, "FrameNr", 0, RO, ctPropInt64);
    addI(info, "ExposeTime_us", 0, RO);
    addI(info, "TimeStamp_us", 0, RO, ctPropInt64);
    int img = addList(l, "Image");
    dict(addI(img, "MemoryMode", 0, RO), {{"Auto", 0}, {"User", 1}});
    dict(addI(img, "PixelFormat", 1, RO), {{"Raw", 0}, {"Mono8", 1}, {"Mono16", 2}, {"RGBx888Planar", 5}});
    addP(img, "Data", RO);
    for (const char* n : {"Size", "FooterSize", "ChannelCount"}) addI(img, n, 0, RO);
    addI(img, "ChannelOffset", 0, RO, ctPropInt, 3);
    addI(img, "ChannelBitDepth", 0, RO);
    addS(img, "ChannelDesc", "", RO);
    for (const char* n : {"LinePitch", "PixelPitch", "BytesPerPixel", "OffsetX", "OffsetY", "Width", "WidthTotal",
                          "Height", "HeightTotal"})
        addI(img, n, 0, RO);
}

void resizeRequests(Open& o, int n)
{
    int root = o.root[dltRequest];
    while (int(o.reqs.size()) < n) {
        std::string name = "Entry " + std::to_string(o.reqs.size());
        Req r;
        r.list = addList(root, name.c_str());
        addRequestShape(r.list);
        o.reqs.push_back(std::move(r));
    }
    while (int(o.reqs.size()) > n) {
        int k = int(o.reqs.size()) - 1;
        o.queue.erase(std::remove(o.queue.begin(), o.queue.end(), k), o.queue.end());
        o.results.erase(std::remove(o.results.begin(), o.results.end(), k), o.results.end());
        if (o.capturing == k) { o.capturing = -1; o.cv.notify_all(); }
        freeList(o.reqs[k].list);
        L(root)->c.pop_back();
        o.reqs.pop_back();
    }
    touch(handleOf(root));
}

// side effects of a successful user write
void afterWrite(int h)
{
    List* l = L(h >> 16);
    if (!l || l->dev < 0) return;
    std::shared_ptr<Open> o = g_devs[l->dev].open;
    if (o && h == o->hReqCount) resizeRequests(*o, int(C(h)->iv[0]));
}

void captureLoop(std::shared_ptr<Open> o);

std::shared_ptr<Open> buildTrees(int d)
{
    const DevInfo& di = kDev[d];
    auto o = std::make_shared<Open>();
    o->dev = d;
    g_nextList = 0x1000 * (d + 1);                      // the same list ids at each opening: handles survive a reopen
    o->hidden = allocList(d, -1, -1);
    const char* rootNames[dltCount] = {"Setting", "Request", "RequestCtrl", "Info", "Statistics", "SystemSettings",
                                       "IOSubSystem", "RTCtr", "ImageMemoryManager"};
    for (int t = 0; t < dltCount; ++t) o->root[t] = addList(o->hidden, rootNames[t]);

    int base = addList(o->root[dltSetting], "Base");
    int cam = addList(base, "Camera");
    o->hW = doc(limits(addI(cam, "AoiWidth", di.defW, RW), 8, di.maxW, 1), "Width of the area of interest");
    o->hH = doc(limits(addI(cam, "AoiHeight", di.defH, RW), 8, di.maxH, 1), "Height of the area of interest");
    limits(addI(cam, "AoiStartX", 0, RW), 0, di.maxW - 8, 1);
    limits(addI(cam, "AoiStartY", 0, RW), 0, di.maxH - 8, 1);
    o->hExp = doc(limits(addI(cam, "ExposeTime_us", 20000, RW), 1000, 1000000), "Exposure time = frame period in us");
    addF(cam, "Gain_dB", 0.0, RW, 0.0, 12.0);
    addS(cam, "UserData", "", RW);
    int dest = addList(base, "ImageDestination");
    IDict pf = {{"Auto", 0}, {"Raw", 1}, {"Mono8", 2}, {"Mono16", 9}, {"RGBx888Planar", 5}};
    // a colour camera starts at Auto, a mono camera at Mono8
    o->hPF = doc(dict(addI(dest, "PixelFormat", di.colour ? 0 : 2, RW), pf), "Pixel format of the delivered images");

    int ctrl = addList(o->root[dltRequestCtrl], "Base");
    dict(addI(ctrl, "Mode", 0, RW), {{"Manual", 0}, {"UpdateBufferLayout", 1}});

    addI(o->root[dltInfo], "CaptureBufferAlignment", 64, RO);
    addS(o->root[dltInfo], "DriverVersion", "1.0.0 (stand-in)", RO);
    o->layoutList = addList(o->root[dltInfo], "CurrentRequestLayout");
    addRequestShape(o->layoutList);

    int st = o->root[dltStatistics];
    o->hFPS = addF(st, "FramesPerSecond", 0.0, RO);
    o->hImageCount = addI(st, "ImageCount", 0, RO);
    o->hErrorCount = addI(st, "ErrorCount", 0, RO);
    o->hCaptureTime = addF(st, "CaptureTime_s", 0.0, RO);
    doc(addComp(st, make("ResetStatistics", ctMeth, RW)), "Resets the statistics");

    o->hReqCount = limits(addI(o->root[dltSystemSettings], "RequestCount", 4, RW), 1, 64);
    resizeRequests(*o, 4);
    return o;
}

void closeDevice(int d, std::unique_lock<std::mutex>& lk)
{
    std::shared_ptr<Open> o = g_devs[d].open;
    g_devs[d].open.reset();
    o->stop = true;
    o->cv.notify_all();
    freeList(o->hidden);
    lk.unlock();
    if (o->th.joinable()) o->th.join();
    lk.lock();
}

int drv(int hDrv, std::shared_ptr<Open>& o)
{
    int d = (hDrv >> 8) - 1;
    if (hDrv <= 0 || (hDrv & 0xff) || d >= kDevCount || !g_devs[d].open)
        return fail(DMR_INVALID_DEVICE_HANDLE, "0x%x is not the driver handle of an open device", hDrv);
    o = g_devs[d].open;
    return 0;
}

// ---------------------------------------------------------------- images
struct Layout {
    int ibpf, w, h, channels, bytesPerPixel, bitDepth, linePitch, pixelPitch, size, off[3];
    const char* desc;
};

Layout currentLayout(Open& o)
{
    Layout y{};
    y.w = int(C(o.hW)->iv[0]);
    y.h = int(C(o.hH)->iv[0]);
    int plane = y.w * y.h;
    switch (C(o.hPF)->iv[0]) {
    case 9:  y = {2, y.w, y.h, 1, 2, 16, 2 * y.w, 2, 2 * plane, {0, 0, 0}, "Mono"}; break;
    case 5:  y = {5, y.w, y.h, 3, 3, 8, y.w, 1, 3 * plane, {0, plane, 2 * plane}, "RGB"}; break;
    case 1:  y = {0, y.w, y.h, 1, 1, 8, y.w, 1, plane, {0, 0, 0}, "Mono"}; break;
    default: y = {1, y.w, y.h, 1, 1, 8, y.w, 1, plane, {0, 0, 0}, "Mono"}; break;   // Auto resolves to Mono8
    }
    return y;
}

void fillPattern(std::vector<uint8_t>& b, const Layout& y, int64_t n, bool colour)
{
    b.resize(size_t(y.size));
    uint8_t* p = b.data();
    for (int yy = 0; yy < y.h; ++yy)
        for (int x = 0; x < y.w; ++x) {
            size_t i = size_t(yy) * y.w + x;
            if (y.ibpf == 2) {                                      // Mono16, little endian
                uint16_t v = uint16_t((x + 2 * yy + n) * 64);
                p[2 * i] = uint8_t(v & 0xff);
                p[2 * i + 1] = uint8_t(v >> 8);
            } else if (y.ibpf == 5 && colour) {                     // RGBx888Planar: R, G, B planes
                p[i] = uint8_t(x + n);
                p[y.off[1] + i] = uint8_t(yy + n);
                p[y.off[2] + i] = uint8_t(x + yy);
            } else                                                  // Mono8, Raw; a mono camera's RGBx888Planar: equal planes
                for (int k = 0; k < y.channels; ++k) p[y.off[k] + i] = uint8_t(x + 2 * yy + n);
        }
}

void applyLayout(int l, const Layout& y, void* data)
{
    const std::pair<const char*, int> v[] = {{"MemoryMode", 0}, {"PixelFormat", y.ibpf}, {"Size", y.size},
        {"FooterSize", 0}, {"ChannelCount", y.channels}, {"ChannelBitDepth", y.bitDepth}, {"LinePitch", y.linePitch},
        {"PixelPitch", y.pixelPitch}, {"BytesPerPixel", y.bytesPerPixel}, {"OffsetX", 0}, {"OffsetY", 0},
        {"Width", y.w}, {"WidthTotal", y.w}, {"Height", y.h}, {"HeightTotal", y.h}};
    for (auto& e : v) setIv(child(l, std::string("Image/") + e.first), e.second);
    for (int k = 0; k < 3; ++k) setIv(child(l, "Image/ChannelOffset"), y.off[k], k);
    setSv(child(l, "Image/ChannelDesc"), y.desc);
    setPv(child(l, "Image/Data"), data);
}

void setState(Open& o, int nr, int state)
{
    o.reqs[nr].state = state;
    setIv(child(o.reqs[nr].list, "State"), state);
}

double since(const Open& o) { return std::chrono::duration<double>(std::chrono::steady_clock::now() - o.t0).count(); }

void captureLoop(std::shared_ptr<Open> o)
{
    std::unique_lock<std::mutex> lk(g_mx);
    while (!o->stop) {
        if (o->queue.empty()) {
            o->cv.wait(lk);
            continue;
        }
        int nr = o->queue.front();
        o->queue.pop_front();
        o->capturing = nr;
        setState(*o, nr, stCapturing);
        int64_t expose = C(o->hExp)->iv[0];
        double start = since(*o);
        o->cv.wait_for(lk, std::chrono::microseconds(expose), [&] { return o->stop || o->capturing != nr; });
        if (o->stop) break;
        if (o->capturing != nr) continue;                  // cancelled by Reset or RequestCount
        Layout y = currentLayout(*o);
        int64_t n = o->frameNr++;
        lk.unlock();                                       // make the pattern without the lock
        std::vector<uint8_t> buf;
        fillPattern(buf, y, n, kDev[o->dev].colour);
        lk.lock();
        if (o->stop) break;
        if (o->capturing != nr) continue;
        o->capturing = -1;
        Req& r = o->reqs[nr];
        r.buf.swap(buf);
        applyLayout(r.list, y, r.buf.data());
        setIv(child(r.list, "Info/FrameID"), n);
        setIv(child(r.list, "Info/FrameNr"), n);
        setIv(child(r.list, "Info/ExposeTime_us"), expose);
        double now = since(*o);
        setIv(child(r.list, "Info/TimeStamp_us"), int64_t(now * 1e6));
        setIv(child(r.list, "BufferSizeFilled"), y.size);
        setIv(child(r.list, "Result"), rrOK);
        setState(*o, nr, stReady);
        o->results.push_back(nr);
        // statistics from the real completions
        o->done.push_back(now);
        while (o->done.size() > 16 || (o->done.size() > 2 && now - o->done.front() > 2.0)) o->done.pop_front();
        double span = o->done.back() - o->done.front();
        setFv(o->hFPS, (o->done.size() >= 2 && span > 0) ? (o->done.size() - 1) / span : 0.0);
        setIv(o->hImageCount, C(o->hImageCount)->iv[0] + 1);
        setFv(o->hCaptureTime, now - start);
        o->cv.notify_all();
    }
}

// ---------------------------------------------------------------- property access with checks
const char* typeName(int t)
{
    const struct { int type; const char* name; } names[] = {{ctPropInt, "int"}, {ctPropInt64, "int64"},
        {ctPropFloat, "float"}, {ctPropString, "string"}, {ctPropPtr, "ptr"}, {ctList, "list"}, {ctMeth, "method"}};
    for (auto& n : names) if (n.type == t) return n.name;
    return "unknown";
}

int getComp(int h, Comp*& c) { int e = checkHandle(h, true); c = C(h); return e; }

int getProp(int h, Comp*& c, int type)          // type 0: any property type
{
    if (int e = getComp(h, c)) return e;
    if (!(c->type & ctProp)) return fail(PROPHANDLING_NOT_A_PROPERTY, "'%s' is a %s", c->name.c_str(), typeName(c->type));
    if (type && c->type != type)
        return fail(PROPHANDLING_INVALID_PROP_VALUE_TYPE, "'%s' is of type %s, not %s", c->name.c_str(),
                    typeName(c->type), typeName(type));
    return 0;
}

int valCount(const Comp& c)
{
    switch (c.type) {
    case ctPropInt: case ctPropInt64: return int(c.iv.size());
    case ctPropFloat: return int(c.fv.size());
    case ctPropString: return int(c.sv.size());
    case ctPropPtr: return int(c.pv.size());
    }
    return 0;
}

bool isNumeric(const Comp& c) { return c.type == ctPropInt || c.type == ctPropInt64 || c.type == ctPropFloat; }

int checkRead(const Comp& c, int index, int count = 1)
{
    if (!(c.flags & cfReadAccess)) return fail(PROPHANDLING_NO_READ_RIGHTS, "'%s' cannot be read", c.name.c_str());
    if (index < 0 && count == 1 && index >= -3) {
        bool has = index == -1 ? c.hasMax : index == -2 ? c.hasMin : c.hasStep;
        if (has && isNumeric(c)) return 0;
        return fail(PROPHANDLING_PROP_VAL_ID_OUT_OF_BOUNDS, "'%s' has no %s", c.name.c_str(),
                    index == -1 ? "maximum" : index == -2 ? "minimum" : "step width");
    }
    if (index < 0 || count < 0 || index + count > valCount(c))
        return fail(PROPHANDLING_PROP_VAL_ID_OUT_OF_BOUNDS, "'%s' has %d value(s), index %d count %d", c.name.c_str(),
                    valCount(c), index, count);
    return 0;
}

int checkWrite(const Comp& c, int index, int count = 1)
{
    if (!(c.flags & cfWriteAccess)) return fail(PROPHANDLING_NO_WRITE_RIGHTS, "'%s' is read-only", c.name.c_str());
    if (index < 0 || count < 0 || index + count > valCount(c))
        return fail(PROPHANDLING_PROP_VAL_ID_OUT_OF_BOUNDS, "'%s' has %d value(s), index %d count %d", c.name.c_str(),
                    valCount(c), index, count);
    return 0;
}

int64_t ival(const Comp& c, int i) { return i >= 0 ? c.iv[i] : i == -1 ? c.imax : i == -2 ? c.imin : c.istep; }
double fval(const Comp& c, int i) { return i >= 0 ? c.fv[i] : i == -1 ? c.fmax : i == -2 ? c.fmin : c.fstep; }

int checkI(const Comp& c, int64_t v)
{
    if (!c.idict.empty() && std::none_of(c.idict.begin(), c.idict.end(), [&](auto& e) { return e.second == v; }))
        return fail(PROPHANDLING_INVALID_PROP_VALUE, "%" PRId64 " is not a valid value of '%s'", v, c.name.c_str());
    if ((c.hasMax && v > c.imax) || (c.type == ctPropInt && v > INT32_MAX))
        return fail(PROPHANDLING_PROP_VAL_TOO_LARGE, "%" PRId64 " is above the maximum %" PRId64 " of '%s'", v,
                    c.hasMax ? c.imax : int64_t(INT32_MAX), c.name.c_str());
    if ((c.hasMin && v < c.imin) || (c.type == ctPropInt && v < INT32_MIN))
        return fail(PROPHANDLING_PROP_VAL_TOO_SMALL, "%" PRId64 " is below the minimum %" PRId64 " of '%s'", v,
                    c.hasMin ? c.imin : int64_t(INT32_MIN), c.name.c_str());
    return 0;
}

int checkF(const Comp& c, double v)
{
    if (std::isnan(v)) return fail(PROPHANDLING_INVALID_PROP_VALUE, "NaN is not a valid value of '%s'", c.name.c_str());
    if (!c.fdict.empty() && std::none_of(c.fdict.begin(), c.fdict.end(), [&](auto& e) { return e.second == v; }))
        return fail(PROPHANDLING_INVALID_PROP_VALUE, "%g is not a valid value of '%s'", v, c.name.c_str());
    if (c.hasMax && v > c.fmax)
        return fail(PROPHANDLING_PROP_VAL_TOO_LARGE, "%g is above the maximum %g of '%s'", v, c.fmax, c.name.c_str());
    if (c.hasMin && v < c.fmin)
        return fail(PROPHANDLING_PROP_VAL_TOO_SMALL, "%g is below the minimum %g of '%s'", v, c.fmin, c.name.c_str());
    return 0;
}

// user writes after the checks: value, counters, side effects
void commitI(int h, int idx, int64_t v) { Comp* c = C(h); if (c->iv[idx] != v) { c->iv[idx] = v; touch(h); afterWrite(h); } }
void commitF(int h, int idx, double v) { Comp* c = C(h); if (c->fv[idx] != v) { c->fv[idx] = v; touch(h); } }

struct Val { int64_t i = 0; double f = 0; std::string s; void* p = nullptr; };

// string -> value for any property type, with the same checks as a typed write
int parseS(const Comp& c, const char* s, Val& v)
{
    if (!s) s = "";
    char* end = nullptr;
    auto bad = [&] { return fail(PROPHANDLING_INVALID_PROP_VALUE, "'%s' is not a valid value of '%s'", s, c.name.c_str()); };
    auto rest = [&] { while (*end == ' ' || *end == '\t') ++end; return *end == 0 && end != s; };
    switch (c.type) {
    case ctPropString: v.s = s; return 0;
    case ctPropInt: case ctPropInt64: {
        for (auto& e : c.idict) if (e.first == s) { v.i = e.second; return checkI(c, v.i); }
        bool hex = (s[0] == '0' && (s[1] == 'x' || s[1] == 'X'));
        errno = 0;
        v.i = strtoll(s, &end, hex ? 16 : 10);
        if (!rest() || errno) return bad();
        return checkI(c, v.i);
    }
    case ctPropFloat:
        for (auto& e : c.fdict) if (e.first == s) { v.f = e.second; return checkF(c, v.f); }
        v.f = strtod(s, &end);
        if (!rest()) return bad();
        return checkF(c, v.f);
    case ctPropPtr:
        v.p = (void*)(uintptr_t)strtoull(s, &end, 16);
        if (!rest()) return bad();
        return 0;
    }
    return bad();
}

void commitV(int h, int idx, const Val& v)
{
    Comp* c = C(h);
    switch (c->type) {
    case ctPropInt: case ctPropInt64: commitI(h, idx, v.i); break;
    case ctPropFloat: commitF(h, idx, v.f); break;
    case ctPropString: if (c->sv[idx] != v.s) { c->sv[idx] = v.s; touch(h); } break;
    case ctPropPtr: if (c->pv[idx] != v.p) { c->pv[idx] = v.p; touch(h); } break;
    }
}

std::string formatV(const Comp& c, int idx)
{
    char b[64];
    switch (c.type) {
    case ctPropInt: case ctPropInt64: {
        int64_t v = ival(c, idx);
        for (auto& e : c.idict) if (e.second == v) return e.first;
        return std::to_string(v);
    }
    case ctPropFloat: {
        double v = fval(c, idx);
        for (auto& e : c.fdict) if (e.second == v) return e.first;
        snprintf(b, sizeof b, "%g", v);
        return b;
    }
    case ctPropString: return c.sv[idx];
    case ctPropPtr: snprintf(b, sizeof b, "0x%" PRIxPTR, (uintptr_t)c.pv[idx]); return b;
    }
    return "";
}

// typed access shared by int / int64 / float
template <class T> constexpr int typeOf() { return std::is_same<T, double>::value ? ctPropFloat : std::is_same<T, int>::value ? ctPropInt : ctPropInt64; }

template <class T> int getArr(int h, T* p, int count, int index)
{
    Comp* c;
    if (int e = getProp(h, c, typeOf<T>())) return e;
    if (int e = checkRead(*c, index, count)) return e;
    if (!p) return fail(PROPHANDLING_INVALID_INPUT_PARAMETER, "no value buffer");
    for (int k = 0; k < count; ++k) {
        int i = index < 0 ? index : index + k;
        if constexpr (std::is_same<T, double>::value) p[k] = fval(*c, i); else p[k] = T(ival(*c, i));
    }
    return 0;
}

template <class T> int setArr(int h, const T* p, int count, int index)
{
    Comp* c;
    if (int e = getProp(h, c, typeOf<T>())) return e;
    if (int e = checkWrite(*c, index, count)) return e;
    if (!p) return fail(PROPHANDLING_INVALID_INPUT_PARAMETER, "no values");
    for (int k = 0; k < count; ++k) {                   // check all first: a refused write changes nothing
        if constexpr (std::is_same<T, double>::value) { if (int e = checkF(*c, p[k])) return e; }
        else if (int e = checkI(*c, int64_t(p[k]))) return e;
    }
    for (int k = 0; k < count; ++k) {
        if constexpr (std::is_same<T, double>::value) commitF(h, index + k, p[k]); else commitI(h, index + k, int64_t(p[k]));
    }
    return 0;
}

template <class T> int dictOf(int h, Comp*& c, size_t& n)
{
    if (int e = getProp(h, c, typeOf<T>())) return e;
    n = std::is_same<T, double>::value ? c->fdict.size() : c->idict.size();
    return 0;
}

template <class T> void dictAt(const Comp& c, size_t i, std::string& s, T& v)
{
    if constexpr (std::is_same<T, double>::value) { s = c.fdict[i].first; v = c.fdict[i].second; }
    else { s = c.idict[i].first; v = T(c.idict[i].second); }
}

template <class T> int dictEntry(int h, char* str, size_t strSize, T* pVal, int index)
{
    Comp* c;
    size_t n;
    if (int e = dictOf<T>(h, c, n)) return e;
    if (n == 0) return fail(PROPHANDLING_PROP_TRANSLATION_TABLE_NOT_DEFINED, "'%s' has no translation dictionary", c->name.c_str());
    if (index < 0 || size_t(index) >= n)
        return fail(PROPHANDLING_PROP_VAL_ID_OUT_OF_BOUNDS, "'%s' has %zu dictionary entries, not index %d", c->name.c_str(), n, index);
    std::string s;
    T v;
    dictAt(*c, size_t(index), s, v);
    if (str && strSize) { if (int e = putStr(str, strSize, s)) return e; }
    if (pVal) *pVal = v;
    return 0;
}

template <class T> int dictEntries(int h, char** strs, size_t perString, T* vals, size_t count)
{
    Comp* c;
    size_t n;
    if (int e = dictOf<T>(h, c, n)) return e;
    size_t m = std::min(n, count);
    std::string s;
    T v;
    for (size_t i = 0; strs && i < m; ++i) {
        dictAt(*c, i, s, v);
        if (strs[i] && perString < s.size() + 1)
            return fail(PROPHANDLING_INPUT_BUFFER_TOO_SMALL, "dictionary string '%s' needs %zu bytes", s.c_str(), s.size() + 1);
    }
    for (size_t i = 0; i < m; ++i) {
        dictAt(*c, i, s, v);
        if (strs && strs[i]) memcpy(strs[i], s.c_str(), s.size() + 1);
        if (vals) vals[i] = v;
    }
    return 0;
}

// depth-first search below a list: its entries first, then each sub-list in turn
void findAll(int list, const std::string& name, std::vector<int>& out)
{
    List* l = L(list);
    if (!l) return;
    for (size_t i = 0; i < l->c.size(); ++i)
        if (l->c[i].name == name) out.push_back(H(list, int(i)));
    for (size_t i = 0; i < l->c.size(); ++i)
        if (l->c[i].sub > 0) findAll(l->c[i].sub, name, out);
}

// name or path ("Camera/AoiWidth"): the first segment is searched, the rest are direct children
int findPath(int list, const std::string& path, bool listsOnly)
{
    std::vector<std::string> seg;
    std::stringstream ss(path);
    for (std::string s; std::getline(ss, s, '/');) if (!s.empty()) seg.push_back(s);
    if (seg.empty()) return -1;
    std::vector<int> cand;
    findAll(list, seg[0], cand);
    for (int h : cand) {
        for (size_t k = 1; k < seg.size() && h >= 0; ++k)
            h = C(h)->sub > 0 ? child(C(h)->sub, seg[k]) : -1;
        if (h >= 0 && (!listsOnly || C(h)->type == ctList)) return h;
    }
    return -1;
}

void restoreProp(int h)                         // back to the default values, through the write path
{
    for (size_t k = 0; k < C(h)->iv.size(); ++k) commitI(h, int(k), C(h)->idef[k]);
    for (size_t k = 0; k < C(h)->fv.size(); ++k) commitF(h, int(k), C(h)->fdef[k]);
    Comp* c = C(h);
    if (c->sv != c->sdef || c->pv != c->pdef) { c->sv = c->sdef; c->pv = c->pdef; touch(h); }
}

void restoreBelow(int list)
{
    for (size_t i = 0; L(list) && i < L(list)->c.size(); ++i) {
        const Comp& c = L(list)->c[i];
        if (c.type == ctList) restoreBelow(c.sub);
        else if ((c.type & ctProp) && (c.flags & cfWriteAccess)) restoreProp(H(list, int(i)));
    }
}

bool isDefault(const Comp& c)
{
    if (c.type == ctList) {
        for (auto& e : L(c.sub)->c) if (!isDefault(e)) return false;
        return true;
    }
    return c.iv == c.idef && c.fv == c.fdef && c.sv == c.sdef && c.pv == c.pdef;
}

// ---------------------------------------------------------------- settings
std::string xmlEscape(const std::string& s)
{
    std::string r;
    for (char ch : s)
        r += ch == '&' ? "&amp;" : ch == '<' ? "&lt;" : ch == '>' ? "&gt;" : ch == '"' ? "&quot;" : ch == '\'' ? "&apos;" : std::string(1, ch);
    return r;
}

void collectWriteable(int list, const std::string& prefix, std::vector<std::pair<std::string, int>>& out)
{
    List* l = L(list);
    for (size_t i = 0; i < l->c.size(); ++i) {
        const Comp& c = l->c[i];
        if (c.type == ctList) collectWriteable(c.sub, prefix + c.name + "/", out);
        else if ((c.type & ctProp) && (c.flags & cfWriteAccess)) out.push_back({prefix + c.name, H(list, int(i))});
    }
}

std::string settingsXml(Open& o)
{
    const DevInfo& di = kDev[o.dev];
    std::vector<std::pair<std::string, int>> props;
    collectWriteable(C(child(o.root[dltSetting], "Base"))->sub, "", props);
    std::string x = "<?xml version=\"1.0\" encoding=\"UTF-8\"?>\n<DeviceSettings product=\"" + xmlEscape(di.product) +
                    "\" serial=\"" + xmlEscape(di.serial) + "\">\n";
    for (auto& p : props)
        x += "  <Property path=\"" + xmlEscape(p.first) + "\" value=\"" + xmlEscape(formatV(*C(p.second), 0)) + "\"/>\n";
    return x + "</DeviceSettings>\n";
}

// a small parser for exactly the settings format: prolog/comments, <DeviceSettings ...>, <Property path value/>*
struct XmlReader {
    const std::string& t;
    size_t i = 0;
    explicit XmlReader(const std::string& text) : t(text) {}
    bool at(const char* s) const { return t.compare(i, strlen(s), s) == 0; }
    void ws() { while (i < t.size() && isspace((unsigned char)t[i])) ++i; }
    bool misc()                                          // whitespace, comments, processing instructions
    {
        for (;;) {
            ws();
            const char* close = at("<!--") ? "-->" : at("<?") ? "?>" : nullptr;
            if (!close) return true;
            size_t e = t.find(close, i + 2);
            if (e == std::string::npos) return false;
            i = e + strlen(close);
        }
    }
    bool name(std::string& n)
    {
        size_t s = i;
        while (i < t.size() && (isalnum((unsigned char)t[i]) || strchr("_:.-", t[i]))) ++i;
        n = t.substr(s, i - s);
        return !n.empty() && !isdigit((unsigned char)n[0]);
    }
    bool unescape(const std::string& s, std::string& r)
    {
        for (size_t k = 0; k < s.size(); ++k) {
            if (s[k] != '&') { r += s[k]; continue; }
            size_t e = s.find(';', k);
            if (e == std::string::npos) return false;
            std::string ent = s.substr(k + 1, e - k - 1);
            if (ent == "amp") r += '&'; else if (ent == "lt") r += '<'; else if (ent == "gt") r += '>';
            else if (ent == "quot") r += '"'; else if (ent == "apos") r += '\'';
            else if (ent.size() > 1 && ent[0] == '#') {
                long v = ent[1] == 'x' ? strtol(ent.c_str() + 2, nullptr, 16) : strtol(ent.c_str() + 1, nullptr, 10);
                if (v <= 0 || v > 0xff) return false;
                r += char(v);
            } else return false;
            k = e;
        }
        return true;
    }
    // "<Name a="v" ...>" or "/>"; i at '<'
    bool tag(std::string& n, std::map<std::string, std::string>& attrs, bool& empty)
    {
        if (!at("<")) return false;
        ++i;
        if (!name(n)) return false;
        for (;;) {
            size_t before = i;
            ws();
            if (at("/>")) { i += 2; empty = true; return true; }
            if (at(">")) { ++i; empty = false; return true; }
            std::string a, raw, v;
            if (i == before || !name(a)) return false;
            ws();
            if (!at("=")) return false;
            ++i;
            ws();
            size_t e = (i < t.size() && (t[i] == '"' || t[i] == '\'')) ? t.find(t[i], i + 1) : std::string::npos;
            if (e == std::string::npos) return false;
            raw = t.substr(i + 1, e - i - 1);
            i = e + 1;
            if (raw.find('<') != std::string::npos || !unescape(raw, v) || attrs.count(a)) return false;
            attrs[a] = v;
        }
    }
    bool endTag(const char* n)
    {
        std::string m;
        if (!at("</")) return false;
        i += 2;
        bool ok = name(m) && m == n;
        ws();
        return ok && at(">") && ++i;
    }
    bool parse(std::vector<std::pair<std::string, std::string>>& props)
    {
        std::string n;
        std::map<std::string, std::string> attrs;
        bool empty = false;
        if (!misc() || !tag(n, attrs, empty) || n != "DeviceSettings") return false;
        while (!empty) {
            if (!misc()) return false;
            if (at("</")) { if (!endTag("DeviceSettings")) return false; break; }
            std::map<std::string, std::string> pa;
            bool pe = false;
            if (!tag(n, pa, pe) || n != "Property" || !pa.count("path") || !pa.count("value")) return false;
            if (!pe) { ws(); if (!endTag("Property")) return false; }
            props.push_back({pa["path"], pa["value"]});
        }
        return misc() && i == t.size();
    }
};

int applySettingsXml(Open& o, const std::string& text, const std::string& where)
{
    std::vector<std::pair<std::string, std::string>> props;
    XmlReader rd(text);
    if (!rd.parse(props)) return fail(PROPHANDLING_INVALID_FILE_CONTENT, "%s is not a device settings file", where.c_str());
    int base = C(child(o.root[dltSetting], "Base"))->sub;
    std::vector<std::pair<int, Val>> todo;               // everything is checked before anything changes
    for (auto& p : props) {
        int h = child(base, p.first);
        Comp* c = h >= 0 ? C(h) : nullptr;
        if (!c || !(c->type & ctProp) || !(c->flags & cfWriteAccess))
            return fail(PROPHANDLING_INVALID_FILE_CONTENT, "%s: '%s' is not a writeable setting", where.c_str(), p.first.c_str());
        Val v;
        if (int e = parseS(*c, p.second.c_str(), v)) return e;
        todo.push_back({h, v});
    }
    for (auto& t : todo) commitV(t.first, 0, t.second);
    return 0;
}

void mkdirs(const std::string& path)
{
    for (size_t k = 1; k <= path.size(); ++k)
        if (k == path.size() || path[k] == '/') mkdir(path.substr(0, k).c_str(), 0755);
}

int nativePath(int scope, const std::string& name, bool create, std::string& path)
{
    if (scope != sGlobal && scope != sUser) return fail(DMR_INVALID_PARAMETER, "scope %d is neither sGlobal nor sUser", scope);
    const char* env = getenv("MVDEVICEMANAGER_SETTINGS_DIR");
    const char* home = getenv("HOME");
    std::string dir = (env && *env) ? std::string(env) : std::string(home ? home : ".") + "/.mvDeviceManager";
    dir += scope == sGlobal ? "/global" : "/user";
    if (create) mkdirs(dir);
    path = dir + "/" + name + ".xml";
    return 0;
}

int saveSetting(Open& o, const char* name, int flags, int scope)
{
    if (!name || !*name) return fail(DMR_INVALID_PARAMETER, "no setting name");
    std::string xml = settingsXml(o), path = name;
    if (flags & sfRAM) { g_ram[name] = xml; return 0; }
    if (!(flags & sfFile)) { if (int e = nativePath(scope, name, true, path)) return e; }
    std::ofstream f(path, std::ios::binary | std::ios::trunc);
    f << xml;
    f.close();
    if (!f) return fail(DMR_FILE_ACCESS_DENIED, "cannot write '%s'", path.c_str());
    return 0;
}

int loadSetting(Open& o, const char* name, int flags, int scope)
{
    if (!name || !*name) return fail(DMR_INVALID_PARAMETER, "no setting name");
    std::string path = name;
    if (flags & sfRAM) {
        auto it = g_ram.find(name);
        if (it == g_ram.end()) return fail(DMR_NO_FILE, "no setting '%s' in memory", name);
        return applySettingsXml(o, it->second, std::string("setting '") + name + "'");
    }
    if (!(flags & sfFile)) { if (int e = nativePath(scope, name, false, path)) return e; }
    std::ifstream f(path, std::ios::binary);
    if (!f) return fail(DMR_NO_FILE, "cannot open '%s'", path.c_str());
    std::stringstream ss;
    ss << f.rdbuf();
    return applySettingsXml(o, ss.str(), "'" + path + "'");
}

int navTarget(int h, int* p, int target)
{
    if (p) *p = -1;
    if (int e = checkHandle(h, true)) return e;
    if (!p) return fail(PROPHANDLING_INVALID_INPUT_PARAMETER, "no result pointer");
    int list = h >> 16, idx = h & 0xffff, n = int(L(list)->c.size());
    switch (target) {
    case 0: *p = H(list, 0); break;
    case 1: *p = H(list, idx + 1); break;                         // past the end: an invalid handle
    case 2: *p = H(list, n - 1); break;
    case 3: {
        Comp* c = C(h);
        if (c->type != ctList) return fail(PROPHANDLING_NOT_A_LIST, "'%s' is not a list", c->name.c_str());
        *p = H(c->sub, 0);
        break;
    }
    case 4:
        *p = handleOf(list);
        if (*p < 0) return fail(PROPHANDLING_COMPONENT_NOT_FOUND, "'%s' has no parent", C(h)->name.c_str());
        break;
    }
    return 0;
}

const char* kVisibility[] = {"cvBeginner", "cvExpert", "cvGuru", "cvInvisible"};
const char* kRepresentation[] = {"crUndefined"};

} // namespace

template <class P, class V> int out(P* p, V v) { if (p) *p = P(v); return 0; }

#define LOCK std::unique_lock<std::mutex> lk(g_mx); ensureInit()
#define COMP(h) LOCK; Comp* c; if (int e_ = getComp(h, c)) return e_
#define PROP(h, type) LOCK; Comp* c; if (int e_ = getProp(h, c, type)) return e_
#define LIST(h) COMP(h); if (c->type != ctList) return fail(PROPHANDLING_NOT_A_LIST, "'%s' is not a list", c->name.c_str())
#define DRV(h) LOCK; std::shared_ptr<Open> o; if (int e_ = drv(h, o)) return e_

// ================================================================= exports: components
API int OBJ_CheckHandle(int hObj, int mode) { LOCK; return checkHandle(hObj, mode != 0); }
API int OBJ_GetFirstSibling(int hObj, int* p) { LOCK; return navTarget(hObj, p, 0); }
API int OBJ_GetNextSibling(int hObj, int* p) { LOCK; return navTarget(hObj, p, 1); }
API int OBJ_GetLastSibling(int hObj, int* p) { LOCK; return navTarget(hObj, p, 2); }
API int OBJ_GetFirstChild(int hObj, int* p) { LOCK; return navTarget(hObj, p, 3); }
API int OBJ_GetParent(int hObj, int* p) { LOCK; return navTarget(hObj, p, 4); }
API int OBJ_GetFlags(int hObj, int* p) { COMP(hObj); return out(p, c->flags); }
API int OBJ_GetType(int hObj, int* p) { COMP(hObj); return out(p, c->type); }
API int OBJ_GetTypeS(int hObj, char* buf, size_t size) { COMP(hObj); return putStr(buf, size, typeName(c->type)); }
API int OBJ_GetVisibility(int hObj, int* p) { COMP(hObj); return out(p, 0); }
API int OBJ_GetVisibilityS(int hObj, char* buf, size_t size) { COMP(hObj); return putStr(buf, size, kVisibility[0]); }
API int OBJ_GetRepresentation(int hObj, int* p) { COMP(hObj); return out(p, 0); }
API int OBJ_GetRepresentationS(int hObj, char* buf, size_t size) { COMP(hObj); return putStr(buf, size, kRepresentation[0]); }
API int OBJ_GetSelectedFeatures(int hObj, int, int*, size_t* pCount) { COMP(hObj); return out(pCount, 0); }
API int OBJ_GetSelectingFeatures(int hObj, int, int*, size_t* pCount) { COMP(hObj); return out(pCount, 0); }
API int OBJ_GetChangedCounter(int hObj, unsigned* p) { COMP(hObj); return out(p, c->changed); }
API int OBJ_GetChangedCounterAttr(int hObj, unsigned* p) { COMP(hObj); return out(p, c->changedAttr); }
API int OBJ_IsDefault(int hObj, int* p) { COMP(hObj); return out(p, isDefault(*c) ? 1 : 0); }
API int OBJ_GetElementCount(int hList, unsigned* p) { LIST(hList); return out(p, L(c->sub)->c.size()); }

API int OBJ_VisibilityToString(int visibility, char* buf, size_t size)
{
    LOCK;
    if (visibility < 0 || visibility > 3) return fail(PROPHANDLING_INVALID_INPUT_PARAMETER, "unknown visibility %d", visibility);
    return putStr(buf, size, kVisibility[visibility]);
}

API int OBJ_RepresentationToString(int representation, char* buf, size_t size)
{
    LOCK;
    if (representation != 0) return fail(PROPHANDLING_INVALID_INPUT_PARAMETER, "unknown representation %d", representation);
    return putStr(buf, size, kRepresentation[0]);
}

API int OBJ_GetFlagsS(int hObj, const char* separator, char* buf, size_t size)
{
    COMP(hObj);
    std::string s;
    const char* names[] = {"cfReadAccess", "cfWriteAccess", "cfInvisible"};
    for (int b = 0; b < 3; ++b)
        if (c->flags & (1 << b)) s += (s.empty() ? "" : separator ? separator : " | ") + std::string(names[b]);
    return putStr(buf, size, s);
}

API int OBJ_RestoreDefault(int hObj)
{
    COMP(hObj);
    if (c->type == ctList) { restoreBelow(c->sub); return 0; }
    if (!(c->type & ctProp)) return fail(PROPHANDLING_NOT_A_PROPERTY, "'%s' is a method", c->name.c_str());
    if (int e = checkWrite(*c, 0)) return e;
    restoreProp(hObj);
    return 0;
}

API int OBJ_QueryString(int hObj, int query, char* buf, size_t size)
{
    COMP(hObj);
    switch (query) {
    case 0: case 2: return putStr(buf, size, c->name);
    case 1: return putStr(buf, size, c->doc);
    case 3:
        if (c->type != ctMeth) return fail(PROPHANDLING_NOT_A_METHOD, "'%s' is not a method", c->name.c_str());
        return putStr(buf, size, "i");
    }
    return fail(PROPHANDLING_INVALID_INPUT_PARAMETER, "unknown string query %d", query);
}

API int OBJ_FindComponent(int hSearchBase, const char* name, int* phObj)
{
    out(phObj, -1);
    LIST(hSearchBase);
    int h = name ? findPath(c->sub, name, false) : -1;
    if (h < 0) return fail(PROPHANDLING_COMPONENT_NOT_FOUND, "'%s' not found below '%s'", name ? name : "(null)", c->name.c_str());
    return out(phObj, h);
}

API int OBJ_GetValCount(int hProp, unsigned* p) { PROP(hProp, 0); return out(p, valCount(*c)); }
API int OBJ_GetDictSize(int hProp, unsigned* p) { PROP(hProp, 0); return out(p, c->idict.size() + c->fdict.size()); }
API int OBJ_HasMinValue(int hProp, int* p) { PROP(hProp, 0); return out(p, c->hasMin && isNumeric(*c)); }
API int OBJ_HasMaxValue(int hProp, int* p) { PROP(hProp, 0); return out(p, c->hasMax && isNumeric(*c)); }
API int OBJ_HasStepWidth(int hProp, int* p) { PROP(hProp, 0); return out(p, c->hasStep && isNumeric(*c)); }

API int OBJ_GetS(int hProp, char* buf, size_t size, int index)
{
    PROP(hProp, 0);
    if (int e = checkRead(*c, index)) return e;
    return putStr(buf, size, formatV(*c, index));
}

API int OBJ_SetS(int hProp, const char* val, int index)
{
    PROP(hProp, 0);
    Val v;
    if (int e = checkWrite(*c, index)) return e;
    if (int e = parseS(*c, val, v)) return e;
    commitV(hProp, index, v);
    return 0;
}

API int OBJ_GetI(int hProp, int* pVal, int index) { LOCK; return getArr<int>(hProp, pVal, 1, index); }
API int OBJ_SetI(int hProp, int val, int index) { LOCK; return setArr<int>(hProp, &val, 1, index); }
API int OBJ_GetIArray(int hProp, int* pVals, int valCount, int index) { LOCK; return getArr<int>(hProp, pVals, valCount, index); }
API int OBJ_SetIArray(int hProp, const int* pVals, int valCount, int index) { LOCK; return setArr<int>(hProp, pVals, valCount, index); }
API int OBJ_GetIDictEntry(int hProp, char* str, size_t strSize, int* pVal, int index) { LOCK; return dictEntry<int>(hProp, str, strSize, pVal, index); }
API int OBJ_GetIDictEntries(int hProp, char** pStrings, size_t sizePerString, int* pVals, size_t count) { LOCK; return dictEntries<int>(hProp, pStrings, sizePerString, pVals, count); }

API int OBJ_GetI64(int hProp, int64_t* pVal, int index) { LOCK; return getArr<int64_t>(hProp, pVal, 1, index); }
API int OBJ_SetI64(int hProp, int64_t val, int index) { LOCK; return setArr<int64_t>(hProp, &val, 1, index); }
API int OBJ_GetI64Array(int hProp, int64_t* pVals, int valCount, int index) { LOCK; return getArr<int64_t>(hProp, pVals, valCount, index); }
API int OBJ_SetI64Array(int hProp, const int64_t* pVals, int valCount, int index) { LOCK; return setArr<int64_t>(hProp, pVals, valCount, index); }
API int OBJ_GetI64DictEntry(int hProp, char* str, size_t strSize, int64_t* pVal, int index) { LOCK; return dictEntry<int64_t>(hProp, str, strSize, pVal, index); }
API int OBJ_GetI64DictEntries(int hProp, char** pStrings, size_t sizePerString, int64_t* pVals, size_t count) { LOCK; return dictEntries<int64_t>(hProp, pStrings, sizePerString, pVals, count); }

API int OBJ_GetF(int hProp, double* pVal, int index) { LOCK; return getArr<double>(hProp, pVal, 1, index); }
API int OBJ_SetF(int hProp, double val, int index) { LOCK; return setArr<double>(hProp, &val, 1, index); }
API int OBJ_GetFArray(int hProp, double* pVals, int valCount, int index) { LOCK; return getArr<double>(hProp, pVals, valCount, index); }
API int OBJ_SetFArray(int hProp, const double* pVals, int valCount, int index) { LOCK; return setArr<double>(hProp, pVals, valCount, index); }
API int OBJ_GetFDictEntry(int hProp, char* str, size_t strSize, double* pVal, int index) { LOCK; return dictEntry<double>(hProp, str, strSize, pVal, index); }
API int OBJ_GetFDictEntries(int hProp, char** pStrings, size_t sizePerString, double* pVals, size_t count) { LOCK; return dictEntries<double>(hProp, pStrings, sizePerString, pVals, count); }

API int OBJ_GetP(int hProp, void** pVal, int index)
{
    PROP(hProp, ctPropPtr);
    if (int e = checkRead(*c, index)) return e;
    return out(pVal, c->pv[index]);
}

API int OBJ_SetP(int hProp, void* val, int index)
{
    PROP(hProp, ctPropPtr);
    Val v;
    v.p = val;
    if (int e = checkWrite(*c, index)) return e;
    commitV(hProp, index, v);
    return 0;
}

API int OBJ_Execute(int hMeth, const char*, const char*, int* pResult)
{
    COMP(hMeth);
    if (c->type != ctMeth) return fail(PROPHANDLING_NOT_A_METHOD, "'%s' is not a method", c->name.c_str());
    int d = L(hMeth >> 16)->dev;
    std::shared_ptr<Open> o = d >= 0 ? g_devs[d].open : nullptr;
    if (o && c->name == "ResetStatistics") {
        o->done.clear();
        setFv(o->hFPS, 0.0);
        setIv(o->hImageCount, 0);
        setIv(o->hErrorCount, 0);
        setFv(o->hCaptureTime, 0.0);
    }
    return out(pResult, 0);
}

// ================================================================= exports: device manager and devices
API int DMR_Init(int* phDevMgr) { LOCK; return out(phDevMgr, H(g_hidden, 0)); }
API int DMR_UpdateDeviceList(unsigned, int) { LOCK; return 0; }
API int DMR_GetDeviceCount(unsigned* pCount) { LOCK; return out(pCount, kDevCount); }
API const char* DMR_ErrorCodeToString(int errorCode) { return errorName(errorCode); }

API int DMR_Close(void)
{
    LOCK;
    for (int d = 0; d < kDevCount; ++d)
        if (g_devs[d].open) closeDevice(d, lk);
    return 0;
}

API int DMR_GetDevice(int* phDev, unsigned devNr)
{
    LOCK;
    if (devNr >= unsigned(kDevCount)) return fail(DMR_INVALID_INDEX, "there is no device %u (%d devices)", devNr, kDevCount);
    return out(phDev, handleOf(g_devs[devNr].list));
}

API int DMR_OpenDevice(int hDev, int* phDrv)
{
    LOCK;
    int d = -1;
    for (int k = 0; k < kDevCount; ++k)
        if (hDev >= 0 && hDev == handleOf(g_devs[k].list)) d = k;
    if (d < 0) return fail(DMR_INVALID_DEVICE_HANDLE, "0x%x is not a device handle", hDev);
    if (g_devs[d].open) return fail(DMR_DEV_IS_BUSY, "device %s is already open", kDev[d].serial);
    std::shared_ptr<Open> o = buildTrees(d);
    g_devs[d].open = o;
    o->th = std::thread(captureLoop, o);
    return out(phDrv, (d + 1) << 8);
}

API int DMR_CloseDevice(int hDrv, int)
{
    DRV(hDrv);
    closeDevice(o->dev, lk);
    return 0;
}

API int DMR_FindList(int hDrv, const char* name, int type, unsigned, int* phList)
{
    out(phList, -1);
    DRV(hDrv);
    if (type < 0 || type >= dltCount) return fail(DMR_INVALID_PARAMETER, "list type %d does not exist", type);
    int h = (!name || !*name) ? handleOf(o->root[type]) : findPath(o->root[type], name, true);
    if (h < 0 && name && type == dltRequestCtrl && std::string(name) == "CurrentRequestLayout")
        h = findPath(o->root[dltInfo], name, true);
    if (h < 0) return fail(DMR_INVALID_PARAMETER, "no list '%s' of type %d", name, type);
    return out(phList, h);
}

API int DMR_GetLastError(int* pErrorCode, char* pErrorText, size_t* pErrorTextSize)
{
    std::lock_guard<std::mutex> lk(g_mx);
    out(pErrorCode, g_lastCode);
    if (!pErrorText) return out(pErrorTextSize, g_lastText.size() + 1);
    if (pErrorTextSize && *pErrorTextSize > 0) {
        size_t n = std::min(g_lastText.size(), *pErrorTextSize - 1);
        memcpy(pErrorText, g_lastText.data(), n);
        pErrorText[n] = 0;
    }
    return 0;
}

// ================================================================= exports: requests
API int DMR_ImageRequestSingle(int hDrv, int requestCtrl, int* pRequestUsed)
{
    DRV(hDrv);
    Comp* ctrl = C(H(o->root[dltRequestCtrl], requestCtrl));
    int hMode = (ctrl && ctrl->type == ctList) ? child(ctrl->sub, "Mode") : -1;
    if (hMode < 0) return fail(DMR_INVALID_PARAMETER, "there is no request control %d", requestCtrl);
    if (C(hMode)->iv[0] == 1) {                                   // UpdateBufferLayout
        applyLayout(o->layoutList, currentLayout(*o), nullptr);
        return 0;
    }
    for (size_t k = 0; k < o->reqs.size(); ++k) {
        if (o->reqs[k].state != stIdle) continue;
        setState(*o, int(k), stWaiting);
        o->queue.push_back(int(k));
        o->cv.notify_all();
        return out(pRequestUsed, k);
    }
    return fail(DEV_NO_FREE_REQUEST_AVAILABLE, "all %zu requests are in use", o->reqs.size());
}

API int DMR_ImageRequestWaitFor(int hDrv, int timeout_ms, int queueNr, int* pRequestNr)
{
    DRV(hDrv);
    if (queueNr != 0) return fail(DMR_INVALID_PARAMETER, "there is no result queue %d", queueNr);
    auto ready = [&] { return o->stop || !o->results.empty(); };
    if (timeout_ms < 0) o->cv.wait(lk, ready);
    else o->cv.wait_for(lk, std::chrono::milliseconds(timeout_ms), ready);
    if (o->stop) return fail(DMR_INVALID_DEVICE_HANDLE, "the device was closed while waiting");
    if (o->results.empty()) return fail(DMR_TIMEOUT, "no request was ready within %d ms", timeout_ms);
    int nr = o->results.front();
    o->results.pop_front();
    return out(pRequestNr, nr);
}

API int DMR_ImageRequestUnlock(int hDrv, int requestNr)
{
    DRV(hDrv);
    if (requestNr < 0 || requestNr >= int(o->reqs.size())) return fail(DMR_INVALID_INDEX, "there is no request %d", requestNr);
    int st = o->reqs[requestNr].state;
    if (st == stWaiting || st == stCapturing) return fail(DMR_BUFFER_STILL_IN_USE, "request %d is still being captured", requestNr);
    o->results.erase(std::remove(o->results.begin(), o->results.end(), requestNr), o->results.end());
    setState(*o, requestNr, stIdle);
    return 0;
}

API int DMR_ImageRequestReset(int hDrv, int requestCtrl, int)
{
    DRV(hDrv);
    Comp* ctrl = C(H(o->root[dltRequestCtrl], requestCtrl));
    if (!ctrl || ctrl->type != ctList) return fail(DMR_INVALID_PARAMETER, "there is no request control %d", requestCtrl);
    std::vector<int> drop(o->queue.begin(), o->queue.end());   // queued, in capture and un-fetched results
    drop.insert(drop.end(), o->results.begin(), o->results.end());
    if (o->capturing >= 0) drop.push_back(o->capturing);
    o->queue.clear();
    o->results.clear();
    o->capturing = -1;
    for (int nr : drop) {
        if (o->reqs[nr].state != stReady) setIv(child(o->reqs[nr].list, "Result"), rrAborted);
        setState(*o, nr, stIdle);
    }
    o->cv.notify_all();
    return 0;
}

API int DMR_ImageRequestResultQueueElementCount(int hDrv, int queueNr, int* pCount)
{
    DRV(hDrv);
    if (queueNr != 0) return fail(DMR_INVALID_PARAMETER, "there is no result queue %d", queueNr);
    return out(pCount, o->results.size());
}

API int DMR_ImageRequestConfigure(int hDrv, int requestNr, int, void*)
{
    DRV(hDrv);
    if (requestNr < 0 || requestNr >= int(o->reqs.size())) return fail(DMR_INVALID_INDEX, "there is no request %d", requestNr);
    return 0;
}

API int DMR_AcquisitionStart(int hDrv) { DRV(hDrv); return 0; }
API int DMR_AcquisitionStop(int hDrv) { DRV(hDrv); return 0; }

// ================================================================= exports: settings
API int DMR_SaveSetting(int hDrv, const char* name, int storageFlags, int scope) { DRV(hDrv); return saveSetting(*o, name, storageFlags, scope); }
API int DMR_LoadSetting(int hDrv, const char* name, int storageFlags, int scope) { DRV(hDrv); return loadSetting(*o, name, storageFlags, scope); }
API int DMR_SaveSettingToDefault(int hDrv, int scope) { DRV(hDrv); return saveSetting(*o, kDev[o->dev].serial, 0, scope); }
API int DMR_LoadSettingFromDefault(int hDrv, int scope) { DRV(hDrv); return loadSetting(*o, kDev[o->dev].serial, 0, scope); }
