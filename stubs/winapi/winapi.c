/*
 * Stand-in for Windows' kernel32.dll and pdh.dll on Linux. It holds only the three functions that
 * BelsaTra.BaseServices calls: QueryPerformanceFrequency and QueryPerformanceCounter on the
 * monotonic clock, and PdhLookupPerfNameByIndex, which answers from the English Perflib table
 * ("Counter" under HKLM\SOFTWARE\Microsoft\Windows NT\CurrentVersion\Perflib\009) as Mono's
 * registry holds it. BelsaTra.BaseServices.dll.config maps both DLL names to this library.
 */
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

#define ERROR_SUCCESS 0u
#define PDH_INVALID_ARGUMENT 0xC0000BBDu
#define PDH_INSUFFICIENT_BUFFER 0xC0000BC2u

#define PERFLIB_KEY "/LocalMachine/software/microsoft/windows nt/currentversion/perflib/009/values.xml"

int32_t QueryPerformanceFrequency(int64_t *frequency)
{
	*frequency = 1000000000;
	return 1;
}

int32_t QueryPerformanceCounter(int64_t *count)
{
	struct timespec now;
	clock_gettime(CLOCK_MONOTONIC, &now);
	*count = (int64_t)now.tv_sec * 1000000000 + now.tv_nsec;
	return 1;
}

/* Mono keeps HKLM under $MONO_REGISTRY_PATH, else under /etc/mono/registry. */
static char *read_perflib_values(void)
{
	const char *store = getenv("MONO_REGISTRY_PATH");
	char path[4096];
	snprintf(path, sizeof path, "%s%s", store ? store : "/etc/mono/registry", PERFLIB_KEY);
	FILE *file = fopen(path, "rb");
	if (!file)
		return NULL;
	fseek(file, 0, SEEK_END);
	long size = ftell(file);
	fseek(file, 0, SEEK_SET);
	char *text = malloc(size + 1);
	size_t got = fread(text, 1, size, file);
	text[got] = '\0';
	fclose(file);
	return text;
}

/* Turns the XML text of one <string> element into UTF-16; returns the count of code units. */
static uint32_t xml_text_to_utf16(const char *text, const char *end, uint16_t *out)
{
	static const struct { const char *entity; char c; } entities[] = {
		{ "&amp;", '&' }, { "&lt;", '<' }, { "&gt;", '>' }, { "&quot;", '"' }, { "&apos;", '\'' }
	};
	uint32_t n = 0;
	while (text < end) {
		uint32_t c = (unsigned char)*text;
		int len = 1;
		if (c == '&') {
			for (size_t i = 0; i < sizeof entities / sizeof entities[0]; ++i) {
				size_t elen = strlen(entities[i].entity);
				if (strncmp(text, entities[i].entity, elen) == 0) {
					c = (unsigned char)entities[i].c;
					len = (int)elen;
					break;
				}
			}
		} else if (c >= 0xF0) {
			c = ((c & 0x07) << 18) | ((text[1] & 0x3F) << 12) | ((text[2] & 0x3F) << 6) | (text[3] & 0x3F);
			len = 4;
		} else if (c >= 0xE0) {
			c = ((c & 0x0F) << 12) | ((text[1] & 0x3F) << 6) | (text[2] & 0x3F);
			len = 3;
		} else if (c >= 0xC0) {
			c = ((c & 0x1F) << 6) | (text[1] & 0x3F);
			len = 2;
		}
		if (c >= 0x10000) {
			c -= 0x10000;
			out[n++] = (uint16_t)(0xD800 | (c >> 10));
			out[n++] = (uint16_t)(0xDC00 | (c & 0x3FF));
		} else {
			out[n++] = (uint16_t)c;
		}
		text += len;
	}
	return n;
}

/* The "Counter" value lists an index and its name in turn. */
uint32_t PdhLookupPerfNameByIndex(const uint16_t *machineName, uint32_t nameIndex,
	uint16_t *nameBuffer, uint32_t *nameBufferSize)
{
	(void)machineName;
	char *values = read_perflib_values();
	if (!values)
		return PDH_INVALID_ARGUMENT;

	uint32_t result = PDH_INVALID_ARGUMENT;
	char *pos = strstr(values, "<value name=\"Counter\"");
	char *valueEnd = pos ? strstr(pos, "</value>") : NULL;
	while (pos && valueEnd) {
		char *id = strstr(pos, "<string>");
		if (!id || id > valueEnd)
			break;
		id += strlen("<string>");
		char *name = strstr(id, "<string>");
		if (!name || name > valueEnd)
			break;
		name += strlen("<string>");
		char *nameEnd = strstr(name, "</string>");
		pos = nameEnd;
		if (strtoul(id, NULL, 10) != nameIndex)
			continue;

		uint16_t *wide = malloc(sizeof(uint16_t) * 2 * (nameEnd - name + 1));
		uint32_t length = xml_text_to_utf16(name, nameEnd, wide);
		if (*nameBufferSize < length + 1) {
			result = PDH_INSUFFICIENT_BUFFER;
		} else {
			memcpy(nameBuffer, wide, sizeof(uint16_t) * length);
			nameBuffer[length] = 0;
			result = ERROR_SUCCESS;
		}
		*nameBufferSize = length + 1;
		free(wide);
		break;
	}
	free(values);
	return result;
}
