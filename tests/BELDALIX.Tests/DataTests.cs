/*
 * Tests the data layer without the screens: the Deserializer_Json parsers for the five tables, the
 * DatabasePika queries and BeTax.Upercase. Each DatabasePika is opened after PhoneTest's launch
 * has filled the database under the fresh HOME, so the queries see the seeded rows.
 */
using System.Linq;
using Xunit;

namespace BELDALIX.Tests
{
    public class DataTests : PhoneTest
    {
        [Fact]
        public void DeserializerReadsEachTable()
        {
            // Each parser takes an object holding one array named after its table, with every
            // value written as a JSON string.
            Assert.Equal("119", Deserializer_Json.Deserialize_bus("{\"bus\":[{\"id_voit\":\"1\",\"Num_Ligne\":\"119\"}]}").bus.Single().Num_Ligne);
            Assert.Equal("Anosy", Deserializer_Json.Deserialize_cartier("{\"cartier\":[{\"id_cart\":\"1\",\"Nom_cartier\":\"Anosy\"}]}").cartier.Single().Nom_cartier);
            Assert.Equal("3", Deserializer_Json.Deserialize_parcourir("{\"parcourir\":[{\"id_voture\":\"1\",\"id_cartier\":\"2\",\"num\":\"3\"}]}").parcourir.Single().num);
            Assert.Equal("410 km", Deserializer_Json.Deserialize_province("{\"province\":[{\"nom_prov\":\"Fianarantsoa\",\"distance\":\"410 km\"}]}").province.Single().distance);
            Assert.Equal("0340000001", Deserializer_Json.Deserialize_cooperative("{\"cooperative\":[{\"nom_coop\":\"A\",\"tel\":\"0340000001\"}]}").cooperative.Single().tel);
        }

        [Fact]
        public void DeserializerGivesNullOnBadJson()
        {
            // Truncated JSON, text that is not JSON, a number where the array belongs, null input
            // and a bare array all give null rather than an exception.
            Assert.Null(Deserializer_Json.Deserialize_bus("{\"bus\": ["));
            Assert.Null(Deserializer_Json.Deserialize_cartier("not json"));
            Assert.Null(Deserializer_Json.Deserialize_parcourir("{\"parcourir\": 3}"));
            Assert.Null(Deserializer_Json.Deserialize_province(null));
            Assert.Null(Deserializer_Json.Deserialize_cooperative("[]"));
        }

        [Fact]
        public void QueriesJoinLinesStopsAndNeighbourhoods()
        {
            var database = new DatabasePika();
            Assert.False(database.isEmpty());
            // GetLalana lists a line's neighbourhoods in stop order, while GetNum_Ligne joins the
            // other way, from a neighbourhood to its lines. GetAll finds no row for Antananarivo,
            // which is the departure city.
            Assert.Equal(new[] { "Analakely", "Tsaralalana", "Andravoahangy", "Ankadifotsy" }, database.GetLalana("104").Select(c => c.Nom_cartier));
            Assert.Equal(new[] { "119", "162" }, database.GetNum_Ligne("Ivandry").Select(b => b.Num_Ligne).OrderBy(n => n));
            Assert.Equal("5", database.GetB("162").Single().id_voit);
            Assert.Equal("Ambodivona", database.GetAll("Toamasina").Single().station);
            Assert.Empty(database.GetAll("Antananarivo"));
        }

        [Fact]
        public void LineStoppingTwiceInANeighbourhoodIsListedOnce()
        {
            var database = new DatabasePika();
            database.SaveItemPar(new parcourir { id_voture = "3", id_cartier = "2", num = "5" });
            Assert.Single(database.GetNum_Ligne("Analakely"), b => b.Num_Ligne == "104");
        }

        [Fact]
        public void UpercaseCapitalisesEachWordAndJoinsThem()
        {
            // Each word is capitalised and lower-cased after its first letter, and the spaces are
            // removed; the double space adds nothing to the result.
            Assert.Equal("RouteCirculaire", new BeTax().Upercase("route CIRCULAIRE"));
            Assert.Equal("AnkadikelyIlafy", new BeTax().Upercase("ankadikely  ilafy"));
        }
    }
}
