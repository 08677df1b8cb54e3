namespace Conditions
{
	/// <summary>
	/// A menu item that a menu shows only while it is active.
	/// </summary>
	public class ActivatableItem : MenuItem
	{
		public ActivatableItem(string id) : base(id)
		{
		}

		public virtual bool isActive
		{
			get { return true; }
		}
	}
}
