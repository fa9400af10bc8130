/// <summary>
/// Single method, FlightAmmo, taking no arguments and returning nothing.
/// </summary>
public interface IFlightAmmo {

	void FlightAmmo();
}
