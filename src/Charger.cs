/*
 * Reads five JSON assets in turn, deserializes each into its root object and saves its items one
 * by one through a single DatabasePika. All of it happens inside the constructor, so merely
 * constructing a Charger performs the whole load, synchronously on the calling thread.
 */
using System.IO;
using Android.App;

namespace BELDALIX
{
    /// <summary>
    /// Fills the database from the JSON assets packed with the app. Splash runs it once, on the
    /// first start, while the progress dialog shows.
    /// </summary>
    public class Charger
    {
        public Charger()
        {
            DatabasePika database = new DatabasePika();
            foreach (var item in Deserializer_Json.Deserialize_bus(Lire("bus.json")).bus)
            {
                database.SaveItemBus(item);
            }
            foreach (var item in Deserializer_Json.Deserialize_cartier(Lire("cartier.json")).cartier)
            {
                database.SaveItemQUart(item);
            }
            foreach (var item in Deserializer_Json.Deserialize_parcourir(Lire("parcourir.json")).parcourir)
            {
                database.SaveItemPar(item);
            }
            foreach (var item in Deserializer_Json.Deserialize_province(Lire("province.json")).province)
            {
                database.SaveItemProv(item);
            }
            foreach (var item in Deserializer_Json.Deserialize_cooperative(Lire("cooperative.json")).cooperative)
            {
                database.SaveItemCoop(item);
            }
        }
        /// <summary>
        /// Reads a whole asset as text; the using disposes the reader, and with it the asset
        /// stream, once ReadToEnd returns or throws.
        /// </summary>
        private static string Lire(string fichier)
        {
            using (var reader = new StreamReader(Application.Context.Assets.Open(fichier)))
            {
                return reader.ReadToEnd();
            }
        }
    }
}
