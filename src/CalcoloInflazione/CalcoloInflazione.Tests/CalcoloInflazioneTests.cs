/*
 * Drives the inflation calculator end to end through the Instrumentation stub, as a user would:
 * each test launches the MainLauncher activity, taps views by their Resource.Id names and reads
 * TextView text from the activity in front. Launch must come first, since it points resource
 * lookups at the app assembly and empties the activity stack. Calculate builds the shared scenario
 * of 1000 at 2% over ten years that most tests check.
 */
using System;
using System.Collections.Generic;
using System.Globalization;
using Android.App;
using Android.Gms.Ads;
using Android.Views;
using Android.Widget;
using Xunit;

namespace CalcoloInflazione.Tests
{
    // L'app avviata dalla sua attività MainLauncher e usata a tocchi, come da una persona
    public class CalcoloInflazioneTests
    {
        /// <summary>
        /// Maps each keypad symbol to the prefix of its button id. Any character that is neither a
        /// digit nor listed here makes Keys throw KeyNotFoundException.
        /// </summary>
        static readonly Dictionary<char, string> Operations = new Dictionary<char, string>
        {
            ['.'] = "dot", ['+'] = "add", ['-'] = "sub", ['*'] = "mul", ['/'] = "div", ['='] = "equ", ['C'] = "c"
        };

        static void Launch()
        {
            // The stub runs the app on this calling thread, so the activity starts in this
            // culture. That is why the expected amounts use a thousands dot and a decimal comma.
            CultureInfo.CurrentCulture = new CultureInfo("it-IT");
            Instrumentation.Launch(typeof(CalcoloInflazioneActivity).Assembly);
        }

        static void Tap(string id)
        {
            // Tap returns false when the name is not in Resource.Id or no view in the front
            // activity has it. The id becomes the failure message.
            Assert.True(Instrumentation.Tap(id), id);
        }

        // Tasti della calcolatrice: cifre e . + - * / = C
        static void Keys(string keys)
        {
            foreach (char key in keys)
                Tap(char.IsDigit(key) ? "num_" + key + "ImageButton" : Operations[key] + "_ImageButton");
        }

        static string Text(string id)
        {
            return ((TextView)Instrumentation.Find(id)).Text;
        }

        // 1000 al 2% dall'anno corrente a dieci anni dopo
        static void Calculate()
        {
            Keys("1000");
            Tap("txt_inflazionePercentuale");
            Keys("2");
            // Position 10 of the end spinner is the current year plus 10. The start spinner keeps
            // position 0, which it selected when the activity was created.
            Assert.True(Instrumentation.Select("spn_annoFinale", 10));
        }

        [Fact]
        public void Launch_ShowsCalculatorWithTwentyYears_AndLeavesNoSplashBehind()
        {
            Launch();

            Assert.IsType<CalcoloInflazioneActivity>(Instrumentation.Front);
            foreach (string id in new[] { "spn_annoIniziale", "spn_annoFinale" })
            {
                var spinner = (Spinner)Instrumentation.Find(id);
                Assert.Equal(20, spinner.Adapter.Count);
                Assert.Equal(DateTime.Now.Year.ToString(), spinner.GetItemAtPosition(0));
                Assert.Equal((DateTime.Now.Year + 19).ToString(), spinner.GetItemAtPosition(19));
            }
            // False means the stack is empty after Back, so no other activity was left under the
            // calculator.
            Assert.False(Instrumentation.Back());

            // Riaperta nello stesso processo, il thread è già in en-US: gli importi restano in euro
            Instrumentation.Launch(typeof(CalcoloInflazioneActivity).Assembly);
            Calculate();
            // 1000 × 1.02^10 = 1218.994…, shown as 1.218,99 €.
            Assert.Equal("1.218,99 €", Text("txt_importoFinale"));
        }

        [Fact]
        public void Calculate_ShowsFutureValueDifferenceAndTotalInflation()
        {
            Launch();
            Calculate();

            Assert.Equal("1000", Text("txt_initialAmount"));
            Assert.Equal("2", Text("txt_inflazionePercentuale"));
            Assert.Equal("1.218,99 €", Text("txt_importoFinale"));
            Assert.Equal("218,99 €", Text("txt_differenza"));
            // The difference is 1218.99 − 1000. The total rate is (1.02^10 − 1) × 100 to four
            // decimals, written with a dot.
            Assert.Equal("21.8994 %", Text("txt_inflazioneTotale"));
        }

