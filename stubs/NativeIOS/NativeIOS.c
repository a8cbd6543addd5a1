/*
 * Stand-in for the game's native iOS plugins (the functions it imports with [DllImport("__Internal")]):
 * the StoreKit shop (ShopIOS), push notifications (PushNotificationsProvider), tracking (TrackingManager),
 * the alert view (BBAlertViewMgr), the proxy settings (iOSNetworkSettingsManager) and NativeTools.
 * Built into libNativeIOS.so when a C compiler exists; the UnityEngine stand-in loads it for "__Internal"
 * and hands it UnitySendMessage, through which the native side answers the game as on the device.
 * The store sells nothing for real: a purchase gives a transaction whose receipt the game server refuses.
 */
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>
#include <sys/statvfs.h>

typedef void (*SendMessageFn)(const char *gameObjectName, const char *methodName, const char *message);

static SendMessageFn s_unitySendMessage;
static char *s_shopObjectName;
static char *s_pushObjectName;
static char *s_applicationUsername;
static char *s_clipboard;
static int s_nextTransaction;
static long long s_loadTimeMs;

#define KEYSTORE_SIZE 64
static char *s_keys[KEYSTORE_SIZE];
static char *s_values[KEYSTORE_SIZE];

static long long NowMs(void)
{
    struct timespec now;
    clock_gettime(CLOCK_REALTIME, &now);
    return (long long)now.tv_sec * 1000 + now.tv_nsec / 1000000;
}

/* A string the runtime frees after marshalling it (strings returned to managed code). */
static char *Copy(const char *text)
{
    return text == NULL ? NULL : strdup(text);
}

static void Keep(char **field, const char *text)
{
    free(*field);
    *field = Copy(text);
}

/* Appends text to a JSON string, escaping quotes and backslashes. */
static void AppendJson(char *buffer, size_t size, const char *text)
{
    size_t length = strlen(buffer);
    for (; text != NULL && *text != '\0' && length + 2 < size; ++text)
    {
        if (*text == '"' || *text == '\\')
        {
            buffer[length++] = '\\';
        }
        buffer[length++] = *text;
    }
    buffer[length] = '\0';
}

static void Append(char *buffer, size_t size, const char *text)
{
    strncat(buffer, text, size - strlen(buffer) - 1);
}

static void SendShopMessage(const char *message)
{
    if (s_unitySendMessage != NULL && s_shopObjectName != NULL)
    {
        s_unitySendMessage(s_shopObjectName, "OnNativeShopMessage", message);
    }
}

/* Given by the UnityEngine stand-in when it loads this library. */
void UnityStandIn_SetSendMessage(SendMessageFn sendMessage)
{
    s_unitySendMessage = sendMessage;
    s_loadTimeMs = NowMs();
}

/* ---- ShopIOS (StoreKit) ---- */

void _SetGameObjectName(const char *gameObjectName)
{
    Keep(&s_shopObjectName, gameObjectName);
}

void _SetApplicationUsername(const char *applicationUsername)
{
    Keep(&s_applicationUsername, applicationUsername);
}

/* The store knows the products asked for, without a price in any region. */
void _RequestProductFromStore(int requestToken, const char **productIDs, int productCount)
{
    char message[8192];
    char token[32];
    snprintf(token, sizeof(token), "%d", requestToken);
    message[0] = '\0';
    Append(message, sizeof(message), "{\"RequestToken\":");
    Append(message, sizeof(message), token);
    Append(message, sizeof(message), ",\"Event\":\"ProductsReceived\",\"Products\":{\"_ProductList\":[");
    for (int i = 0; i < productCount; ++i)
    {
        Append(message, sizeof(message), i == 0 ? "{\"ProductId\":\"" : ",{\"ProductId\":\"");
        AppendJson(message, sizeof(message), productIDs[i]);
        Append(message, sizeof(message), "\",\"Value\":0,\"Region\":\"\"}");
    }
    Append(message, sizeof(message), "]}}");
    SendShopMessage(message);
}

/* The purchase gives a transaction whose receipt is no App Store receipt: the game server refuses it. */
void _BuyProduct(int requestToken, const char *productIDToBuy)
{
    char message[4096];
    char text[64];
    message[0] = '\0';
    snprintf(text, sizeof(text), "%d", requestToken);
    Append(message, sizeof(message), "{\"RequestToken\":");
    Append(message, sizeof(message), text);
    snprintf(text, sizeof(text), "standin-%d", ++s_nextTransaction);
    Append(message, sizeof(message), ",\"Event\":\"Purchased\",\"TransactionId\":\"");
    Append(message, sizeof(message), text);
    Append(message, sizeof(message), "\",\"ProductId\":\"");
    AppendJson(message, sizeof(message), productIDToBuy);
    Append(message, sizeof(message), "\",\"Receipt\":\"not an App Store receipt: ");
    Append(message, sizeof(message), text);
    Append(message, sizeof(message), " for ");
    AppendJson(message, sizeof(message), s_applicationUsername);
    Append(message, sizeof(message), "\",\"CurrencyCode\":\"\",\"Cost\":\"0\",\"FormattedPrice\":\"\"}");
    SendShopMessage(message);
}

