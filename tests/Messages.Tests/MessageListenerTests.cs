using System;
using System.Collections.Generic;
using System.Data.SqlClient;
using System.IO;
using System.Linq;
using NORSAVAN.MSG_AcceleratorMessagesShared;
using NORSAVAN.MSG_MessageDataAccessLayer;
using NORSAVAN.MSG_MessageDataEntity;
using NORSAVAN.MSG_MessageRecipientDataEntity;
using NORSAVAN.MSG_MessageViewModel;
using OBMERA.Core.NORSAVAN.Base;
using OBMERA.Core.NORSAVAN.DataController;
using SqlServerStandIn;
using Xunit;

namespace Messages.Tests
{
    /// <summary>
    /// The SQL Server stand-in in-process on a free port with the project's schema and seed rows, and the
    /// ConnectionParms.config that AB_DataPropertyController reads beside its assembly pointing at it.
    /// </summary>
    public class SqlServerFixture : IDisposable
    {
        public TdsServer Server { get; }

        public SqlServerFixture()
        {
            string binDirectory = Path.GetDirectoryName(typeof(AB_DataPropertyController).Assembly.Location);
            Server = new TdsServer(0, Path.Combine(Path.GetTempPath(), "MessagesTests-" + Guid.NewGuid().ToString("N") + ".db"), "sa", "x");
            Server.Start(Path.Combine(binDirectory, "Accelerator.sql"));

            File.WriteAllText(Path.Combine(binDirectory, "ConnectionParms.config"),
                "<?xml version=\"1.0\" encoding=\"utf-8\"?>\n<configuration>\n  <sqlSettings>\n    <serverSelect idref=\"Accelerator\" />\n" +
                "    <server id=\"Accelerator\">\n      <add key=\"DataBaseType\" value=\"MSSQL\" />\n" +
                "      <add key=\"DataSource\" value=\"127.0.0.1," + Server.Port + "\" />\n      <add key=\"Collection\" value=\"Accelerator\" />\n" +
                "      <add key=\"UserID\" value=\"sa\" />\n      <add key=\"Password\" value=\"x\" />\n    </server>\n  </sqlSettings>\n</configuration>\n");
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }

    /// <summary>
    /// A listener for the messages of one subject, as a program joins AB_Listener: its polling action selects
    /// through the messages DAL with the listener's credentials.
    /// </summary>
    public class MessageListener : AB_Listener<MSG_MessageEntity>
    {
        public string Subject { get; set; }
        public List<AB_ListenerPollReturnArgs<MSG_MessageEntity>> Failures { get; } = new List<AB_ListenerPollReturnArgs<MSG_MessageEntity>>();

        protected override AB_ListenerPollReturnArgs<MSG_MessageEntity> PollingAction()
        {
            var query = new AB_Query().am_AddWhereClause(MSG_MessageEntity.SubjectProperty.ap_PropertyName, "=", Subject);
            var args = new AB_SelectInputArgs<MSG_MessageEntity>("MSG_Message", AB_SearchMethods.InitialSearch, new MSG_MessageEntity(), query, 100) { ap_UserID = DatabaseUsername, ap_Password = DatabasePassword };
            var result = (AB_SelectReturnArgs<MSG_MessageEntity>)new MSG_MessageDALForSQL().am_Select(args);
            if (!result.ap_IsSuccess)
                return new AB_ListenerPollReturnArgs<MSG_MessageEntity>(null, AB_ReturnCodes.Failure, result.ap_Messages.Select(m => m.Text));
            return new AB_ListenerPollReturnArgs<MSG_MessageEntity>(result.ap_RecordSet);
        }

        protected override void OnPollFailure(AB_ListenerPollReturnArgs<MSG_MessageEntity> failedPollingOutcome)
        {
            Failures.Add(failedPollingOutcome);
        }
    }

    public class MessageListenerTests : IClassFixture<SqlServerFixture>
    {
        private readonly string _Subject = "T" + Guid.NewGuid().ToString("N").Substring(0, 12);

        private readonly SqlServerFixture _Fixture;

        public MessageListenerTests(SqlServerFixture fixture)
        {
            _Fixture = fixture;
        }

