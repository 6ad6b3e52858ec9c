/*
 * Checks that the home page holds both grids and that a failing grid request answers with status
 * 500 and the error view.
 */
using Xunit;

namespace TelerikMvcApplication3.Tests
{
    public class PageTests
    {
        [Fact]
        public void HomePageHoldsBothGrids()
        {
            var page = GridTests.Client.GetStringAsync("").Result;
            Assert.Contains("<table id=\"Table1\"", page);
            Assert.Contains("<table id=\"Table2\"", page);
            Assert.Contains("grid(\"Table1\", \"Select\");", page);
            Assert.Contains("grid(\"Table2\", \"Select\");", page);
        }

        [Fact]
        public void FailingRequestShowsTheErrorView()
        {
            // No key follows the action in the path, and the test expects this request to fail.
            var response = GridTests.Post("Home/_UpdateTable1", "Col2=a");
            Assert.Equal(500, (int)response.StatusCode);
            Assert.Contains("an error occurred while processing your request", response.Content.ReadAsStringAsync().Result);
        }
    }
}
