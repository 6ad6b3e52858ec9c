/*
 * Drives the grid actions of two tables over HTTP as ajax form posts, reads each JSON answer back
 * into rows keyed by column name, and checks inserts, selects, updates and deletes. No test
 * empties a table, so each one reasons from counts and keys taken before and after its own change,
 * telling rows apart by Col1.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Net.Http;
using System.Text;
using System.Web.Script.Serialization;
using Xunit;

namespace TelerikMvcApplication3.Tests
{
    /// <summary>
    /// The grid's background actions, called over HTTP as the grid calls them, against the site
    /// and database that test.sh starts.
    /// </summary>
    public class GridTests
    {
        /// <summary>
        /// Shared with PageTests; relative paths such as Home/_SelectTable1 resolve against this
        /// base address.
        /// </summary>
        internal static readonly HttpClient Client = new HttpClient { BaseAddress = new Uri("http://127.0.0.1:8080/") };

        internal static HttpResponseMessage Post(string path, string form)
        {
            var request = new HttpRequestMessage(HttpMethod.Post, path);
            request.Content = new StringContent(form, Encoding.UTF8, "application/x-www-form-urlencoded");
            // This header makes IsAjaxRequest true, so GridAction replaces the view with the JSON
            // of its GridModel.
            request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            // Blocks on the result so the tests stay synchronous; a failing status comes back as a
            // response rather than an exception.
            return Client.SendAsync(request).Result;
        }

        /// <summary>
        /// Posts to a grid action and returns the rows of its answer, which must be every row.
        /// </summary>
        static List<Dictionary<string, object>> Rows(string action, string form = "")
        {
            var response = Post("Home/" + action, form);
            Assert.Equal(200, (int)response.StatusCode);
            // JavaScriptSerializer turns JSON objects into dictionaries and arrays into ArrayList,
            // hence the casts below.
            var grid = new JavaScriptSerializer().Deserialize<Dictionary<string, object>>(response.Content.ReadAsStringAsync().Result);
            var rows = ((ArrayList)grid["Data"]).Cast<Dictionary<string, object>>().ToList();
            Assert.Equal(rows.Count, grid["Total"]);
            return rows;
        }

        static Dictionary<string, object> Insert(string table, string form)
        {
            var count = Rows("_Select" + table).Count;
            var rows = Rows("_Insert" + table, form);
            Assert.Equal(count + 1, rows.Count);
            // The new row is taken to be the one with the largest Col1, so this relies on each
            // generated key exceeding the ones before it.
            return rows.OrderBy(r => (int)r["Col1"]).Last();
        }

        [Theory]
        [InlineData("Table1", "Col2=a&Col3=true&Col4=b")]
        [InlineData("Table2", "Col2=a&Col3=b")]
        public void InsertStoresTheRowWithItsGeneratedKey(string table, string form)
        {
            var row = Insert(table, form);
            Assert.Equal("a", row["Col2"]);
            // Table1 posts Col3=true and gets a JSON boolean back; Table2's Col3 is text and comes
            // back as the string b.
            Assert.Equal(table == "Table1" ? (object)true : "b", row["Col3"]);
        }

        [Theory]
        [InlineData("Table1", "Col2=a&Col3=true&Col4=b")]
        [InlineData("Table2", "Col2=a&Col3=b")]
        public void SelectListsEveryRow(string table, string form)
        {
            var first = Insert(table, form);
            var second = Insert(table, form);
            var keys = Rows("_Select" + table).Select(r => r["Col1"]).ToList();
            Assert.Contains(first["Col1"], keys);
            Assert.Contains(second["Col1"], keys);
        }

        [Theory]
        [InlineData("Table1", "Col2=a&Col3=true&Col4=b")]
        [InlineData("Table2", "Col2=a&Col3=b")]
        public void UpdateChangesOnlyThePostedValues(string table, string form)
        {
            var row = Insert(table, form);
            // The key travels as the route's id segment; only Col2 is posted, and the answer must
            // hold exactly one row with that key.
            var updated = Rows("_Update" + table + "/" + row["Col1"], "Col2=c").Single(r => r["Col1"].Equals(row["Col1"]));
            Assert.Equal("c", updated["Col2"]);
            // Col3 was not posted, so it must keep its inserted value.
            Assert.Equal(row["Col3"], updated["Col3"]);
            Assert.Equal("c", Rows("_Select" + table).Single(r => r["Col1"].Equals(row["Col1"]))["Col2"]);
        }

        [Theory]
        [InlineData("Table1", "Col2=a&Col3=true&Col4=b")]
        [InlineData("Table2", "Col2=a&Col3=b")]
        public void DeleteRemovesTheRow(string table, string form)
        {
            var row = Insert(table, form);
            var count = Rows("_Select" + table).Count;
            var rows = Rows("_Delete" + table + "/" + row["Col1"]);
            Assert.Equal(count - 1, rows.Count);
            Assert.DoesNotContain(Rows("_Select" + table), r => r["Col1"].Equals(row["Col1"]));
        }

        [Fact]
        public void InsertWhoseValuesDoNotBindAddsNothing()
        {
            Insert("Table1", "Col2=a&Col3=true");
            var rows = Rows("_SelectTable1");
            // abc cannot bind to Table1's boolean Col3, so the insert's answer must list as many
            // rows as before and none with Col2 q.
            Assert.Equal(rows.Count, Rows("_InsertTable1", "Col2=q&Col3=abc").Count);
            Assert.DoesNotContain(Rows("_SelectTable1"), r => "q".Equals(r["Col2"]));
        }

        [Theory]
        [InlineData("_UpdateTable1", "Table1")]
        [InlineData("_DeleteTable1", "Table1")]
        [InlineData("_UpdateTable2", "Table2")]
        [InlineData("_DeleteTable2", "Table2")]
        public void UpdateAndDeleteOfAMissingKeyChangeNothing(string action, string table)
        {
            // Gives the table at least one row, so the comparisons below are not over empty lists.
            Insert(table, "Col2=a&Col3=true");
            var rows = new JavaScriptSerializer().Serialize(Rows("_Select" + table));
            // int.MaxValue serves as a key no row is expected to have; comparing serialized JSON
            // checks every value and the row order, before and after the call.
            Assert.Equal(rows, new JavaScriptSerializer().Serialize(Rows(action + "/" + int.MaxValue, "Col2=z")));
            Assert.Equal(rows, new JavaScriptSerializer().Serialize(Rows("_Select" + table)));
        }
    }
}
