using System.Collections.Generic;

namespace BELDALIX
{
    /// <summary>
    /// One city bus line: id_voit is joined to parcourir.id_voture, Num_Ligne is the number riders see.
    /// It derives from Java.Lang.Object because adapters hand it back through GetItemAtPosition.
    /// </summary>
    public class bus : Java.Lang.Object
    {
        public bus()
        {}
        public string id_voit { get; set; }

        public string Num_Ligne { get; set; }
    }
    public class RootObjectBus{
        public RootObjectBus() { }

       public List<bus> bus { get; set; }
    }
}
