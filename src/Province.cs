/*
 * Data classes with settable string properties, shaped for Newtonsoft.Json to fill from a JSON
 * object whose province key holds an array of province records.
 */
using System.Collections.Generic;

using Android.App;
using Android.Content;
using Android.Widget;
using Android.Graphics;
using Newtonsoft.Json;
using Java.Util;

namespace BELDALIX
{
    /// <summary>
    /// Every field, including fee, distance and hours, is held as text.
    /// </summary>
    public class province
    {
        public province() { }
        public string id_prov { get; set; }
        public string nom_prov { get; set; }
        public string frais { get; set; }
        public string station { get; set; }
        public string heures { get; set; }
        public string distance { get; set; }
    }

    public class RootObjectProvince
    {
        public RootObjectProvince() { }
        public List<province> province { get; set; }
    }

   

    



}
