/*
 * Drives the real page through the console host: Load starts the app, Tap presses buttons by their
 * text, and Shown reads the entry, running result and words labels. Alerts raised by the page are
 * collected in a list so that each test can assert how many there were and what they said.
 */
using System.Collections.Generic;
using App1.Controls;
using Host;
using Xamarin.Forms;
using Xamarin.Forms.Internals;
using Xunit;

namespace App1.Tests
{
    public class PageTests
    {
        /// <summary>
        /// xUnit builds a new instance of the test class for each test, so this list starts empty
        /// every time.
        /// </summary>
        readonly List<AlertArguments> alerts = new List<AlertArguments>();

        /// <summary>
        /// Every key in keys must match a button; otherwise Tap returns that key and the test fails
        /// here.
        /// </summary>
        string[] Run(string keys)
        {
            ContentPage page = Program.Load(alerts.Add);
            Assert.Null(Program.Tap(page, keys));
            return Program.Shown(page);
        }

        [Fact]
        public void StartsAtZeroAndShowsATappedDigit()
        {
            ContentPage page = Program.Load(alerts.Add);
            Assert.Equal("0", Program.Shown(page)[0]);
            Program.Tap(page, "7");
            Assert.Equal("7", Program.Shown(page)[0]);
        }

        [Theory]
        [InlineData("12", "12", "0", "Twelve")]                  // the first digit replaces the "0"
        [InlineData("5+×3", "5×3", "15", "Fifteen")]             // a second operator replaces the first
        [InlineData("7÷2", "7÷2", "3.5", "Three Point Five")]    // running result and its words
        [InlineData("12+3=", "0", "15", "Fifteen")]              // equals
        [InlineData("12+3=×2", "0×2", "0", "Zero")]              // an operator after equals
        [InlineData("5+3C+2", "0+2", "2", "Two")]                // clear forgets the expression
        [InlineData("5+3Cb", "0", "0", "")]                      // backspace after clear
        [InlineData("123b", "12", "0", "Twelve")]                // backspace refreshes the words
        [InlineData("7b", "0", "0", "Zero")]                     // backspace of the last digit
        public void ShowsEntryResultAndWords(string keys, string entry, string result, string words)
        {
            Assert.Equal(new[] { entry, result, words }, Run(keys));
            Assert.Empty(alerts);
        }

        [Fact]
        public void ThirteenthCharacterIsRefused()
        {
            // Thirteen digits are tapped; the entry stops at twelve, and the refused thirteenth
            // digit raises exactly one alert.
            Assert.Equal("123456789012", Run("1234567890123")[0]);
            Assert.Equal("Error", Assert.Single(alerts).Title);
            Assert.Equal("Exceeded the limit of calculation", alerts[0].Message);
        }

        [Fact]
        public void CalculationErrorIsAlerted()
        {
            // The page cannot compute this product, so exactly one alert is expected, and its
            // message begins with the library's prefix.
            Run("99999×99999");
            Assert.Equal("Error", Assert.Single(alerts).Title);
            Assert.StartsWith(ConversionLib.MessageAlert, alerts[0].Message);
        }

        [Fact]
        public void FailedEqualsKeepsTheEntry()
        {
            // Equals right after an operator fails with one alert and leaves the entry as it was.
            // Backspace then removes "+", leaving "12".
            Assert.Equal(new[] { "12", "12", "Twelve" }, Run("12+=b"));
            Assert.Equal("Error", Assert.Single(alerts).Title);
        }
    }
}
