/// <summary>
/// Single method, InstantiateFundamentObject, taking no arguments and returning nothing.
/// </summary>
public interface IDefenderFundamentObject {
	void InstantiateFundamentObject ();
}
