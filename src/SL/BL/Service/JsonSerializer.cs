/*
 * Implements ISerializer with Newtonsoft.Json's JsonConvert, turning objects into JSON text and
 * back, and also unwrapping OData-style replies whose payload sits under a value property.
 */
using Newtonsoft.Json;
using SL.BL.Service;
using SL.Model;

namespace SL.BL.Service
{
    public class JsonSerializer : ISerializer
    {

        #region " Methods "

        public string Serialize<T>(T data)
        {
            return JsonConvert.SerializeObject(data);
        }

        public T DeSerialize<T>(string data)
        {
            return JsonConvert.DeserializeObject<T>(data);
        }

        /// <summary>
        /// Reads the reply as ODataModel2&lt;T&gt; and returns only its value.
        /// </summary>
        public T OdataDeSerialize<T>(string data)
        {
            // If the JSON text is null, the wrapper itself is null, so reading value throws
            // NullReferenceException.
            return JsonConvert.DeserializeObject<ODataModel2<T>>(data).value;
        }

        #endregion " Methods "
    }
}
