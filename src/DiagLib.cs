/*
 * Defines the shared vocabulary of a network diagnostics library: status and result codes, test
 * types, notification codes, adapter and driver enums, and plain classes that carry diagnostic
 * readings, traffic counters and raw notifications. These types hold no behaviour of their own, so
 * callers fill the public fields and compare against the enum values, and the numeric values of
 * the enums are what must stay stable. An event delegate takes an argument object that carries a
 * notification code, its event type, a test result and a log string. A second namespace keeps a
 * single stack of handlers that runs when the application domain unloads or the process exits:
 * AddHandler pushes handlers under a lock, and the unload callback invokes them under that same
 * lock.
 */
using System;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Threading;
namespace Pritebex.DCWlan.DiagLib
{
    #region internal class
    /// <summary>
    /// Holds two static lists that every user in the application domain shares; because ArrayList
    /// stores object, any type can be added and readers must cast what they take out.
    /// </summary>
    class GuidEventMap
    {
        static public ArrayList m_guidList = new ArrayList();
        static public ArrayList m_eventList = new ArrayList();
    }
    #endregion

    #region AS_STATUS Enum
    public enum DCStatus
    {
        /// <summary>
        /// Success is 0 and every later status counts up by one with no gaps, so
        /// DC_STATUS_INSUFFICIENT_MEMORY is 13; a new code inserted in the middle would shift every
        /// value after it.
        /// </summary>
        DC_STATUS_SUCCESS = 0,
        DC_STATUS_BAD_PARAMETERS,
        DC_STATUS_OUT_OF_BOUND,
        DC_STATUS_ERROR_GENERIC,
        DC_STATUS_INVALID_HANDLE,
        DC_STATUS_ACCESS_DENIED,
        DC_STATUS_REQ_TIMEOUT,
        DC_STATUS_ID_NOT_FOUND,
        DC_STATUS_NULL_POINTER_EXCEPTION,
        DC_STATUS_DATA_NOT_READY,
        DC_STATUS_DATA_NOT_FOUND,
        DC_STATUS_NOT_SUPPORTED,
        DC_STATUS_DIAG_TEST_ERROR,
        DC_STATUS_INSUFFICIENT_MEMORY      
    }
    #endregion

    #region DiagnosticTestType Enum
    /// <summary>
    /// Uses a uint base so that DC_TEST_RESERVED can be 0xFFFFFFFF, the largest uint, which is far
    /// above the real test types 0 and 1.
    /// </summary>
    public enum DC_TEST_TYPE : uint
    {
        DC_TEST_CLIENT = 0,
        DC_TEST_NETWORK,
        DC_TEST_RESERVED = 0xFFFFFFFF
    }
    #endregion

    #region NotificationCode Enum
    public enum DC_TEST_NOTIFICATION_CODE : uint
    {
        /// <summary>
        /// Numbering starts at 1, not 0, so a zeroed DC_TEST_NOTIFICATION_CODE field matches no
        /// named member here.
        /// </summary>
        DC_DIAG_NOTE_SSID_INVALID = 1,
        DC_DIAG_NOTE_NETWORK_SETTING_INVALID,
        DC_DIAG_NOTE_WLAN_CAP_MISMATCH,
        DC_DIAG_NOTE_INCORRECT_USER_CREDENTIAL,
        DC_DIAG_NOTE_CALL_SUPPORT,
        DC_DIAG_NOTE_PROBLEM_RESOLVED,
        DC_DIAG_NOTE_PROBLEM_UNRESOLVED,
        DC_DIAG_NOTE_TRY_AGAIN_LATER,
        DC_DIAG_NOTE_CORRECT_INDICATED_PROBLEM,
        DC_DIAG_NOTE_NETWORK_REFUSED_TROUBLESHOOTING,
        DC_DIAG_NOTE_RETRIEVING_CLIENT_REPORTS,
        DC_DIAG_NOTE_RETRIEVING_CLIENT_LOGS,
        DC_DIAG_NOTE_RETRIEVAL_COMPLETE,
        DC_DIAG_NOTE_BEGIN_ASSOC_TEST,
        DC_DIAG_NOTE_BEGIN_DHCP_TEST,
        DC_DIAG_NOTE_BEGIN_GTW_PING_TEST,
        DC_DIAG_NOTE_BEGIN_DNS_PING_TEST,
        DC_DIAG_NOTE_BEGIN_NAME_RESOLUTION_TEST,
        DC_DIAG_NOTE_BEGIN_8021X_TEST,
        
