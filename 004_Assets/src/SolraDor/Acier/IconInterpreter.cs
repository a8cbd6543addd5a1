/*
 * The base interpreter for icon input, whose per-frame OnUpdate does nothing on its own.
 */
using SolraDor.Mission.Motion;

namespace SolraDor.Acier
{
    public class IconInterpreter : AbstractInterpreter
    {
        public IconInterpreter()
        {
        }

        public override void OnUpdate()
        {
        }
    }
}
