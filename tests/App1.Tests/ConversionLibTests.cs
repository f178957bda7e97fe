/*
 * Checks ConvertToWords output against expected word strings, from a single digit up to billions.
 */
using App1.Controls;
using Xunit;

namespace App1.Tests
{
    public class ConversionLibTests
    {
        /// <summary>
        /// The cases include a negative number, fraction digits spoken singly, and two texts the
        /// parser refuses, which give "".
        /// </summary>
        [Theory]
        [InlineData("0", "Zero")]
        [InlineData("15", "Fifteen")]
        [InlineData("40", "Forty")]
        [InlineData("305", "Three Hundred Five")]
        [InlineData("1000", "One Thousand")]
        [InlineData("1234567", "One Million Two Hundred Thirty Four Thousand Five Hundred Sixty Seven")]
        [InlineData("999999999999", "Nine Hundred Ninety Nine Billion Nine Hundred Ninety Nine Million "
            + "Nine Hundred Ninety Nine Thousand Nine Hundred Ninety Nine")]
        [InlineData("-2", "Minus Two")]
        [InlineData("3.05", "Three Point Zero Five")]
        [InlineData("12+3", "")]
        [InlineData("Infinity", "")]
        public void ConvertToWords(string text, string words)
        {
            Assert.Equal(words, ConversionLib.ConvertToWords(text));
        }
    }
}
