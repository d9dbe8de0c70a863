/*
 * Shows a message as a WinForms MessageBox or, once setConsoleApplication(true) has set the static
 * flag, as a coloured console line followed by a key prompt. In console mode, Show saves the
 * foreground colour through doColour, prints the message, restores the colour and only then calls
 * doAction, so the prompt appears in the normal colour. The flag is shared by the whole process
 * and read on every call, so it affects only messages shown after it is set.
 */
using System;
using System.Windows.Forms;
using System.ComponentModel;

namespace FenvaNix
{
    //
    // Routines and definitions for a safe MessageBox in console or GUI applications
    //
    [DesignerCategoryAttribute("")]
    public class SafeMessageBox
    {
        /// <summary>
        /// False by default, so every Show goes to MessageBox until setConsoleApplication(true) is
        /// called.
        /// </summary>
        private static Boolean isConsoleApp = false;

        public static void setConsoleApplication(Boolean isConsole)
        {
            isConsoleApp = isConsole;
        }

        public static Boolean isConsoleApplication()
        {
            return isConsoleApp;
        }

        /// <summary>
        /// OK answers at once without reading a key. OKCancel accepts Enter or Escape, YesNo
        /// accepts Y or N, and YesNoCancel accepts Y, N or Escape. Any other key repeats the
        /// prompt. Button sets not handled here, such as RetryCancel, also return OK without
        /// reading input.
        /// </summary>
        private static DialogResult doAction(MessageBoxButtons buttons)
        {

            if (buttons == MessageBoxButtons.OK)
            {
                return DialogResult.OK;
            }
            if (buttons == MessageBoxButtons.OKCancel)
            {
                ConsoleKey cKey;
                do
                {
                    Console.Write("Enter - OK, Esc - Cancel ");
                    // ReadKey echoes the key, and the WriteLine after it starts a new line before
                    // any repeated prompt.
                    cKey = Console.ReadKey().Key;
                    Console.WriteLine("");
                    if (cKey == ConsoleKey.Enter)
                    {
                        return DialogResult.OK;
                    }
                }
                while (cKey != ConsoleKey.Escape);
                return DialogResult.Cancel;
            }
            // This loop has no Escape choice, so only N ends it with No.
            if (buttons == MessageBoxButtons.YesNo)
            {
                ConsoleKey cKey;
                do
                {
                    Console.Write("Y - Yes, N - No ");
                    cKey = Console.ReadKey().Key;
                    Console.WriteLine("");
                    if (cKey == ConsoleKey.Y)
                    {
                        return DialogResult.Yes;
                    }
                }
                while (cKey != ConsoleKey.N);
                return DialogResult.No;
            }
            if (buttons == MessageBoxButtons.YesNoCancel)
            {
                ConsoleKey cKey;
                do
                {
                    Console.Write("Y - Yes, N - No, ESC - Cancel ");
                    cKey = Console.ReadKey().Key;
                    Console.WriteLine("");
                    if (cKey == ConsoleKey.Y)
                    {
                        return DialogResult.Yes;
                    }
                    if (cKey == ConsoleKey.N)
                    {
                        return DialogResult.No;
                    }
                }
                while (cKey != ConsoleKey.Escape);
                return DialogResult.Cancel;
            }
            return DialogResult.OK;
        }

        /// <summary>
        /// Returns the colour in effect before the change so the caller can restore it. Hand and
        /// Stop share Error's value, and Exclamation and Asterisk share Warning's and
        /// Information's, so they get red, yellow and green too. Question and None leave the colour
        /// unchanged.
        /// </summary>
        private static ConsoleColor doColour(MessageBoxIcon icon)
        {
            ConsoleColor c = Console.ForegroundColor;

            // Set colour depending on the icon
            switch (icon)
            {
                case MessageBoxIcon.Error:
                    Console.ForegroundColor = ConsoleColor.Red;
                    break;
                case MessageBoxIcon.Warning:
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    break;
                case MessageBoxIcon.Information:
                    Console.ForegroundColor = ConsoleColor.Green;
                    break;
            }
            return c;
        }

        public static DialogResult Show(String text, String caption, MessageBoxButtons buttons, MessageBoxIcon icon)
        {
            if (!isConsoleApp)
            {
                return MessageBox.Show(text, caption, buttons, icon);
            }
            ConsoleColor c = doColour(icon);
            //
            // Now print text
            Console.WriteLine(caption + " : " + text);
            Console.ForegroundColor = c;
            return doAction(buttons);
        }

        /// <summary>
        /// With no icon given, the console path still uses the Error colour, so these messages
        /// print in red.
        /// </summary>
        public static DialogResult Show(String text, String caption)
        {
            if (!isConsoleApp)
            {
                return MessageBox.Show(text, caption);
            }
            ConsoleColor c = doColour(MessageBoxIcon.Error);
            //
            // Now print text
            Console.WriteLine(caption + " : " + text);
            Console.ForegroundColor = c;
            return doAction(MessageBoxButtons.OK);
        }

        /// <summary>
        /// With no caption, the console line is prefixed with ERROR instead.
        /// </summary>
        public static DialogResult Show(String text)
        {
            if (!isConsoleApp)
            {
                return MessageBox.Show(text);
            }
            ConsoleColor c = doColour(MessageBoxIcon.Error);
            //
            // Now print text
            Console.WriteLine("ERROR : " + text);
            Console.ForegroundColor = c;
            return doAction(MessageBoxButtons.OK);
        }
    }
}
