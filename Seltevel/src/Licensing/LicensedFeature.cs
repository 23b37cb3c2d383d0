namespace Seltevel.Licensing {
	/// <summary>
	/// Features that License.IsFeatureAvailable checks.
	/// </summary>
	public enum LicensedFeature {
		Standard,
		Communicator,
		Bim,
		Mechanical,
	}
}
