using System.Net;
using System.Net.Sockets;
using OBMERA.Core.NORSAVAN.PaymentProcessors.Forte;
using OBMERA.Core.NORSAVAN.PaymentProcessors.Shift4;
using Shift4i4GoStandIn;
using Xunit;

namespace Services.Tests
{
    public class PaymentTests
    {
        [Fact]
        public void Shift4AuthorizationIsDeclinedByTheStandIn()
        {
            var probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            var server = new I4GoServer();
            server.Start(port);
            try
            {
                var response = new AB_Shift4_API("http://127.0.0.1:" + port + "/").am_AuthorizeClient("127.0.0.1", "ACCOUNT-1", "SITE-1");

                Assert.False(response.ap_IsSuccess);
                Assert.Equal((int)I4GO_RESPONSE.FAILURE, response.i4Go_ResponseCode);
            }
            finally
            {
                server.Stop();
            }
        }

        [Fact]
        public void ForteSignatureUsesTheChosenHashMethod()
        {
            var checkout = new AB_ForteCheckout();
            var attr = new AB_Forte_ButtonAttributes("ORD-1") { TotalAmt = new AB_Forte_SingleAmount(25.50m) };

            Assert.Equal(32, checkout.am_Signature("635123456789012345", attr).Length);
            attr.HashMethod = CHECKOUT_HASHMETHOD.SHA256;
            Assert.Equal(64, checkout.am_Signature("635123456789012345", attr).Length);
        }
    }
}
