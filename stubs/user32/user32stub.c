/*
 * Stand-in for Windows user32/kernel32 under Mono: the native library that the dllmap in
 * UI.exe.config puts in place of user32.dll (all of it) and of four kernel32.dll entries
 * (_lopen, CloseHandle, GetPrivateProfileString, WritePrivateProfileString).
 *
 * Each export hands its call, unchanged, to a static method of the same name in User32Helper.dll
 * (namespace User32Helper, classes User32 and Kernel32) through Mono's embedding API; the helper
 * does the work in C#. User32Helper.dll must sit next to this library. The library is not linked
 * against libmono: the mono executable that loads it exports the embedding API.
 *
 * Handles and wParam are taken as 32-bit ints (window handles are X window ids, which fit), so the
 * int and the IntPtr overloads the code declares both work. Pointers (lParam, strings, buffers)
 * pass through as IntPtr; strings are what Mono marshals for ANSI (UTF-8).
 */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <limits.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <mono/metadata/appdomain.h>
#include <mono/metadata/assembly.h>
#include <mono/metadata/class.h>
#include <mono/metadata/object.h>

static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;
static int loaded_domain = -1;   /* id of the domain the helper was last loaded in */
static MonoImage *loaded_image;

/* Path of User32Helper.dll: the folder this library was loaded from. */
static void helper_path(char *path, size_t size)
{
    Dl_info info;
    char so[PATH_MAX];
    char *slash;

    path[0] = 0;
    if (!dladdr((void *)helper_path, &info) || !info.dli_fname)
        return;
    if (!realpath(info.dli_fname, so))
        strncpy(so, info.dli_fname, sizeof(so) - 1), so[sizeof(so) - 1] = 0;
    slash = strrchr(so, '/');
    if (slash)
        *slash = 0;
    else
        strcpy(so, ".");
    snprintf(path, size, "%s/User32Helper.dll", so);
}

/* Calls User32Helper.<cls>.<name>(args) in the caller's domain; returns its int result, or 0 when
   the helper cannot be reached or throws. */
static intptr_t call(const char *cls, const char *name, int argc, void **args)
{
    MonoDomain *domain = mono_domain_get();
    MonoImage *image;
    MonoClass *klass;
    MonoMethod *method;
    MonoObject *exc = NULL;
    MonoObject *result;

    pthread_mutex_lock(&lock);
    if (mono_domain_get_id(domain) != loaded_domain) {
        char path[PATH_MAX + 32];
        MonoAssembly *assembly;

        helper_path(path, sizeof(path));
        assembly = mono_domain_assembly_open(domain, path);
        if (!assembly) {
            pthread_mutex_unlock(&lock);
            fprintf(stderr, "user32stub: cannot load %s\n", path);
            return 0;
        }
        loaded_image = mono_assembly_get_image(assembly);
        loaded_domain = mono_domain_get_id(domain);
    }
    image = loaded_image;
    pthread_mutex_unlock(&lock);

    klass = mono_class_from_name(image, "User32Helper", cls);
    method = klass ? mono_class_get_method_from_name(klass, name, argc) : NULL;
    if (!method) {
        fprintf(stderr, "user32stub: no method User32Helper.%s.%s\n", cls, name);
        return 0;
    }
    result = mono_runtime_invoke(method, NULL, args, &exc);
    if (exc || !result)
        return 0;
    return *(int32_t *)mono_object_unbox(result);
}

/* ---- user32 ---- */

intptr_t SendMessage(int hWnd, int msg, int wParam, void *lParam)
{
    void *args[] = { &hWnd, &msg, &wParam, &lParam };
    return call("User32", "SendMessage", 4, args);
}

intptr_t FindWindow(const char *className, const char *windowName)
{
    void *args[] = { &className, &windowName };
    return call("User32", "FindWindow", 2, args);
}

intptr_t FindWindowEx(void *parent, void *child, const char *className, const char *windowName)
{
    void *args[] = { &parent, &child, &className, &windowName };
    return call("User32", "FindWindowEx", 4, args);
}

int ShowWindowAsync(int hWnd, int nCmdShow)
{
    void *args[] = { &hWnd, &nCmdShow };
    return (int)call("User32", "ShowWindowAsync", 2, args);
}

int SetWindowPos(int hWnd, int hWndInsertAfter, int x, int y, int cx, int cy, int flags)
{
    void *args[] = { &hWnd, &hWndInsertAfter, &x, &y, &cx, &cy, &flags };
    return (int)call("User32", "SetWindowPos", 7, args);
}

intptr_t GetForegroundWindow(void)
{
    return call("User32", "GetForegroundWindow", 0, NULL);
}

int ReleaseCapture(void)
{
    return (int)call("User32", "ReleaseCapture", 0, NULL);
}

int GetWindowThreadProcessId(int hWnd, int32_t *processId)
{
    void *args[] = { &hWnd, &processId };
    return (int)call("User32", "GetWindowThreadProcessId", 2, args);
}

/* ---- kernel32 ---- */

intptr_t _lopen(const char *pathName, int readWrite)
{
    void *args[] = { &pathName, &readWrite };
    return call("Kernel32", "_lopen", 2, args);
}

int CloseHandle(intptr_t handle)
{
    int h = (int)handle;
    void *args[] = { &h };
    return (int)call("Kernel32", "CloseHandle", 1, args);
}

/* The code declares both as returning long (64 bits). */
int64_t GetPrivateProfileString(const char *section, const char *key, const char *def,
                                char *returned, int size, const char *fileName)
{
    void *args[] = { &section, &key, &def, &returned, &size, &fileName };
    return call("Kernel32", "GetPrivateProfileString", 6, args);
}

int64_t WritePrivateProfileString(const char *section, const char *key, const char *value,
                                  const char *fileName)
{
    void *args[] = { &section, &key, &value, &fileName };
    return call("Kernel32", "WritePrivateProfileString", 4, args);
}
