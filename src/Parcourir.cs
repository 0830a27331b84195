/*
 * Maps a bus (id_voture) to a quarter (id_cartier) at stop position num; RootObjectParcourir wraps
 * the JSON list of such links.
 */
using System.Collections.Generic;
using SQLite;
using Newtonsoft.Json;

namespace BELDALIX
{
    public class parcourir
    {
        public parcourir()
        {}
        public string id_voture { get; set; }
        
        public string id_cartier { get; set; }
    
        /// <summary>
        /// This is the column that GetLalana orders the stops by.
        /// </summary>
        public string num { get; set; }
    }
    public class RootObjectParcourir{
        public RootObjectParcourir() { }

       public List<parcourir> parcourir { get; set; }
    }
}
