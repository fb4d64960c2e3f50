/* Stand-in for Windows CE's coredll.dll: the registry functions that OpenNETCF's Registry
 * (OpenNETCF/Registry/Registry.cs) calls, built as libcoredll.so.
 * It keeps a tree of keys and typed values under the four root handles and saves it to a text
 * file after every change, so that settings survive a restart: the file named by the environment
 * variable APRO4WM_REGISTRY, by default registry.txt beside this library (the build puts it
 * beside the executable). Names arrive as UTF-8 (Mono's marshalling of string); enumerated
 * names are written back as UTF-16 (the char[] buffers of RegEnumKeyEx/RegEnumValue).
 * Return codes as the library relies on: 0, 87 for a missing value, 259 for no more items. */
#define _GNU_SOURCE
#include <dlfcn.h>
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <strings.h>

#define ERROR_FILE_NOT_FOUND 2
#define ERROR_ACCESS_DENIED 5
#define ERROR_INVALID_HANDLE 6
#define ERROR_INVALID_PARAMETER 87
#define ERROR_MORE_DATA 234
#define ERROR_NO_MORE_ITEMS 259
#define ROOT 0x80000000u

typedef struct value {
	char *name;
	int32_t type;
	uint8_t *data;
	int32_t size;
	struct value *next;
} value;

typedef struct key {
	char *name;
	struct key *parent, *children, *next;
	value *values;
} key;

static key roots[4];
static key **handles;
static uint32_t nhandles;
static char *loaded;
static pthread_mutex_t lock = PTHREAD_MUTEX_INITIALIZER;

static void load(void);

static const char *file_path(void)
{
	static char beside[4096];
	const char *p = getenv("APRO4WM_REGISTRY");
	if (p && *p)
		return p;
	Dl_info info;
	dladdr((void *)file_path, &info);
	snprintf(beside, sizeof beside, "%s", info.dli_fname);
	char *slash = strrchr(beside, '/');
	strcpy(slash ? slash + 1 : beside, "registry.txt");
	return beside;
}

static key *key_of(uint32_t h)
{
	load();
	if (h >= ROOT && h < ROOT + 4)
		return &roots[h - ROOT];
	if (h >= 1 && h <= nhandles)
		return handles[h - 1];
	return NULL;
}

static uint32_t new_handle(key *k)
{
	uint32_t i;
	for (i = 0; i < nhandles && handles[i]; i++)
		;
	if (i == nhandles)
		handles = realloc(handles, ++nhandles * sizeof *handles);
	handles[i] = k;
	return i + 1;
}

/* Finds (or, with create, makes) the key at a backslash-separated path below k. */
static key *find(key *k, const char *path, int create, int *created)
{
	char *copy = strdup(path ? path : ""), *save = NULL;
	for (char *part = strtok_r(copy, "\\", &save); k && part; part = strtok_r(NULL, "\\", &save)) {
		key *c, **tail = &k->children;
		for (c = k->children; c && strcasecmp(c->name, part); c = c->next)
			tail = &c->next;
		if (!c && create) {
			c = calloc(1, sizeof *c);
			c->name = strdup(part);
			c->parent = k;
			*tail = c;
			*created = 1;
		}
		k = c;
	}
	free(copy);
	return k;
}

static value **find_value(key *k, const char *name)
{
	value **v;
	for (v = &k->values; *v && strcasecmp((*v)->name, name ? name : ""); v = &(*v)->next)
		;
	return v;
}

static void set_value(key *k, const char *name, int32_t type, const uint8_t *data, int32_t size)
{
	value **v = find_value(k, name);
	if (!*v) {
		*v = calloc(1, sizeof **v);
		(*v)->name = strdup(name ? name : "");
	}
	free((*v)->data);
	(*v)->type = type;
	(*v)->size = size;
	(*v)->data = malloc(size ? size : 1);
	memcpy((*v)->data, data, size);
}

static void free_values(value *v)
{
	while (v) {
		value *n = v->next;
		free(v->name);
		free(v->data);
		free(v);
		v = n;
	}
}

