/*
 * CTW004P.c - a stand-in for the Sierra Wireless AirCard and its CTW004P API.
 *
 * No card is attached here: this plain C library exports the CTW004P functions that
 * SierraPlugin calls, keeps one card's state in memory and answers from it. The card is
 * read at Open from the file named by the environment variable CTW004P_CARD (see
 * stubs/card.txt); no file means a card with no SIM and no network.
 * Structs are laid out as the C# structs marshal under Mono (bool: 4-byte int) and enum
 * numbers are those of the C# enums.
 */
#include <pthread.h>
#include <stdint.h>
#include <stdio.h>
#include <stdlib.h>
#include <string.h>
#include <time.h>

/* SWI_RCODE */
#define RC_OK 0
#define RC_NOT_SUP 1
#define RC_INVALID_PAR 4
#define RC_FAILED 5
#define RC_REQUEST_REJECTED 600
/* SWI_TYPE_ServiceStatus */
#define SERVICE_Normal 0
#define SERVICE_NoService 2
/* SWI_TYPE_AirCard */
#define AIRCARD_AC775 7
/* SWI_TYPE_Pin: the card keeps PIN1 only */
#define PIN_1 1
/* SWI_TYPE_PLMN_Mode: 0 automatic, 1 manual; SWI_TYPE_Network GSM; SMS address International, ISDN */
#define PLMNMODE_Manual 1
#define NETWORK_GSM 1
#define SMS_ADDRESS_International 1
#define SMS_ADDNUMBERING_ISDN 1

#define MAX_NETS 14
#define MAX_BANDS 5
#define MAX_ENTRIES 250
#define MAX_SMS 64

typedef struct {
	uint32_t sizeStruct;
	int32_t eServiceStatus, eServiceType, eRoaming, eModeSelection;
	uint8_t szCountry[5];
	uint8_t szNetwork[9];
	uint32_t nMCC, nMNC, nLAC, nCellID;
} NetworkStatus;

typedef struct {
	uint32_t sizeStruct;
	uint8_t szImei[32], szTac[14], szFac[6], szSnr[14], szCheckByte[4];
} Imei;

typedef struct {
	uint32_t sizeStruct;
	char szLabel[31], szUserName[34], szPassword[34], szAccessPoint[101];
	int32_t bDataCompression, bHeaderCompression, bAutoActivation, bAutomaticIP;
	int32_t eQos[11];
	uint32_t dwPrimaryDns, dwSecondaryDns, dwPDPAddress;
	int32_t bReadOnly, bPromptPassword, bAutoRunVPN;
} Profile;

typedef struct {
	uint32_t sizeStruct;
	int32_t eMode;
	char szName[32];
	char szAbvPLMN[14];
	uint32_t nMCC, nMNC;
	int32_t eNetwork;
	uint8_t bRegistered, bForbidden, bHome, bWeak, bGprsSupport, bMorePlmn;
} PlmnSelection;

typedef struct {
	uint32_t sizeStruct;
	uint32_t nFreeTotal[16];	/* ADN free, ADN total, then the other phonebooks */
} PhonebookSize;

typedef struct {
	uint32_t sizeStruct, nID;
	int32_t ePhoneBookType;
	char szEntryName[31];
	uint32_t nPhoneNumberLength;
	uint8_t byPhoneNumber[40];
	uint8_t bValid, bInternational, bReadFromStart, bMoreEntries;
	int32_t eResultCode;
} PhonebookEntry;

typedef struct {
	uint32_t sizeStruct;
	uint8_t bDesAddressPresent;
	int32_t eDesAddressType, eDesAddressNumberingPlan;
	uint32_t nDefDesAddressLength;
	uint8_t DefDesAddress[20];
	uint8_t bSCAddressPresent;
	int32_t eSCAddressType, eSCAddressNumberingPlan;
	uint32_t nSCAddressLength;
	uint8_t SCAddressNumber[20];
	uint8_t bDefProtocolIDPresent;
	int32_t eDefProtocolType, eDefProtocolID;
	uint8_t bDefDCSPresent;
	int32_t eDefDCSDataType, eDefDCSClass, eDefDCSCompression;
	uint8_t bValidityPeriodPresent, DefValidityPeriod;
	int32_t eSMSRoutingOption;
} SmsParam;

