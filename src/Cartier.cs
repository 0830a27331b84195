using System.Collections.Generic;

namespace BELDALIX
{
    /// <summary>
    /// One neighbourhood: id_cart is joined to parcourir.id_cartier.
    /// </summary>
    public class cartier
    {
        public cartier()
        {}
        public string id_cart { get; set; }

        public string Nom_cartier { get; set; }
    }
    public class RootObjectCartier{
        public RootObjectCartier() { }

       public List<cartier> cartier { get; set; }
    }
}