/* Frees a key's subtree; open handles on any key in it become invalid. */
static void free_key(key *k)
{
	while (k->children) {
		key *c = k->children;
		k->children = c->next;
		free_key(c);
		free(c->name);
		free(c);
	}
	free_values(k->values);
	k->values = NULL;
	for (uint32_t i = 0; i < nhandles; i++)
		if (handles[i] == k)
			handles[i] = NULL;
}

static void write_path(FILE *f, key *k)
{
	if (k->parent && k->parent->parent) {
		write_path(f, k->parent);
		fputc('\\', f);
	}
	if (k->parent)
		fputs(k->name, f);
}

/* One line per key: "key <root> <path>", followed by its values: "value <type> <hex data or -> <name>". */
static void write_key(FILE *f, key *k, uint32_t root)
{
	fprintf(f, "key %08x ", root);
	write_path(f, k);
	fputc('\n', f);
	for (value *v = k->values; v; v = v->next) {
		fprintf(f, "value %d ", v->type);
		for (int32_t i = 0; i < v->size; i++)
			fprintf(f, "%02x", v->data[i]);
		fprintf(f, "%s %s\n", v->size ? "" : "-", v->name);
	}
	for (key *c = k->children; c; c = c->next)
		write_key(f, c, root);
}

static void save(void)
{
	char tmp[4200];
	snprintf(tmp, sizeof tmp, "%s.tmp", loaded);
	FILE *f = fopen(tmp, "w");
	if (!f)
		return;
	for (uint32_t r = 0; r < 4; r++)
		write_key(f, &roots[r], ROOT + r);
	fclose(f);
	rename(tmp, loaded);
}

/* Reads the file the setting names, whenever that is not the one already in memory. */
static void load(void)
{
	const char *path = file_path();
	if (loaded && !strcmp(loaded, path))
		return;
	for (int r = 0; r < 4; r++)
		free_key(&roots[r]);
	free(loaded);
	loaded = strdup(path);
	int created;
	for (int r = 0; r < 4; r++) /* as on the device, each root has its Software key */
		find(&roots[r], "Software", 1, &created);
	FILE *f = fopen(loaded, "r");
	if (!f)
		return;
	static char line[1 << 20];
	key *k = NULL;
	while (fgets(line, sizeof line, f)) {
		line[strcspn(line, "\n")] = 0;
		unsigned root;
		int type, n = 0;
		if (sscanf(line, "key %x %n", &root, &n) == 1 && n && root >= ROOT && root < ROOT + 4)
			k = find(&roots[root - ROOT], line + n, 1, &created);
		else if (k && sscanf(line, "value %d %*s%n", &type, &n) == 1 && n) {
			char *hex = strchr(line + 6, ' ') + 1;
			int32_t size = *hex == '-' ? 0 : (int32_t)(strchr(hex, ' ') - hex) / 2;
			uint8_t *data = malloc(size + 1);
			for (int32_t i = 0; i < size; i++)
				sscanf(hex + 2 * i, "%2hhx", &data[i]);
			set_value(k, line[n] ? line + n + 1 : "", type, data, size);
			free(data);
		}
	}
	fclose(f);
}

/* Writes s as UTF-16 into out (cap units, NUL included if it fits); returns the units s needs. */
static int32_t utf16(const char *s, uint16_t *out, int32_t cap)
{
	const unsigned char *p = (const unsigned char *)s;
	int32_t n = 0;
	while (*p) {
		uint32_t c = *p++;
		int more = c >= 0xF0 ? 3 : c >= 0xE0 ? 2 : c >= 0xC0 ? 1 : 0;
		c &= more ? 0x3F >> more : 0x7F;
		for (; more && (*p & 0xC0) == 0x80; more--)
			c = c << 6 | (*p++ & 0x3F);
		if (c >= 0x10000) {
			if (n + 1 < cap) {
				out[n] = 0xD800 | (c - 0x10000) >> 10;
				out[n + 1] = 0xDC00 | (c & 0x3FF);
			}
			n += 2;
		} else {
			if (n < cap)
				out[n] = c;
			n++;
		}
	}
	if (n < cap)
		out[n] = 0;
	return n;
}