typedef struct {
	uint32_t sizeStruct, nOverallMsgBody;
	int32_t eSCAddress, eSCAddressNumberingPlan;
	uint32_t nSCAddressNumLength;
	uint8_t SCAddressNumber[20];
	int32_t eAddress, eAddressNumberingPlan;
	uint32_t nAddressNumLength;
	uint8_t SME[20];
	int32_t eProtocol, eProtocolID, eDataCodingScheme, eDataCodingClass, eDataCodingCompression;
	uint8_t ValidityPeriod[16];
} StoreHeader;

typedef struct {
	uint32_t sizeStruct;
	uint16_t nSMSId;
	StoreHeader sSMSHeader;
	uint8_t byMessage[1024];
	int32_t bStoreStatus;
} StoreSms;

typedef struct {
	uint32_t sizeStruct, nResultCode;
	int32_t recordStatus, eSCAddress, eSCAddressNumberingPlan;
	uint32_t nSCAddressNumLength;
	uint8_t SCAddressNumber[20];
	int32_t eAddress, eAddressNumberingPlan;
	uint32_t nAddressNumLength;
	uint8_t SME[20];
	int32_t eProtocol, eProtocolID, eDataCodingScheme, eDataCodingClass, eDataCodingCompression;
	uint8_t byWaiting[3];
	uint8_t bMoreMessage;
	uint8_t Timestamp[14];
} RetrieveHeader;

typedef struct {
	uint32_t sizeStruct, nSMSId;
	int32_t bUnreadSMS;
	RetrieveHeader sHeader;
	uint32_t reserved, nMsgLength;
	uint8_t byMessage[1024];
} RetrieveSms;

typedef struct {
	uint32_t sizeStruct, cntValidBands;
	int32_t eBandType;
	int32_t arrBand[MAX_BANDS];
	uint8_t bChangeSuccess;
} Bands;

typedef struct { unsigned mcc, mnc; char name[32]; int home, forbidden; } Net;
typedef struct { char name[31], number[41]; int international; } Entry;
typedef struct { unsigned id; char from[21], smsc[21], stamp[15], text[1024]; } Sms;

static struct {
	char imei[32], imsi[16], number[21], pin[9], smsc[21];
	int locked, radio_off, chosen, manual, connected;
	unsigned bars, sent, recd, validity, msgclass, next_id;
	Net nets[MAX_NETS];
	int nnets;
	int bands[MAX_BANDS], nbands, band;
	char apn[101];
	Entry entries[MAX_ENTRIES];
	int nentries;
	Sms inbox[MAX_SMS];
	int nsms;
} card;

static pthread_mutex_t inbox_lock = PTHREAD_MUTEX_INITIALIZER;

static void copy(char *dst, const char *src, size_t cap)
{
	snprintf(dst, cap, "%s", src);
}

/* The API carries phone numbers as one digit value per byte. */
static void to_digits(const char *s, uint8_t *d, uint32_t *len, size_t cap)
{
	size_t n = strlen(s) < cap ? strlen(s) : cap;
	for (size_t i = 0; i < n; i++) d[i] = (uint8_t)(s[i] - '0');
	*len = (uint32_t)n;
}

static void from_digits(const uint8_t *d, uint32_t len, char *s, size_t cap)
{
	size_t n = len < cap - 1 ? len : cap - 1;
	for (size_t i = 0; i < n; i++) s[i] = (char)('0' + d[i]);
	s[n] = 0;
}

/* The network the card is registered on, or -1. */
static int registered(void)
{
	if (card.radio_off || !card.imsi[0] || card.locked) return -1;
	if (card.chosen >= 0) return card.chosen;
	for (int i = 0; i < card.nnets; i++)
		if (card.nets[i].home) return i;
	return -1;
}

static void add_sms(const char *from, const char *smsc, const char *stamp, const char *text, size_t len)
{
	if (card.nsms == MAX_SMS) return;
	Sms *m = &card.inbox[card.nsms++];
	m->id = ++card.next_id;
	copy(m->from, from, sizeof m->from);
	copy(m->smsc, smsc, sizeof m->smsc);
	copy(m->stamp, stamp, sizeof m->stamp);
	if (len >= sizeof m->text) len = sizeof m->text - 1;
	memcpy(m->text, text, len);
	m->text[len] = 0;
}