        /// <summary>
        /// The implicit numbering carries on across the blank line, so
        /// DC_DIAG_NOTE_PROFILE_REDIRECT is 20, one past DC_DIAG_NOTE_BEGIN_8021X_TEST at 19.
        /// </summary>
        DC_DIAG_NOTE_PROFILE_REDIRECT,
        DC_DIAG_NOTE_NETWORK_TEST_COMPLETE,
        DC_DIAG_NOTE_NETWORK_TEST_PASSED,
        DC_DIAG_NOTE_NETWORK_TEST_FAILED,
        DC_DIAG_NOTE_END_DIAG_SELECT_PROFILE,
        DC_DIAG_NOTE_CLIENT_REFUSED_LOG_RETRIEVAL,
        DC_DIAG_NOTE_CLIENT_REFUSED_CLIENT_REPORT,
        DC_DIAG_NOTE_CLIENT_REFUSED_TEST,
        DC_DIAG_NOTE_INVALID_IP_SETTING,
        DC_DIAG_NOTE_KNOWN_NETWORK_PROBLEM,
        DC_DIAG_NOTE_SCHEDULED_NETWORK_MAINTENANCE,
        DC_DIAG_NOTE_WLAN_SECURITY_METHOD_INCORRECT,
        DC_DIAG_NOTE_WLAN_ENCRYPTION_METHOD_INCORRECT,
        DC_DIAG_NOTE_WLAN_AUTHENTICATION_METHOD_INCORRECT,

		/// <summary>
		/// Sets the top bit of the uint, which starts a second range: the members that follow are
		/// 0x80000001, 0x80000002 and so on up to DC_DIAG_NOTE_UNKNOWN, so a test of that bit tells
		/// which range a code falls in.
		/// </summary>
		DC_DIAG_NOTE_CONNECT_TO_DIAG_CHANNEL_SUCCEEDED = 0x80000000,  
		DC_DIAG_NOTE_FAILED_TO_CONNECT_TO_DIAG_CHANNEL,
		DC_DIAG_NOTE_FAILED_TO_RECONNECT_TO_DIAG_CHANNEL,
		DC_DIAG_NOTE_FAILED_TO_FIND_PROFILE,
		DC_DIAG_NOTE_DIAG_FINISHED, 
		DC_DIAG_NOTE_DNS_PING_REQ_RECVD,
		DC_DIAG_NOTE_GATEWAY_REQ_RECVD,
		DC_DIAG_NOTE_DHCP_REQ_RECVD,
		DC_DIAG_NOTE_DNS_RESOLVE_REQ_RECVD,
		DC_DIAG_NOTE_ASSOC_REQ_RECVD,
		DC_DIAG_NOTE_AUTH_REQ_RECVD,
		DC_DIAG_NOTE_PERFOMING_TEST, 
		DC_DIAG_NOTE_REFUSED_TEST,
		DC_DIAG_NOTE_INCAPABLE_TEST,
		DC_DIAG_NOTE_SENT_TEST_RESPONSE,
		DC_DIAG_NOTE_RECEIVED_TEST_ABORT,
		DC_DIAG_NOTE_RECEIVED_PROFILE_REDIRECT,
		DC_DIAG_NOTE_CLIENT_DRIVER_TEST,
		DC_DIAG_NOTE_CLIENT_CARD_INSERT_TEST,
		DC_DIAG_NOTE_CLIENT_CARD_ENABLE_TEST,
		DC_DIAG_NOTE_CLIENT_ASSOCIATION_TEST,
		DC_DIAG_NOTE_CLIENT_AUTHENTICATION_TEST,
		DC_DIAG_NOTE_CLIENT_NETWORK_TEST,
		DC_DIAG_NOTE_CLIENT_END_TEST,
		DC_DIAG_NOTE_UNKNOWN
    }
    #endregion

    #region AS_EVENT_TYPE enum
    public enum DCEventType
    {
        DC_Event_None = 0,
        DC_Event_ClientTest,
        DC_Event_NetworkTest
    }
    #endregion

