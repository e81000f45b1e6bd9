/*
 * Base class for turning command-line arguments into key/value settings. A subclass supplies a
 * regex whose first group is the key and whose optional second group is the value. Parse checks
 * each argument, keeps only those that match, then calls the AfterParse hook.
 */
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;

namespace NORSAVAN.Monitor.JobsEntityMonitor
{
    struct CommandSetting
    {
        public string Key { get; set; }

        public string Value { get; set; }

        /// <summary>
        /// Whitespace-only values also count as absent.
        /// </summary>
        public bool HasValue { get { return !string.IsNullOrWhiteSpace(Value); } }
    }

    abstract class ConsoleArgsSettingsBase
    {
        private string[] _RawArguments;

        /// <summary>
        /// ToList builds a fresh copy on every read, so Parse loops over a snapshot of the raw
        /// array.
        /// </summary>
        public List<string> Arguments { get { return _RawArguments.ToList(); } }

        /// <summary>
        /// Only a subclass can assign this, and it must do so before Parse runs, since Parse adds
        /// to it directly.
        /// </summary>
        public List<CommandSetting> ParsedSettings { get; protected set; }

        public abstract string ArgumentParsingRegex { get; }

        public ConsoleArgsSettingsBase(string[] args)
        {
            _RawArguments = args;
        }

        public void Parse()
        {
            foreach (var arg in Arguments)
            {
                var match = Regex.Match(arg, ArgumentParsingRegex);

                if (match.Success)
                    ParsedSettings.Add(new CommandSetting { Key = match.Groups[1].Value, Value = match.Groups[2].Success ? match.Groups[2].Value : string.Empty });
            }

            AfterParse();
        }

        protected virtual void AfterParse() { }
    }
}
