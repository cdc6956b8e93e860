/*
 * Extends TextBox so that Ctrl+Shift+U, or Apple+Shift+U, cycles the case of the selected text.
 * OnKeyUp detects the key combination, runs the selection through ToggleText and reselects the
 * replaced range, so repeated presses step through the cycle. Mixed text becomes Title Case, Title
 * Case becomes upper case, upper case becomes lower case, and lower case becomes Title Case again.
 */
using System;
using System.Linq;
using System.Text.RegularExpressions;
using System.Windows.Controls;
using System.Windows.Input;

namespace CodingClient
{
    public class ToggleTextBox : TextBox
    {
        protected override void OnKeyUp(KeyEventArgs e)
        {
            // The combination is checked on key-up, so it applies when U is released while Shift
            // and either Ctrl or Apple are still held.
            if (e.Key == Key.U && (Keyboard.Modifiers & ModifierKeys.Shift) == ModifierKeys.Shift)
            {
                if ((Keyboard.Modifiers & ModifierKeys.Control) == ModifierKeys.Control || (Keyboard.Modifiers & ModifierKeys.Apple) == ModifierKeys.Apple)
                {
                    // Any exception raised during the replacement is swallowed, and the key then
                    // falls through to the base handler with e.Handled left false.
                    try
                    {
                        // The start is saved before the replacement so the new text can be
                        // reselected in the same place, letting the next press act on it again.
                        int selectionStart = SelectionStart;
                        string toggleText = ToggleText(SelectedText);
                        SelectedText = toggleText;
                        SelectionStart = selectionStart;
                        SelectionLength = toggleText.Length;
                        e.Handled = true;
                        return;
                    }
                    catch (Exception)
                    {
                    }
                }
            }

            base.OnKeyUp(e);
        }

        private string ToggleText(string source)
        {
            if (source.Length == 0) return string.Empty;

            string output = string.Empty;

            // Title Case is tested before upper case because a selection such as "A" or "123"
            // passes both tests; it gets upper-cased, which leaves it unchanged.
            if (IsTitleCase(source))
            {
                output = source.ToUpper();
            }
            else if (IsUpperCase(source))
            {
                output = source.ToLower();
            }
            else
            {
                output = ToTitleCase(source);
            }

            return output;
        }

        private bool IsTitleCase(string source)
        {
            // Only spaces and periods split words here; ToTitleCase keeps an apostrophe inside a
            // word, so "don't" becomes "Don't", which passes this check.
            foreach (string parts in source.Split(' ', '.'))
            {
                if (0 < parts.Length)
                {
                    char[] parts_chars = parts.ToCharArray();

                    if (char.IsLower(parts_chars[0])) return false;

                    for (int index = 1; index < parts_chars.Count(); index++)
                    {
                        if (char.IsUpper(parts_chars[index])) return false;
                    }
                }
            }

            return true;
        }

        private bool IsUpperCase(string source)
        {
            // Characters with no case, such as digits or punctuation, never fail this test.
            foreach (char char_source in source.ToCharArray())
            {
                if (char.IsLower(char_source)) return false;
            }

            return true;
        }

        private string ToTitleCase(string source)
        {
            // Each run of word characters, optionally joined by apostrophes, gets an upper-case
            // first letter and a lower-case rest, while separators stay as they are; for example,
            // "o'NEIL was" becomes "O'neil Was".
            return Regex.Replace(source, @"\w+(?:'\w+)*", m =>
                {
                    string token = m.Value;
                    return char.ToUpper(token[0]) + token.Substring(1, token.Length - 1).ToLower();
                }
            );
        }
    }
}
