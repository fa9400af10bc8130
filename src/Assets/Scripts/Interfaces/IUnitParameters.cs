/// <summary>
/// Single method, InitializeUnitParameters; ParametersHQ implements it and calls it from Start.
/// </summary>
public interface IUnitParameters {
	void InitializeUnitParameters ();
}