    #region DCDiagEventHandler Delegate
    /// <summary>
    /// Handlers receive only the argument object; no sender is passed, unlike the standard
    /// EventHandler pattern.
    /// </summary>
    public delegate void DCDiagEventHandler(DCEventArgs e);
    public class DCEventArgs : EventArgs
    {
        public DC_TEST_NOTIFICATION_CODE msgId;
        public DC_TEST_RESULT result;
        public string log;
        public DCEventType type;
        /// <summary>
        /// Leaves result at its default of 0, which is DC_TEST_SUCCESS, and log at null, so a
        /// handler cannot tell a notification with no result from one that succeeded.
        /// </summary>
        public DCEventArgs(DCEventType type, DC_TEST_NOTIFICATION_CODE msgId)
        {
            this.type = type;
            this.msgId = msgId;
        }
        /// <summary>
        /// Sets all four fields; for example (DC_Event_NetworkTest,
        /// DC_DIAG_NOTE_NETWORK_TEST_FAILED, DC_TEST_FAILED, text) fills every field a handler
        /// reads.
        /// </summary>
        public DCEventArgs(DCEventType type, DC_TEST_NOTIFICATION_CODE msgId, DC_TEST_RESULT result, string log)
        {
            this.type = type;
            this.msgId = msgId;
            this.result = result;
            this.log = log;
        }
    }
    #endregion

    #region DC_TEST_RESULT enum
    public enum DC_TEST_RESULT
    {
        /// <summary>
        /// DC_TEST_SUCCESS is 0, so default(DC_TEST_RESULT) and any unassigned result field read as
        /// success.
        /// </summary>
        DC_TEST_SUCCESS = 0,
        DC_TEST_WARNING,
        DC_TEST_FAILED,
		DC_TEST_ABORT
    }
    #endregion

    ////////////////////////////////////////////////////////////////////////////////
    //Accessible by External Apps
    ////////////////////////////////////////////////////////////////////////////////

    #region DCAuthType Enum
    public enum DCAuthType
    {
        /// <summary>
        /// DC_AUTH_TYPE_END is 11, one more than the last real type, so it can bound a loop over 0
        /// through 10.
        /// </summary>
        DC_AUTH_TYPE_DEFAULT = 0,
        DC_AUTH_TYPE_OPEN,
        DC_AUTH_TYPE_SHARED,
        DC_AUTH_TYPE_AUTO,
        DC_AUTH_TYPE_WPA,
        DC_AUTH_TYPE_WPAPSK,
        DC_AUTH_TYPE_WPANONE,
        DC_AUTH_TYPE_WPA2,
        DC_AUTH_TYPE_WPA2PSK,
        DC_AUTH_TYPE_WPA_AUTO,
        DC_AUTH_TYPE_WPAPSK_AUTO,
        DC_AUTH_TYPE_END,
    }
    #endregion

    #region DCDriverRadioState Enum
    public enum DCDriverRadioState
    {
        /// <summary>
        /// UNKNOWN is -1 so that 0 can mean enabled; the disable states follow as 1, 2 and 3, and
        /// DC_DRV_RADIO_STATUS_END is 4.
        /// </summary>
        DC_DRV_RADIO_STATE_UNKNOWN = -1,
        DC_DRV_RADIO_ENABLE = 0,
        DC_DRV_RADIO_SW_DISABLE,
        DC_DRV_RADIO_HW_DISABLE,
        DC_DRV_RADIO_HWSW_DISABLE,
        DC_DRV_RADIO_STATUS_END,
    }
    #endregion


    #region DCAdapterState Enum
    public enum DCAdapterState
    {
        /// <summary>
        /// Values are grouped by their hundreds; the three members after
        /// DC_ADAPTER_STATE_AUTH_IN_PROGRESS take 503, 504 and 505 implicitly, and every other
        /// member has an explicit value.
        /// </summary>
        DC_ADAPTER_STATE_REMOVED = 101,
        DC_ADAPTER_STATE_ARRIVED = 102,
        DC_ADAPTER_STATE_DISABLED = 301,
        DC_ADAPTER_STATE_ENABLED = 302,
        DC_ADAPTER_STATE_DISCONNECTED = 500,
        DC_ADAPTER_STATE_CONNECTED = 501,
        DC_ADAPTER_STATE_AUTH_IN_PROGRESS = 502,
        DC_ADAPTER_STATE_AUTH_RETRYING,
        DC_ADAPTER_STATE_AUTH_FAILED,
        DC_ADAPTER_STATE_AUTH_TIMEOUT,
        DC_ADAPTER_STATE_AUTH_SUCCESS = 701,
        DC_ADAPTER_STATE_DHCP_START = 702,
        DC_ADAPTER_STATE_DHCP_RELEASE = 703,
        DC_ADAPTER_STATE_DHCP_RENEW = 704,
        DC_ADAPTER_STATE_DHCP_FAILED = 705,
        DC_ADAPTER_STATE_DHCP_SUCCESS = 901,
        DC_ADAPTER_STATE_END = 902
    }
    #endregion

