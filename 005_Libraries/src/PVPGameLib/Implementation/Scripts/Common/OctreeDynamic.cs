using UnityEngine;
using SolraDor.Helpers;
using SolraDor.Common;

namespace SharedBaseLib.Core
{
    public interface IOctreeDynamicEntity
    {
        float Radius { get; }
        OctreeDynamic CurrentCell { get; set; }
    }
}
