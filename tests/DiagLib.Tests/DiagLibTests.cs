/*
 * Checks that a diagnostic event delegate delivers each raised event with its fields intact and in
 * order, that several enums keep fixed numeric values, and that raw unsigned fields of a
 * diagnostic reading cast into the library's enums.
 */
using System.Collections.Generic;
using Xunit;

namespace Pritebex.DCWlan.DiagLib.Tests
{
    public class DiagLibTests
    {
        [Fact]
        public void SubscribedHandlerReceivesRaisedEvents()
        {
            List<DCEventArgs> received = new List<DCEventArgs>();
            DCDiagEventHandler diagEvent = null;
            diagEvent += e => received.Add(e);

            diagEvent(new DCEventArgs(DCEventType.DC_Event_NetworkTest, DC_TEST_NOTIFICATION_CODE.DC_DIAG_NOTE_NETWORK_TEST_FAILED,
                DC_TEST_RESULT.DC_TEST_FAILED, "gateway unreachable"));
            // Uses the two-argument constructor; the asserts below expect it to default the result
            // to success and the log to null.
            diagEvent(new DCEventArgs(DCEventType.DC_Event_ClientTest, DC_TEST_NOTIFICATION_CODE.DC_DIAG_NOTE_DIAG_FINISHED));

            Assert.Equal(2, received.Count);
            Assert.Equal(DCEventType.DC_Event_NetworkTest, received[0].type);
            Assert.Equal(DC_TEST_NOTIFICATION_CODE.DC_DIAG_NOTE_NETWORK_TEST_FAILED, received[0].msgId);
            Assert.Equal(DC_TEST_RESULT.DC_TEST_FAILED, received[0].result);
            Assert.Equal("gateway unreachable", received[0].log);
            Assert.Equal(DCEventType.DC_Event_ClientTest, received[1].type);
            Assert.Equal(DC_TEST_NOTIFICATION_CODE.DC_DIAG_NOTE_DIAG_FINISHED, received[1].msgId);
            Assert.Equal(DC_TEST_RESULT.DC_TEST_SUCCESS, received[1].result);
            Assert.Null(received[1].log);
        }

        [Fact]
        public void ImplicitCodesKeepTheirDriverValues()
        {
            // These members get their values implicitly, so inserting or reordering members ahead
            // of them would shift these numbers and fail this test.
            Assert.Equal(0x80000018u, (uint)DC_TEST_NOTIFICATION_CODE.DC_DIAG_NOTE_UNKNOWN);
            Assert.Equal(505, (int)DCAdapterState.DC_ADAPTER_STATE_AUTH_TIMEOUT);
            Assert.Equal(18, (int)DCPwrValue.DC_POWER_VALUE_1_MW);
            // The two names compare equal, so they share one underlying value.
            Assert.Equal(DCAdvancedAuthType.DC_ADV_AUTHTYPE_PASSWORD, DCAdvancedAuthType.DC_ADV_AUTHTYPE_MSCHAPv2);
            Assert.Equal(1, (int)DCAdvancedAuthType.DC_ADV_AUTHTYPE_TLS);
            Assert.Equal(6, (int)DCAdvancedAuthType.DC_ADV_AUTHTYPE_END);
        }

        [Fact]
        public void ReadingDecodesIntoLibraryCodes()
        {
            DC_DIAGNOSTICDATA reading = new DC_DIAGNOSTICDATA();
            // Only bits 0x8 and 0x20000 are set, so the test expects both flags checked as present
            // to lie within them and the 24_11 flag not to.
            reading.ulSupportedWirelessModes = 0x00020008;
            // An all-ones raw value is expected to cast to the unknown network type.
            reading.ulNetworkType = 0xFFFFFFFF;
            reading.ulEncryptionAlg = 3;

            DC_WIRELESSMODE modes = (DC_WIRELESSMODE)reading.ulSupportedWirelessModes;
            Assert.True(modes.HasFlag(DC_WIRELESSMODE.DC_WIRELESSMODE_24_54));
            Assert.True(modes.HasFlag(DC_WIRELESSMODE.DC_WIRELESSMODE_24_65));
            Assert.False(modes.HasFlag(DC_WIRELESSMODE.DC_WIRELESSMODE_24_11));
            Assert.Equal(DCNetworkType.DC_NETWORK_TYPE_UNKNOWN, (DCNetworkType)reading.ulNetworkType);
            Assert.Equal(DCDriverEncryptionAlg.DC_DRV_ENCRYPTION_AES_CCM, (DCDriverEncryptionAlg)reading.ulEncryptionAlg);
        }
    }
}