    #region Regulatory Domain Enum
    public enum DCRegulatoryDomain
    {
        /// <summary>
        /// Zero is the invalid domain, so a zeroed field never looks like a real region.
        /// </summary>
        DC_INVALID = 0,
        DC_AMERICAS = 1,
        DC_EMEA = 2,
        DC_JAPAN = 3,
        DC_RESTOFWORLD = 4
    }
    #endregion

    #region DC_WIRELESSMODE Enum
    public enum DC_WIRELESSMODE
    {
        /// <summary>
        /// Each member is a single distinct bit, so several modes can be combined with a bitwise OR
        /// and tested with AND; the enum has no Flags attribute, so ToString on a combined value
        /// prints a number rather than member names.
        /// </summary>
        DC_WIRELESSMODE_5_54 = 0x0001,
        DC_WIRELESSMODE_5_108 = 0x0002,
        DC_WIRELESSMODE_24_11 = 0x0004,
        DC_WIRELESSMODE_24_54 = 0x0008,
        DC_WIRELESSMODE_24_108 = 0x0010,
        DC_WIRELESSMODE_49_13 = 0x0100,
        DC_WIRELESSMODE_49_27 = 0x0200,
        DC_WIRELESSMODE_49_54 = 0x0400,
        DC_WIRELESSMODE_5_300 = 0x1000,
        DC_WIRELESSMODE_24_300 = 0x2000,
		DC_WIRELESSMODE_5_130	= 0x4000,
		DC_WIRELESSMODE_24_130	= 0x8000,
		DC_WIRELESSMODE_5_65	= 0x00010000,
		DC_WIRELESSMODE_24_65	= 0x00020000
    }
    #endregion

    #region DCWirelessMode Enum
    public enum DCWirelessMode
    {
        /// <summary>
        /// These are plain ordinals 0, 1 and 2 with no link to the bit values in DC_WIRELESSMODE,
        /// so the two enums cannot be cast into each other.
        /// </summary>
        DC_A = 0,
        DC_B,
        DC_G
    }
    #endregion

    #region DCDriverCountryCap Enum
    public enum DCDriverCountryCap
    {
        DC_COUNTRY_CAP_ALL = 0,
        DC_COUNTRY_CAP_ONE,
        DC_COUNTRY_CAP_WORLD
    }
    #endregion

    #region DCDriverMicAlgorithm Enum
    public enum DCDriverMicAlgorithm
    {
        /// <summary>
        /// As with the radio state, -1 is unknown and 0 is disabled, so the algorithms start at 1.
        /// </summary>
        DC_DRV_MIC_UNKNOWN = -1,
        DC_DRV_MIC_DISABLED = 0,
        DC_DRV_MIC_AES,
        DC_DRV_MIC_CKIP_MMH,
        DC_DRV_MIC_TKIP_MICHAEL
    }
    #endregion

    #region DCDriverEncryptionAlg Enum
    public enum DCDriverEncryptionAlg
    {
        /// <summary>
        /// Zero means disabled, and the algorithms count up from 1 to 7 for
        /// DC_DRV_ENCRYPTION_CKIP_MMH.
        /// </summary>
        DC_DRV_ENCRYPTION_DISABLED = 0,
        DC_DRV_ENCRYPTION_WEP,
        DC_DRV_ENCRYPTION_AES_OCB,
        DC_DRV_ENCRYPTION_AES_CCM,
        DC_DRV_ENCRYPTION_CKIP,
        DC_DRV_ENCRYPTION_TKIP,
        DC_DRV_ENCRYPTION_AUTO,
        DC_DRV_ENCRYPTION_CKIP_MMH
    }
    #endregion

    #region DCPwrMgmt enum
    public enum DCPwrMgmt
    {
        /// <summary>
        /// DC_PWRMGMT_END is 3, one past DC_PWRMGMT_NORMAL.
        /// </summary>
        DC_PWRMGMT_OFF = 0,
        DC_PWRMGMT_MAXIMUM,
        DC_PWRMGMT_NORMAL,
        DC_PWRMGMT_END,
    }
    #endregion

