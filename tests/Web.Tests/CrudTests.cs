using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using Xunit;

namespace Web.Tests
{
    public class CrudTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture _site;

        public CrudTests(SiteFixture site)
        {
            _site = site;
        }

        internal static string _Page(HttpResponseMessage response)
        {
            Assert.Equal(HttpStatusCode.OK, response.StatusCode);
            return response.Content.ReadAsStringAsync().Result;
        }

        internal static FormUrlEncodedContent _Form(params string[] pairs)
        {
            var fields = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2) fields.Add(pairs[i], pairs[i + 1]);
            return new FormUrlEncodedContent(fields);
        }

        [Fact]
        public void A_Jobs_record_is_created_listed_edited_and_deleted_through_the_site()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                Assert.Contains("href=\"/Main?modulenum=1\"", _Page(client.GetAsync("Main").Result));

                Assert.Contains("<form action=\"/Jobs/Create/1/\" method=\"post\">", _Page(client.GetAsync("Main/Create/1").Result));
                HttpResponseMessage created = client.PostAsync("Jobs/Create/1/", _Form("Name", "Nightly", "Description", "Nightly run", "Status", "Waiting", "btnSubmit", "Save")).Result;
                Assert.Contains("<form action=\"/Jobs/Edit/1/JobID%3d1\" method=\"post\">", _Page(created));

                string list = _Page(client.GetAsync("Main?modulenum=1").Result);
                Assert.Contains("<tr><th>Name</th><th>Description</th><th>Status</th><th>Monitor Name</th></tr>", list);
                Assert.Contains("<tr data-record_unique_key=\"JobID=1\"><td>Nightly</td><td>Nightly run</td><td>Waiting</td>", list);

                _Page(client.PostAsync("Jobs/Edit/1/JobID%3d1", _Form("Name", "Nightly", "Description", "Nightly run", "Status", "Running", "btnSubmit", "Save")).Result);
                Assert.Contains("<td>Nightly</td><td>Nightly run</td><td>Running</td>", _Page(client.GetAsync("Main?modulenum=1").Result));

                string afterDelete = _Page(client.PostAsync("Jobs/Delete/1", _Form("record_unique_keys", "JobID=1")).Result);
                Assert.Contains("<tr><th>Name</th>", afterDelete);
                Assert.DoesNotContain("data-record_unique_key=", afterDelete);
            }
        }
    }
}
