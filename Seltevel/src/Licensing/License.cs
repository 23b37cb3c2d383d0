/*
 * Answers whether a licensed feature is available by mapping each public LicensedFeature value to
 * the native value of the same name and asking Module1.isLicenseAvailable.
 */
using Seltevel.Internal;

namespace Seltevel.Licensing {
	public class License {
		public static bool IsFeatureAvailable(LicensedFeature licensedFeature) {
			switch (licensedFeature) {
				case LicensedFeature.Standard:
					return Module1.isLicenseAvailable(global::SelteVel.LicensedFeature.Standard);
				case LicensedFeature.Communicator:
					return Module1.isLicenseAvailable(global::SelteVel.LicensedFeature.Communicator);
				case LicensedFeature.Bim:
					return Module1.isLicenseAvailable(global::SelteVel.LicensedFeature.Bim);
				case LicensedFeature.Mechanical:
					return Module1.isLicenseAvailable(global::SelteVel.LicensedFeature.Mechanical);
			}
			// Any value outside the four mapped cases reports unavailable.
			return false;
		}
	}
}
