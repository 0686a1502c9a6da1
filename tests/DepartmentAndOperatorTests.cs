/*
 * Checks the department and operator lists that DepartmentAndOperator fetches over HTTP. The
 * standard server is read without a host ID, while a hosted account is chosen by its host ID.
 */
using System.Collections.Generic;
using System.Net;
using Xunit;

namespace YourCompany.Modules._123livehelp.Tests
{
    /// <summary>
    /// The live help client against the stand-in server's accounts.
    /// </summary>
    public class DepartmentAndOperatorTests
    {
        [Fact]
        public void StandardServer_GivesItsDepartmentsInOrderAndItsOperators()
        {
            // The host ID is ignored for the standard server.
            Dictionary<string, string> departments = DepartmentAndOperator.getDepartment(true, "");

            // Keys come back in the server's order.
            Assert.Equal(new[] { "1", "2", "3" }, departments.Keys);
            Assert.Equal(new[] { "Sales", "Support", "Billing" }, departments.Values);
            Assert.Equal(new[] { "alice", "bob" }, DepartmentAndOperator.getOperators(true, ""));
        }

        [Fact]
        public void HostedAccount_GivesItsLists_AndAnUnknownHostIdThrows()
        {
            Assert.Equal(new[] { "Hosted Sales", "Hosted Support" }, DepartmentAndOperator.getDepartment(false, "H100").Values);
            Assert.Equal(new[] { "carol", "dave", "erin" }, DepartmentAndOperator.getOperators(false, "H100"));
            // An unknown host ID gets an error status, which the download raises as a
            // WebException.
            Assert.Throws<WebException>(() => DepartmentAndOperator.getOperators(false, "H999"));
        }
    }
}