static int32_t enum_name(const char *name, uint16_t *out, int32_t *len)
{
	int32_t n = utf16(name, out, *len);
	if (n >= *len)
		return ERROR_MORE_DATA;
	*len = n;
	return 0;
}

int32_t RegOpenKeyEx(uint32_t hKey, const char *lpSubKey, int32_t ulOptions, int32_t samDesired, uint32_t *phkResult)
{
	int created = 0;
	pthread_mutex_lock(&lock);
	key *k = key_of(hKey);
	int32_t r = !k ? ERROR_INVALID_HANDLE : !(k = find(k, lpSubKey, 0, &created)) ? ERROR_FILE_NOT_FOUND : 0;
	if (!r)
		*phkResult = new_handle(k);
	pthread_mutex_unlock(&lock);
	return r;
}

int32_t RegCreateKeyEx(uint32_t hKey, const char *lpSubKey, int32_t lpReserved, const char *lpClass, int32_t dwOptions,
	int32_t samDesired, void *lpSecurityAttributes, uint32_t *phkResult, int32_t *lpdwDisposition)
{
	int created = 0;
	pthread_mutex_lock(&lock);
	key *k = key_of(hKey);
	if (k) {
		k = find(k, lpSubKey, 1, &created);
		*phkResult = new_handle(k);
		if (lpdwDisposition)
			*lpdwDisposition = created ? 1 : 2;
		if (created)
			save();
	}
	pthread_mutex_unlock(&lock);
	return k ? 0 : ERROR_INVALID_HANDLE;
}

int32_t RegEnumKeyEx(uint32_t hKey, int32_t iIndex, uint16_t *sKeyName, int32_t *iKeyNameLen, int32_t iReservedZero,
	uint8_t *sClassName, int32_t iClassNameLenZero, int32_t iFiletimeZero)
{
	pthread_mutex_lock(&lock);
	key *k = key_of(hKey), *c = k ? k->children : NULL;
	for (int32_t i = 0; c && i < iIndex; i++)
		c = c->next;
	int32_t r = !k ? ERROR_INVALID_HANDLE : !c || iIndex < 0 ? ERROR_NO_MORE_ITEMS : enum_name(c->name, sKeyName, iKeyNameLen);
	pthread_mutex_unlock(&lock);
	return r;
}

int32_t RegEnumValue(uint32_t hKey, int32_t iIndex, uint16_t *sValueName, int32_t *iValueNameLen, int32_t iReservedZero,
	int32_t iTypeZero, uint8_t *byData, int32_t iDataLenZero)
{
	pthread_mutex_lock(&lock);
	key *k = key_of(hKey);
	value *v = k ? k->values : NULL;
	for (int32_t i = 0; v && i < iIndex; i++)
		v = v->next;
	int32_t r = !k ? ERROR_INVALID_HANDLE : !v || iIndex < 0 ? ERROR_NO_MORE_ITEMS : enum_name(v->name, sValueName, iValueNameLen);
	pthread_mutex_unlock(&lock);
	return r;
}

