/*
 * Drives the city-bus screens through text commands on the phone that PhoneTest launches fresh for
 * each test, so every test begins on MainActivity with the seeded database. Most flows tap
 * btn_taxiBe to reach BeTax, type into the departure and arrival fields and tap btn_lister. That
 * opens LeWeb_map with the lines the two neighbourhoods share, and from there a line's route page.
 * The all-lines screen leads to one line's stops and on to one neighbourhood's lines. Assertions
 * read the printed screen: a "== Name" header, "field: value" lines, toast and dialog lines, and
 * list rows taken out by Rows.
 */
using System.Linq;
using Xunit;

namespace BELDALIX.Tests
{
    public class CityBusTests : PhoneTest
    {
        /// <summary>
        /// Returns the screen shown after btn_lister: LeWeb_map when both names are known,
        /// otherwise BeTax with a toast or a dialog.
        /// </summary>
        string Search(string depart, string arrivee)
        {
            return Run("tap btn_taxiBe", "type autoCompleteDepart " + depart, "type autoCompleteArrivee " + arrivee, "tap btn_lister");
        }

        [Fact]
        public void SearchSuggestsNamesAndOpensTheLinesOfTwoKnownNames()
        {
            Run("tap btn_taxiBe");
            // Suggestions match the typed prefix whatever its case, so "ANALA" finds Analakely.
            // The first check ends in a comma, so more suggestions may follow Anosibe; the second
            // ends at the line break, so Analakely and Analamahitsy are the only ones.
            Assert.Contains("  suggestions: Anosy, Anosivavaka, Anosizato, Anosibe,", Run("type autoCompleteDepart Anos"));
            Assert.Contains("  suggestions: Analakely, Analamahitsy" + System.Environment.NewLine, Run("type autoCompleteArrivee ANALA"));

            var map = Run("type autoCompleteDepart Anosy", "type autoCompleteArrivee Analakely", "tap btn_lister");
            Assert.StartsWith("== LeWeb_map", map);
            Assert.Contains("text1: Anosy", map);
            Assert.Contains("text2: Analakely", map);

            // A field name followed directly by the line break means the field is empty, so going
            // back to BeTax leaves both fields cleared.
            var search = Run("back");
            Assert.Contains("autoCompleteDepart:" + System.Environment.NewLine, search);
            Assert.Contains("autoCompleteArrivee:" + System.Environment.NewLine, search);
        }

        [Fact]
        public void EmptyFieldsGiveTheirToastsDepartureFirst()
        {
            // With both fields empty only the departure toast appears, and no text containing
            // "arrivée" is shown, so the arrival check is not reached.
            var both = Run("tap btn_taxiBe", "tap btn_lister");
            Assert.Contains("toast: Merci de saisir un lieu de départ", both);
            Assert.DoesNotContain("arrivée", both);
            Assert.Contains("toast: Merci de saisir un lieu d'arrivée", Run("type autoCompleteDepart Anosy", "tap btn_lister"));
        }

        [Fact]
        public void UnknownNeighbourhoodGivesTheDialogAndClearsTheFields()
        {
            // Suggestions ignore case, but the search does not: "anosy" in lower case is an
            // unknown neighbourhood. BeTax stays open with the dialog and empty fields, and Ok
            // closes the dialog.
            var screen = Search("Anosy", "anosy");
            Assert.StartsWith("== BeTax", screen);
            Assert.Contains("dialog: Désolé | Quartier inconu. Veillez verifier le Quartier que vous avez tapé | [Ok]", screen);
            Assert.Contains("autoCompleteDepart:" + System.Environment.NewLine, screen);
            Assert.DoesNotContain("dialog:", Run("press Ok"));
        }

        [Fact]
        public void CommonLinesAreListedWithTheirCount()
        {
            var map = Search("Anosy", "Analakely");
            Assert.Contains("btn_Nombre_Bus: 3", map);
            Assert.Equal(new[] { "119", "137", "147" }, Rows(map).OrderBy(n => n));
            Assert.StartsWith("== WebParcour_bus", Run("pick listViewBus 0"));
        }

