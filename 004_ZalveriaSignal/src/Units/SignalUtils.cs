namespace Zalveria.Signal.Units
{
	/// <summary>
	/// Unit SignalUtils. Its class constructor is the unit initialisation that TFractionalFirState
	/// forces; the unit holds no state that needs setting up.
	/// </summary>
	public static class SignalUtils
	{
	}
}
