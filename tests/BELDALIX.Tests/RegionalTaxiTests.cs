/*
 * Drives the regional-taxi screens. BrTax's spinner picks a province, and btn_InfoProv opens
 * Webprov with that province's facts. From Webprov the flows reach the route map, the station page
 * (gare) and the cooperatives list. A cooperative's dialog starts call or SMS intents, which carry
 * no target activity and so are printed as intent lines rather than opening a screen.
 */
using Xunit;

namespace BELDALIX.Tests
{
    public class RegionalTaxiTests : PhoneTest
    {
        /// <summary>
        /// Index 0 of spinner1 is Antananarivo, the starting value, so only indexes from 1 upward
        /// open a province.
        /// </summary>
        string Province(int item)
        {
            return Run("tap btn_taxiBr", "pick spinner1 " + item, "tap btn_InfoProv");
        }

        [Fact]
        public void SpinnerStartsOnAntananarivoWhichGivesTheToast()
        {
            // Without a pick the spinner stays on Antananarivo, so info gives the toast and BrTax
            // stays open.
            var screen = Run("tap btn_taxiBr", "tap btn_InfoProv");
            Assert.StartsWith("== BrTax", screen);
            Assert.Contains("spinner1: Antananarivo", screen);
            Assert.Contains("toast: Merci de choisir une province", screen);
        }

        [Fact]
        public void ProvinceShowsItsFactsAndOpensRouteStationAndCooperatives()
        {
            // Index 2 is Fianarantsoa, and each fact is printed in its own field.
            var province = Province(2);
            Assert.StartsWith("== Webprov", province);
            Assert.Contains("name_prov: Fianarantsoa", province);
            Assert.Contains("frais_p: 35000 Ar", province);
            Assert.Contains("station_p: Fasan-Karana", province);
            Assert.Contains("heure_p: 06h00 - 18h00", province);
            Assert.Contains("distance_p: 410 km", province);

            // The city-bus route page is reused here with the tag "Province", and its address runs
            // from Antananarivo to the chosen province.
            var route = Run("tap btn_trt_Carte");
            Assert.Contains("tag: Province", route);
            Assert.Contains("web_BRIRENEX: http://routes.example/Trajet/index.php?&depart=Antananarivo&arrive=Fianarantsoa", route);
            Assert.StartsWith("== gare", Run("back", "tap btn_plus_infoGare"));
            Assert.StartsWith("== ListerCooperative", Run("back", "tap btn_trt_recherC"));
        }

        [Fact]
        public void OfflineMapTapGivesTheConnectionDialog()
        {
            Province(1);
            // Offline, the map button keeps Webprov open and shows the connection dialog instead
            // of the map.
            var screen = Run("offline", "tap btn_trt_Carte");
            Assert.StartsWith("== Webprov", screen);
            Assert.Contains("dialog: A savoir | Veuillez verifier votre connection à l'internet pour afficher une carte. | [Ok]", screen);
        }

        [Fact]
        public void StationMapFollowsTheStation()
        {
            // Index 4 has Ambodivona as its station and index 5 has Fasan-Karana, and the map
            // address changes to match each station.
            Province(4);
            var ambodivona = Run("tap btn_plus_infoGare");
            Assert.Contains("toast: Ambodivona", ambodivona);
            Assert.Contains("wazeemalpa: http://maps.example/Point/index.php?&depart=-18.893063,47.531378&arrive=Ambodivoina", ambodivona);

            // Retourbutybutton leaves gare and btn_quit_Last leaves Webprov, so BrTax is on top
            // again for the next pick.
            var fasankarana = Run("tap Retourbutybutton", "tap btn_quit_Last", "pick spinner1 5", "tap btn_InfoProv", "tap btn_plus_infoGare");
            Assert.Contains("toast: Fasan-Karana", fasankarana);
            Assert.Contains("wazeemalpa: http://maps.example/Point/index.php?&depart=-18.946472,47.515398&arrive=Fasanikarana", fasankarana);
        }

        [Fact]
        public void CooperativesAreCalledOrTextedThroughThePhone()
        {
            Province(1);
            var list = Run("tap btn_trt_recherC");
            // Each row is printed as "name | phone".
            Assert.Equal(new[] { "Mitsinjo Express | 0340000001", "Soatsara Trans | 0330000002", "Fifanampiana | 0320000003" }, Rows(list));

            var ask = Run("pick listCoop 1");
            // Appeler starts a CALL intent with tel: and SMS starts a SENDTO intent with smsto:,
            // both using the picked row's number.
            Assert.Contains("dialog: cooperative: Soatsara Trans | Voulez vous appeler ou envoyer un SMS a cette cooperative ? | [Annuler] [SMS] [Appeler]", ask);
            Assert.Contains("intent: android.intent.action.CALL tel:0330000002", Run("press Appeler"));
            Assert.Contains("intent: android.intent.action.SENDTO smsto:0330000002", Run("pick listCoop 1", "press SMS"));
            // Annuler closes the dialog without starting any intent.
            var cancelled = Run("pick listCoop 1", "press Annuler");
            Assert.DoesNotContain("intent:", cancelled);
            Assert.DoesNotContain("dialog:", cancelled);
        }
    }
}
