/*
 * Stand-in for the two native LON drivers, LegacyResources\XLon\xldv32.dll and
 * LegacyResources\Sni\BravorioLonDongle.dll (Mono loads this library for both through the dllmap
 * in Bravorio.Legacy.dll.config). It plays a device on the bus: every frame written to an open
 * handle comes back on that handle as a received frame, marked external (byte 0 = 0x18) with the
 * subnet and node moved to bytes 6 and 7 and the RCI marker 0x3E at byte 16; command and data are
 * kept. XLon handles announce each frame through the registered callback from a thread of their
 * own; SNI handles hand it to the blocking or non-blocking read. Version strings are allocated with
 * malloc, so the runtime may free them.
 */
#include <pthread.h>
#include <stdlib.h>
#include <string.h>

#define PORTS 16
#define FRAMES 64
#define FRAME_LEN 255
#define SNI_INTERFACES 1

/* XLon return codes (XLonErrorCodes) */
#define LDV_SUCCESS 0
#define LDV_NOT_FOUND 1
#define LDV_NOT_OPEN 3
#define LDV_NO_MSG_AVAIL 6

typedef void (*xlon_callback)(int handle);

typedef struct
{
    int handle; /* 0 = free */
    int sni_index; /* -1 for XLon */
    unsigned char frames[FRAMES][FRAME_LEN];
    int lengths[FRAMES];
    int first, count;
    int announced; /* frames already handed to the callback */
    int closing;
    xlon_callback callback;
    pthread_t thread;
    int has_thread;
    int readers; /* SNI reads waiting on the port */
} port_t;

static port_t ports[PORTS];
static int next_handle = 9; /* XLon: handles above 8 are valid */
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static pthread_cond_t changed = PTHREAD_COND_INITIALIZER;

static port_t *find(int handle)
{
    for (int i = 0; handle > 0 && i < PORTS; i++)
        if (ports[i].handle == handle)
            return &ports[i];
    return NULL;
}

static int open_port(int sni_index)
{
    int handle = -1;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < PORTS; i++)
    {
        if (ports[i].handle == 0)
        {
            memset(&ports[i], 0, sizeof(port_t));
            ports[i].handle = handle = next_handle++;
            ports[i].sni_index = sni_index;
            break;
        }
    }
    pthread_mutex_unlock(&lock);
    return handle;
}

/* Marks the port closing, wakes its readers and its callback thread and waits for them; a
   callback still running reads with its handle until it returns. */
static int close_port(int handle)
{
    pthread_mutex_lock(&lock);
    port_t *port = find(handle);
    if (port == NULL || port->closing)
    {
        pthread_mutex_unlock(&lock);
        return LDV_NOT_OPEN;
    }
    port->closing = 1;
    pthread_cond_broadcast(&changed);
    int join = port->has_thread && !pthread_equal(port->thread, pthread_self());
    pthread_t thread = port->thread;
    pthread_mutex_unlock(&lock);

    if (join)
        pthread_join(thread, NULL);
    else if (port->has_thread)
        pthread_detach(thread);

    pthread_mutex_lock(&lock);
    while (port->readers > 0)
        pthread_cond_wait(&changed, &lock);
    port->handle = 0;
    pthread_mutex_unlock(&lock);
    return LDV_SUCCESS;
}

/* The device answers: the written frame comes back as a received external RCI frame. */
static int write_frame(int handle, const unsigned char *message, int length)
{
    pthread_mutex_lock(&lock);
    port_t *port = find(handle);
    if (port == NULL)
    {
        pthread_mutex_unlock(&lock);
        return LDV_NOT_OPEN;
    }
    if (port->count < FRAMES && length > 16 && length <= FRAME_LEN)
    {
        unsigned char *frame = port->frames[(port->first + port->count) % FRAMES];
        memcpy(frame, message, length);
        frame[0] = 0x18;
        frame[6] = message[9]; /* subnet */
        frame[7] = message[6]; /* domain bit and node */
        frame[16] = 0x3E;
        port->lengths[(port->first + port->count) % FRAMES] = length;
        port->count++;
        pthread_cond_broadcast(&changed);
    }
    pthread_mutex_unlock(&lock);
    return LDV_SUCCESS;
}

