/*
 * Runs the main inflation screen: an amount, an inflation percentage and a start and end year feed
 * a compound-growth calculation, and the final value, the difference and the total percentage
 * appear in three text views. The two number fields are edited through an on-screen calculator of
 * image buttons instead of the system keyboard. Whichever field gains focus gets fresh click
 * handlers bound to it, and losing focus unbinds them. Every text change and spinner selection
 * calls Calculate, so each calculator key press refreshes the results. The thread culture is
 * forced to en-US for parsing, while the device culture is kept for formatting currency.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Gms.Ads;
using Android.Text;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Views.InputMethods;
using System;
using System.Collections.Generic;
using System.Globalization;
using System.Threading;

namespace CalcoloInflazione
{
    /// <summary>
    /// Calculator state lives in fields shared by every button lambda, so only one input field at a
    /// time can be the calculator's target.
    /// </summary>
    [Activity(Label = "@string/app_name")]
    public class CalcoloInflazioneActivity : Activity
    {
        #region Properties
        //Campi di input
        EditText txt_initialAmount;
        /// <summary>
        /// Inputs and outputs are looked up in InitForm and stay null until OnCreate has loaded the
        /// layout.
        /// </summary>
        Spinner spn_annoIniziale;
        Spinner spn_annoFinale;
        EditText txt_inflazionePercentuale;
        TextView txt_importoFinale;
        TextView txt_differenza;
        TextView txt_inflazioneTotale;

        //Trucchetto visto su :https://github.com/googleads/googleads-mobile-android-examples/blob/master/admob/xamarin/AdMobBasicExample/AdMobBasicExample/MainActivity.cs
        protected AdView mAdView;

        //Layout calcolatrice custom
        LinearLayout calcLayout;

        //Variabili funzionamento calcolatrice
        decimal resultValue;
        /// <summary>
        /// Pending operator, one of "+", "-", "*", "/" or empty when none; resultValue holds its
        /// left operand until the equals handler applies it.
        /// </summary>
        string operationPerformed = "";
        /// <summary>
        /// True right after an operator key; the next digit then replaces the field's text instead
        /// of appending to it.
        /// </summary>
        bool isOperationPerformed = false;
        /// <summary>
        /// Selected years stay 0 until a spinner reports a selection, and Calculate treats 0 as
        /// missing input.
        /// </summary>
        int annoFinale;
        int annoIniziale;
        /// <summary>
        /// Each handler is stored so that ClearCalcHandlers can unsubscribe the exact delegate that
        /// InizializzaCalcolatrice attached.
        /// </summary>
        EventHandler _num1Click = null;
        EventHandler _num2Click = null;
        EventHandler _num3Click = null;
        EventHandler _num4Click = null;
        EventHandler _num5Click = null;
        EventHandler _num6Click = null;
        EventHandler _num7Click = null;
        EventHandler _num8Click = null;
        EventHandler _num9Click = null;
        EventHandler _num0Click = null;
        EventHandler _equClick = null;
        EventHandler _clrClick = null;
        EventHandler _dotClick = null;
        EventHandler _divClick = null;
        EventHandler _mulClick = null;
        EventHandler _addClick = null;
        EventHandler _subClick = null;
        EventHandler _DownClick = null;
        EventHandler _CClick = null;
        EventHandler _CLSClick = null;
        ImageButton num1, num2, num3, num4, num5, num6, num7, num8, num9, num0;
        ImageButton equ, clr, dot, div, mul, add, sub, Down, C, CLS;
        /// <summary>
        /// Device culture captured on the first OnCreate; being static, it survives activity
        /// re-creation after the thread culture has already been switched to en-US.
        /// </summary>
        static CultureInfo currentCulture;
        #endregion // Properties

        #region Events
        // ====================EVENTS=========================
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            //Fisso la culture a 'en' per le conversioni da stringa a decimal
            //(quella del telefono la prendo una volta: se l'activity viene ricreata il thread è già in 'en')
            currentCulture = currentCulture ?? System.Threading.Thread.CurrentThread.CurrentCulture;
            // Under en-US, double.TryParse and Decimal.Parse expect '.' as the decimal separator,
            // which matches what the dot key appends.
            System.Threading.Thread.CurrentThread.CurrentCulture = new CultureInfo("en-US");

            SetContentView(Resource.Layout.Activity_Main);

            //No vertical(la calcolatrice non mi sta tutta :( )
            RequestedOrientation = ScreenOrientation.Portrait;            

            // InitForm must run after SetContentView, because every FindViewById in it depends on
            // the loaded layout.
            InitForm();
            LoadAds();
        }

        //Gestisco on focus per input fields
        public void hideKeyboardForEditText(int editTextID)
        {
            // Any failure, such as an id that resolves to no EditText, is swallowed and the
            // keyboard is left as it is.
            try
            {
                EditText editText = FindViewById<EditText>(editTextID);
                InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(editText.WindowToken, 0);
            }
            catch (Exception)
            {
            }
        }


        void InitForm()
        {

            txt_initialAmount = FindViewById<EditText>(Resource.Id.txt_initialAmount);
            spn_annoIniziale = FindViewById<Spinner>(Resource.Id.spn_annoIniziale);
            spn_annoFinale = FindViewById<Spinner>(Resource.Id.spn_annoFinale);
            txt_inflazionePercentuale = FindViewById<EditText>(Resource.Id.txt_inflazionePercentuale);
            txt_importoFinale = FindViewById<TextView>(Resource.Id.txt_importoFinale);
            txt_differenza = FindViewById<TextView>(Resource.Id.txt_differenza);
            txt_inflazioneTotale = FindViewById<TextView>(Resource.Id.txt_inflazioneTotale);



            //Eventi textbox e spinner
            //AMMONTARE INIZIALE//
            txt_initialAmount.TextChanged += InitialAmount_TextChanged;
            // With input type none and the soft keyboard hidden on focus, this field is filled by
            // the calculator buttons rather than by typing.
            txt_initialAmount.InputType = InputTypes.Null;
            // Removing before adding keeps a single subscription of this handler on the view.
            txt_initialAmount.FocusChange -= Txt_initialAmount_FocusChange;
            txt_initialAmount.FocusChange += Txt_initialAmount_FocusChange;
            // A tap on a field that already has focus raises no focus change, so this click
            // reopens the calculator after Down has hidden it.
            txt_initialAmount.Click += delegate { calcLayout.Visibility = ViewStates.Visible; };
            //PERCENTUALE INFLAZIONE
            txt_inflazionePercentuale.TextChanged += txt_inflazionePercentuale_TextChanged;
            txt_inflazionePercentuale.InputType = InputTypes.Null;
            txt_inflazionePercentuale.FocusChange -= txt_inflazionePercentuale_FocusChange;
            txt_inflazionePercentuale.FocusChange += txt_inflazionePercentuale_FocusChange;
            txt_inflazionePercentuale.Click += delegate { calcLayout.Visibility = ViewStates.Visible; };
            //SELEZIONE ANNI
            spn_annoIniziale.ItemSelected += Spn_annoIniziale_ItemSelected;
            spn_annoFinale.ItemSelected += Spn_annoFinale_ItemSelected;

            //Inizializzazione combo anni
            InitCombo();


            //======CALCOLATRICE===========
            calcLayout = FindViewById<LinearLayout>(Resource.Id.calc_linearLayout);
            num1 = (ImageButton)FindViewById(Resource.Id.num_1ImageButton);
            num2 = (ImageButton)FindViewById(Resource.Id.num_2ImageButton);
            num3 = (ImageButton)FindViewById(Resource.Id.num_3ImageButton);
            num4 = (ImageButton)FindViewById(Resource.Id.num_4ImageButton);
            num5 = (ImageButton)FindViewById(Resource.Id.num_5ImageButton);
            num6 = (ImageButton)FindViewById(Resource.Id.num_6ImageButton);
            num7 = (ImageButton)FindViewById(Resource.Id.num_7ImageButton);
            num8 = (ImageButton)FindViewById(Resource.Id.num_8ImageButton);
            num9 = (ImageButton)FindViewById(Resource.Id.num_9ImageButton);
            num0 = (ImageButton)FindViewById(Resource.Id.num_0ImageButton);
            equ = (ImageButton)FindViewById(Resource.Id.equ_ImageButton);
            clr = (ImageButton)FindViewById(Resource.Id.clr_ImageButton);
            dot = (ImageButton)FindViewById(Resource.Id.dot_ImageButton);
            div = (ImageButton)FindViewById(Resource.Id.div_ImageButton);
            mul = (ImageButton)FindViewById(Resource.Id.mul_ImageButton);
            add = (ImageButton)FindViewById(Resource.Id.add_ImageButton);
            sub = (ImageButton)FindViewById(Resource.Id.sub_ImageButton);
            Down = (ImageButton)FindViewById(Resource.Id.down_ImageButton);
            C = (ImageButton)FindViewById(Resource.Id.c_ImageButton);
            CLS = (ImageButton)FindViewById(Resource.Id.cls_ImageButton);

            // Down only hides the calculator; it is wired once here and ClearCalcHandlers leaves
            // it alone, so it works whichever field has focus.
            _DownClick = (s, e) => { calcLayout.Visibility = ViewStates.Gone; };

            Down.Click += _DownClick;
        }
        void InitCombo()
        {
            var source = new List<string>();
            // Lists twenty years, from the current year up to the current year plus 19.
            for (int i = DateTime.Now.Year; i < DateTime.Now.Year + 20; i++)
            {
                source.Add(i.ToString());
            }

            var adapter = new ArrayAdapter<string>(this, Android.Resource.Layout.SimpleSpinnerItem, source.ToArray());
            adapter.SetDropDownViewResource(Android.Resource.Layout.SimpleSpinnerDropDownItem);

            spn_annoIniziale.Adapter = adapter;
            // Both spinners share one adapter, so they list the same years.
            spn_annoFinale.Adapter = adapter;
        }

        private void txt_inflazionePercentuale_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            // On gaining focus the soft keyboard is hidden and every calculator key is bound to
            // this field.
            if (txt_inflazionePercentuale.HasFocus)
            {

                InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(txt_inflazionePercentuale.WindowToken, 0);

                InizializzaCalcolatrice(txt_inflazionePercentuale);
            }
            else
            {
                // On losing focus the keys are unbound, so they stop writing into this field
                // before the other field binds them.
                ClearCalcHandlers();
            }

            // This runs on both gain and loss, so any focus move shows the calculator and discards
            // a pending operation.
            if (calcLayout.Visibility == ViewStates.Gone)
            {
                calcLayout.Visibility = ViewStates.Visible;
            }
            resultValue = 0;
            operationPerformed = "";
            isOperationPerformed = false;


        }
        /// <summary>
        /// Same sequence as the percentage field's focus handler, applied to the amount field.
        /// </summary>
        private void Txt_initialAmount_FocusChange(object sender, View.FocusChangeEventArgs e)
        {
            if (txt_initialAmount.HasFocus)
            {

                InputMethodManager inputMethodManager = (InputMethodManager)GetSystemService(Context.InputMethodService);
                inputMethodManager.HideSoftInputFromWindow(txt_initialAmount.WindowToken, 0);

                InizializzaCalcolatrice(txt_initialAmount);
            }
            else
            {
                ClearCalcHandlers();
            }

            if (calcLayout.Visibility == ViewStates.Gone)
            {
                calcLayout.Visibility = ViewStates.Visible;
            }
            resultValue = 0;
            operationPerformed = "";
            isOperationPerformed = false;
        }
        /// <summary>
        /// Removing a null or unattached delegate has no effect, so a call before any binding does
        /// nothing; Down is not unbound here.
        /// </summary>
        void ClearCalcHandlers()
        {
            num1.Click -= _num1Click;
            num2.Click -= _num2Click;
            num3.Click -= _num3Click;
            num4.Click -= _num4Click;
            num5.Click -= _num5Click;
            num6.Click -= _num6Click;
            num7.Click -= _num7Click;
            num8.Click -= _num8Click;
            num9.Click -= _num9Click;
            num0.Click -= _num0Click;
            equ.Click -= _equClick;
            clr.Click -= _clrClick;
            dot.Click -= _dotClick;
            div.Click -= _divClick;
            mul.Click -= _mulClick;
            add.Click -= _addClick;
            sub.Click -= _subClick;
            C.Click -= _CClick;
            CLS.Click -= _CLSClick;
        }

        private void txt_inflazionePercentuale_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            // Each calculator key that changes this text triggers a full recalculation.
            Calculate();

        }
        private void InitialAmount_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            Calculate();
        }
        private void Spn_annoFinale_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner sp = sender as Spinner;
            // The adapter holds year strings, so the selected item converts back to the chosen
            // year.
            string anno = sp.GetItemAtPosition(e.Position).ToString();

            if (!string.IsNullOrEmpty(anno))
            {
                annoFinale = Convert.ToInt32(anno);
            }
            else
            {
                // An empty item stores 0, which makes Calculate clear the outputs.
                annoFinale = 0;
            }
            Calculate();

        }

        private void Spn_annoIniziale_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            Spinner sp = sender as Spinner;
            string anno = sp.GetItemAtPosition(e.Position).ToString();

            if (!string.IsNullOrEmpty(anno))
                annoIniziale = Convert.ToInt32(anno);
            else
                annoIniziale = 0;

            Calculate();

        }

        void Calculate()
        {

            double importoInizialeD;
            // Parsing uses the en-US thread culture set in OnCreate; text that fails, such as "",
            // counts as 0.
            if (!double.TryParse(txt_initialAmount.Text, out importoInizialeD))
                importoInizialeD = 0;
            double percentualeD;
            if (!double.TryParse(txt_inflazionePercentuale.Text, out percentualeD))
                percentualeD = 0;

            // Any missing input, or an end year before the start year, blanks all three results
            // instead of leaving stale ones; equal years pass and give back the initial amount
            // with a zero difference.
            if (importoInizialeD == 0 || percentualeD == 0 || annoIniziale == 0 || annoFinale == 0 || annoFinale < annoIniziale)
            {
                txt_importoFinale.Text = "";
                txt_differenza.Text = "";
                txt_inflazioneTotale.Text = "";
                return;
            }

            int diff = (annoFinale - annoIniziale);
            //Formula inflazione
            //Vf=Vi*(1+(PercentualeInflazione/100))^(NumeroAnni)
            //Valore futuro = Valore Iniziale*(1 + (Percentualeinflazione/100)) ^(numero di anni (annofinale-annoInziale))

            //VF Valore futuro
            double vf = importoInizialeD * (Math.Pow((1 + ((percentualeD / 100))), diff));


            // Example: 1000 at 2 % over 2 years gives vf = 1000 * 1.02^2 = 1040.4, a difference of
            // 40.4 and a total of 4.04 %. Currency strings use the device culture captured in
            // OnCreate, not en-US.
            txt_importoFinale.Text = vf.ToString("C", currentCulture);

            //Setto la differenza
            double differenzaD = (vf - importoInizialeD);
            // Total growth as a percentage of the initial amount, rounded to four decimals; the
            // guard above keeps importoInizialeD non-zero here.
            double percentualeDifferenzaD = (Math.Round(((differenzaD / importoInizialeD) * 100), 4));
            txt_differenza.Text = differenzaD.ToString("C", currentCulture);
            // ToString without a culture follows the en-US thread culture, so the percentage uses
            // '.' as its decimal separator.
            txt_inflazioneTotale.Text = percentualeDifferenzaD.ToString() + " %";

        }

        /// <summary>
        /// Creates fresh lambdas that capture txt_Current and stores them in the fields for later
        /// unsubscription; all of them share resultValue, operationPerformed and
        /// isOperationPerformed.
        /// </summary>
        void InizializzaCalcolatrice(EditText txt_Current)
        {
            //=================NUMERI=============

            //======1======================
            _num1Click = (s, e) =>
            {
                // A lone "0" or a just-pressed operator means this digit starts a new number
                // instead of being appended.
                if (txt_Current.Text == "0" || isOperationPerformed)
                    txt_Current.Text = "";

                isOperationPerformed = false;
                txt_Current.Text += "1";



            };
            num1.Click += _num1Click;

            //======2======================
            _num2Click = (s, e) =>
            {
                if (txt_Current.Text == "0" || isOperationPerformed)
                    txt_Current.Text = "";

                isOperationPerformed = false;
                txt_Current.Text += "2";
            };
            num2.Click += _num2Click;
            //======3======================
            _num3Click = (s, e) =>
            {
                if (txt_Current.Text == "0" || isOperationPerformed)
                    txt_Current.Text = "";

                isOperationPerformed = false;
                txt_Current.Text += "3";
            };
            num3.Click += _num3Click;
            //======4======================
            _num4Click = (s, e) =>
            {
                if (txt_Current.Text == "0" || isOperationPerformed)
                    txt_Current.Text = "";

                isOperationPerformed = false;
                txt_Current.Text += "4";
            };
            num4.Click += _num4Click;
            //======5======================
            _num5Click = (s, e) =>
            {
                if (txt_Current.Text == "0" || isOperationPerformed)
                    txt_Current.Text = "";

                isOperationPerformed = false;
                txt_Current.Text += "5";
            };
            num5.Click += _num5Click;
            //======6======================
            _num6Click = (s, e) =>
            {
                if (txt_Current.Text == "0" || isOperationPerformed)
                    txt_Current.Text = "";

                isOperationPerformed = false;
                txt_Current.Text += "6";
            };
            num6.Click += _num6Click;
            //======7======================
            _num7Click = (s, e) =>
            {
                if (txt_Current.Text == "0" || isOperationPerformed)
                    txt_Current.Text = "";

                isOperationPerformed = false;
                txt_Current.Text += "7";
            };
            num7.Click += _num7Click;
            //======8======================
            _num8Click = (s, e) =>
            {
                if (txt_Current.Text == "0" || isOperationPerformed)
                    txt_Current.Text = "";

                isOperationPerformed = false;
                txt_Current.Text += "8";
            };
            num8.Click += _num8Click;
            //======9======================
            _num9Click = (s, e) =>
            {
                if (txt_Current.Text == "0" || isOperationPerformed)
                    txt_Current.Text = "";

                isOperationPerformed = false;
                txt_Current.Text += "9";
            };
            num9.Click += _num9Click;
            //======0======================
            _num0Click = (s, e) =>
            {
                if (txt_Current.Text == "0" || isOperationPerformed)
                    txt_Current.Text = "";

                isOperationPerformed = false;
                txt_Current.Text += "0";

            };
            num0.Click += _num0Click;

            //=================FUNZIONI=============
            //Equ
            _equClick = (s, e) =>
            {

                // Applies the pending operator with resultValue as the left operand and the field
                // text as the right, reading empty text as 0. Example: 5, +, 3, = shows 8.
                switch (operationPerformed)
                {
                    case "+":
                        txt_Current.Text = (resultValue + Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text))).ToString();
                        break;
                    case "-":
                        txt_Current.Text = (resultValue - Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text))).ToString();
                        break;
                    case "*":
                        txt_Current.Text = (resultValue * Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text))).ToString();
                        break;
                    case "/":
                        // A zero divisor leaves the text unchanged.
                        if (Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text)) != 0)
                            txt_Current.Text = (resultValue / Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text))).ToString();
                        break;

                }

                // Clearing resultValue ends the chain, so the next operator starts from the shown
                // result; operationPerformed itself is kept.
                resultValue = 0;
            };
            equ.Click += _equClick;
            //CLR
            _clrClick = (s, e) =>
            {
                // Resets only the target field and the left operand; a pending operator stays set.
                txt_Current.Text = "0";
                resultValue = 0;
            };
            clr.Click += _clrClick;
            //DOT
            _dotClick = (s, e) =>
            {
                // Adds at most one '.', and an empty field becomes "0." so the text stays
                // parseable.
                if (!txt_Current.Text.Contains("."))
                    txt_Current.Text += (txt_Current.Text == "" ? "0." : ".");
            };
            dot.Click += _dotClick;
            //DIV
            _divClick = (s, e) =>
            {
                // A non-zero left operand means an operation is pending, so it is evaluated first
                // and its result becomes the new left operand. Example: 6, *, 2, / shows 12 and
                // waits for a divisor. With a zero left operand the current text simply becomes
                // the left operand.
                if (resultValue != 0)
                {
                    equ.PerformClick();
                    resultValue = Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text));
                    operationPerformed = "/";
                    isOperationPerformed = true;
                }
                else
                {
                    operationPerformed = "/";
                    resultValue = Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text));
                    isOperationPerformed = true;
                }
            };
            div.Click += _divClick;
            //MUL
            _mulClick = (s, e) =>
            {
                // Same chaining as the division key, with "*" as the new operator.
                if (resultValue != 0)
                {
                    equ.PerformClick();
                    resultValue = Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text));
                    operationPerformed = "*";
                    isOperationPerformed = true;
                }
                else
                {
                    operationPerformed = "*";
                    resultValue = Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text));
                    isOperationPerformed = true;
                }
            };
            mul.Click += _mulClick;
            //ADD
            _addClick = (s, e) =>
            {

                // Same chaining as the division key, with "+" as the new operator; 2, +, 3, +
                // shows 5 and keeps adding.
                if (resultValue != 0)
                {
                    equ.PerformClick();
                    resultValue = Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text));
                    operationPerformed = "+";
                    isOperationPerformed = true;
                }
                else
                {
                    operationPerformed = "+";
                    resultValue = Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text));
                    isOperationPerformed = true;
                }
            };
            add.Click += _addClick;
            //SUB
            _subClick = (s, e) =>
            {

                // Same chaining as the division key, with "-" as the new operator.
                if (resultValue != 0)
                {
                    equ.PerformClick();
                    resultValue = Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text));
                    operationPerformed = "-";
                    isOperationPerformed = true;
                }
                else
                {
                    operationPerformed = "-";
                    resultValue = Decimal.Parse((txt_Current.Text == "" ? "0" : txt_Current.Text));
                    isOperationPerformed = true;
                }
            };
            sub.Click += _subClick;


            //C
            _CClick = (s, e) =>
            {
                if (txt_Current.Text != "")
                {
                    // Drops the last character and then any trailing minus signs, so "-5" becomes
                    // "" rather than a lone "-" that Decimal.Parse would reject.
                    txt_Current.Text = txt_Current.Text.Substring(0, txt_Current.Text.Length - 1).TrimEnd('-');
                }
            };
            C.Click += _CClick;
            //CLS
            _CLSClick = (s, e) =>
            {
                // Clears both input fields whichever one is the calculator's target; each change
                // triggers Calculate, which blanks the results.
                txt_initialAmount.Text = "";
                txt_inflazionePercentuale.Text = "";
            };
            CLS.Click += _CLSClick;

        }

        #endregion // Events

        #region Pubblicitá
        //===================AD====================
        public void LoadAds()
        {
            // If finding the ad view or loading the ad throws, the view is hidden instead of
            // letting the activity fail.
            try
            {
                mAdView = FindViewById<AdView>(Resource.Id.adView);
                AdRequest adRequest = new AdRequest.Builder().Build();

                mAdView.LoadAd(adRequest);
            }
            catch
            {
                mAdView.Visibility = ViewStates.Gone;
            }
        }
        #endregion // Pubblicitá

        #region Opzioni dell'app
        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            // Adds a single item with group 0, id 2 and order 2, labelled from the info string
            // resource; returning true lets the menu show.
            menu.Add(0, 2, 2, Resource.String.info);

            return true;
        }

        public override bool OnOptionsItemSelected(IMenuItem item)
        {
            switch (item.ItemId)
            {

                // Id 2 matches the item added in OnCreateOptionsMenu and opens the info screen.
                case 2:
                    {

                        Intent infoActivity = new Intent(this, typeof(InfoActivity));
                        StartActivity(infoActivity);
                    }
                    return true;

                default:
                    // Returning false leaves any other item unhandled.
                    return false;
            }
        }
        #endregion // Opzioni dell'app
    }
}
