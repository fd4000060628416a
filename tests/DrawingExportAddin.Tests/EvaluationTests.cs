/*
 * Checks that Evaluation.Register sends its three arguments as one SOAP request to the configured
 * service on this machine, and that the service's refusal reaches the caller as a SoapException
 * carrying the service's message.
 */
using System.Web.Services.Protocols;
using DrawingExportAddin.Eval;
using EvaluationService;
using Xunit;

namespace DrawingExportAddin.Tests
{
    public class EvaluationTests
    {
        [Fact]
        public void RegisterSendsItsValuesToTheServiceOnThisMachineAndGetsItsRefusal()
        {
            string address = Properties.Settings.Default.DrawingExportAddin_Eval_Evaluation;
            // Guards that the configured address names this machine before any request is sent.
            Assert.StartsWith("http://localhost:", address);

            using (EvaluationServiceStandIn service = new EvaluationServiceStandIn(address))
            {
                SoapException refusal = Assert.Throws<SoapException>(() => new Evaluation().Register("Jane Doe", "jane@example.org", "00-11-22-33-44-55"));

                Assert.Equal("Evaluation registration refused.", refusal.Message);
                // Exactly one request must arrive. It starts with the action line, and each
                // argument sits in its own element.
                string request = Assert.Single(service.Requests);
                Assert.StartsWith("\"http://addin-vendor.example/Register\"\n", request);
                Assert.Contains("<Register xmlns=\"http://addin-vendor.example/\"><_name>Jane Doe</_name><_email>jane@example.org</_email><_mac>00-11-22-33-44-55</_mac></Register>", request);
            }
        }
    }
}
