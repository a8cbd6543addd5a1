/*
 * Each frame copies three Inspector textures into global shader properties with the same names,
 * writing a property only when its current value differs.
 */
using UnityEngine;

/// <summary>
/// This lets Update run in the editor too, so materials get the textures outside play mode.
/// </summary>
[ExecuteInEditMode]
public class GlobalTextures : MonoBehaviour 
{
    public Texture HighlightTexture;
    public Texture NoiseTexture;
    public Texture EagleVisionTexture;

    void Update() 
    {
        if( Shader.GetGlobalTexture( "HighlightTexture" ) != HighlightTexture )
        {
            Shader.SetGlobalTexture( "HighlightTexture", HighlightTexture ); 
        }
        
        if( Shader.GetGlobalTexture( "NoiseTexture" ) != NoiseTexture )
        {
            Shader.SetGlobalTexture( "NoiseTexture", NoiseTexture ); 
        }
        
        if( Shader.GetGlobalTexture( "EagleVisionTexture" ) != EagleVisionTexture )
        {
            Shader.SetGlobalTexture( "EagleVisionTexture", EagleVisionTexture ); 
        }
    }
}
