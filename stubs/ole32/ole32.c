/*
 * Stand-in for Windows' COM runtime (ole32.dll) and the adapter driver behind
 * DORTAREL.X10InterfaceClass, for running the plug-in under Mono on Linux.
 *
 * Mono creates every COM class through CoCreateInstance in ole32.dll. The object made here
 * answers every QueryInterface with itself, counts its references, and serves one method of
 * IX10Interface, GetAdaptersPresent, which reports the number of adapters from the
 * environment variable CM15_ADAPTERS (default 1; 0 means none). Every other method returns
 * E_NOTIMPL.
 *
 * Mono also calls the constructor of a [ComImport] class as an internal call when a managed
 * class extends it (ActiveHomeScriptLib.ActiveHomeClass in stubs/ActiveHomeScriptLib): that
 * constructor is registered here as a no-op when the library is loaded.
 *
 * Built by the root Makefile into libole32.dll.so, which Mono finds for "ole32.dll" on
 * LD_LIBRARY_PATH.
 */
#include <stdint.h>
#include <stdlib.h>

typedef int32_t HRESULT;
#define S_OK 0
#define E_NOTIMPL ((HRESULT)0x80004001)

/* 3 IUnknown + 4 IDispatch slots, then IX10Interface's 24 methods in declaration order */
#define SLOT_GET_ADAPTERS_PRESENT 27
#define SLOT_COUNT 31

typedef struct Object {
	void **vtbl;
	int32_t refs;
} Object;

extern void mono_add_internal_call(const char *name, const void *method);

static HRESULT QueryInterface(Object *self, const void *iid, void **ppv)
{
	(void)iid;
	*ppv = self;
	__sync_add_and_fetch(&self->refs, 1);
	return S_OK;
}

static uint32_t AddRef(Object *self)
{
	return __sync_add_and_fetch(&self->refs, 1);
}

static uint32_t Release(Object *self)
{
	int32_t refs = __sync_sub_and_fetch(&self->refs, 1);
	if (refs == 0)
		free(self);
	return refs;
}

static HRESULT NotImplemented(void)
{
	return E_NOTIMPL;
}

/* int GetAdaptersPresent(int lAdapterType): the same count for every adapter type */
static HRESULT GetAdaptersPresent(Object *self, int32_t adapterType, int32_t *count)
{
	const char *adapters = getenv("CM15_ADAPTERS");
	(void)self;
	(void)adapterType;
	*count = adapters ? atoi(adapters) : 1;
	return S_OK;
}

static void *vtbl[SLOT_COUNT];

HRESULT CoCreateInstance(const void *clsid, void *outer, uint32_t context, const void *iid, void **ppv)
{
	Object *object = malloc(sizeof(Object));
	(void)clsid;
	(void)outer;
	(void)context;
	(void)iid;
	object->vtbl = vtbl;
	object->refs = 1;
	*ppv = object;
	return S_OK;
}

static void ComImportConstructor(void *self)
{
	(void)self;
}

__attribute__((constructor)) static void Load(void)
{
	int slot;
	for (slot = 0; slot < SLOT_COUNT; slot++)
		vtbl[slot] = (void *)NotImplemented;
	vtbl[0] = (void *)QueryInterface;
	vtbl[1] = (void *)AddRef;
	vtbl[2] = (void *)Release;
	vtbl[SLOT_GET_ADAPTERS_PRESENT] = (void *)GetAdaptersPresent;
	mono_add_internal_call("ActiveHomeScriptLib.ActiveHomeComObject::.ctor", (const void *)ComImportConstructor);
}
