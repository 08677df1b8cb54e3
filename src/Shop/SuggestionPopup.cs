using UnityEngine;

namespace Shop
{
	/// <summary>
	/// The suggestion popup: shows the title and description of the suggestion it is given.
	/// </summary>
	public class SuggestionPopup : MonoBehaviour
	{
		public UILabel titleLabel;
		public UILabel descriptionLabel;

		private Suggestion _suggestion;

		public Suggestion suggestion
		{
			get { return _suggestion; }
			set
			{
				_suggestion = value;
				titleLabel.text = value.title;
				descriptionLabel.text = value.description;
			}
		}
	}
}
