/// <summary>
/// Ammo that detonates, with a settable float explosion radius.
/// </summary>
public interface IDetonateAmmo {

	float ExplosionRadiusAmmo { get; set; }
	void DetonateAmmo ();
}
