using System;

namespace g
{
	/// <summary>
	/// Untyped face of a ValueBox: the variable's name and value type. A change of the variable is
	/// sent with the box itself as the event's data.
	/// </summary>
	public abstract class VariableEvent
	{
		public string varName;
		public Type type;

		protected VariableEvent(string varName, Type type)
		{
			this.varName = varName;
			this.type = type;
		}

		internal abstract object boxedValue { get; set; }
	}
}
