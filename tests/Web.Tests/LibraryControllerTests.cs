using System.Net.Http;
using Xunit;
using static Web.Tests.CrudTests;

namespace Web.Tests
{
    /// <summary>The controllers of the CMS and LOB libraries as the site joins them, and the Base controllers they share names with.</summary>
    public class LibraryControllerTests : IClassFixture<SiteFixture>
    {
        private readonly SiteFixture _site;

        public LibraryControllerTests(SiteFixture site)
        {
            _site = site;
        }

        [Fact]
        public void The_CMS_components_controller_adds_a_comment_and_answers_the_comments()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string json = _Page(client.PostAsync("AB_Components/Comments", _Form("author", "Tess", "text", "A third comment")).Result);
                Assert.Contains("\"ResultCode\":\"OK\"", json);
                Assert.Contains("{\"id\":3,\"author\":\"Tess\",\"text\":\"A third comment\"}", json);
            }
        }

        [Fact]
        public void The_LOB_framework_controller_keeps_a_navigator_favourite_which_Base_lists_too()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                Assert.Contains("\"ResultCode\":\"OK\"", _Page(client.PostAsync("AB_Framework/am_AddNavigatorFavorite", _Form("pAppNo", "1", "pModNo", "1")).Result));

                string json = _Page(client.GetAsync("AB_Framework/am_GetNavigatorFavorites?partialView=_NavigatorFavorites").Result);
                Assert.Contains("\\u003cli data-modulenum=\\\"1\\\"\\u003e\\u003ca href=\\\"/Main?modulenum=1\\\"\\u003eJobs\\u003c/a\\u003e", json);
                Assert.Contains("<li data-modulenum=\"1\"><a href=\"/Main?modulenum=1\">Jobs</a></li>", _Page(client.GetAsync("AB_NavigatorItems/Favorites").Result));
            }
        }

        [Fact]
        public void The_LOB_history_grouped_by_name_lists_the_Jobs_records_visited()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                foreach (string name in new[] { "Weekly", "Monthly" }) // a new record opens in its edit form: a visit
                    _Page(client.PostAsync("Jobs/Create/1/", _Form("Name", name, "Description", name + " run", "Status", "Waiting", "btnSubmit", "Save")).Result);

                string json = _Page(client.GetAsync("AB_Framework/am_GetHistoryByGroup?groupBy=NAME").Result);
                Assert.Contains("data-modulenum=\\\"1\\\" data-record_unique_key=\\\"JobID=1\\\"", json);
                Assert.Contains("data-modulenum=\\\"1\\\" data-record_unique_key=\\\"JobID=2\\\"", json);
            }
        }

        [Fact]
        public void Content_links_and_the_about_page_answer_through_the_Base_controllers()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                _Page(client.GetAsync("AB_Content/img/AcceleratorCore/Navigator.png").Result);
                Assert.Contains("<tr class=\"\"><th>Database</th><td>1.0.0.0</td></tr>", _Page(client.GetAsync("About").Result));
            }
        }

        [Fact]
        public void A_static_web_page_module_shows_its_published_content()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                Assert.Contains("href=\"/Main?modulenum=30\"", _Page(client.GetAsync("Main").Result));
                client.DefaultRequestHeaders.Add("X-Requested-With", "XMLHttpRequest");
                string page = _Page(client.GetAsync("AB_StaticWebContent/Index?modulenum=30").Result);
                Assert.Contains("<h1>About Us</h1>", page);
                Assert.Contains("<p>We build the Accelerator.</p>", page);
            }
        }
    }
}