    #region DCPwrValue Enum
    public enum DCPwrValue
    {
        /// <summary>
        /// Numeric order does not follow power: 1 through 9 run from 10 mW up to 100 mW, then 10
        /// through 18 run from 9 mW down to 1 mW, so comparing values with &lt; or &gt; gives no
        /// power ranking; the percentage settings sit apart at 101 to 107.
        /// </summary>
        DC_POWER_VALUE_UNKNOWN = 0,
        DC_POWER_VALUE_10_MW = 1,
        DC_POWER_VALUE_13_MW,
        DC_POWER_VALUE_20_MW,
        DC_POWER_VALUE_25_MW,
        DC_POWER_VALUE_32_MW,
        DC_POWER_VALUE_40_MW,
        DC_POWER_VALUE_50_MW,
        DC_POWER_VALUE_63_MW,
        DC_POWER_VALUE_100_MW,
        DC_POWER_VALUE_9_MW,
        DC_POWER_VALUE_8_MW,
        DC_POWER_VALUE_7_MW,
        DC_POWER_VALUE_6_MW,
        DC_POWER_VALUE_5_MW,
        DC_POWER_VALUE_4_MW,
        DC_POWER_VALUE_3_MW,
        DC_POWER_VALUE_2_MW,
        DC_POWER_VALUE_1_MW,
        DC_POWER_VALUE_10_PERCENT = 101,
        DC_POWER_VALUE_20_PERCENT = 102,
        DC_POWER_VALUE_25_PERCENT = 103,
        DC_POWER_VALUE_32_PERCENT = 104,
        DC_POWER_VALUE_50_PERCENT = 105,
        DC_POWER_VALUE_63_PERCENT = 106,
        DC_POWER_VALUE_100_PERCENT = 107
    }
    #endregion

    #region DCDriverSignalStrength Enum
    public enum DCDriverSignalStrength
    {
        /// <summary>
        /// Values are explicit and spaced out, so casting an arbitrary integer such as 45 gives an
        /// unnamed enum value rather than the nearest named level.
        /// </summary>
        DC_DRV_SIGNAL_STRENGTH_NO_LINK = 0,
        DC_DRV_SIGNAL_STRENGTH_POOR = 30,
        DC_DRV_SIGNAL_STRENGTH_FAIR = 60,
        DC_DRV_SIGNAL_STRENGTH_GOOD = 80,
        DC_DRV_SIGNAL_STRENGTH_EXCELLENT = 100
    }
    #endregion

    #region DCNetworkType Enum
    public enum DCNetworkType
    {
        /// <summary>
        /// DC_NETWORK_TYPE_END is 3, and UNKNOWN sits outside the 0-based range at -1.
        /// </summary>
        DC_NETWORK_TYPE_UNKNOWN = -1,
        DC_NETWORK_TYPE_ADHOC = 0,
        DC_NETWORK_TYPE_INFRASTRUCTURE,
        DC_NETWORK_TYPE_AUTO_UNKNOWN,
        DC_NETWORK_TYPE_END
    }
    #endregion

    #region DCSecurityType Enum
    public enum DCSecurityType
    {
        /// <summary>
        /// Zero is no security; DC_SECURITY_TYPE_END is 12.
        /// </summary>
        DC_SECURITY_TYPE_NONE = 0,
        DC_SECURITY_TYPE_LEAP,
        DC_SECURITY_TYPE_PEAP_GTC,
        DC_SECURITY_TYPE_PEAP_MSCHAP,
        DC_SECURITY_TYPE_TLS,
        DC_SECURITY_TYPE_TTLS,
        DC_SECURITY_TYPE_MD5,
        DC_SECURITY_TYPE_PSK,
        DC_SECURITY_TYPE_FAST,
        DC_SECURITY_TYPE_HB_EAP,
        DC_SECURITY_TYPE_SIM,
        DC_SECURITY_TYPE_PEAP,
        DC_SECURITY_TYPE_END
    }
    #endregion