static void read_card(const char *path)
{
	FILE *f = path ? fopen(path, "r") : NULL;
	char line[1200], word[16], text[1100];
	if (!f) return;
	while (fgets(line, sizeof line, f)) {
		line[strcspn(line, "\r\n")] = 0;
		if (line[0] == '#' || sscanf(line, "%15s", word) != 1) continue;
		char *rest = line + strspn(line, " \t") + strlen(word);
		rest += strspn(rest, " \t");
		if (!strcmp(word, "imei")) copy(card.imei, rest, sizeof card.imei);
		else if (!strcmp(word, "imsi")) copy(card.imsi, rest, sizeof card.imsi);
		else if (!strcmp(word, "number")) copy(card.number, rest, sizeof card.number);
		else if (!strcmp(word, "pin")) copy(card.pin, rest, sizeof card.pin);
		else if (!strcmp(word, "smsc")) copy(card.smsc, rest, sizeof card.smsc);
		else if (!strcmp(word, "locked")) card.locked = atoi(rest);
		else if (!strcmp(word, "bars")) card.bars = (unsigned)atoi(rest);
		else if (!strcmp(word, "network") && card.nnets < MAX_NETS) {
			Net *n = &card.nets[card.nnets];
			char kind[16] = "";
			if (sscanf(rest, "%u %u %31s %15s", &n->mcc, &n->mnc, n->name, kind) >= 3) {
				n->home = !strcmp(kind, "home");
				n->forbidden = !strcmp(kind, "forbidden");
				card.nnets++;
			}
		}
		else if (!strcmp(word, "bands")) {
			int used = 0;
			while (card.nbands < MAX_BANDS && sscanf(rest, "%d%n", &card.bands[card.nbands], &used) == 1) {
				card.nbands++;
				rest += used;
			}
			card.band = card.nbands ? card.bands[0] : 0;
		}
		else if (!strcmp(word, "sms")) {
			char from[21], stamp[15];
			int used = 0;
			if (sscanf(rest, "%20s %14s %n", from, stamp, &used) >= 2) {
				copy(text, rest + used, sizeof text);
				add_sms(from, card.smsc, stamp, text, strlen(text));
			}
		}
	}
	fclose(f);
}

int Open(void)
{
	memset(&card, 0, sizeof card);
	card.chosen = -1;
	card.validity = 167;
	card.msgclass = 1;
	read_card(getenv("CTW004P_CARD"));
	return RC_OK;
}

int Close(void)
{
	card.connected = 0;
	return RC_OK;
}

int GetModemDisable(int32_t *disabled)
{
	*disabled = card.radio_off;
	return RC_OK;
}

int SetModemDisable(int32_t disabled)
{
	card.radio_off = disabled != 0;
	if (card.radio_off) card.connected = 0;
	return RC_OK;
}

int GetSIMLockStatus(int32_t *status)
{
	*status = card.locked;
	return RC_OK;
}

int LockSIM(int32_t type, const char *pin)
{
	return type != PIN_1 || strcmp(pin, card.pin) ? RC_FAILED : RC_OK;
}

int UnLockSIM(int32_t type, const char *pin)
{
	if (type != PIN_1 || strcmp(pin, card.pin)) return RC_FAILED;
	card.locked = 0;
	return RC_OK;
}

int ChangePIN(const char *cur, const char *pin, const char *verify)
{
	if (strcmp(cur, card.pin)) return RC_FAILED;
	if (strcmp(pin, verify)) return RC_INVALID_PAR;
	copy(card.pin, pin, sizeof card.pin);
	return RC_OK;
}

int GetImei(Imei *imei)
{
	memcpy(imei->szImei, card.imei, sizeof imei->szImei);
	return RC_OK;
}

int GetIMSI(char *msin, uint16_t *mcc, uint16_t *mnc)
{
	char part[4] = "";
	if (!card.imsi[0]) return RC_REQUEST_REJECTED;
	copy(msin, card.imsi, 16);
	*mcc = (uint16_t)atoi(memcpy(part, card.imsi, 3));
	part[2] = 0;
	*mnc = (uint16_t)atoi(memcpy(part, card.imsi + 3, 2));
	return RC_OK;
}

int GetDriverVersion(char *version)
{
	copy(version, "7.3.2.1", 16);
	return RC_OK;
}

int GetSerialNumber(char *serial)
{
	copy(serial, "SW775R2026001", 16);
	return RC_OK;
}

int GetAirCardType(void)
{
	return AIRCARD_AC775;
}

