/* Stand-in for Windows' user32.dll (only SendMessage is called), built as libuser32.dll.so beside WPC.exe.
 * It hands the message to Mono's Windows Forms: Control.FromHandle(hwnd).Invoke runs the internal
 * XplatUI.SendMessage on the window's UI thread and waits for it, as Win32's SendMessage does
 * (Mono's own cross-thread XplatUI.SendMessage only queues it, and the marshalled lParam is freed
 * when the call returns). Mono's embedding API is looked up with dlsym in the running process. */
#include <dlfcn.h>
#include <stdint.h>

typedef void *Obj;
static Obj (*get_root_domain)(void);
static Obj (*domain_get)(void);
static Obj (*thread_attach)(Obj domain);
static Obj (*image_loaded)(const char *name);
static Obj (*get_corlib)(void);
static Obj (*class_from_name)(Obj image, const char *ns, const char *name);
static Obj (*method_from_name)(Obj klass, const char *name, int param_count);
static Obj (*runtime_invoke)(Obj method, Obj target, void **args, Obj *exc);
static Obj (*method_get_object)(Obj domain, Obj method, Obj klass);
static Obj (*class_get_type)(Obj klass);
static Obj (*type_get_object)(Obj domain, Obj type);
static Obj (*array_new)(Obj domain, Obj klass, uintptr_t n);
static char *(*array_addr_with_size)(Obj array, int size, uintptr_t idx);
static void (*wbarrier_set_arrayref)(Obj array, void *slot, Obj value);
static Obj (*value_box)(Obj domain, Obj klass, void *value);
static void *(*object_unbox)(Obj obj);

static Obj c_intptr, c_msg, c_object, c_xplatui, c_wndproc, m_send, m_from_handle, m_invoke, m_create;

#define SYM(var, name) if (!(*(void **)&var = dlsym(RTLD_DEFAULT, name))) return 0

static int init(void)
{
    SYM(image_loaded, "mono_image_loaded"); SYM(get_corlib, "mono_get_corlib");
    SYM(class_from_name, "mono_class_from_name"); SYM(method_from_name, "mono_class_get_method_from_name");
    SYM(runtime_invoke, "mono_runtime_invoke"); SYM(method_get_object, "mono_method_get_object");
    SYM(class_get_type, "mono_class_get_type"); SYM(type_get_object, "mono_type_get_object");
    SYM(array_new, "mono_array_new"); SYM(array_addr_with_size, "mono_array_addr_with_size");
    SYM(wbarrier_set_arrayref, "mono_gc_wbarrier_set_arrayref"); SYM(value_box, "mono_value_box");
    SYM(object_unbox, "mono_object_unbox");
    Obj swf = image_loaded("System.Windows.Forms"), corlib = get_corlib();
    if (!swf)
        return 0;
    c_xplatui = class_from_name(swf, "System.Windows.Forms", "XplatUI");
    Obj c_control = class_from_name(swf, "System.Windows.Forms", "Control");
    c_wndproc = class_from_name(swf, "System.Windows.Forms", "XplatUIDriver/WndProc");
    Obj c_delegate = class_from_name(corlib, "System", "Delegate");
    c_intptr = class_from_name(corlib, "System", "IntPtr");
    c_object = class_from_name(corlib, "System", "Object");
    c_msg = class_from_name(swf, "System.Windows.Forms", "Msg");
    if (!c_xplatui || !c_control || !c_wndproc || !c_msg)
        return 0;
    m_send = method_from_name(c_xplatui, "SendMessage", 4);
    m_from_handle = method_from_name(c_control, "FromHandle", 1);
    m_invoke = method_from_name(c_control, "Invoke", 2);
    m_create = method_from_name(c_delegate, "CreateDelegate", 2);
    return m_send && m_from_handle && m_invoke && m_create;
}

int SendMessage(void *hwnd, int msg, int wParam, void *lParam)
{
    static int ready = -1;
    if (ready < 0)
    {
        SYM(get_root_domain, "mono_get_root_domain"); SYM(thread_attach, "mono_thread_attach");
        SYM(domain_get, "mono_domain_get");
    }
    /* The caller's application domain (a test runner has its own); the root one for a foreign thread. */
    Obj domain = domain_get();
    if (!domain)
        thread_attach(domain = get_root_domain());
    if (ready < 0)
        ready = init();
    if (!ready)
        return 0;

    intptr_t h = (intptr_t)hwnd, w = wParam, l = (intptr_t)lParam;
    Obj exc = 0, ret;
    Obj control = runtime_invoke(m_from_handle, 0, (void *[]){ &h }, &exc);
    if (exc)
        return 0;
    if (!control)
        ret = runtime_invoke(m_send, 0, (void *[]){ &h, &msg, &w, &l }, &exc);
    else
    {
        Obj boxed[4] = { value_box(domain, c_intptr, &h), value_box(domain, c_msg, &msg),
                         value_box(domain, c_intptr, &w), value_box(domain, c_intptr, &l) };
        Obj list = array_new(domain, c_object, 4);
        for (int i = 0; i < 4; i++)
            wbarrier_set_arrayref(list, array_addr_with_size(list, sizeof(Obj), i), boxed[i]);
        /* Delegate.CreateDelegate(typeof(XplatUIDriver.WndProc), XplatUI.SendMessage) */
        void *args[2] = { type_get_object(domain, class_get_type(c_wndproc)), method_get_object(domain, m_send, c_xplatui) };
        Obj deleg = runtime_invoke(m_create, 0, args, &exc);
        if (exc || !deleg)
            return 0;
        ret = runtime_invoke(m_invoke, control, (void *[]){ deleg, list }, &exc);
    }
    if (exc || !ret)
        return 0;
    return (int)*(intptr_t *)object_unbox(ret);
}
