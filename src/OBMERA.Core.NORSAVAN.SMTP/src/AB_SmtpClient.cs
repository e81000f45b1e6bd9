/*
 * Wraps SmtpClient with chainable settings for SSL and credentials, plus a send method that
 * applies the chosen credentials just before each send. AsUser and AsDefaultUser only record a
 * choice, and SendEmail copies it onto the inner client and forces network delivery. After Dispose
 * releases the inner client, the configuration and send methods throw ObjectDisposedException.
 */
using System;
using System.Net;
using System.Net.Mail;

namespace OBMERA.Core.NORSAVAN.SMTP
{
    public class AB_SmtpClient : IDisposable
    {
        SmtpClient _client;
        bool _disposed = false; // only dispose once!
        bool _useDefaultCredentials;
        NetworkCredential _credentials;

        public AB_SmtpClient()
        {
            _client = new SmtpClient();
        }

        public AB_SmtpClient(string host)
        {
            _client = new SmtpClient(host);
        }

        public AB_SmtpClient(string host, int port)
        {
            _client = new SmtpClient(host, port);
        }

        public AB_SmtpClient UseSSL(bool useSSL = true)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("AB_SmtpClient");
            }

            _client.EnableSsl = useSSL;

            return this;
        }

        public AB_SmtpClient AsDefaultUser()
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("AB_SmtpClient");
            }

            // AsDefaultUser and AsUser overwrite each other's state, so the last call wins:
            // AsUser("a","b") followed by AsDefaultUser() sends with default credentials.
            _useDefaultCredentials = true;
            _credentials = null;

            return this;
        }

        public AB_SmtpClient AsUser(string username, string password)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("AB_SmtpClient");
            }

            _useDefaultCredentials = false;
            _credentials = new NetworkCredential(username, password);

            return this;
        }

        public void SendEmail(MailMessage message)
        {
            if (_disposed)
            {
                throw new ObjectDisposedException("AB_SmtpClient");
            }

            if (_useDefaultCredentials)
            {
                _client.Credentials = null;
                _client.UseDefaultCredentials = true;
            }
            else if (_credentials != null)
            {
                _client.UseDefaultCredentials = false;
                _client.Credentials = _credentials;
            }
            else if (_client.Credentials == null)
            {
                _client.UseDefaultCredentials = false;
            }

            _client.DeliveryMethod = SmtpDeliveryMethod.Network;
            _client.Send(message);
        }

        public void Dispose()
        {
            Dispose(true);
            GC.SuppressFinalize(this);
        }

        /// <summary>
        /// The _disposed check turns repeated calls into no-ops, and the inner client is disposed
        /// only when disposing is true, as it is when called from Dispose().
        /// </summary>
        protected virtual void Dispose(bool disposing)
        {
            if (!this._disposed)
            {
                if (disposing && _client != null)
                {
                    _client.Dispose();
                }

                _client = null;
                _disposed = true;
            }
        }
    }
}
