using System;
using System.Collections.Generic;
using System.Globalization;
using System.Linq;
using System.Text;

namespace OBMERA.Core.WPF.Base
{
    /// <summary>
    /// The editing of an AB_DateTimePicker's text: the format is cut into blocks (one per date/time field, e.g. MM, dd,
    /// yyyy, hh, mm, ss, tt, and the literal text between them). One field block is selected at a time; the arrows move
    /// the selection, up/down and the wheel change the field, and digits typed into a field replace its value.
    /// </summary>
    internal class BlockManager
    {
        private readonly AB_DateTimePicker _Picker;
        private readonly List<Block> _Blocks = new List<Block>();
        private Block _Selected;
        private string _Typed = string.Empty;

        internal BlockManager(AB_DateTimePicker picker, string format)
        {
            _Picker = picker;
            _Parse(format);
            _Selected = _Blocks.FirstOrDefault(b => b.IsField);
            Render();
        }

        private void _Parse(string format)
        {
            int i = 0;
            while (i < format.Length)
            {
                char c = format[i];
                int j = i;
                if ("yMdhHmst".IndexOf(c) >= 0)
                {
                    while (j < format.Length && format[j] == c) j++;
                    _Blocks.Add(new Block(format.Substring(i, j - i), true));
                }
                else
                {
                    while (j < format.Length && "yMdhHmst".IndexOf(format[j]) < 0) j++;
                    _Blocks.Add(new Block(format.Substring(i, j - i), false));
                }
                i = j;
            }
        }

        /// <summary>
        /// Writes the value into the text box and selects the current field.
        /// </summary>
        internal void Render()
        {
            if (_Picker._textBox == null) return;
            DateTime value = _Picker.InternalValue;
            StringBuilder text = new StringBuilder();
            foreach (Block block in _Blocks)
            {
                block.Start = text.Length;
                string part = block.IsField ? value.ToString(block.Pattern.Length == 1 ? "%" + block.Pattern : block.Pattern, CultureInfo.CurrentCulture) : block.Pattern;
                text.Append(part);
                block.Length = part.Length;
            }
            _Picker._textBox.Text = text.ToString();
            ReSelect();
        }

        internal void ReSelect()
        {
            if (_Picker._textBox == null || _Selected == null) return;
            int caret = _Picker._textBox.CaretIndex;
            Block atCaret = _Blocks.LastOrDefault(b => b.IsField && b.Start <= caret);
            if (atCaret != null && atCaret != _Selected && caret > 0 && caret <= atCaret.Start + atCaret.Length)
            {
                _Selected = atCaret;
                _Typed = string.Empty;
            }
            _Picker._textBox.Select(_Selected.Start, _Selected.Length);
        }

        internal void Left()
        {
            _Move(-1);
        }

        internal void Right()
        {
            _Move(1);
        }

        private void _Move(int direction)
        {
            List<Block> fields = _Blocks.Where(b => b.IsField).ToList();
            if (fields.Count == 0) return;
            int index = fields.IndexOf(_Selected) + direction;
            if (index < 0) index = fields.Count - 1;
            if (index >= fields.Count) index = 0;
            _Selected = fields[index];
            _Typed = string.Empty;
            _Picker._textBox.Select(_Selected.Start, _Selected.Length);
        }

        /// <summary>
        /// Adds the step to the selected field (with its carry, as DateTime arithmetic does).
        /// </summary>
        internal void Change(int step, bool upDown)
        {
            if (_Selected == null) return;
            if (upDown) _Typed = string.Empty;
            DateTime value = _Picker.InternalValue;
            switch (_Selected.Pattern[0])
            {
                case 'y': value = value.AddYears(step); break;
                case 'M': value = value.AddMonths(step); break;
                case 'd': value = value.AddDays(step); break;
                case 'h':
                case 'H': value = value.AddHours(step); break;
                case 'm': value = value.AddMinutes(step); break;
                case 's': value = value.AddSeconds(step); break;
                case 't': value = value.AddHours(value.Hour < 12 ? 12 : -12); break;
            }
            _Picker.ap_Value = value;
            Render();
        }

        /// <summary>
        /// Types a digit into the selected field: the digits typed so far form the new value of the field, as long as it
        /// stays valid; a field full of digits starts over with the next one.
        /// </summary>
        internal void ChangeValue(int digit)
        {
            if (_Selected == null || _Selected.Pattern[0] == 't') return;
            int width = _Selected.Pattern[0] == 'y' ? 4 : 2;
            if (_Typed.Length >= width) _Typed = string.Empty;
            _Typed += digit.ToString(CultureInfo.InvariantCulture);
            int number = int.Parse(_Typed, CultureInfo.InvariantCulture);
            DateTime value = _Picker.InternalValue;
            try
            {
                switch (_Selected.Pattern[0])
                {
                    case 'y': value = new DateTime(Math.Max(1, _Typed.Length < 4 ? value.Year : number), value.Month, Math.Min(value.Day, DateTime.DaysInMonth(Math.Max(1, _Typed.Length < 4 ? value.Year : number), value.Month)), value.Hour, value.Minute, value.Second); break;
                    case 'M': if (number >= 1 && number <= 12) value = new DateTime(value.Year, number, Math.Min(value.Day, DateTime.DaysInMonth(value.Year, number)), value.Hour, value.Minute, value.Second); break;
                    case 'd': if (number >= 1 && number <= DateTime.DaysInMonth(value.Year, value.Month)) value = new DateTime(value.Year, value.Month, number, value.Hour, value.Minute, value.Second); break;
                    case 'h': if (number >= 1 && number <= 12) value = new DateTime(value.Year, value.Month, value.Day, number % 12 + (value.Hour >= 12 ? 12 : 0), value.Minute, value.Second); break;
                    case 'H': if (number <= 23) value = new DateTime(value.Year, value.Month, value.Day, number, value.Minute, value.Second); break;
                    case 'm': if (number <= 59) value = new DateTime(value.Year, value.Month, value.Day, value.Hour, number, value.Second); break;
                    case 's': if (number <= 59) value = new DateTime(value.Year, value.Month, value.Day, value.Hour, value.Minute, number); break;
                }
            }
            catch (ArgumentOutOfRangeException)
            {
                return;
            }
            _Picker.ap_Value = value;
            Render();
        }

        private class Block
        {
            internal Block(string pattern, bool isField)
            {
                Pattern = pattern;
                IsField = isField;
            }

            internal string Pattern { get; private set; }
            internal bool IsField { get; private set; }
            internal int Start { get; set; }
            internal int Length { get; set; }
        }
    }
}
