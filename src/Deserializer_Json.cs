/*
 * Turns JSON text into the wrapper objects that carry a list for each of the five record types,
 * using Newtonsoft.Json. Every method catches any exception thrown while parsing and returns null,
 * so callers need to check for null. Null then stands for malformed text and for JSON that does
 * not fit the target type alike, and the exception itself is dropped.
 */
using System;
using Newtonsoft.Json;

namespace BELDALIX
{
    public static class Deserializer_Json
    {
        public static RootObjectBus Deserialize_bus(string json)
        {
            try
            {

                return JsonConvert.DeserializeObject<RootObjectBus>(json);

            }
            catch (Exception)
            {
                
                // A failure becomes null here and is not rethrown, so the caller does not learn
                // why parsing failed.
                return null;
            }
        }
        public static RootObjectParcourir Deserialize_parcourir(string json)
        {
            try
            {

                return JsonConvert.DeserializeObject<RootObjectParcourir>(json);

            }
            catch (Exception)
            {

                return null;
            }
        }
        public static RootObjectCartier Deserialize_cartier(string json)
        {
            try
            {

                return JsonConvert.DeserializeObject<RootObjectCartier>(json);

            }
            catch (Exception)
            {

                return null;
            }
        }
        public static RootObjectProvince Deserialize_province(string json)
        {
            try
            {

                return JsonConvert.DeserializeObject<RootObjectProvince>(json);

            }
            catch (Exception)
            {

                return null;
            }
        }
        public static RootObjectCooperative Deserialize_cooperative(string json)
        {
            try
            {

                return JsonConvert.DeserializeObject<RootObjectCooperative>(json);

            }
            catch (Exception)
            {

                return null;
            }
        }

    }
}
