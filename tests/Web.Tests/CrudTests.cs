using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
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
            string body = response.Content.ReadAsStringAsync().Result;
            Assert.True(response.StatusCode == HttpStatusCode.OK, response.StatusCode + ": " + body);
            return body;
        }

        internal static FormUrlEncodedContent _Form(params string[] pairs)
        {
            var fields = new Dictionary<string, string>();
            for (int i = 0; i < pairs.Length; i += 2) fields.Add(pairs[i], pairs[i + 1]);
            return new FormUrlEncodedContent(fields);
        }

        // Creates a Jobs record through the site (a new record opens in its edit form); its key (JobID=n).
        internal static string _NewJob(HttpClient client, string name)
        {
            string created = _Page(client.PostAsync("Jobs/Create/1/", _Form("Name", name, "Description", name + " job", "Status", "Waiting", "btnSubmit", "Save")).Result);
            return "JobID=" + Regex.Match(created, "/Jobs/Edit/1/JobID%3d(\\d+)").Groups[1].Value;
        }

        // Creates a listing record of module 90000362 through the site (AB_Listing/Create gives the new record's ListingId); its ListingId.
        private static string _NewListing(HttpClient client, string title, string venueName)
        {
            string listingId = Regex.Match(_Page(client.GetAsync("AB_Listing/Create/90000362").Result), "name=\"ListingId\" value=\"([^\"]+)\"").Groups[1].Value;
            client.PostAsync("AB_Listing/Create/90000362", _Form("ListingId", listingId, "ModuleId", "90000362", "Title", title, "VenueName", venueName, "btnSubmit", "Save")).Wait();
            return listingId;
        }

        // Logs on as ADMIN and creates two Jobs records of the test's own (Vault-Sync, Ledger-Close); their keys.
        private static string[] _LogOnWithTwoJobs(HttpClient client)
        {
            _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
            return new[] { _NewJob(client, "Vault-Sync"), _NewJob(client, "Ledger-Close") };
        }

        // Deletes the test's records, so that the next test starts from an empty Jobs table.
        private static void _DeleteJobs(HttpClient client, string[] keys)
        {
            foreach (string key in keys) _Page(client.PostAsync("Jobs/Delete/1", _Form("record_unique_keys", key)).Result);
        }

        // A GET as the site's scripts send it (X-Requested-With), for the Ajax-only actions; JSON escapes unescaped.
        internal static string _Xhr(HttpClient client, string url)
        {
            var request = new HttpRequestMessage(HttpMethod.Get, url);
            request.Headers.Add("X-Requested-With", "XMLHttpRequest");
            return Regex.Unescape(_Page(client.SendAsync(request).Result));
        }

        [Fact]
        public void ExpBarSearch_shows_the_Jobs_search_form_and_a_search_narrows_the_grid_to_one_record()
        {
            using (HttpClient client = _site.CreateClient())
            {
                string[] keys = _LogOnWithTwoJobs(client);
                try
                {
                    string form = _Page(client.GetAsync("Jobs/ExpBarSearch?modulenum=1").Result);
                    Assert.Contains("<form action=\"/Jobs/ExpBarPerformSearch/1\" method=\"post\">", form);
                    Assert.Contains("<label>Name <input name=\"Name\" /></label>", form);
                    Assert.Contains("<td>Vault-Sync</td>", _Page(client.GetAsync("Main?modulenum=1").Result));

                    string grid = _Page(client.PostAsync("Jobs/ExpBarPerformSearch/1", _Form("Name", "Ledger-Close", "Description", "", "btn.search", "Search")).Result);
                    Assert.Contains("<tr data-record_unique_key=\"" + keys[1] + "\"><td>Ledger-Close</td>", grid);
                    Assert.DoesNotContain("<td>Vault-Sync</td>", grid);
                }
                finally { _DeleteJobs(client, keys); }
            }
        }

        // The listing module's search form (AB_Listing/_ExpBarSearchForm) posts to its ExpBarPerformSearch, which narrows the grid.
        [Fact]
        public void ExpBarSearch_shows_the_listing_search_form_and_a_search_narrows_the_grid()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                _NewListing(client, "Harvest supper", "Barn");
                Assert.Contains("<td>Harvest supper</td>", _Page(client.GetAsync("Main?modulenum=90000362&style=GridList").Result));

                string form = _Page(client.GetAsync("AB_Listing/ExpBarSearch?modulenum=90000362").Result);
                Assert.Contains("<form action=\"/AB_Listing/ExpBarPerformSearch/90000362\" method=\"post\">", form);
                Assert.Contains("<input name=\"VenueName\" />", form);
                string grid = _Page(client.PostAsync("AB_Listing/ExpBarPerformSearch/90000362", _Form("Title", "Open day", "VenueName", "", "btn.search", "Search")).Result);
                Assert.Contains("<td>Open day</td><td>Main hall</td>", grid);
                Assert.DoesNotContain("<td>Harvest supper</td>", grid);
            }
        }

        [Fact]
        public void Main_am_ModuleGridContent_lists_both_Jobs_records()
        {
            using (HttpClient client = _site.CreateClient())
            {
                string[] keys = _LogOnWithTwoJobs(client);
                try
                {
                    string content = _Xhr(client, "Main/am_ModuleGridContent?modulenum=1&style=GridList");
                    Assert.Contains("<tr data-record_unique_key=\"" + keys[0] + "\"><td>Vault-Sync</td>", content);
                    Assert.Contains("<tr data-record_unique_key=\"" + keys[1] + "\"><td>Ledger-Close</td>", content);
                }
                finally { _DeleteJobs(client, keys); }
            }
        }

        [Fact]
        public void An_empty_key_answers_the_record_not_found_page_and_a_module_number_that_is_no_number_the_module_not_found_page()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                const string notFound = "<p class=\"recordnotfound\">Record not found.</p>";
                foreach (string action in new[] { "Audit", "Copy", "Edit" })
                    Assert.Contains(notFound, _Page(client.GetAsync("Jobs/" + action + "/1?record_unique_key=").Result));
                Assert.Contains(notFound, _Page(client.PostAsync("Jobs/Delete/1", _Form("record_unique_keys", "")).Result));
                Assert.Contains(notFound, _Page(client.GetAsync("Main?modulenum=1&style=Detail").Result));
                Assert.Contains("<p class=\"modulenotfound\">Module abc was not found.</p>", _Page(client.GetAsync("Main?modulenum=abc").Result));
            }
        }

        [Fact]
        public void Jobs_DropDownItems_and_SearchAndSelectDialog_list_the_Jobs_records()
        {
            using (HttpClient client = _site.CreateClient())
            {
                string[] keys = _LogOnWithTwoJobs(client);
                try
                {
                    string items = _Xhr(client, "Jobs/DropDownItems?modulenum=1");
                    Assert.Contains("\"ResultCode\":\"OK\"", items);
                    Assert.Contains("<option value=\"" + keys[0].Substring(6) + "\">Vault-Sync</option><option value=\"" + keys[1].Substring(6) + "\">Ledger-Close</option>", items);

                    string dialog = _Xhr(client, "Jobs/SearchAndSelectDialog?modulenum=1");
                    Assert.Contains("\"ResultCode\":\"OK\"", dialog);
                    Assert.Contains("<form action=\"/Jobs/ExpBarPerformSearch/1\" method=\"post\">", dialog);
                    Assert.Contains("<tr data-record_unique_key=\"" + keys[0] + "\"><td>Vault-Sync</td>", dialog);
                    Assert.Contains("<tr data-record_unique_key=\"" + keys[1] + "\"><td>Ledger-Close</td>", dialog);
                }
                finally { _DeleteJobs(client, keys); }
            }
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

        [Fact]
        public void Attachment_and_Listing_Create_show_their_forms_and_store_a_record()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                Assert.Contains("name=\"FileObjectKey\"", _Page(client.GetAsync("Attachment/Create/90000316").Result));
                string attachment = _Page(client.PostAsync("Attachment/Create/90000316", _Form("AttachmentTitle", "Design notes", "Title", "Jobs - Vault-Sync", "SystemNumber", "1", "ModuleNumber", "1", "FileObjectKey", "JobID=1", "AttachmentURL", "http://127.0.0.1/notes.txt", "btnSubmit", "Save")).Result);
                Assert.Contains("<input name=\"AttachmentURL\" value=\"http://127.0.0.1/notes.txt\" />", attachment);

                string listingForm = _Page(client.GetAsync("AB_Listing/Create/90000362").Result);
                Assert.Contains("<form action=\"/AB_Listing/Create/90000362\" method=\"post\">", listingForm);
                string listingId = Regex.Match(listingForm, "name=\"ListingId\" value=\"([^\"]+)\"").Groups[1].Value;
                client.PostAsync("AB_Listing/Create/90000362", _Form("ListingId", listingId, "ModuleId", "90000362", "Title", "Spring fair", "VenueName", "Hall B", "btnSubmit", "Save")).Wait();

                client.DefaultRequestHeaders.Add("X-Requested-With", "XMLHttpRequest");
                Assert.Contains("<td>Design notes</td><td>Jobs - Vault-Sync</td>", _Page(client.GetAsync("Attachment/Index?modulenum=90000316").Result));
                Assert.Contains("<tr data-record_unique_key=\"ListingId=" + listingId + "\"><td>Spring fair</td><td>Hall B</td>", _Page(client.GetAsync("AB_Listing/Index?modulenum=90000362").Result));
            }
        }

        // The audit section's address of an attachment record opens its audit table, with its create and change date and user.
        [Fact]
        public void The_audit_section_of_an_attachment_shows_its_create_and_change_stamps()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                HttpResponseMessage created = client.PostAsync("Attachment/Create/90000316", _Form("AttachmentTitle", "Audit notes", "Title", "Jobs - Nightly", "SystemNumber", "1", "ModuleNumber", "1", "FileObjectKey", "JobID=1", "AttachmentURL", "http://127.0.0.1/audit.txt", "btnSubmit", "Save")).Result;
                _Page(created);
                string id = Regex.Match(created.RequestMessage.RequestUri.ToString(), "AttachmentID(?:%3d|=)(\\d+)", RegexOptions.IgnoreCase).Groups[1].Value;

                string dataUrl = Regex.Match(_Page(client.GetAsync("Main/Detail/90000316/AttachmentID%3d" + id).Result), "id=\"Browser_Audit\" [^>]*data-url=\"/([^\"]+)\"").Groups[1].Value;
                string audit = _Xhr(client, WebUtility.HtmlDecode(dataUrl));
                string today = DateTime.Now.ToString("yyyyMMdd");
                Assert.Contains("<tr><th>CREATEDATE</th><td>" + today + "</td></tr>", audit);
                Assert.Contains("<tr><th>CREATEUSER</th><td>ADMIN</td></tr>", audit);
                Assert.Contains("<tr><th>LASTCHANGEDATE</th><td>" + today + "</td></tr>", audit);
                Assert.Contains("<tr><th>LASTCHANGEUSER</th><td>ADMIN</td></tr>", audit);
            }
        }

        [Fact]
        public void Main_RecordDetails_and_SubBrowser_answer_a_Jobs_record_page()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string key = _NewJob(client, "Vault-Sync");

                string details = _Page(client.GetAsync("Main/RecordDetails/1/" + Uri.EscapeDataString(key)).Result);
                Assert.Contains("<section class=\"recorddetails\" data-modulenum=\"1\">", details);
                Assert.Contains("<input name=\"Name\" value=\"Vault-Sync\" />", details);
                Assert.Contains("<input name=\"Name\" value=\"Vault-Sync\" />", _Page(client.GetAsync("Main/SubBrowser/1/" + Uri.EscapeDataString(key) + "?sbkey=90000103").Result));

                _Page(client.PostAsync("Jobs/Delete/1", _Form("record_unique_keys", key)).Result);
            }
        }

        // A listing module's record through Main's Detail (OBMERA.Core.MVC.Base's Main/Index renders AB_Listing's Detail with keyStack), by the card's compact key.
        [Fact]
        public void Main_Detail_shows_a_listing_record_of_ones_own()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string listingId = _NewListing(client, "Harvest fair", "Barn C");

                string detail = _Page(client.GetAsync("Main/Detail/90000362/" + listingId).Result);
                Assert.Contains("<h2>Harvest fair</h2>", detail);
                Assert.Contains("<td>Barn C</td>", detail);

                _Page(client.PostAsync("AB_Listing/Delete/90000362", _Form("record_unique_keys", "ListingId=" + listingId)).Result);
            }
        }

        // Main's Create and Edit of the listing module (AB_Listing's Detail by the parent's style) show its forms, whose Save adds and changes the listing in the grid.
        [Fact]
        public void Main_Create_and_Edit_of_the_listing_module_show_forms_that_add_and_change_a_listing()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string create = _Page(client.GetAsync("Main/Create/90000362").Result);
                Assert.Contains("<form action=\"/AB_Listing/Create/90000362\" method=\"post\">", create);
                string listingId = Regex.Match(create, "name=\"ListingId\" value=\"([^\"]+)\"").Groups[1].Value;
                _Page(client.PostAsync("AB_Listing/Create/90000362", _Form("ListingId", listingId, "ModuleId", "90000362", "Title", "Harbour Fair", "VenueName", "Pier 4", "btnSubmit", "Save")).Result);
                Assert.Contains("<tr data-record_unique_key=\"ListingId=" + listingId + "\"><td>Harbour Fair</td><td>Pier 4</td>", _Page(client.GetAsync("Main?modulenum=90000362").Result));

                string edit = _Page(client.GetAsync("Main/Edit/90000362/ListingId%3d" + listingId).Result);
                Assert.Contains("<form action=\"/AB_Listing/Edit/90000362/ListingId%3d" + listingId + "\" method=\"post\">", edit);
                _Page(client.PostAsync("AB_Listing/Edit/90000362/ListingId%3d" + listingId, _Form("Title", "Harbour Fair 2027", "VenueName", "Pier 4", "btnSubmit", "Save")).Result);
                Assert.Contains("<tr data-record_unique_key=\"ListingId=" + listingId + "\"><td>Harbour Fair 2027</td><td>Pier 4</td>", _Page(client.GetAsync("Main?modulenum=90000362").Result));

                _Page(client.PostAsync("AB_Listing/Delete/90000362", _Form("record_unique_keys", "ListingId=" + listingId)).Result);
            }
        }

        // Main's Delete shows the record with its Delete form (_EntityBoilerplate's Delete style), and the form deletes it.
        [Fact]
        public void Main_Delete_shows_a_Jobs_record_with_its_Delete_form_that_deletes_it()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string key = _NewJob(client, "Ledger-Close");

                string page = _Page(client.GetAsync("Main/Delete/1/" + Uri.EscapeDataString(key)).Result);
                Assert.Contains("<h2>Are you sure you want to delete this record?</h2>", page);
                Assert.Contains("<input name=\"Name\" value=\"Ledger-Close\" />", page);
                Assert.Contains("<form action=\"/Jobs/Delete/1\" method=\"post\">    <input type=\"hidden\" name=\"record_unique_keys\" value=\"" + key + "\" />", page);

                _Page(client.PostAsync("Jobs/Delete/1", _Form("record_unique_keys", key)).Result);
                Assert.DoesNotContain("data-record_unique_key=\"" + key + "\"", _Page(client.GetAsync("Main?modulenum=1").Result));
            }
        }
    }
}