    #region DCAdvancedAuthType Enum
    public enum DCAdvancedAuthType
    {
        /// <summary>
        /// Several names share a value: PASSWORD, USER and MSCHAPv2 are all 0, CERTIFICATE and TLS
        /// are both 1, then GTC is 2, CHAP 3, MSCHAP 4, PAP 5 and END 6. A switch over this enum
        /// cannot hold two case labels with the same value, and ToString returns only one name for
        /// each value.
        /// </summary>
        DC_ADV_AUTHTYPE_PASSWORD,
        DC_ADV_AUTHTYPE_USER = DC_ADV_AUTHTYPE_PASSWORD,
        DC_ADV_AUTHTYPE_CERTIFICATE,
        DC_ADV_AUTHTYPE_TLS = DC_ADV_AUTHTYPE_CERTIFICATE,
        DC_ADV_AUTHTYPE_GTC,
        DC_ADV_AUTHTYPE_CHAP,
        DC_ADV_AUTHTYPE_MSCHAP,
        DC_ADV_AUTHTYPE_MSCHAPv2 = DC_ADV_AUTHTYPE_PASSWORD,
        DC_ADV_AUTHTYPE_PAP = 5,
        DC_ADV_AUTHTYPE_END
    }
    #endregion

    #region IANA_EAPMETHOD Enum
    public enum IANA_EAPMETHOD
    {
        /// <summary>
        /// Values are explicit and have gaps, so they cannot be treated as a dense index; all of
        /// them fit in a byte, up to IANA_MAX at 255.
        /// </summary>
        IANA_MD5 = 4,
        IANA_GTC = 6,
        IANA_EAP_TLS = 13,
        IANA_LEAP = 17,
        IANA_EAP_SIM = 18,
        IANA_EAP_TTLS = 21,
        IANA_PEAP = 25,
        IANA_MS_CHAP_V2 = 29,
        IANA_EAP_FAST = 43,
        IANA_PSK = 47,
        IANA_EXT_TYPE = 254,
        IANA_MAX = 255
    }
    #endregion
    #region DCConnectionMode Enum
    public enum DCConnectionMode
    {
        /// <summary>
        /// DC_CONNECTION_MODE_END is 4, one past DC_CONNECTION_MODE_11N.
        /// </summary>
        DC_CONNECTION_MODE_SUPER = 0,
        DC_CONNECTION_MODE_XR,
        DC_CONNECTION_MODE_NORMAL,
		DC_CONNECTION_MODE_11N,
        DC_CONNECTION_MODE_END
    }

    #endregion

    #region DC_DIAGNOSTICDATA Class
    /// <summary>
    /// Every field is public and starts at zero, and the three byte arrays stay null until a caller
    /// assigns them, so readers must check for null before taking a Length.
    /// </summary>
    public class DC_DIAGNOSTICDATA
    {
        public uint ulXmitDataRate;
        public uint ulRcvDataRate;
        public uint ulCurrentChannel;
        public uint ulCurrentFreq;
        public int lRcvRssi;
        public uint ulPowerLevel;
        public uint ulSignalStrength;
        public uint ulSignalQuality;
        public byte[] ucBSSID;
        public byte[] ucSSID;
        public uint ulNetworkType;
        public uint ulSecurity;
        public uint ulStationState;
        public uint ulEncryptionAlg;
        public uint ulAuthenticationType;
        public byte[] ucCountry;
        public UInt16 usMACRev;
        public UInt16 usPHYRev;
        public UInt16 usAnalog5GhzRev;
        public UInt16 usAnalog2GhzRev;
        public uint ulSupportedWirelessModes;
        public uint ulChannelflags;
        public uint ulCurrentExtensionChannel;
        public ulong ullUpTime;
        public uint ulPowerMgmt;
        public uint ulQoSInfo;
        public uint ulCCKMEnabled;
        public uint ulMFPEnabled;
        public uint ulPreamble;
    }
    #endregion

