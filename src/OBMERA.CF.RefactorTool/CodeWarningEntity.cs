/*
 * Holds one warning about a file, with an optional line number and a suggestion, and formats it as
 * one line of text.
 */
using System;
using OBMERA.CF.Generator.Core;
using OBMERA.CF.Generator.Controller;

namespace OBMERA.CF.RefactorTool
{
    public class CodeWarningEntity
    {
        public string FileName { get; set; }
        public string Message { get; set; }
        public string Suggestion { get; set; }
        public int? LineNumber { get; set; }


        public override string ToString()
        {
            // A null LineNumber prints as nothing after "Line:".
            return String.Format("File: {0} Line:{1} \tWarning:{2}\tSuggestion:{3} ", FileName, LineNumber, Message, Suggestion);
        }
    }
}
