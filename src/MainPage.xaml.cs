/*
 * Runs a calculator page that keeps two parallel strings: the display text the user sees, and an
 * expression for DataTable.Compute in which each operator is translated through
 * ConversionLib.GetOperand. Digit and backspace handlers update both and re-evaluate for a live
 * result once an operator has been chosen, also showing the entry or result in words. Operator
 * presses append or replace the trailing operator, and the equals handler evaluates and then
 * starts a fresh entry.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Linq;
using App1.Controls;
using Xamarin.Forms;

namespace App1
{
    public partial class MainPage : ContentPage
    {
        bool IsMathOperator = false;
        /// <summary>
        /// Text of the most recent operator button; while it is empty OnCalculate skips evaluation,
        /// so a lone number is not computed.
        /// </summary>
        string mathOperator = "";
        /// <summary>
        /// Expression handed to DataTable.Compute; it grows alongside resultText but holds the
        /// GetOperand form of each operator.
        /// </summary>
        string valueToCalculate = "";

        public MainPage()
        {
            InitializeComponent();


        }

        void OnSelectNumber(object sender, EventArgs e)
        {
            try
            {
                string buttonText = ((Button)sender).Text;

                // Checked before appending, so an 11-character display still accepts one more
                // digit and a 12-character one is refused.
                if (resultText.Text.Length >= 12)
                {
                    DisplayAlert("Error", "Exceeded the limit of calculation", "OK");
                    return;
                }

                // The display starts as "0"; replacing it rather than appending turns "0" then "7"
                // into "7" instead of "07".
                if (resultText.Text != "0")
                {
                    resultText.Text += buttonText;
                    valueToCalculate += buttonText;
                    resultTextWords.Text = ConversionLib.ConvertToWords(resultText.Text);
                }
                else
                {
                    resultText.Text = buttonText;
                    valueToCalculate = buttonText;
                    resultTextWords.Text = ConversionLib.ConvertToWords(resultText.Text);
                }

                OnCalculate(valueToCalculate);
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ConversionLib.MessageAlert + ex.Message, "OK");
            }
        }

        void OnSelectOperator(object sender, EventArgs e)
        {
            List<string> operatorList = ConversionLib.OperatorList();

            string mathValue = ((Button)sender).Text;

            mathOperator = mathValue;

            // A second operator press replaces the trailing one instead of stacking two operators;
            // this expects the display to hold at least one character.
            string mathLastOperator = resultText.Text.Substring(resultText.Text.Length - 1);

            if (operatorList.Contains(mathLastOperator))
            {
                resultText.Text = resultText.Text.Substring(0, resultText.Text.Length - 1) + mathValue;
                string lastOperand = ConversionLib.GetOperand(mathLastOperator);
                // The expression is trimmed only when it really ends with the old operand, so it
                // is not cut where the operand is missing.
                if (valueToCalculate.EndsWith(lastOperand))
                    valueToCalculate = valueToCalculate.Substring(0, valueToCalculate.Length - lastOperand.Length) + ConversionLib.GetOperand(mathValue);
            }
            else
            {
                // The "0" placeholder starts the expression too, as it does in OnSelectNumber.
                if (resultText.Text == "0")
                    valueToCalculate = "0";
                resultText.Text += mathOperator;
                valueToCalculate += ConversionLib.GetOperand(mathOperator);
            }
        }

        void OnClear(object sender, EventArgs e)
        {
            mathOperator = "";
            valueToCalculate = "";
            resultText.Text = "0";
            resultTextCalculated.Text = "0";
            resultTextWords.Text = "";
        }

        void OnBackSpace(object sender, EventArgs e)
        {
            try
            {
                if (valueToCalculate != "")
                {
                    // Both strings lose one character; any exception from the shortened expression
                    // clears the result and words labels instead of showing an alert.
                    valueToCalculate = ConversionLib.TrimLastCharacter(valueToCalculate);

                    resultText.Text = ConversionLib.TrimLastCharacter(resultText.Text);
                    resultTextWords.Text = ConversionLib.ConvertToWords(resultText.Text);

                    OnCalculate(valueToCalculate);
                }

            }
            catch (Exception)
            {
                resultTextWords.Text = "";
                resultTextCalculated.Text = "";
            }

        }

        void OnCalculate(string values)
        {
            if (mathOperator != "")
            {
                // The null filter argument makes Compute evaluate the expression alone; its result
                // also replaces the words label, which otherwise shows the entry.
                var calculateValue = new DataTable().Compute(values, null).ToString();
                resultTextCalculated.Text = calculateValue;
                resultTextWords.Text = ConversionLib.ConvertToWords(calculateValue);
            }
        }

        void CalculateAll(object sender, EventArgs e)
        {
            try
            {
                // An empty expression, as after a clear or a previous equals, leaves the page
                // unchanged.
                if (valueToCalculate != "")
                {
                    OnCalculate(valueToCalculate);
                    // Resets the display so the next digit starts a fresh entry, while the result
                    // label keeps the answer; a failed calculation leaves the entry as it is.
                    resultText.Text = "0";
                    valueToCalculate = "";
                }
            }
            catch (Exception ex)
            {
                DisplayAlert("Error", ConversionLib.MessageAlert + ex.Message, "OK");
            }
        }
    }
}