    #region DC_STATISTICS
    /// <summary>
    /// Each counter is a 64-bit unsigned value that starts at 0.
    /// </summary>
    public class DC_STATISTICS
    {
        public ulong ullXmitFramesOK;
        public ulong ullXmitMulticastFrames;
        public ulong ullXmitBroadcastFrames;
        public ulong ullXmitUnicastFrames;
        public ulong ullXmitTotalBytes;
        public ulong ullXmitBeacons;
        public ulong ullXmitFramesRetried;
        public ulong ullXmitFramesDropped;
        public ulong ullXmitRTSFrames;
        public ulong ullXmitRetriedRTScount;
        public ulong ullXmitHwAcks;
        public ulong ullXmitHwAcksMissing;
        public ulong ullXmitCTSFrames;
        public ulong ullXmitNoCTSFrames;
        public ulong ullRcvFramesOK;
        public ulong ullRcvMulticastFrames;
        public ulong ullRcvBroadcastFrames;
        public ulong ullRcvUnicastFrames;
        public ulong ullRcvTotalBytes;
        public ulong ullRcvBeacons;
        public ulong ullRcvEncryptionErrors;
        public ulong ullRcvDuplicateFrames;
        public ulong ullRcvAuthenticationRejects;
        public ulong ullRcvAssociationRejects;
        public ulong ullRcvFramesWithErrors;
        public ulong ullCRCErrors;
        public ulong ullAPMismatches;
        public ulong ullDataRateMismatches;
        public ulong ullAssociationTimeouts;
        public ulong ullCKIPMicErrors;
        public ulong ullCKIPMicNoErrors;
        public ulong ullAuthenticationTimeouts;
        public ulong ullTKIPMicErrors;
        public ulong ullTKIPMicNoErrors;
    }
    #endregion

    #region NOTIFICATION_DATA
    public class NOTIFICATION_DATA
    {
        public uint NotificationSource;
        public uint NotificationCode;
        public Guid InterfaceGuid;
        public uint dwDataSize;
        /// <summary>
        /// A raw pointer is not tracked by the garbage collector, so any memory it refers to must
        /// stay valid for as long as anything reads through it; declaring the field needs code
        /// built with unsafe enabled.
        /// </summary>
        public unsafe void* pData = null;
    }
    #endregion

    #region class DiagLib
    public class DiagLib
    {
    }
    #endregion
}

namespace CrtImplementationDetails
{
    #region class ModuleUninitializer
    /// <summary>
    /// Extends the non-generic Stack so that handlers come back newest first when enumerated; the
    /// single instance is made by the static field below.
    /// </summary>
    internal class ModuleUninitializer : System.Collections.Stack
    {
        /// <summary>
        /// One lock object guards both pushes and the unload walk, so a handler cannot be added
        /// while the stack is being enumerated.
        /// </summary>
        static Object @lock = new Object();
        internal static ModuleUninitializer _ModuleUninitializer = new ModuleUninitializer();

        /// <summary>
        /// Uses Monitor.Enter with a tookLock flag so that the finally block releases the lock only
        /// when it was actually taken, even if an exception interrupts the call.
        /// </summary>
        [System.Security.SecuritySafeCritical]
        internal void AddHandler(EventHandler handler)
        {
            bool tookLock = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref tookLock);
                // Prepares the delegate ahead of time so it can later run inside the constrained
                // region of the unload callback; it is pushed only after that preparation.
                RuntimeHelpers.PrepareDelegate(handler);
                Push(handler);
            }
            finally
            {
                if (tookLock)
                    Monitor.Exit(@lock);
            }
        }

        [System.Security.SecuritySafeCritical]
        private ModuleUninitializer()
        {
            // Runs once, when the static field is first initialised, and subscribes the same
            // handler to both DomainUnload and ProcessExit so the stack is run on either event.
            EventHandler eventHandler = new EventHandler(SingletonDomainUnload);
            AppDomain.CurrentDomain.DomainUnload += eventHandler;
            AppDomain.CurrentDomain.ProcessExit += eventHandler;
        }

        [System.Runtime.ConstrainedExecution.PrePrepareMethod]
        [System.Security.SecurityCritical]
        private void SingletonDomainUnload(Object source, EventArgs arguments)
        {
            // Takes the same lock as AddHandler; a handler that throws ends the loop, so handlers
            // below it on the stack do not run, while the finally block still releases the lock.
            bool tookLock = false;
            RuntimeHelpers.PrepareConstrainedRegions();
            try
            {
                RuntimeHelpers.PrepareConstrainedRegions();
                Monitor.Enter(@lock, ref tookLock);
                // The enumerator visits the stack newest first; the handlers are not popped, so
                // the stack keeps them after they run.
                IEnumerator enumerator = GetEnumerator();
                while (enumerator.MoveNext())
                {
                    ((EventHandler)enumerator.Current).Invoke(source, arguments);
                }
            }
            finally
            {
                if (tookLock)
                    Monitor.Exit(@lock);
            }
        }
    }
    #endregion
}
