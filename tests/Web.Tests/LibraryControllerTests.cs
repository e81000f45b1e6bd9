using System;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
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

        /// <summary>A new Jobs record's key as the hot list and folders take it (FileObjectKey: base64).</summary>
        private static string _NewJobKey(HttpClient client, string name)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(_NewJob(client, name)));
        }

        [Fact]
        public void The_LOB_hot_list_lists_the_Jobs_records_added_and_drops_one_removed()
        {
            using (HttpClient client = _site.CreateClient())
            using (HttpClient later = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string vaultSync = _Page(client.PostAsync("AB_Framework/am_AddHotList", _Form("ApplicationNumber", "1", "ModuleNumber", "1", "FileObjectName", "Jobs", "FileObjectKey", _NewJobKey(client, "Vault-Sync"), "Title", "Vault-Sync")).Result);
                _Page(client.PostAsync("AB_Framework/am_AddHotList", _Form("ApplicationNumber", "1", "ModuleNumber", "1", "FileObjectName", "Jobs", "FileObjectKey", _NewJobKey(client, "Ledger-Close"), "Title", "Ledger-Close")).Result);

                // The hot list as the user's next logon reads it.
                _Page(later.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string json = _Page(later.GetAsync("AB_Framework/am_GetHotList").Result);
                Assert.Contains("\\u003eVault-Sync\\u003c/li\\u003e", json);
                Assert.Contains("\\u003eLedger-Close\\u003c/li\\u003e", json);

                string hotListID = Regex.Match(vaultSync, "data-hotlistid=\\\\\"(\\d+)").Groups[1].Value;
                Assert.Contains("\"ResultCode\":\"OK\"", _Page(later.PostAsync("AB_Framework/am_RemoveHotList", _Form("hotListID", hotListID, "title", "Vault-Sync")).Result));
                json = _Page(later.GetAsync("AB_Framework/am_GetHotList").Result);
                Assert.DoesNotContain("Vault-Sync", json);
                Assert.Contains("\\u003eLedger-Close\\u003c/li\\u003e", json);
            }
        }

        [Fact]
        public void The_LOB_folders_list_the_Jobs_record_added_to_a_folder()
        {
            using (HttpClient client = _site.CreateClient())
            using (HttpClient later = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string key = _NewJobKey(client, "Quarter-Close");
                string folder = _Page(client.PostAsync("AB_Framework/am_AddFolder", _Form("isFavorite", "true", "folderName", "Month-End", "isFirstLevel", "true")).Result);
                string folderID = Regex.Match(folder, "\"folderID\":(\\d+)").Groups[1].Value;
                Assert.Contains("\"ResultCode\":\"OK\"", _Page(client.PostAsync("AB_Framework/am_AddFolderRecord", _Form("isFavorite", "true", "parentFolderName", "Month-End",
                    "ParentFolderID", folderID, "ApplicationNumber", "1", "ModuleNumber", "1", "FileObjectName", "Jobs", "FileObjectKey", key, "Title", "Quarter-Close")).Result));

                // The folder as the user's next logon reads it.
                _Page(later.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string json = _Page(later.GetAsync("AB_Framework/am_GetFolders?isFavorite=true&parentFolderID=" + folderID).Result);
                Assert.Contains("data-record_unique_key=\\\"" + Encoding.UTF8.GetString(Convert.FromBase64String(key)) + "\\\"\\u003eQuarter-Close\\u003c/li\\u003e", json);
            }
        }

        // A record in a task-pane folder and a record visited (history) open on their page from AB_TaskPane's Folders and History.
        [Fact]
        public void The_task_pane_folders_and_history_open_their_records_page()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string key = _NewJob(client, "Audit-Prep"); // a new record opens in its edit form: a visit
                string folderID = Regex.Match(_Page(client.PostAsync("AB_Framework/am_AddFolder", _Form("isFavorite", "false", "folderName", "Year-End", "isFirstLevel", "true")).Result), "\"folderID\":(\\d+)").Groups[1].Value;
                _Page(client.PostAsync("AB_Framework/am_AddFolderRecord", _Form("isFavorite", "false", "parentFolderName", "Year-End", "ParentFolderID", folderID,
                    "ApplicationNumber", "1", "ModuleNumber", "1", "FileObjectName", "Jobs", "FileObjectKey", Convert.ToBase64String(Encoding.UTF8.GetBytes(key)), "Title", "Audit-Prep")).Result);

                foreach (string pane in new[] { "AB_TaskPane/Folders?pid=" + folderID, "AB_TaskPane/History" })
                {
                    string href = Regex.Match(_Xhr(client, pane), "href='([^']*" + Regex.Escape(Uri.EscapeDataString(key)) + ")'", RegexOptions.IgnoreCase).Groups[1].Value;
                    Assert.Contains("<input name=\"Name\" value=\"Audit-Prep\" />", _Page(client.GetAsync(System.Net.WebUtility.HtmlDecode(href).TrimStart('/')).Result));
                }
            }
        }

        [Fact]
        public void The_LOB_new_tab_actions_answer_the_users_favourite_and_recent_modules()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string tab = _Page(client.GetAsync("AB_Framework/am_GetModuleExplorerNewTabHtmlView").Result);
                Assert.Contains("\"ResultCode\":\"OK\"", tab);
                Assert.Contains("\\u003cdiv class=\\\"moduleexplorernewtab\\\"\\u003e", tab);
                string content = _Page(client.GetAsync("AB_Framework/am_GetModuleExplorerNewTabContentHtmlView").Result);
                Assert.Contains("\"ResultCode\":\"OK\"", content);
                Assert.Contains("\\u003cul class=\\\"navigatorfavorites\\\"\\u003e", content);
                Assert.Contains("\\u003cul class=\\\"navigatorrecent\\\"\\u003e", content);
            }
        }

        // Module visits are recorded (NavigatorRecent.EnableTracking), and a new logon's LOB lists read the site's modules.
        [Fact]
        public void The_modules_visited_and_a_favourite_are_listed_by_Base_and_by_the_LOB_at_the_next_logon()
        {
            using (HttpClient client = _site.CreateClient())
            using (HttpClient later = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                foreach (string module in new[] { "1", "30" }) _Page(client.GetAsync("Main?modulenum=" + module).Result);
                string recent = _Page(client.GetAsync("AB_NavigatorItems/Recent").Result);
                Assert.Contains("<li data-modulenum=\"1\"><a href=\"/Main?modulenum=1\">Jobs</a></li>", recent);
                Assert.Contains("<li data-modulenum=\"30\"><a href=\"/Main?modulenum=30\">About Us</a></li>", recent);
                _Page(client.PostAsync("AB_Framework/am_AddNavigatorFavorite", _Form("pAppNo", "4", "pModNo", "90000362")).Result);

                _Page(later.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                recent = Regex.Unescape(_Page(later.GetAsync("AB_Framework/am_GetNavigatorRecent?partialView=_NavigatorRecent").Result));
                Assert.Contains("<a href=\"/Main?modulenum=1\">Jobs</a>", recent);
                Assert.Contains("<a href=\"/Main?modulenum=30\">About Us</a>", recent);
                Assert.Contains("<a href=\"/Main?modulenum=90000362\">Listings</a>", Regex.Unescape(_Page(later.GetAsync("AB_Framework/am_GetNavigatorFavorites?partialView=_NavigatorFavorites").Result)));
            }
        }

        // The task pane's folder dialogs (TaskPane/...): a folder added, renamed as the task pane's Folders shows, and deleted.
        [Fact]
        public void The_task_pane_folder_dialogs_add_rename_and_delete_a_folder()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                Assert.Contains("data-url=\"/TaskPane/AddFolder\"", _Xhr(client, "TaskPane/NewFolder"));
                _Xhr(client, "TaskPane/AddFolder?pid=0&name=Archive-2026");
                string fid = Regex.Match(_Xhr(client, "TaskPane/ManageFolders"), "data-fid=\"(\\d+)\"><img [^>]*><span>Archive-2026<").Groups[1].Value;
                _Xhr(client, "TaskPane/RenameFolder?key=" + fid + "&name=Archive-2027");
                Assert.Matches("data-fid=\"" + fid + "\"><h1 [^>]*><img [^>]*><span>Archive-2027</span>", _Xhr(client, "TaskPane/Folders"));
                _Xhr(client, "TaskPane/DeleteFolder?key=" + fid);
                Assert.DoesNotContain("Archive-202", _Xhr(client, "TaskPane/Folders"));
            }
        }

        [Fact]
        public void Content_links_and_the_about_page_answer_through_the_Base_controllers()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                Assert.Equal(System.Net.HttpStatusCode.NotFound, client.GetAsync("AB_Content/img/AcceleratorCore/Navigator.png").Result.StatusCode);
                Assert.Contains("<tr class=\"\"><th>Database</th><td>1.0.0.0</td></tr>", _Page(client.GetAsync("About").Result));
            }
        }

        // Base's AB_Content/Index (local requests only) lists the names of its embedded resources.
        [Fact]
        public void AB_Content_Index_lists_the_content_controllers_resources()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                Assert.Matches("<h2>Resources</h2>\\s*<ul>", _Page(client.GetAsync("AB_Content/Index").Result));
            }
        }

        // An Ajax request to JobsModule that fails (am_SelectionChanged without its selectionState) answers JSON "ER" with its message (_OBMERA_AjaxException).
        [Fact]
        public void A_failing_Ajax_request_to_JobsModule_answers_ER_with_its_message()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                var request = new HttpRequestMessage(HttpMethod.Post, "JobsModule/am_SelectionChanged") { Content = _Form("modulenum", "1", "record_unique_key", "JobID=1", "style", "GridList") };
                request.Headers.Add("X-Requested-With", "XMLHttpRequest");
                string json = Regex.Unescape(_Page(client.SendAsync(request).Result));
                Assert.Contains("\"ResultCode\":\"ER\",\"Message\":\"Exception Message: Value cannot be null.", json);
                Assert.Contains("<p class=\"exception\">Value cannot be null.", json);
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

        [Fact]
        public void The_CMS_messages_sent_with_New_are_listed_with_the_pager_and_open_in_Detail()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                client.DefaultRequestHeaders.Add("X-Requested-With", "XMLHttpRequest");
                string form = Regex.Unescape(_Page(client.GetAsync("AB_Messages/Detail?mode=new").Result));
                Assert.Contains("<form action=\"/AB_Messages/New\"", form);
                Assert.Contains("name=\"Subject\" type=\"text\" value=\"\"", form);
                Assert.Contains("\"ResultCode\":\"OK\"", _Page(client.PostAsync("AB_Messages/New", _Form("Subject", "Staff meeting", "Body", "Monday at nine")).Result));

                // The second, New after Detail in reply mode, goes to the first one's sender, ADMIN.
                string list = Regex.Unescape(_Page(client.GetAsync("AB_Messages/SearchResults").Result));
                string id = Regex.Match(list, "Detail\\?id=([^&]+)&amp;mode=open\">Staff meeting<").Groups[1].Value;
                Assert.Contains("value=\"RE: Staff meeting\"", Regex.Unescape(_Page(client.GetAsync("AB_Messages/Detail?mode=reply&id=" + id).Result)));
                Assert.Contains("\"ResultCode\":\"OK\"", _Page(client.PostAsync("AB_Messages/New", _Form("Subject", "RE: Staff meeting", "Body", "I will be there")).Result));

                foreach (string action in new[] { "MessagesPage", "SearchResults" })
                {
                    list = Regex.Unescape(_Page(client.GetAsync("AB_Messages/" + action).Result));
                    Assert.Contains("mode=open\">Staff meeting</a>", list);
                    Assert.Contains("mode=open\">RE: Staff meeting</a>", list);
                    Assert.Contains("<a href=\"/AB_Messages/" + action + "?v=MESSAGEINBOX&amp;pps=25&amp;pmd=", list);
                    Assert.Contains("<p class=\"pager-count\">2 of 2</p>", list);
                }
                id = Regex.Match(list, "Detail\\?id=([^&]+)&amp;mode=open\">RE: Staff meeting<").Groups[1].Value;
                string open = Regex.Unescape(_Page(client.GetAsync("AB_Messages/Detail?mode=open&id=" + id).Result));
                Assert.Contains("<p>To: ADMIN</p>", open);
                Assert.Contains("<div class=\"body\">I will be there</div>", open);
            }
        }

        [Fact]
        public void The_CMS_listings_render_the_records_of_the_listing_module()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string json = Regex.Unescape(_Page(client.GetAsync("AB_Components/Listings?moduleId=90000362&render=true").Result));
                Assert.Contains("\"ResultCode\":\"OK\"", json);
                Assert.Contains("<article data-listingid=\"3a0c1f10-0005-4000-8000-000000000030\">", json);
                Assert.Contains("<h2><a href=\"/Main/Detail/90000362/ListingId%3d3a0c1f10-0005-4000-8000-000000000030\">Open day</a></h2>", json);
                string detail = _Page(client.GetAsync("Main/Detail/90000362/ListingId%3d3a0c1f10-0005-4000-8000-000000000030").Result);
                Assert.Contains("<h2>Open day</h2>", detail);
                Assert.Contains("<td>Main hall</td>", detail);
            }
        }

        // A general form with a confirmation module answers that module's page, which Main shows.
        [Fact]
        public void The_general_form_submitted_answers_the_confirmation_modules_page()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                client.DefaultRequestHeaders.Add("X-Requested-With", "XMLHttpRequest");
                _Page(client.PostAsync("AB_GeneralForm/Form", _Form("FormName", "contact-info", "Fields", "FullName,*Email", "DisplayTemplate", "ContactInfo", "ConfirmationModuleNumber", "30")).Result);
                string url = Regex.Match(_Page(client.PostAsync("AB_GeneralForm/Submit", _Form("FullName", "Tess Ward", "Email", "tess@example.com")).Result), "\"Url\":\"([^\"]+)\"").Groups[1].Value;
                // a field list with a space after a comma and a name given twice: each field once, the starred one required
                string form = _Page(client.PostAsync("AB_GeneralForm/Form", _Form("FormName", "contact-info", "Fields", "FullName, *Email, FullName", "DisplayTemplate", "ContactInfo", "ConfirmationModuleNumber", "30")).Result);
                Assert.Single(Regex.Matches(form, "name=\\\\\"FullName\\\\\""));
                Assert.Contains("EMAIL is required", _Page(client.PostAsync("AB_GeneralForm/Submit", _Form("FullName", "Tess Ward", "Email", "")).Result));
                client.DefaultRequestHeaders.Remove("X-Requested-With");
                Assert.Contains("<h1>About Us</h1>", _Page(client.GetAsync(url.TrimStart('/')).Result));
            }
        }

        // Attachments, the Jobs records' sub-browser (the seed's FWSB row), lists the attachments of the record shown.
        [Fact]
        public void The_Attachments_sub_browser_of_a_Jobs_record_lists_its_attachments()
        {
            using (HttpClient client = _site.CreateClient())
            {
                _Page(client.PostAsync("Home/Index", _Form("UserName", "ADMIN", "Password", "admin")).Result);
                string crane = _NewJob(client, "Crane-Lift");
                foreach (string[] attachment in new[] { new[] { "Crane-Manual", crane }, new[] { "Ledger-Notes", _NewJob(client, "Ledger-Audit") } })
                    _Page(client.PostAsync("Attachment/Create/90000316", _Form("AttachmentTitle", attachment[0], "Title", "Jobs", "SystemNumber", "1", "ModuleNumber", "1", "FileObjectKey", attachment[1], "AttachmentURL", "http://127.0.0.1/notes.txt", "btnSubmit", "Save")).Result);

                string gridUrl = Regex.Match(_Page(client.GetAsync("Main/Detail/1/" + Uri.EscapeDataString(crane)).Result), "id=\"SubBrowser_90000316\" [^>]*data-url=\"/([^\"]+)\"").Groups[1].Value;
                foreach (string page in new[] { _Xhr(client, System.Net.WebUtility.HtmlDecode(gridUrl)), _Page(client.GetAsync("Main/SubBrowser/1/" + Uri.EscapeDataString(crane) + "/90000316").Result) })
                {
                    Assert.Contains("<td>Crane-Manual</td>", page);
                    Assert.DoesNotContain("Ledger-Notes", page);
                }
            }
        }
    }
}
