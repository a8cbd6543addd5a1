using Assets.Scripts.Database;
using AcierProtocol;

namespace Assets.Scripts.UI.Behaviours {

	public class AssassinHandle {
		Assassin m_Assassin;
		bool m_IsPlaceHolder;
		CharacterAppearance m_Appearance;

		public AcierProtocol.Assassin RawAssassin {
			set {
			}
		}

		public bool PlaceHolder {
			set {
			}
		}

		public CharacterAppearance Appearance {
			set {
			}
		}
	}
}