int GetNetworkStatus(NetworkStatus *status)
{
	int r = registered();
	status->eServiceStatus = r < 0 ? SERVICE_NoService : SERVICE_Normal;
	status->eModeSelection = card.manual;
	memset(status->szNetwork, 0, sizeof status->szNetwork);
	status->nMCC = status->nMNC = 0;
	if (r >= 0) {
		memcpy(status->szNetwork, card.nets[r].name, strnlen(card.nets[r].name, sizeof status->szNetwork - 1));
		status->nMCC = card.nets[r].mcc;
		status->nMNC = card.nets[r].mnc;
	}
	return RC_OK;
}

int GetNetworkProvider(char *name)
{
	int r = registered();
	copy(name, r < 0 ? "" : card.nets[r].name, 16);
	return RC_OK;
}

int GetRssiBars(uint32_t *bars)
{
	*bars = registered() < 0 ? 0 : card.bars;
	return RC_OK;
}

int GetTrafficStatistics(uint32_t *sent, uint32_t *received)
{
	if (card.connected) {
		card.sent += 1200;
		card.recd += 4800;
	}
	*sent = card.sent;
	*received = card.recd;
	return RC_OK;
}

int SetProfileInfo(Profile profile)
{
	copy(card.apn, profile.szAccessPoint, sizeof card.apn);
	return RC_OK;
}

int ActivateProfile(void)
{
	if (!card.apn[0] || registered() < 0) return RC_FAILED;
	card.connected = 1;
	card.sent = card.recd = 0;
	return RC_OK;
}

int Disconnect(void)
{
	if (!card.connected) return RC_FAILED;
	card.connected = 0;
	return RC_OK;
}

int GetPlmnMode(int32_t *mode)
{
	*mode = card.manual;
	return RC_OK;
}

int GetPlmnList(PlmnSelection *list, int32_t *total)
{
	int r = registered();
	if (!list) {
		*total = card.nnets;
		return RC_OK;
	}
	if (*total > card.nnets) *total = card.nnets;
	for (int i = 0; i < *total; i++) {
		Net *n = &card.nets[i];
		copy(list[i].szName, n->name, sizeof list[i].szName);
		copy(list[i].szAbvPLMN, n->name, sizeof list[i].szAbvPLMN);
		list[i].eMode = card.manual;
		list[i].nMCC = n->mcc;
		list[i].nMNC = n->mnc;
		list[i].eNetwork = NETWORK_GSM;
		list[i].bRegistered = i == r;
		list[i].bForbidden = (uint8_t)n->forbidden;
		list[i].bHome = (uint8_t)n->home;
		list[i].bGprsSupport = 1;
		list[i].bMorePlmn = i + 1 < *total;
	}
	return RC_OK;
}

int SetNetwork(PlmnSelection plmn, uint8_t autoConnect)
{
	for (int i = 0; i < card.nnets; i++) {
		if (card.nets[i].mcc != plmn.nMCC || card.nets[i].mnc != plmn.nMNC) continue;
		if (card.nets[i].forbidden) return RC_FAILED;
		card.chosen = i;
		card.manual = plmn.eMode == PLMNMODE_Manual;
		return RC_OK;
	}
	return RC_FAILED;
}

int GetPhoneBookinfo(PhonebookSize *size)
{
	size->nFreeTotal[0] = MAX_ENTRIES - card.nentries;
	size->nFreeTotal[1] = MAX_ENTRIES;
	return RC_OK;
}

int GetPhoneBookEntries(int32_t type, PhonebookEntry *list)
{
	for (int i = 0; i < card.nentries; i++) {
		Entry *e = &card.entries[i];
		list[i].nID = (uint32_t)i + 1;
		list[i].ePhoneBookType = type;
		copy(list[i].szEntryName, e->name, sizeof list[i].szEntryName);
		to_digits(e->number, list[i].byPhoneNumber, &list[i].nPhoneNumberLength, sizeof list[i].byPhoneNumber);
		list[i].bValid = 1;
		list[i].bInternational = (uint8_t)e->international;
		list[i].bMoreEntries = i + 1 < card.nentries;
	}
	return RC_OK;
}

int AddPhoneBookEntry(int32_t type, PhonebookEntry entry)
{
	if (card.nentries == MAX_ENTRIES) return RC_FAILED;
	Entry *e = &card.entries[card.nentries++];
	copy(e->name, entry.szEntryName, sizeof e->name);
	from_digits(entry.byPhoneNumber, entry.nPhoneNumberLength, e->number, sizeof e->number);
	e->international = entry.bInternational;
	return RC_OK;
}

