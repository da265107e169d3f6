/*
 * Maps an OData JSON reply: its odata.context string and its value payload.
 */
using Newtonsoft.Json;

namespace SL.BL.Service
{
    public class ODataModel2<T>
    {
        [JsonProperty("odata.context")]
        public string Metadata { get; set; }

        public T value { get; set; }
    }
}
