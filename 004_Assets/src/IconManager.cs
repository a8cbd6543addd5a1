/*
 * Singleton cache holding one material per icon, each using the Icon_Billboard shader and named
 * after the icon. The dictionary is created on the first request.
 */
using SharedBaseLib.Core;
using UnityEngine;
using SolraDor.Utils;

public class IconManager : Singleton<IconManager>
{
    public IconManager()
    {
    }
    private BBDictionary<IconMaterial, Material> m_materials;

    /// <summary>
    /// The shared material that draws the icon, made on its first request.
    /// </summary>
    public Material GetMaterial(IconMaterial _icon)
    {
        if (m_materials == null)
        {
            m_materials = new BBDictionary<IconMaterial, Material>();
        }

        Material material;
        if (!m_materials.TryGetValue(_icon, out material))
        {
            material = new Material(Shader.Find("Icon_Billboard"));
            material.name = _icon.ToString();
            // Add cannot meet a duplicate key here, because TryGetValue has just missed this key.
            m_materials.Add(_icon, material);
        }
        return material;
    }

    protected override void OnDestroy()
    {
        base.OnDestroy();
    }
}
