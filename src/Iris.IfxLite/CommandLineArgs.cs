/*
 * Turns command-line arguments into a case-insensitive name-to-value dictionary, keeping only
 * switch-style name=value arguments.
 */
using System;
using System.Collections.Generic;
using System.Text.RegularExpressions;

namespace Iris.IfxLite
{
    public class CommandLineArgs : Dictionary<string, object>
    {
        public CommandLineArgs(string[] args) : base(StringComparer.OrdinalIgnoreCase)
        {
            foreach (string arg in args)
            {
                // Example: "--OutFile=a=b" gives key OutFile and value "a=b", since the key stops
                // at the first equals sign.
                Match m = Regex.Match(arg, @"^(?:--?|/)([^=]+)=(.*)$", RegexOptions.Singleline);
                if (m.Success)
                {
                    this[m.Groups[1].Value] = m.Groups[2].Value;
                }
            }
        }
    }
}
