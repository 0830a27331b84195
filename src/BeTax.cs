/*
 * Collects a departure and an arrival neighbourhood through two autocomplete fields, checks both
 * against the database and opens the map screen with them. OnCreate wires three buttons and feeds
 * both fields from one shared adapter over a fixed list of names. btnLister_Click then validates
 * in order: empty departure, empty arrival, then a lookup of each name in the neighbourhood table
 * through DatabasePika. Only when both lookups find a row are the names passed on as the Depart
 * and Arrivee extras; otherwise dialog reports an unknown neighbourhood. The remaining buttons
 * either close the screen or open the full bus list in Lister.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Graphics;
using Android.Net;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using System.Linq;

namespace BELDALIX
{
    [Activity(Label = "", WindowSoftInputMode=SoftInput.StateHidden)]
    public class BeTax : Activity
    {
        protected override void OnCreate(Bundle bundle)
        {
            base.OnCreate(bundle);
            // Sets the slide animation used for this screen's entry; it is called right after
            // base.OnCreate so it applies to the transition that opened the activity.
            OverridePendingTransition(Resource.Animation.slide_out_right, Resource.Animation.slide_in_left);
            SetContentView(Resource.Layout.Btax);
            ActionBar.Hide();

            var Depart = FindViewById<AutoCompleteTextView>(Resource.Id.autoCompleteDepart);
            var Arrivee = FindViewById<AutoCompleteTextView>(Resource.Id.autoCompleteArrivee);
            Arrivee.ClearFocus();
            Arrivee.ClearFocus();
            var btn_tousLesBus = FindViewById<Button>(Resource.Id.btn_tousles_bus);
            var btn_Lister = FindViewById<Button>(Resource.Id.btn_lister);
            var btn_retour = FindViewById<Button>(Resource.Id.retour_);
            btn_tousLesBus.Click += TousLesBus_Click;
            btn_Lister.Click += btnLister_Click;
            btn_retour.Click += btn_retour_Click;

            // These names only feed the suggestions, and a few appear more than once. A typed or
            // picked name still has to exist in the database table, which btnLister_Click checks,
            // so adding a name here alone does not make it accepted.
            string[] nomQuartier = new string[]
                {
                        "67Ha" , "Ampefiloha", "Anosy", "Mahamasina", "Tsimbazaza", "Tsarafaritra Tsimbazaza", "Manakambahiny",
                        "Ambanidia", "Ambatoroka", "Mandroseza", "Ankorahotra", "Route Circulaire", "Ampahibe", "Ampandrana",
                        "Ankadifotsy", "Ankorondrano", "Ivandry", "Alarobia", "Ambohimiandra", "Antsahabe", "Ambohijatovo",
                        "Ambohidahy", "Ankazotokana", "Ambohipo", "Marohoho", "Andohalo", "Andafiavaratra", "Ambavahadimitafo",
                        "Ambohitsiroa", "Faravohitra", "Analakely", "Ambodifilao", "Soarano", "Ambondrona", "Ambohijatovo ambony",
                        "Faravohitra ambony", "Ampamantanana", "Androndra", "Ankandimbahoaka", "Soanerana", "Andrefan Ambohijanahary",
                        "Petite vitesse", "Tsaralalana", "Ambatomena", "Fenomanana", "Ambohitsoa", "Ankadimbahoaka", "Ambohimanarina",
                        "Ankazomanga", "Andraharo", "Behoririka", "Antohomadinika", "Andavamamba", "Anosivavaka", "SHALIMAR",
                        "SICAM Ambatomena", "Pullman", "Tsarasaotra", "Soavinandriana", "Besarety", "Belair", "CENAM",
                        "Antanimena", "Andravoahangy", "Ankadivato", "Antanandrano", "Analamahitsy", "Andranobevava", "Amboditsiry",
                        "Ambatomainty", "Anjanahary", "Mascar", "Anosizato", "Anosibe", "Namontana", "Isotry", "Ambohibao",
                        "Andranomena", "Ambohidroa", "Ambodimita", "Anosisoa", "Ambohibaho", "Antanikatsaka", "Andohatapenaka",
                        "Ampasika", "Vasakosy", "Ambatolampy", "Ambohijanahary", "Antaninarenina", "Isoraka", "Antsahavola",
                        "Antsakaviro", "Ambohinjatovo", "Ankatso", "Tsiadana", "Antanimora", "Anosikely", "Ambatonakanga", "Amparibe",
                        "Tsaralalana", "Andavamanba", "Ambatomitsangana", "RASALAMA", "Ambohitrarahaba", "Ambodifilaho",
                        "Ambalavao", "Amboditanimena", "Soavimasoandro", "Tanjombato", "Andoaranofotsy", "Iavoloha", "Mahazoarivo",
                        "Mahazo", "Ankadindramamy", "Ampasapito", "Mankambahiny", "Andravoangy", "Ankasina", "Tsiazotafo",
                        "Antaninandro", "Miandrarivo", "Itaosy", "Andranonahoatra", "Ambonisoa", "Bemasoandro", "Anosimasina",
                        "Ambodinisotry", "Anosimarina", "Andrainarivo", "Ambohimamory", "Avarabohitra", "Manjakamiadana",
                        "Ankadinandriana", "Ambohimahitsy", "Avaradoha", "Soamanandrariny", "Meteo", "Mahafaka", "Saropody",
                        "Manjakaray", "Ambodivona", "Tsaramasay", "By-Pass", "Antsakarivo", "Digue", "Soanerana", "Ambohibary",
                        "Ankaditapaka", "Ambatobe", "Nanisana", "Androhibe", "Ankadikely Ilafy", "Ambohitraraba", "Alasora", "Alasora",
                        "Antsonjombe", "Ankadindratombo", "Andohamandry", "Ambohipotsy", "Ambohimitsimbina", "Ambatomaro",
                        "Soavinadriana", "Ambohitrakely", "Mausolee", "Route 153", "Ravitoto", "Ambolokandrina", "Ampahateza",
                        "Andoharanofotsy", "Ambohimiadana", "Andraisoro", "Tsarahonenana", "Betongolo", "Anjahana", "Ampasamadinika",
                        "Anosipatrana", "Ampitatafika", "Fasan-Karana", "Ankerana", "Soavimbahoaka",
                        "Mahatony", "Hazoberavina"
                      }; // tableau regroupant les quartiers d'Antananarivo

            // One adapter serves both fields, and each field filters it by its own typed text. A
            // change to the list therefore affects departure and arrival suggestions alike.
            var adapterStation = new ArrayAdapter(this, Android.Resource.Layout.SimpleDropDownItem1Line, nomQuartier);
            Depart.Adapter = adapterStation;
            Arrivee.Adapter = adapterStation;

        }
        private void btn_retour_Click(Object sender, EventArgs e)
        {
            this.Finish();
        }
        private void TousLesBus_Click(Object sender, EventArgs e)
        {
            StartActivity(typeof(Lister));
        }
        private void btnLister_Click(object sender, EventArgs e)
        {
            var con = new DatabasePika();
            var Depart = FindViewById<AutoCompleteTextView>(Resource.Id.autoCompleteDepart);
            var Arrivee = FindViewById<AutoCompleteTextView>(Resource.Id.autoCompleteArrivee);
            // The texts are copied before the checks, so the lookups and the intent extras use the
            // values present at click time.
            string depart = Depart.Text;
            string arrivee = Arrivee.Text;
            // The check compares with the empty string only, so text made of spaces passes and
            // goes on to the database lookup, where it fails unless such a name exists.
            if (Depart.Text == string.Empty)
            {
                Toast.MakeText(this, "Merci de saisir un lieu de départ", ToastLength.Short).Show();
            }
            else
            {
                if (Arrivee.Text == string.Empty)
                {
                    Toast.MakeText(this, "Merci de saisir un lieu d'arrivée", ToastLength.Short).Show();
                }
                else
                {

                    try
                    {

                        // First throws InvalidOperationException when no row's Nom_cartier equals
                        // the text exactly, using case-sensitive ordinal string equality, so these
                        // calls serve as existence checks whose results are discarded. The
                        // departure is checked first, so if it is unknown the arrival is never
                        // queried. Example: "anosy" fails against a row named "Anosy".
                        con.GetItemsCartier().First(x => x.Nom_cartier.Equals(depart));
                        con.GetItemsCartier().First(x => x.Nom_cartier.Equals(arrivee));
                        // The names are sent under the keys Depart and Arrivee, which LeWeb_map
                        // reads back with GetStringExtra.
                        Intent myIntent = new Intent(this, typeof(LeWeb_map));
                        myIntent.PutExtra("Depart", depart);
                        myIntent.PutExtra("Arrivee", arrivee);
                        this.StartActivity(myIntent);
                    }
                    catch (InvalidOperationException)
                    {
                        // Only First's no-match error shows the unknown-neighbourhood dialog; a
                        // database error is not hidden behind it.
                        dialog();
                    }

                   
                    // Both fields are cleared after either outcome, whether the map screen was
                    // started or the unknown-neighbourhood dialog was shown.
                    Depart.Text = string.Empty ;
                    Arrivee.Text = string.Empty;
                }
            }
        }
        /// <summary>
        /// Shows a one-button alert whose Ok handler is empty, so tapping Ok only dismisses it. The
        /// leading spaces in the title and message shift the text sideways.
        /// </summary>
        private void dialog()
        {
            var Depart = FindViewById<AutoCompleteTextView>(Resource.Id.autoCompleteDepart);
            var Arrivee = FindViewById<AutoCompleteTextView>(Resource.Id.autoCompleteArrivee);
            var builder = new AlertDialog.Builder(this);
            var dialogue = builder.Create();
            dialogue.SetTitle("                  Désolé");
            dialogue.SetMessage("              Quartier inconu.\n" +
                                "Veillez verifier le Quartier que vous avez tapé");
            dialogue.SetButton("Ok", (s, e) => { });
            dialogue.Show();
        }
        /// <summary>
        /// Splits on single spaces, uppercases the first character of each piece and lowercases the
        /// rest, then joins the pieces with no separator. For example, "jEAN paul" gives
        /// "JeanPaul". Consecutive spaces produce empty pieces that add nothing, and the case
        /// changes follow the current culture.
        /// </summary>
        public string Upercase(string prenom)
        {
            string[] DecoupeMot = prenom.Split(' ');
            string UneString = string.Empty;
            foreach (string fraction in DecoupeMot)
            {
                for (int i = 0; i < fraction.Length; i++)
                {
                    if (i == 0)
                    {
                        UneString += string.Format("{0}", fraction[i]).ToUpper();

                    }
                    else
                    {
                        UneString += string.Format("{0}", fraction[i]).ToLower();
                    }
                }
            }
            return UneString;
        }
    }
}
