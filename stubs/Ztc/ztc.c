/* Stand-in for the native ztc.dll (the bridge from 057 Sydelio's STClient to Sametime's Java
 * client) and for kernel32's LoadLibrary, which STClient calls to preload it (mapped here by
 * Sydelio.dll.config). It answers as a machine with no Sametime server: no JVM is started,
 * init/start/stop succeed, every login is reported through the log-in-failed callback as a
 * network error, and chat and state changes are refused while not logged in. Subscriptions
 * are kept in a list, as the client would keep them before a login. */

#include <dlfcn.h>
#include <stdlib.h>
#include <string.h>

#define ST_NETWORK_ERROR ((int)0x80000019)
#define MAX_SUBSCRIPTIONS 1024

typedef void (*exception_cb)(const char *, int, const char *, int, const char *, int);
typedef void (*status_update_cb)(const char *, int, const char *, int, const char *, int, int, const char *, int, int);
typedef void (*subscription_cb)(const char *, int, const char *, int, const char *, int);
typedef void (*resolve_failed_cb)(const char *, int, int);
typedef void (*logged_in_cb)(const char *, int, const char *, int, int, const char *, int);
typedef void (*log_in_failed_cb)(int);
typedef void (*logged_out_cb)(void);

static log_in_failed_cb on_log_in_failed;
static subscription_cb on_subscription_added, on_subscription_removed;
static char jvm[1000];
static char *subscriptions[MAX_SUBSCRIPTIONS];
static int subscription_count;

/* kernel32 LoadLibrary: loads the library at a Windows path, "dir\ztc.dll" being "dir/libztc.so"
 * here. The caller only tests the handle against zero, so 1 stands for a loaded module. */
void *LoadLibrary(const char *path)
{
    char so[4096];
    const char *name;
    size_t dir;
    if (path == NULL || strlen(path) + 8 > sizeof so) return NULL;
    name = strrchr(path, '\\');
    if (strrchr(path, '/') > name) name = strrchr(path, '/');
    dir = name ? (size_t)(name - path) + 1 : 0;
    memcpy(so, path, dir);
    so[dir] = '\0';
    for (size_t i = 0; i < dir; i++) if (so[i] == '\\') so[i] = '/';
    strcat(so, "lib");
    strcat(so, name ? name + 1 : path);
    if (strlen(so) > 4 && strcasecmp(so + strlen(so) - 4, ".dll") == 0) so[strlen(so) - 4] = '\0';
    strcat(so, ".so");
    return dlopen(so, RTLD_NOW) ? (void *)1 : NULL;
}

int init(exception_cb exception, status_update_cb statusUpdate, subscription_cb subscriptionAdded,
         subscription_cb subscriptionRemoved, resolve_failed_cb resolveFailed, logged_in_cb loggedIn,
         log_in_failed_cb logInFailed, logged_out_cb loggedOut, const char *jvmPath,
         const char *dllFolder, const char *jvmPath2)
{
    (void)exception; (void)statusUpdate; (void)resolveFailed; (void)loggedIn; (void)loggedOut; (void)dllFolder;
    on_subscription_added = subscriptionAdded;
    on_subscription_removed = subscriptionRemoved;
    on_log_in_failed = logInFailed;
    strncpy(jvm, jvmPath && *jvmPath ? jvmPath : (jvmPath2 ? jvmPath2 : ""), sizeof jvm - 1);
    return 0;
}

int setPath(const char *dllPath) { (void)dllPath; return 0; }
int start(void) { return 0; }
int stop(void) { return 0; }
int logout(void) { return 0; }

int getLoadedJvm(char *path, int *pathLen)
{
    strncpy(path, jvm, *pathLen - 1);
    path[*pathLen - 1] = '\0';
    *pathLen = (int)strlen(path);
    return 0;
}

static int report_no_server(void)
{
    if (on_log_in_failed) on_log_in_failed(ST_NETWORK_ERROR);
    return 0;
}

int login(const char *host, const char *username, const char *password)
{
    (void)host; (void)username; (void)password;
    return report_no_server();
}

int loginAnon(const char *host, const char *username)
{
    (void)host; (void)username;
    return report_no_server();
}

static int find_subscription(const char *name)
{
    for (int i = 0; i < subscription_count; i++)
        if (strcmp(subscriptions[i], name) == 0) return i;
    return -1;
}

int addSubscription(const char *name)
{
    if (find_subscription(name) >= 0) return 0;
    if (subscription_count == MAX_SUBSCRIPTIONS) return -1;
    subscriptions[subscription_count++] = strdup(name);
    if (on_subscription_added) on_subscription_added(name, (int)strlen(name), name, (int)strlen(name), name, (int)strlen(name));
    return 0;
}

int removeSubscription(const char *name)
{
    int i = find_subscription(name);
    if (i < 0) return -1;
    free(subscriptions[i]);
    subscriptions[i] = subscriptions[--subscription_count];
    if (on_subscription_removed) on_subscription_removed(name, (int)strlen(name), name, (int)strlen(name), name, (int)strlen(name));
    return 0;
}

/* The caller reads the array and frees every string and the array itself. */
int getSubscriptions(char ***pSubscriptions)
{
    if (subscription_count == 0) return 0;
    *pSubscriptions = malloc(sizeof(char *) * subscription_count);
    for (int i = 0; i < subscription_count; i++) (*pSubscriptions)[i] = strdup(subscriptions[i]);
    return subscription_count;
}

int clearSubscriptions(void)
{
    while (subscription_count > 0) free(subscriptions[--subscription_count]);
    return 0;
}

int startChat(const char *name) { (void)name; return -1; }
int setState(int state, const char *msg) { (void)state; (void)msg; return -1; }
