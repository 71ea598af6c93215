using System.IO;
using System.Linq;
using System.Net.Mail;
using Xunit;

namespace MRXManager.Tests.WebService
{
    /// <summary>The mail server stand-in, as EmailWorker's SmtpClient reaches it.</summary>
    public class SmtpSinkTests : IClassFixture<SmtpSinkStandIn>
    {
        private readonly SmtpSinkStandIn standIn;

        public SmtpSinkTests(SmtpSinkStandIn standIn)
        {
            this.standIn = standIn;
        }

        [Fact]
        public void MessageSentWithSmtpClientIsKeptAsAFile()
        {
#pragma warning disable CS0618 // SmtpClient is what EmailWorker uses
            using (var client = new SmtpClient("127.0.0.1", standIn.Port))
            using (var message = new MailMessage("ann@site.test", "support@localhost", "Service request", "Unit 10/82-123456\r\n.needs a check"))
            {
                message.Bcc.Add("audit@localhost");
                client.Send(message);
            }
#pragma warning restore CS0618

            var kept = File.ReadAllText(Directory.GetFiles(standIn.DataDirectory, "*.eml").Single());
            Assert.Contains("X-Envelope-To: support@localhost, audit@localhost", kept);
            Assert.Contains("Subject: Service request", kept);
            Assert.Contains("\r\n.needs a check", kept);
        }
    }
}