        [Fact]
        public void NoCommonLineGivesTheDialogWhoseOkGoesBack()
        {
            // Ivandry and Anosizato share no line, so LeWeb_map opens with an empty list and the
            // dialog. Ok then leaves that screen and returns to BeTax.
            var map = Search("Ivandry", "Anosizato");
            Assert.Empty(Rows(map));
            Assert.Contains("dialog: Désolé | Aucun bus ne dessert ce parcours. | [Ok]", map);
            Assert.StartsWith("== BeTax", Run("press Ok"));
        }

        [Fact]
        public void OfflineLineTapGivesTheConnectionDialogAndCanBeRetried()
        {
            // After the offline command, picking a line keeps LeWeb_map open and shows the
            // connection dialog. Once Ok is pressed and the phone is back online, the same pick
            // opens the route.
            Search("Anosy", "Analakely");
            var screen = Run("offline", "pick listViewBus 0");
            Assert.StartsWith("== LeWeb_map", screen);
            Assert.Contains("dialog: A savoir | Veuillez verifier votre connection à l'internet pour afficher une carte. | [Ok]", screen);
            Assert.StartsWith("== WebParcour_bus", Run("press Ok", "online", "pick listViewBus 0"));
        }

        [Fact]
        public void RoutePageShowsTheLineItsEndsAndTheNotice()
        {
            // The line is read from the list because row order is not fixed. Row 1 is then picked,
            // and its number must appear as the tag of the route page.
            var line = Rows(Search("Anosy", "Analakely"))[1];
            var route = Run("pick listViewBus 1");
            Assert.Contains("tag: " + line, route);
            Assert.Contains("lieu_depart: Anosy", route);
            Assert.Contains("lieu_arrive: Analakely", route);
            Assert.Contains("web_BRIRENEX: http://routes.example/Trajet/index.php?&depart=Anosy&arrive=Analakely", route);
            Assert.Contains("dialog: A savoir | Pour plus de detail sur le trajet : Clique sur \"Google\" en bas. | [Ok]", Run("tap btn_Pls_apropos"));
            // The route page is closed with btn_quit_Last after Ok has dismissed the notice, which
            // puts LeWeb_map back on top.
            Assert.StartsWith("== LeWeb_map", Run("press Ok", "tap btn_quit_Last"));
        }

        [Fact]
        public void AllLinesAreListedAndOpenTheirLine()
        {
            var all = Run("tap btn_taxiBe", "tap btn_tousles_bus");
            Assert.Equal(new[] { "119", "147", "104", "133", "162", "109", "137" }, Rows(all));
            Assert.Contains("RecupNumBus: 104", Run("pick TousLesBus 2"));
        }

        [Fact]
        public void OneLineShowsItsNeighbourhoodsInStopOrder()
        {
            var line = Run("tap btn_taxiBe", "tap btn_tousles_bus", "pick TousLesBus 6");
            Assert.Contains("RecupNumBus: 137", line);
            Assert.Equal(new[] { "Tsimbazaza", "Mahamasina", "Anosy", "Antaninarenina", "Analakely", "Soarano", "Tsaralalana", "Behoririka", "Andravoahangy" }, Rows(line));
            Assert.Contains("QuartierDsent: Mahamasina", Run("pick LViewLalany 1"));
            Assert.StartsWith("== Lister", Run("back", "tap btn_retour"));
        }

        [Fact]
        public void NeighbourhoodListsItsLinesAndOpensOne()
        {
            var lines = Run("tap btn_taxiBe", "tap btn_tousles_bus", "pick TousLesBus 2", "pick LViewLalany 0");
            Assert.Contains("QuartierDsent: Analakely", lines);
            Assert.Equal(new[] { "104", "119", "137", "147" }, Rows(lines).OrderBy(n => n));
            var line = Run("pick LesBusVergy " + Rows(lines).IndexOf("147"));
            Assert.Contains("RecupNumBus: 147", line);
            Assert.Contains("RecupNumBus: 104", Run("back", "tap Retourbutybutton"));
        }
    }
}