int32_t RegQueryInfoKey(uint32_t hKey, char *lpClass, int32_t *lpcbClass, int32_t reservedZero, int32_t *cSubkey,
	int32_t *iMaxSubkeyLen, int32_t *lpcbMaxSubkeyClassLen, int32_t *cValueNames, int32_t *iMaxValueNameLen,
	int32_t *iMaxValueLen, int32_t securityDescriptorZero, int32_t lastWriteTimeZero)
{
	int32_t subkeys = 0, maxSubkey = 0, values = 0, maxName = 0, maxData = 0, n;
	pthread_mutex_lock(&lock);
	key *k = key_of(hKey);
	if (k) {
		for (key *c = k->children; c; c = c->next, subkeys++)
			if ((n = utf16(c->name, NULL, 0)) > maxSubkey)
				maxSubkey = n;
		for (value *v = k->values; v; v = v->next, values++) {
			if ((n = utf16(v->name, NULL, 0)) > maxName)
				maxName = n;
			if (v->size > maxData)
				maxData = v->size;
		}
		if (lpcbClass)
			*lpcbClass = 0;
		if (cSubkey)
			*cSubkey = subkeys;
		if (iMaxSubkeyLen)
			*iMaxSubkeyLen = maxSubkey;
		if (lpcbMaxSubkeyClassLen)
			*lpcbMaxSubkeyClassLen = 0;
		if (cValueNames)
			*cValueNames = values;
		if (iMaxValueNameLen)
			*iMaxValueNameLen = maxName;
		if (iMaxValueLen)
			*iMaxValueLen = maxData;
	}
	pthread_mutex_unlock(&lock);
	return k ? 0 : ERROR_INVALID_HANDLE;
}

int32_t RegQueryValueEx(uint32_t hKey, const char *lpValueName, int32_t lpReserved, int32_t *lpType, uint8_t *lpData, int32_t *lpcbData)
{
	int32_t r = 0;
	pthread_mutex_lock(&lock);
	key *k = key_of(hKey);
	value *v = k ? *find_value(k, lpValueName) : NULL;
	if (!k)
		r = ERROR_INVALID_HANDLE;
	else if (!v)
		r = ERROR_INVALID_PARAMETER;
	else {
		if (lpType)
			*lpType = v->type;
		if (lpData && lpcbData && *lpcbData < v->size)
			r = ERROR_MORE_DATA;
		else if (lpData)
			memcpy(lpData, v->data, v->size);
		if (lpcbData)
			*lpcbData = v->size;
	}
	pthread_mutex_unlock(&lock);
	return r;
}

int32_t RegSetValueExW(uint32_t hKey, const char *lpValueName, int32_t lpReserved, int32_t lpType, const uint8_t *lpData, int32_t lpcbData)
{
	pthread_mutex_lock(&lock);
	key *k = key_of(hKey);
	if (k) {
		set_value(k, lpValueName, lpType, lpData, lpcbData);
		save();
	}
	pthread_mutex_unlock(&lock);
	return k ? 0 : ERROR_INVALID_HANDLE;
}

int32_t RegCloseKey(uint32_t hKey)
{
	pthread_mutex_lock(&lock);
	int32_t r = key_of(hKey) ? 0 : ERROR_INVALID_HANDLE;
	if (!r && hKey < ROOT)
		handles[hKey - 1] = NULL;
	pthread_mutex_unlock(&lock);
	return r;
}

/* As on Windows CE, deletes the key with all its sub-keys. */
int32_t RegDeleteKey(uint32_t hKey, const char *keyName)
{
	int created = 0;
	int32_t r = 0;
	pthread_mutex_lock(&lock);
	key *k = key_of(hKey), *d = k ? find(k, keyName, 0, &created) : NULL;
	if (!k)
		r = ERROR_INVALID_HANDLE;
	else if (!d)
		r = ERROR_FILE_NOT_FOUND;
	else if (!d->parent)
		r = ERROR_ACCESS_DENIED;
	else {
		key **p;
		for (p = &d->parent->children; *p != d; p = &(*p)->next)
			;
		*p = d->next;
		free_key(d);
		free(d->name);
		free(d);
		save();
	}
	pthread_mutex_unlock(&lock);
	return r;
}

int32_t RegDeleteValue(uint32_t hKey, const char *valueName)
{
	int32_t r = 0;
	pthread_mutex_lock(&lock);
	key *k = key_of(hKey);
	value **v = k ? find_value(k, valueName) : NULL;
	if (!k)
		r = ERROR_INVALID_HANDLE;
	else if (!*v)
		r = ERROR_INVALID_PARAMETER;
	else {
		value *gone = *v;
		*v = gone->next;
		gone->next = NULL;
		free_values(gone);
		save();
	}
	pthread_mutex_unlock(&lock);
	return r;
}

