// Stands in for Org.Json.JSONObject and JSONException (Mono.Android): a JSON object kept in managed code
// (System.Text.Json). Put stores a nested JSONObject as JSON and any other Java object by its ToString(), as Java does.
using System;
using System.Text.Json;
using System.Text.Json.Nodes;
using Android.Runtime;

namespace Org.Json
{
    [Register("org/json/JSONObject", DoNotGenerateAcw = true)]
    public class JSONObject : Java.Lang.Object
    {
        readonly JsonObject json;

        public JSONObject(string json)
        {
            try
            {
                this.json = JsonNode.Parse(json) as JsonObject;
            }
            catch (JsonException e)
            {
                throw new JSONException(e.Message);
            }
            if (this.json == null)
                throw new JSONException("Value " + json + " cannot be converted to JSONObject");
        }

        protected JSONObject(IntPtr javaReference, JniHandleOwnership transfer)
            : base(javaReference, transfer)
        {
            json = new JsonObject();
        }

        public JSONObject Put(string name, Java.Lang.Object value)
        {
            if (name == null)
                throw new JSONException("Names must be non-null");
            if (value == null)
                json.Remove(name);
            else
                json[name] = value is JSONObject inner ? JsonNode.Parse(inner.ToString()) : JsonValue.Create(value.ToString());
            return this;
        }

        public override string ToString() => json.ToJsonString();
    }

    [Register("org/json/JSONException", DoNotGenerateAcw = true)]
    public class JSONException : Java.Lang.Exception
    {
        public JSONException(string s) : base(s) { }
    }
}