        /// <summary>A user of its own for the test (an FWUS row).</summary>
        private string _NewUser(string prefix)
        {
            string user = prefix + _Subject;
            using (var connection = new SqlConnection("Data Source=127.0.0.1," + _Fixture.Server.Port + ";Initial Catalog=Accelerator;User ID=sa;Password=x"))
            using (var command = new SqlCommand("INSERT INTO FWUS (FWUSUS, FWUSUSC, FWUSACFL, FWUSDLFL) VALUES (@p0, @p0, 'A', 'A')", connection))
            {
                command.Parameters.AddWithValue("@p0", user);
                connection.Open();
                command.ExecuteNonQuery();
            }
            return user;
        }

        /// <summary>Sends a message through the view model as WPF.MSG_Message's detail does (recipients by user name).</summary>
        private MSG_MessageEntity _Send(string from, MSG_MessageEntity message)
        {
            AB_InsertReturnArgs inserted = new MSG_MessageVM().am_Insert(new AB_InsertInputArgs<MSG_MessageEntity>(message, from));
            Assert.True(inserted.ap_IsSuccess, string.Join("\n", inserted.ap_Messages.Select(m => m.Text)));
            return (MSG_MessageEntity)inserted.ap_OutputEntity;
        }

        private MSG_MessageEntity _Send(string from, string to, string body)
        {
            var message = new MSG_MessageEntity { Subject = _Subject, Body = body };
            message.Recipients.Add(new MSG_MessageRecipientEntity { RecipientUsername = to });
            return _Send(from, message);
        }

        /// <summary>The user's inbox as WPF.MSG_Message's list selects it: view MESSAGEINBOX_ALL, category INBOX.</summary>
        private List<MSG_MessageEntity> _Inbox(string user)
        {
            var args = new AB_SelectInputArgs<MSG_MessageEntity>("MESSAGEINBOX_ALL", AB_SearchMethods.InitialSearch, new MSG_MessageEntity(), null, 100) { ap_Category = "INBOX", ap_UserID = user };
            var result = (AB_SelectReturnArgs<MSG_MessageEntity>)new MSG_MessageVM().am_Select(args);
            Assert.True(result.ap_IsSuccess, string.Join("\n", result.ap_Messages.Select(m => m.Text)));
            return result.ap_RecordSet.Where(m => m.Subject?.EndsWith(_Subject) == true).ToList();
        }

        [Fact]
        public void Messages_sent_to_a_user_are_listed_by_that_users_inbox_and_not_by_another()
        {
            string to = _NewUser("TO"), other = _NewUser("OT");
            _Send("ADMIN", to, "first");
            _Send("ADMIN", to, "second");

            Assert.Equal(new[] { "first", "second" }, _Inbox(to).Select(m => m.Body).OrderBy(b => b));
            Assert.Empty(_Inbox(other));
        }

        [Fact]
        public void A_reply_is_stored_and_addressed_to_the_sender()
        {
            string to = _NewUser("RE");
            MSG_MessageEntity message = _Send("ADMIN", to, "question");

            // WPF.MSG_Message's MESSAGE_REPLY: the reply built from the received message by the replying user, then saved
            MSG_MessageEntity received = Assert.Single(_Inbox(to));
            _Send(to, received.CreateReplyMessage(to));

            MSG_MessageEntity reply = Assert.Single(_Inbox("ADMIN"), m => m.InReplyToMessageId == message.MessageId);
            Assert.Equal("RE: " + _Subject, reply.Subject);
            Assert.Equal(to, reply.SenderUserName);
            Assert.Equal("ADMIN", Assert.Single(reply.Recipients).RecipientUsername);
        }

        [Fact]
        public void Inbox_of_a_user_is_read_through_the_BP_without_input_args()
        {
            string to = _NewUser("IB");
            _Send("ADMIN", to, "hello");

            // the BP's public inbox call with its optional input args left out
            AB_SelectReturnArgs<MSG_MessageEntity> result = new NORSAVAN.MSG_MessageBusinessProcess.MSG_MessageBP().am_GetInboxMessages(new List<string> { to });

            Assert.True(result.ap_IsSuccess, string.Join("\n", result.ap_Messages.Select(m => m.Text)));
            Assert.Equal("hello", Assert.Single(result.ap_RecordSet, m => m.Subject == _Subject).Body);
        }

