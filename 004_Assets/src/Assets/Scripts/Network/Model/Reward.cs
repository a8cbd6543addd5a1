/*
 * An empty model whose reading does nothing and whose writing serializes the bare object with
 * Json.NET.
 */
using Newtonsoft.Json;

namespace Assets.Scripts.Network.Model
{
    public class Reward : IJsonExternizable
    {
        public Reward()
        { }

        public void ReadExternal(string _data)
        {
        }

        public void WriteExternal(out string _data)
        {
            _data = JsonConvert.SerializeObject(this);
        }
    }
}
