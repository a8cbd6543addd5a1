/*
 * Set writes the name to NameLabel and the value to ValueLabel, gives both the same colour, and
 * skips whichever label is null, so either may be left unassigned.
 */
using UnityEngine;

namespace Assets.Scripts.UI.DataHandling.Bridges {
	public class StatisticsInfoLabel : MonoBehaviour {
		#region public inspector variables
		public UILabel NameLabel								= null;

		public UILabel ValueLabel								= null;
		#endregion
		#region MonoBehaviour callbacks

		void Awake () {
		}

		#endregion

		public void Set(string _name, string _value, Color _color)
		{
			if(NameLabel != null)
			{
				NameLabel.text = _name;
				NameLabel.color = _color;
			}
			if(ValueLabel != null)
			{
				ValueLabel.text = _value;
				ValueLabel.color = _color;
			}

		}

	}
}