int GetSMSSettings(SmsParam *p)
{
	p->bSCAddressPresent = card.smsc[0] != 0;
	p->eSCAddressType = SMS_ADDRESS_International;
	p->eSCAddressNumberingPlan = SMS_ADDNUMBERING_ISDN;
	to_digits(card.smsc, p->SCAddressNumber, &p->nSCAddressLength, sizeof p->SCAddressNumber);
	p->bValidityPeriodPresent = 1;
	p->DefValidityPeriod = (uint8_t)card.validity;
	p->bDefDCSPresent = 1;
	p->eDefDCSClass = (int32_t)card.msgclass;
	return RC_OK;
}

int SetSMSSettings(SmsParam *p)
{
	if (p->nSCAddressLength == 0 || p->nSCAddressLength > sizeof p->SCAddressNumber) return RC_INVALID_PAR;
	from_digits(p->SCAddressNumber, p->nSCAddressLength, card.smsc, sizeof card.smsc);
	card.validity = p->DefValidityPeriod;
	card.msgclass = (unsigned)p->eDefDCSClass;
	return RC_OK;
}

int SendSMS(StoreSms *sms)
{
	StoreHeader *h = &sms->sSMSHeader;
	char to[21], smsc[21], stamp[15];
	time_t now = time(NULL);
	if (registered() < 0) return RC_FAILED;
	if (h->nAddressNumLength == 0 || h->nSCAddressNumLength == 0) return RC_INVALID_PAR;
	from_digits(h->SME, h->nAddressNumLength, to, sizeof to);
	from_digits(h->SCAddressNumber, h->nSCAddressNumLength, smsc, sizeof smsc);
	strftime(stamp, sizeof stamp, "%y%m%d%H%M%S00", localtime(&now));
	pthread_mutex_lock(&inbox_lock);
	sms->nSMSId = (uint16_t)++card.next_id;
	if (!strcmp(to, card.number)) add_sms(card.number, smsc, stamp, (const char *)sms->byMessage, h->nOverallMsgBody);
	pthread_mutex_unlock(&inbox_lock);
	sms->bStoreStatus = 1;
	return RC_OK;
}

int ReadAllSMS(RetrieveSms *list, int32_t *total)
{
	pthread_mutex_lock(&inbox_lock);
	if (!list || *total > card.nsms) *total = card.nsms;
	for (int i = 0; list && i < *total; i++) {
		Sms *m = &card.inbox[i];
		RetrieveHeader *h = &list[i].sHeader;
		list[i].nSMSId = m->id;
		list[i].bUnreadSMS = 1;
		h->eSCAddress = h->eAddress = SMS_ADDRESS_International;
		h->eSCAddressNumberingPlan = h->eAddressNumberingPlan = SMS_ADDNUMBERING_ISDN;
		to_digits(m->smsc, h->SCAddressNumber, &h->nSCAddressNumLength, sizeof h->SCAddressNumber);
		to_digits(m->from, h->SME, &h->nAddressNumLength, sizeof h->SME);
		to_digits(m->stamp, h->Timestamp, &(uint32_t){0}, sizeof h->Timestamp);
		h->eDataCodingClass = (int32_t)card.msgclass;
		list[i].nMsgLength = (uint32_t)strlen(m->text);
		memcpy(list[i].byMessage, m->text, list[i].nMsgLength);
	}
	pthread_mutex_unlock(&inbox_lock);
	return RC_OK;
}

int DeleteSMS(uint32_t id)
{
	int rc = RC_FAILED;
	pthread_mutex_lock(&inbox_lock);
	for (int i = 0; i < card.nsms; i++) {
		if (card.inbox[i].id != id) continue;
		memmove(&card.inbox[i], &card.inbox[i + 1], (size_t)(card.nsms - i - 1) * sizeof(Sms));
		card.nsms--;
		rc = RC_OK;
		break;
	}
	pthread_mutex_unlock(&inbox_lock);
	return rc;
}

int GetBands(Bands *b)
{
	b->cntValidBands = (uint32_t)card.nbands;
	b->eBandType = card.band;
	memcpy(b->arrBand, card.bands, sizeof b->arrBand);
	return RC_OK;
}

int SetBand(int32_t band)
{
	for (int i = 0; i < card.nbands; i++) {
		if (card.bands[i] != band) continue;
		card.band = band;
		return RC_OK;
	}
	return RC_NOT_SUP;
}