        [Fact]
        public void Mark_as_read_completes_for_a_received_message()
        {
            string to = _NewUser("MR");
            _Send("ADMIN", to, "unread");
            MSG_MessageEntity received = Assert.Single(_Inbox(to));

            var marking = new MSG_MessageVM().am_MarkAsRead(received, to);

            Assert.True(marking.Wait(TimeSpan.FromSeconds(30)), "am_MarkAsRead did not complete");
            Assert.NotNull(marking.Result);
        }

        private MessageListener _Listener(List<AB_ListenerPollEventArgs<MSG_MessageEntity>> updates)
        {
            var listener = new MessageListener { Subject = _Subject };
            listener.SetCredentials("ADMIN", "admin");
            listener.Update += (sender, e) => updates.Add(e);
            return listener;
        }

        [Fact]
        public void Poll_reports_a_new_message_through_the_Update_event()
        {
            var message = new MSG_MessageEntity { MessageId = Guid.NewGuid(), SenderUserId = 1, MessageType = "MESSAGE", Subject = _Subject, Body = "Hello" };
            AB_InsertReturnArgs inserted = new MSG_MessageDALForSQL().am_Insert(new AB_InsertInputArgs<MSG_MessageEntity>(message, "ADMIN"));
            Assert.True(inserted.ap_IsSuccess, string.Join("\n", inserted.ap_Messages.Select(m => m.Text)));

            var updates = new List<AB_ListenerPollEventArgs<MSG_MessageEntity>>();
            AB_ListenerPollReturnArgs<MSG_MessageEntity> outcome = _Listener(updates).Poll();

            Assert.Equal(AB_ReturnCodes.Success, outcome.ReturnCode);
            var update = Assert.Single(updates);
            var polled = Assert.Single(update.Items);
            Assert.Equal(message.MessageId, polled.MessageId);
            Assert.Equal("Hello", polled.Body);
            Assert.Equal("ADMIN", polled.SenderUserName);
        }

        [Fact]
        public void Poll_that_finds_nothing_raises_no_Update_unless_asked()
        {
            var updates = new List<AB_ListenerPollEventArgs<MSG_MessageEntity>>();
            MessageListener listener = _Listener(updates);

            Assert.Equal(AB_ReturnCodes.Success, listener.Poll().ReturnCode);
            Assert.Empty(updates);

            listener.FireUpdateEventIfNoItemsFound = true;
            listener.Poll();
            Assert.Empty(Assert.Single(updates).Items);
        }

        [Fact]
        public void Suspended_listener_does_not_poll()
        {
            var updates = new List<AB_ListenerPollEventArgs<MSG_MessageEntity>>();
            MessageListener listener = _Listener(updates);
            listener.SuspendPolling = true;
            listener.FireUpdateEventIfNoItemsFound = true;

            AB_ListenerPollReturnArgs<MSG_MessageEntity> outcome = listener.Poll();

            Assert.Equal(AB_ReturnCodes.Failure, outcome.ReturnCode);
            Assert.Contains("SuspendPolling", Assert.Single(outcome.Messages));
            Assert.Empty(updates);
        }

        [Fact]
        public void An_Update_handler_that_throws_turns_the_poll_into_a_failure()
        {
            new MSG_MessageDALForSQL().am_Insert(new AB_InsertInputArgs<MSG_MessageEntity>(
                new MSG_MessageEntity { MessageId = Guid.NewGuid(), SenderUserId = 1, MessageType = "MESSAGE", Subject = _Subject, Body = "x" }, "ADMIN"));
            var listener = new MessageListener { Subject = _Subject };
            listener.Update += (sender, e) => { throw new InvalidOperationException("handler failed"); };

            AB_ListenerPollReturnArgs<MSG_MessageEntity> outcome = listener.Poll();

            Assert.Equal(AB_ReturnCodes.Failure, outcome.ReturnCode);
            Assert.Contains(outcome.Messages, m => m.Contains("handler failed"));
        }
    }
}