/* Takes the oldest frame into buffer; returns its length, 0 when none is there. */
static int take_frame(port_t *port, unsigned char *buffer, int size)
{
    if (port->count == 0)
        return 0;
    int length = port->lengths[port->first];
    if (length > size)
        length = size;
    memcpy(buffer, port->frames[port->first], length);
    port->first = (port->first + 1) % FRAMES;
    port->count--;
    if (port->announced > 0)
        port->announced--;
    return length;
}

/* XLon: one thread per registered handle calls the callback once for each frame that arrives. */
static void *callback_thread(void *argument)
{
    port_t *port = argument;
    pthread_mutex_lock(&lock);
    while (!port->closing)
    {
        if (port->announced < port->count)
        {
            port->announced++;
            int handle = port->handle;
            xlon_callback callback = port->callback;
            pthread_mutex_unlock(&lock);
            callback(handle);
            pthread_mutex_lock(&lock);
        }
        else
        {
            pthread_cond_wait(&changed, &lock);
        }
    }
    pthread_mutex_unlock(&lock);
    return NULL;
}

/* ---- xldv32.dll ---- */

char *ldv_get_version(void)
{
    return strdup("LonDevice stand-in 1.0 (XLon)");
}

int ldv_open(const char *device_name)
{
    if (device_name == NULL || *device_name == 0)
        return LDV_NOT_FOUND;
    int handle = open_port(-1);
    return handle == -1 ? LDV_NOT_FOUND : handle;
}

int ldv_close(int handle)
{
    return close_port(handle);
}

int ldv_read(int handle, unsigned char *message, int length)
{
    pthread_mutex_lock(&lock);
    port_t *port = find(handle);
    int result = port == NULL ? LDV_NOT_OPEN : take_frame(port, message, length) > 0 ? LDV_SUCCESS : LDV_NO_MSG_AVAIL;
    pthread_mutex_unlock(&lock);
    return result;
}

int ldv_write(int handle, const unsigned char *message, int length)
{
    return write_frame(handle, message, length);
}

int ldv_register(int handle, xlon_callback callback)
{
    pthread_mutex_lock(&lock);
    port_t *port = find(handle);
    if (port == NULL)
    {
        pthread_mutex_unlock(&lock);
        return LDV_NOT_OPEN;
    }
    port->callback = callback;
    if (!port->has_thread)
        port->has_thread = pthread_create(&port->thread, NULL, callback_thread, port) == 0;
    pthread_mutex_unlock(&lock);
    return LDV_SUCCESS;
}

/* ---- BravorioLonDongle.dll ---- */

char *SNI_GetVersion(void)
{
    return strdup("LonDevice stand-in 1.0 (SNI)");
}

int SNI_GetNumberOfInterfaces(void)
{
    return SNI_INTERFACES;
}

int SNI_Open(int index)
{
    if (index < 0 || index >= SNI_INTERFACES)
        return -1;
    pthread_mutex_lock(&lock);
    for (int i = 0; i < PORTS; i++)
    {
        if (ports[i].handle > 0 && ports[i].sni_index == index)
        {
            pthread_mutex_unlock(&lock);
            return -1; /* already open */
        }
    }
    pthread_mutex_unlock(&lock);
    return open_port(index);
}

int SNI_Close(int handle)
{
    return close_port(handle) == LDV_SUCCESS ? 0 : -1;
}

/* Waits for a frame; returns its length, or 0 once the handle is closed. */
int SNI_ReadBlocking(int handle, unsigned short channel, unsigned char *buffer)
{
    int length = 0;
    pthread_mutex_lock(&lock);
    port_t *port = find(handle);
    if (port != NULL)
    {
        port->readers++;
        while (!port->closing && (length = take_frame(port, buffer, FRAME_LEN)) == 0)
            pthread_cond_wait(&changed, &lock);
        port->readers--;
        pthread_cond_broadcast(&changed);
    }
    pthread_mutex_unlock(&lock);
    return length;
}

int SNI_ReadNonBlocking(int handle, unsigned short channel, unsigned char *buffer)
{
    pthread_mutex_lock(&lock);
    port_t *port = find(handle);
    int length = port == NULL ? 0 : take_frame(port, buffer, FRAME_LEN);
    pthread_mutex_unlock(&lock);
    return length;
}

int SNI_Write(int handle, unsigned short channel, const unsigned char *buffer, unsigned short length)
{
    return write_frame(handle, buffer, length) == LDV_SUCCESS ? length : -1;
}
