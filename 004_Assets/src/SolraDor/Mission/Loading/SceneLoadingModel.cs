/*
 * Empty result model that a SceneLoadingProvider query completes with once its scene has loaded.
 */
using FensaZa.Communication;

namespace SolraDor.Mission.Loading
{
    public class SceneLoadingModel : Model
    {
        public SceneLoadingModel()
        {
        }
    }
}
