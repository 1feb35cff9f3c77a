/* Stand-in for the engine's side of messages and notifications. The engine keeps one handler per
 * message type and calls it with a message's code and UTF-16 text; ReportErrorMessage is the way
 * in for whatever makes the engine report (the tests). A Notification holds the two callbacks
 * through which the engine delivers (ID, info) events and releases it. */
#include <stdint.h>
#include <stddef.h>

typedef void (*message_handler)(int code, const uint16_t *text, void *context);

static message_handler handlers[4];
static void *contexts[4];

void SetErrorMessageHandler(int type, message_handler handler, void *context)
{
    if (type >= 0 && type < 4) {
        handlers[type] = handler;
        contexts[type] = context;
    }
}

void ReportErrorMessage(int type, int code, const uint16_t *text)
{
    if (type >= 0 && type < 4 && handlers[type] != NULL)
        handlers[type](code, text, contexts[type]);
}

typedef struct {
    void (*notify)(uint32_t id, uint32_t info);
    void (*release)(void);
} notification;

void DeliverNotification(notification *n, uint32_t id, uint32_t info) { n->notify(id, info); }

void ReleaseNotification(notification *n) { n->release(); }
