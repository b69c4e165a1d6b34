// Stand-in for the LitJson plugin (only what PayMpInfo.cs reads), handing on to System.Text.Json.
using System.Text.Json;

namespace LitJson
{
    public class JsonMapper
    {
        // 格式不对时抛出 JsonException，和 LitJson 一样
        public static JsonData ToObject(string json)
        {
            using (JsonDocument doc = JsonDocument.Parse(json))
            {
                return new JsonData(doc.RootElement.Clone());
            }
        }
    }

    public class JsonData
    {
        private readonly JsonElement mElement;

        internal JsonData(JsonElement element)
        {
            mElement = element;
        }

        // 没有这个键或值为 null 时返回 null
        public JsonData this[string key]
        {
            get
            {
                JsonElement value;
                // A missing key gives null here, while LitJson itself throws KeyNotFoundException
                // for it.
                if (mElement.ValueKind == JsonValueKind.Object && mElement.TryGetProperty(key, out value))
                {
                    return Wrap(value);
                }
                return null;
            }
        }

        public JsonData this[int index]
        {
            get { return Wrap(mElement[index]); }
        }

        public int Count
        {
            get
            {
                if (mElement.ValueKind == JsonValueKind.Array)
                {
                    return mElement.GetArrayLength();
                }
                int n = 0;
                if (mElement.ValueKind == JsonValueKind.Object)
                {
                    foreach (JsonProperty p in mElement.EnumerateObject())
                    {
                        n++;
                    }
                }
                return n;
            }
        }

        public bool IsInt
        {
            get
            {
                int i;
                return mElement.ValueKind == JsonValueKind.Number && mElement.TryGetInt32(out i);
            }
        }

        public bool IsString
        {
            get { return mElement.ValueKind == JsonValueKind.String; }
        }

        // 字符串给出值本身，其他给出原文
        public override string ToString()
        {
            // For a boolean this gives lowercase true or false, where LitJson's ToString gives
            // True or False.
            return mElement.ValueKind == JsonValueKind.String ? mElement.GetString() : mElement.GetRawText();
        }

        private static JsonData Wrap(JsonElement value)
        {
            return value.ValueKind == JsonValueKind.Null ? null : new JsonData(value);
        }
    }
}