void _RemoveTransactionFromQueue(const char *transactionId)
{
    (void)transactionId;
}

/* ---- PushNotificationsProvider: no device, so no push token and no local notification ---- */

void _SetPushObjectName(const char *gameObjectName)
{
    Keep(&s_pushObjectName, gameObjectName);
}

void _RegisterToPushNotifications(void)
{
}

void _DeregisterFromPushNotifications(void)
{
}

void *_GetPushToken(void)
{
    return NULL;
}

void _ScheduleLocalNotificationWithIntervalInSeconds(long long secondsInterval, const char *alertBody, const char *alertKey)
{
    (void)secondsInterval; (void)alertBody; (void)alertKey;
}

void _CancelLocalNotificationWithKey(const char *alertKey)
{
    (void)alertKey;
}

/* ---- TrackingManager: no store country, carrier or radio; the app launched and became active when loaded ---- */

char *_GetStoreCountry(void) { return Copy(""); }
char *_GetDataCarrierName(void) { return Copy(""); }
char *_GetRadioAccessTechnology(void) { return Copy(""); }
long long _GetFinishLaunchingTimeInMs(void) { return s_loadTimeMs; }
long long _GetDidBecomeActiveTimeInMs(void) { return s_loadTimeMs; }
long long _GetWillResignActiveTimeInMs(void) { return 0; }
long long _GetDidEnterBackgroundTimeInMs(void) { return 0; }
long long _GetWillEnterForegroundTimeInMs(void) { return 0; }
long long _GetWillTerminateTimeInMs(void) { return 0; }
char *_GetBundleVersion(void) { return Copy(""); }

/* ---- BBAlertViewMgr ---- */

void _ShowAlertView(const char *title, const char *message, int showAlert)
{
    if (showAlert)
    {
        printf("[alert] %s: %s\n", title == NULL ? "" : title, message == NULL ? "" : message);
        fflush(stdout);
    }
}

/* ---- iOSNetworkSettingsManager: no proxy ---- */

char *_GetProxyHost(void) { return NULL; }
int _GetProxyPort(void) { return 0; }

/* ---- NativeTools ---- */

/* The language of the machine's locale (LANG "fr_FR.UTF-8" gives "fr"), else English. */
char *_getPreferredLanguage(void)
{
    char language[16];
    const char *lang = getenv("LANG");
    size_t length = 0;
    for (; lang != NULL && lang[length] >= 'a' && lang[length] <= 'z' && length + 1 < sizeof(language); ++length)
    {
        language[length] = lang[length];
    }
    language[length] = '\0';
    return Copy(length == 0 ? "en" : language);
}

char *_getLocaKey(void)
{
    return _getPreferredLanguage();
}

void _CopyToClipboard(const char *strToCopy)
{
    Keep(&s_clipboard, strToCopy);
}

static int FindKey(const char *key)
{
    for (int i = 0; i < KEYSTORE_SIZE; ++i)
    {
        if (s_keys[i] != NULL && strcmp(s_keys[i], key) == 0)
        {
            return i;
        }
    }
    return -1;
}

int _SetStringInKeyStore(const char *key, const char *value)
{
    int index = FindKey(key);
    for (int i = 0; index < 0 && i < KEYSTORE_SIZE; ++i)
    {
        if (s_keys[i] == NULL)
        {
            index = i;
            Keep(&s_keys[i], key);
        }
    }
    if (index < 0)
    {
        return 0;
    }
    Keep(&s_values[index], value);
    return 1;
}

char *_GetStringFromKeyStore(const char *key)
{
    int index = FindKey(key);
    return index < 0 ? NULL : Copy(s_values[index]);
}

int _DeleteStringFromKeyStore(const char *key)
{
    int index = FindKey(key);
    if (index < 0)
    {
        return 0;
    }
    Keep(&s_keys[index], NULL);
    Keep(&s_values[index], NULL);
    return 1;
}

unsigned long long _getFreeDiskspace(void)
{
    struct statvfs disk;
    return statvfs(".", &disk) == 0 ? (unsigned long long)disk.f_bavail * disk.f_frsize : 0;
}

void _InitGimpliTracking(void)
{
}