        [Fact]
        public void Calculate_LeavesResultsEmpty_ForEmptyRateOrEndYearBeforeStart()
        {
            Launch();
            Calculate();

            // Calculate left the focus on the rate field, so C removes its only digit and the
            // results empty.
            Tap("c_ImageButton");
            Assert.Equal("", Text("txt_importoFinale"));
            Assert.Equal("", Text("txt_differenza"));
            Assert.Equal("", Text("txt_inflazioneTotale"));

            Keys("2");
            Assert.Equal("1.218,99 €", Text("txt_importoFinale"));
            // Start position 11 is one year after end position 10, so the results empty.
            Instrumentation.Select("spn_annoIniziale", 11);
            Assert.Equal("", Text("txt_importoFinale"));

            Tap("cls_ImageButton");
            Assert.Equal("", Text("txt_initialAmount"));
            Assert.Equal("", Text("txt_inflazionePercentuale"));
        }

        [Fact]
        public void YearSpinners_SelectionChangesTheYearsCalculated()
        {
            Launch();
            Calculate();

            // Start 9 and end 10 leave one year: 1000 × 1.02 = 1020.00.
            Instrumentation.Select("spn_annoIniziale", 9);

            Assert.Equal("1.020,00 €", Text("txt_importoFinale"));
        }

        [Theory]
        [InlineData("12+3=", "15")]
        [InlineData("7-2=", "5")]
        [InlineData("3*4=", "12")]
        [InlineData("8/2=", "4")]
        [InlineData("6/0=", "0")]
        [InlineData("2+3+4=", "9")]
        [InlineData("9-3-1=", "5")]
        [InlineData("2*3*4=", "24")]
        [InlineData("24/2/3=", "4")]
        [InlineData("1.5*2=", "3.0")]
        [InlineData(".+2=", "2")]
        [InlineData("3-5=C+2=", "2")]
        public void Keypad_Operations(string keys, string result)
        {
            Launch();

            // No field is tapped first. The stub focuses the layout's first EditText at creation,
            // and the test expects that to be the amount field.
            Keys(keys);

            Assert.Equal(result, Text("txt_initialAmount"));
        }

        [Fact]
        public void Keypad_DigitsDotAndClearKeys()
        {
            Launch();

            Tap("clr_ImageButton");
            Assert.Equal("0", Text("txt_initialAmount"));
            Keys("05..5");
            Assert.Equal("5.5", Text("txt_initialAmount"));
            Tap("c_ImageButton");
            Assert.Equal("5.", Text("txt_initialAmount"));
        }

        [Fact]
        public void Keypad_DownHidesIt_AndATapOnTheFocusedFieldShowsIt()
        {
            Launch();
            View keypad = Instrumentation.Find("calc_linearLayout");

            Tap("down_ImageButton");
            Assert.Equal(ViewStates.Gone, keypad.Visibility);

            // The amount field already has the focus, so Tap clicks it instead of focusing it.
            Tap("txt_initialAmount");
            Assert.Equal(ViewStates.Visible, keypad.Visibility);
        }

        [Fact]
        public void Menu_OpensInfoWithVersion_AndBackReturnsToTheCalculator()
        {
            Launch();
            Calculate();

            IMenuItem item = Assert.Single(Instrumentation.Menu());
            Assert.Equal(2, item.ItemId);
            Assert.Equal("Info", item.Title);

            // StartActivity only posts the start. Run pumps until the queue is empty, so Info is
            // in front when this returns.
            Assert.True(Instrumentation.Menu("Info"));
            Assert.IsType<InfoActivity>(Instrumentation.Front);
            Assert.Equal("Calcolo Inflazione V.1.0.0.0", Text("txt_version"));

            // Finish resumes the same calculator instance, so its earlier result is still shown.
            Assert.True(Instrumentation.Back());
            Assert.IsType<CalcoloInflazioneActivity>(Instrumentation.Front);
            Assert.Equal("1.218,99 €", Text("txt_importoFinale"));
        }

        [Fact]
        public void Ads_BannerIsShownWithTheRequestLoaded()
        {
            Launch();

            var adView = (AdView)Instrumentation.Find("adView");

            Assert.Equal(ViewStates.Visible, adView.Visibility);
            // The AdView stub only stores the request given to LoadAd, so a non-null value shows
            // the app called it.
            Assert.NotNull(adView.Request);
        }
    }
}
