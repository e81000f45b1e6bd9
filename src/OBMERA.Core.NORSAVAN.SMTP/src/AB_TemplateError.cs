/*
 * Holds the details of a template rendering failure as plain properties, so callers can inspect it
 * without catching the exception. Each constructor sets Type from the exception kind and fills the
 * fields only that kind has. It then takes the shared Exception members through
 * setCommonProperties.
 */
using System;
using System.Collections;
using System.Collections.ObjectModel;
using System.CodeDom.Compiler;
using System.Reflection;
using RazorEngine.Templating;


namespace OBMERA.Core.NORSAVAN.SMTP
{
    public class AB_TemplateError
    {
        public enum ErrorType { Parsing, Compiling, Unknown }

        public ErrorType Type { get; private set; }

        // TemplateParsingException Exceptions
        public int? Column { get; private set; }
        /// <summary>
        /// Column and Line stay null unless Type is Parsing, and Errors stays null unless Type is
        /// Compiling.
        /// </summary>
        public int? Line { get; private set; }

        // TemplateCompilationException Exceptions
        public ReadOnlyCollection<CompilerError> Errors { get; private set; }

        // Exception Exceptions
        public string HelpLink { get; private set; }
        public IDictionary Data { get; private set; }
        public string Message { get; private set; }
        public string Source { get; private set; }
        public string StackTrace { get; private set; }
        public MethodBase TargetSite { get; private set; }
        public Exception InnerException { get; private set; }

        protected void setCommonProperties(Exception e)
        {
            this.HelpLink = e.HelpLink;
            this.Data = e.Data;
            this.Message = e.Message;
            this.Source = e.Source;
            this.StackTrace = e.StackTrace;
            this.InnerException = e.InnerException;
            this.TargetSite = e.TargetSite;
        }

        public AB_TemplateError(TemplateParsingException e)
        {
            this.Type = ErrorType.Parsing;
            this.Column = e.Column;
            this.Line = e.Line;

            this.setCommonProperties(e);
        }

        public AB_TemplateError(TemplateCompilationException e)
        {
            this.Type = ErrorType.Compiling;
            this.Errors = e.Errors;

            this.setCommonProperties(e);
        }

        /// <summary>
        /// Any other exception gets Type Unknown. This includes a parsing or compilation exception
        /// passed in as a plain Exception, because the overload is chosen by the static type.
        /// </summary>
        public AB_TemplateError(Exception e)
        {
            this.Type = ErrorType.Unknown;

            this.setCommonProperties(e);
        }
    }
}
