/*
 * Text helpers for a calculator page: the operator keys, their mapping to DataTable.Compute
 * symbols, trimming the display, and number text spoken in English words. ConvertToWords parses in
 * the current culture and rewrites the value in invariant form, so the text always splits on '.'.
 * The integer part goes to IntegerToWords, which works with GroupToWords in mutual recursion, one
 * unit name per level. Fraction digits are then spoken one at a time.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace App1.Controls
{
    public static class ConversionLib
    {
        /// <summary>
        /// The page's calculation alerts begin with this text, as PageTests checks.
        /// </summary>
        public static string MessageAlert = "Unable to calculate: ";

        /// <summary>
        /// Indexed by value 0 to 19, and also by single fraction digits.
        /// </summary>
        static readonly string[] Ones = { "Zero", "One", "Two", "Three", "Four", "Five", "Six", "Seven", "Eight", "Nine",
            "Ten", "Eleven", "Twelve", "Thirteen", "Fourteen", "Fifteen", "Sixteen", "Seventeen", "Eighteen", "Nineteen" };
        /// <summary>
        /// Indexed by the tens digit; slots 0 and 1 stay empty because numbers below 20 are read
        /// from Ones instead.
        /// </summary>
        static readonly string[] Tens = { "", "", "Twenty", "Thirty", "Forty", "Fifty", "Sixty", "Seventy", "Eighty", "Ninety" };

        public static List<string> OperatorList()
        {
            // A new list on each call, so a caller may change it without affecting others.
            return new List<string> { "÷", "×", "-", "+" };
        }

        /// <summary>
        /// The operator key in the form that DataTable.Compute reads.
        /// </summary>
        public static string GetOperand(string mathOperator)
        {
            // Any text other than "÷" and "×", such as "-" or "+", passes through unchanged.
            return mathOperator == "÷" ? "/" : mathOperator == "×" ? "*" : mathOperator;
        }

        /// <summary>
        /// Gives "0" rather than an empty text, since the page's display is never empty.
        /// </summary>
        public static string TrimLastCharacter(string text)
        {
            // For example, "12" gives "1", while "7" and "" both give "0".
            return text.Length > 1 ? text.Substring(0, text.Length - 1) : "0";
        }

        /// <summary>
        /// The number in the text in words, in the current culture; "" for text that is not a number.
        /// </summary>
        public static string ConvertToWords(string text)
        {
            // Only a leading sign and a decimal point are allowed, so "12+3", "Infinity",
            // exponents and group separators all fail here and give "".
            if (!decimal.TryParse(text, NumberStyles.AllowLeadingSign | NumberStyles.AllowDecimalPoint,
                CultureInfo.CurrentCulture, out decimal number))
                return "";

            // The sign is removed before formatting and spoken separately. Decimal keeps its
            // parsed scale, so "3.50" splits into "3" and "50" and is read as "Three Point Five
            // Zero".
            string[] parts = Math.Abs(number).ToString(CultureInfo.InvariantCulture).Split('.');
            // An integer part beyond the range of long makes long.Parse throw. "-0" parses as
            // zero, so it reads "Zero" with no "Minus".
            string words = (number < 0 ? "Minus " : "") + IntegerToWords(long.Parse(parts[0]));
            if (parts.Length > 1)
            {
                words += " Point";
                // The digits are read singly, so "05" becomes "Zero Five".
                foreach (char digit in parts[1])
                    words += " " + Ones[digit - '0'];
            }
            return words;
        }

        /// <summary>
        /// Example 1234567: 1 Million, then remainder 234567 gives 234 Thousand, then 567 gives
        /// Five Hundred Sixty Seven.
        /// </summary>
        static string IntegerToWords(long number)
        {
            if (number < 20) return Ones[number];
            if (number < 100) return Tens[number / 10] + (number % 10 > 0 ? " " + Ones[number % 10] : "");
            if (number < 1000) return GroupToWords(number, 100, "Hundred");
            if (number < 1000000) return GroupToWords(number, 1000, "Thousand");
            if (number < 1000000000) return GroupToWords(number, 1000000, "Million");
            // Billion is the largest unit; larger quotients recurse, so 10^12 reads "One Thousand
            // Billion".
            return GroupToWords(number, 1000000000, "Billion");
        }

        static string GroupToWords(long number, long unit, string name)
        {
            // A zero remainder adds nothing: 1000 gives "One Thousand", and 305 gives "Three
            // Hundred" plus "Five".
            return IntegerToWords(number / unit) + " " + name + (number % unit > 0 ? " " + IntegerToWords(number % unit) : "");
        }
    }
}
