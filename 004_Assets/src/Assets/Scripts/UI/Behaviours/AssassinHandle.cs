using Assets.Scripts.Database;
using AcierProtocol;

namespace Assets.Scripts.UI.Behaviours {

	/// <summary>
	/// One slot of the assassin selection: a profile assassin, or the placeholder for creating one,
	/// whose RawAssassin is left null.
	/// </summary>
	public class AssassinHandle {
		Assassin m_Assassin;
		bool m_IsPlaceHolder;
		CharacterAppearance m_Appearance;

		public AcierProtocol.Assassin RawAssassin {
			get {
				return m_Assassin;
			}
			set {
				m_Assassin = value;
			}
		}

		/// <summary> True for the free slot a new assassin is created in </summary>
		public bool PlaceHolder {
			get {
				return m_IsPlaceHolder;
			}
			set {
				m_IsPlaceHolder = value;
			}
		}

		public CharacterAppearance Appearance {
			set {
				m_Appearance = value;
			}
		}
	}
}
