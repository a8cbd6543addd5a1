using SharedBaseLib.Core;
using UnityEngine;
using SolraDor.Utils;

public class IconManager : Singleton<IconManager>
{
    public IconManager()
    {
    }
    private BBDictionary<IconMaterial, Material> m_materials;

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
