/* Stand-in for Windows' iphlpapi.dll: GetAdaptersInfo, as AdaptorsInfo imports it, built as
 * libiphlpapi.so. It fills Windows' 32-bit IP_ADAPTER_INFO records (640 bytes each, one after
 * another) from this machine's network interfaces that are up, loopback left out as Windows
 * does, with Windows' buffer-size protocol (ERROR_BUFFER_OVERFLOW and the size needed).
 * A 32-bit Next cannot hold a 64-bit address: it holds a non-zero value (the low half of the next
 * record's address) for every record but the last. Only the first IPv4 address is listed. */
#include <arpa/inet.h>
#include <ifaddrs.h>
#include <net/if.h>
#include <net/if_arp.h>
#include <netinet/in.h>
#include <netpacket/packet.h>
#include <stdint.h>
#include <string.h>

#define ERROR_BUFFER_OVERFLOW 111
#define ERROR_NO_DATA 232
#define RECORD 640
#define MAX 64

/* offsets in IP_ADAPTER_INFO (32-bit) */
#define NEXT 0
#define ADAPTER_NAME 8
#define DESCRIPTION 268
#define ADDRESS_LENGTH 400
#define ADDRESS 404
#define INDEX 412
#define TYPE 416
#define IP_ADDRESS 432
#define IP_MASK 448

static void put32(uint8_t *p, uint32_t v)
{
	memcpy(p, &v, 4);
}

int32_t GetAdaptersInfo(uint8_t *pAdapterInfo, uint32_t *pOutBufLen)
{
	struct ifaddrs *all, *a;
	struct ifaddrs *links[MAX];
	int n = 0;
	if (getifaddrs(&all))
		return ERROR_NO_DATA;
	for (a = all; a && n < MAX; a = a->ifa_next)
		if (a->ifa_addr && a->ifa_addr->sa_family == AF_PACKET && (a->ifa_flags & IFF_UP) && !(a->ifa_flags & IFF_LOOPBACK))
			links[n++] = a;
	uint32_t needed = n * RECORD;
	int32_t r = 0;
	if (!n)
		r = ERROR_NO_DATA;
	else if (!pAdapterInfo || *pOutBufLen < needed) {
		*pOutBufLen = needed;
		r = ERROR_BUFFER_OVERFLOW;
	} else {
		memset(pAdapterInfo, 0, needed);
		for (int i = 0; i < n; i++) {
			uint8_t *rec = pAdapterInfo + i * RECORD;
			struct sockaddr_ll *ll = (struct sockaddr_ll *)links[i]->ifa_addr;
			if (i + 1 < n)
				put32(rec + NEXT, (uint32_t)(uintptr_t)(rec + RECORD) ? (uint32_t)(uintptr_t)(rec + RECORD) : 1);
			strncpy((char *)rec + ADAPTER_NAME, links[i]->ifa_name, 259);
			strncpy((char *)rec + DESCRIPTION, links[i]->ifa_name, 131);
			rec[ADDRESS_LENGTH] = ll->sll_halen > 8 ? 8 : ll->sll_halen;
			memcpy(rec + ADDRESS, ll->sll_addr, rec[ADDRESS_LENGTH]);
			put32(rec + INDEX, ll->sll_ifindex);
			put32(rec + TYPE, ll->sll_hatype == ARPHRD_ETHER ? 6 : 1);
			strcpy((char *)rec + IP_ADDRESS, "0.0.0.0");
			strcpy((char *)rec + IP_MASK, "0.0.0.0");
			for (a = all; a; a = a->ifa_next)
				if (a->ifa_addr && a->ifa_addr->sa_family == AF_INET && !strcmp(a->ifa_name, links[i]->ifa_name)) {
					inet_ntop(AF_INET, &((struct sockaddr_in *)a->ifa_addr)->sin_addr, (char *)rec + IP_ADDRESS, 16);
					inet_ntop(AF_INET, &((struct sockaddr_in *)a->ifa_netmask)->sin_addr, (char *)rec + IP_MASK, 16);
					break;
				}
		}
	}
	freeifaddrs(all);
	return r;
}
