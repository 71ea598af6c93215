using System;
using System.Data;
using System.Threading;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;
using Xunit;

namespace MRXManager.Tests.Common
{
    /// <summary>
    /// The web service interface lets only the manager, the updater and the database
    /// administrator's tool call it; the test runner is none of them.
    /// </summary>
    public class WebServiceConfigurationAccessTests
    {
        [Fact]
        public void ListingAConfigurationTableIsRefusedToAnotherProgram()
        {
            var dataTable = new DataTable("T_CONFIG_ANTENNA_MODE");
            var error = string.Empty;

            var result = WebServiceInterface.Instance.GetAllConfigAntennaModeRecords(ref dataTable, ref error);

            Assert.Equal(WebServiceInterface.WS_ERROR, result);
            Assert.Equal("Illegal Access", error);
            Assert.Equal(0, dataTable.Rows.Count);
        }

        [Fact]
        public void LogWorkerReportsTheRefusalToItsCaller()
        {
            Exception reported = null;
            using (var logged = new ManualResetEvent(false))
            {
                LogWorker.Send("user@example.com ; Update User", exception =>
                {
                    reported = exception;
                    logged.Set();
                });

                Assert.True(logged.WaitOne(TimeSpan.FromSeconds(30)));
            }

            var webServiceException = Assert.IsType<WebServiceException>(reported);
            Assert.Equal(WebServiceInterface.WS_ERROR, webServiceException.Result);
            Assert.Equal("Illegal Access", webServiceException.Message);
        }
    }
}
