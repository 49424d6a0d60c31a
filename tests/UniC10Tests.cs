using System;
using System.Collections.Generic;
using Xunit;

namespace ID_Office_360.Tests
{
    /// <summary>
    /// UniC10Wrapper against the UniC10 service stand-in that run-tests.sh starts. The UniC10 jobs sit
    /// behind the licence; these tests begin behind that check.
    /// </summary>
    public class UniC10Tests
    {
        private static UniC10Wrapper Wrapper(string port = null)
        {
            // The port comes from the argument, then from UNIC10_TEST_PORT, then 18734. The URL is
            // written into the global system configuration, replacing any address an earlier call
            // set.
            frmMainApp.GetSysConfig().unic10Webservice = $"http://127.0.0.1:{port ?? Environment.GetEnvironmentVariable("UNIC10_TEST_PORT") ?? "18734"}/UniC10";
            return new UniC10Wrapper();
        }

        [Fact]
        public void TheConnectionTest_ReportsAReachableAndAWrongAddress()
        {
            Assert.True(Wrapper().TestConnection());
            Assert.False(Wrapper("1").TestConnection());
        }

        [Fact]
        public void GetCodingBatchId_ReusesAnOpenBatchOfTheName_AndCreatesOtherwise()
        {
            var wrapper = Wrapper();
            var versions = new List<uint> { 1001 };
            var commissions = new List<uint> { 100 };
            // A random suffix keeps the name clear of batches left by earlier runs on the same
            // service.
            string name = "Batch " + Guid.NewGuid().ToString("N").Substring(0, 6);

            int first = wrapper.GetCodingBatchId(100, 1001, versions, name, commissions);
            int again = wrapper.GetCodingBatchId(100, 1001, versions, name, commissions);
            // Only the name differs from the first two calls, so a different id shows that the
            // name takes part in the lookup.
            int other = wrapper.GetCodingBatchId(100, 1001, versions, name + "b", commissions);

            Assert.True(first > 0);
            Assert.Equal(first, again);
            Assert.NotEqual(first, other);
        }
    }
}
