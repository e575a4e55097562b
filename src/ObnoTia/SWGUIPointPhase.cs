/*
 * Declares a two-value phase enum: Down is 0, Up is 1.
 */
namespace ObnoTia{
	public enum SWGUIPointPhase {
		Down,
		Up
	}
}
