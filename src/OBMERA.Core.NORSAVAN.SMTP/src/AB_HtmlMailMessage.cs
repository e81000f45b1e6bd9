/*
 * Renders an HTML mail body from a Razor template into a MailMessage subclass. The string overload
 * of CreateBody loads a template file from beside the running assembly, puts the subject, width
 * and body text into an anonymous model, and passes it to the generic CreateBody, which runs
 * Razor.Parse and stores the result in Body. CreateBodyAndReturnError does the same rendering but
 * turns a thrown exception into an AB_TemplateError.
 */
using System;
using System.Collections;
using System.IO;
using System.Net.Mail;
using System.Reflection;
using RazorEngine;
using RazorEngine.Templating;

using Microsoft.CSharp.RuntimeBinder;

namespace OBMERA.Core.NORSAVAN.SMTP
{
    public class AB_HtmlMailMessage : MailMessage
    {
        private const string NamespaceName = "OBMERA.Core.NORSAVAN.SMTP";

        public AB_HtmlMailMessage()
            : base()
        {
            // No parameters - nothing, really.
        }

        public AB_HtmlMailMessage(MailAddress from, MailAddress to)
            : base(from, to)
        {

        }

        public AB_HtmlMailMessage(string from, string to)
            : base(from, to)
        {

        }

        public AB_HtmlMailMessage(string from, string to, string subject, string body)
            : base(from, to)
        {
            // Subject must be set before CreateBody, because the template model reads it as Title.
            this.Subject = subject;
            this.CreateBody(body);
        }

        /// <summary>
        /// The template path is joined to the folder of the executing assembly's CodeBase, so
        /// templateFile is relative to where the library is loaded from, not the working directory;
        /// a missing file makes File.ReadAllText throw.
        /// </summary>
        public void CreateBody(string body, string templateFile = "Generic.cshtml", int bodyWidth = 800, IDictionary viewData = null, string cacheName = null)
        {
            // Read the file as one string.
            var text = File.ReadAllText(
                Path.Combine(Path.GetDirectoryName(new Uri(Assembly.GetExecutingAssembly().GetName().CodeBase).LocalPath), templateFile)
            );

            var model = new
            {
                Title = this.Subject,
                Width = bodyWidth,
                Body = body
            };

            this.CreateBody(model, text, true, viewData, cacheName);
        }
        public void CreateBody<T>(T model, string template, bool isBodyHtml = true, IDictionary viewData = null, string cacheName = null)
        {
            // Hook for Microsoft.CSharp.RuntimeBinder, so the assembly is loaded.
            var binderLoaded = typeof(Microsoft.CSharp.RuntimeBinder.Binder).Assembly != null;

            var vb = new DynamicViewBag();

            // Without viewData the template sees an empty view bag.
            if (viewData != null) vb.AddDictionaryValues(viewData);

            this.Body = Razor.Parse(template, model, vb, cacheName);
            this.IsBodyHtml = isBodyHtml;
        }
        /// <summary>
        /// Returns null on success; on failure Body and IsBodyHtml keep their earlier values, since
        /// they are only assigned after Razor.Parse returns. The specific catches come first so
        /// that parsing and compilation failures keep their position or compiler details.
        /// </summary>
        public AB_TemplateError CreateBodyAndReturnError<T>(T model, string template, bool isBodyHtml = true, IDictionary viewData = null, string cacheName = null)
        {
            try
            {
                this.CreateBody<T>(model, template, isBodyHtml, viewData, cacheName);

                return null;
            }
            catch (TemplateCompilationException ex)
            {
                return new AB_TemplateError(ex);
            }
            catch (TemplateParsingException ex)
            {
                return new AB_TemplateError(ex);
            }
            catch (Exception ex)
            {
                return new AB_TemplateError(ex);
            }
        }
    }
}
