using UnityEngine;

[AddComponentMenu("NGUI/BB/UI/UIPortraitTexture")]
[ExecuteInEditMode]
public class UIPortraitTexture : UIWidget
{
	[HideInInspector]
	[SerializeField] Texture m_texture;
	[SerializeField, HideInInspector] Texture	m_maskingTexture;
	[SerializeField, HideInInspector] Texture	m_foregroundTexture;
	[HideInInspector]
	[SerializeField] Material					m_materialRef;
	[SerializeField, HideInInspector] Material	m_dynamicMaterial;
	[SerializeField, HideInInspector] bool		m_backgroundOff;
	[SerializeField, HideInInspector] bool		m_resizeWidgetToOrgSize;

	[System.NonSerialized]
	Rect	m_rect = new Rect();

	/// <summary>The id of the base asset the portrait shows.</summary>
	public BaseAssetID AssetId {
		get;
		set;
	}

	/// <summary>
	/// Set from code at run time and never saved with the widget.
	/// </summary>
	[System.NonSerialized] Texture2D m_backgroundTexture;
	[System.NonSerialized] Color m_bodyMainColor = Color.white;
	[System.NonSerialized] Color m_bodySecondaryColor = Color.white;

	/// <summary>Shows the texture in the portrait's frame.</summary>
	public void FillContainer(Texture _texture) {
		// Writes the same field as BodyTexture and UpdateData, so the last of them to be set wins.
		m_texture = _texture;
	}

	/// <summary>The body of a character's portrait.</summary>
	public Texture2D BodyTexture {
		set { m_texture = value; }
	}

	/// <summary>The mask of the body's colours.</summary>
	public Texture2D BodyMaskTexture {
		set { m_maskingTexture = value; }
	}

	/// <summary>The head, drawn over the body.</summary>
	public Texture2D HeadTexture {
		set { m_foregroundTexture = value; }
	}

	/// <summary>The body's colour where its mask is red.</summary>
	public Color BodyMainColor {
		set { m_bodyMainColor = value; }
	}

	/// <summary>The body's colour where its mask is green.</summary>
	public Color BodySecondaryColor {
		set { m_bodySecondaryColor = value; }
	}

	/// <summary>The background behind the character.</summary>
	public Texture2D BackgroundTexture {
		set { m_backgroundTexture = value; }
	}

	/// <summary>Shows the texture of the given name (a resource).</summary>
	public void UpdateData(string _textureName) {
		// Resources.Load returns null for a missing resource, and the portrait's texture then
		// becomes null.
		m_texture = Resources.Load<Texture>(_textureName);
	}

	/// <summary>Shows the picture of the items of the category (the resource "UI/Items/<category>").</summary>
	public void SetUribyItemCategoryID(AcierProtocol.Item.EItemCategory _category) {
		// The enum value's name forms the path, so renaming a category changes the resource looked
		// up. A value named X loads "UI/Items/X".
		UpdateData("UI/Items/" + _category);
	}

	public Vector2 OrgSize {
		get;
		private set;
	}

	public bool IsResizeWidgetToOrgSize {
		set {
		}
	}

	public override Material material {
		set {
		}
	}

	public override float alpha {
		set {
		}
	}

	public Color RarityColor {
		set {
		}
	}

	public Rect uvRect {
		set {
		}
	}

	public void SetMaterialData(Color[] _colors, Texture _mainTexture, Texture _maskingTexture, Texture _foregroundTexture,
		bool _backgroundOff, Vector2 _orgSize) {
	}

	public override void MakePixelPerfect () {
	}

	void UpdateMaterial() {
	}

	void UpdateDynamicMaterial(Material _material) {
	}

	#region UIWidgetOverride

	public override void OnFill(BetterList<Vector3> verts, BetterList<Vector2> uvs, BetterList<Color32> cols) {
	}

	protected override void OnDisable() {
	}
	#endregion
}
