namespace g
{
	/// <summary>
	/// A named, typed variable as VarManager keeps it.
	/// </summary>
	public class ValueBox<T> : VariableEvent
	{
		public T val;

		public ValueBox(string name, T defaultValue) : base(name, typeof(T))
		{
			val = defaultValue;
		}

		internal override object boxedValue
		{
			get { return val; }
			set { val = (T)value; }
		}
	}
}
