/*
 * Stores project, author, application and site properties in one dictionary whose keys are the
 * path-like constants below. Only code in the same assembly can create an instance, and the
 * dictionary starts empty, so that code must add each key before callers can read or set it.
 * SetProperty changes existing entries only, and converts each new value to the runtime type of
 * the value it replaces.
 */
using System;
using System.Collections.Generic;

namespace Seltevel.Ifc
{
    public sealed class IfcProjectData
    {
        /// <summary>
        /// Each key is a "group/field" string used to look up an entry in m_props.
        /// </summary>
        public const string ProjectName = "project/name";
        public const string ProjectDescription = "project/description";
        public const string ProjectPhase = "project/phase";
        public const string ProjectNorthAngle = "project/northAngle";

        public const string AuthorGivenName = "author/givenName";
        public const string AuthorFamilyName = "author/familyName";
        public const string AuthorOrganization = "author/organization";

        public const string ApplicationFullName = "application/fullName";
        public const string ApplicationIdentifier = "application/identifier";
        public const string ApplicationVersion = "application/version";
        public const string ApplicationDeveloper = "application/developer";

        public const string SiteName = "site/name";
        public const string SiteDescription = "site/description";
        public const string SiteLandTitleNumber = "site/landTitleNumber";

        public const string SiteInternalLocation = "site/internalLocation";
        public const string SitePostalBox = "site/postalBox";
        public const string SiteTown = "site/town";
        public const string SiteRegion = "site/region";
        public const string SitePostalCode = "site/postalCode";
        public const string SiteCountry = "site/country";
        public const string SiteAdressLines = "site/adressLines";

        public const string SiteLatitude = "site/latitude";
        public const string SiteLongitude = "site/longitude";
        public const string SiteElevation = "site/elevation";

        public const string SiteBuildableArea = "site/buildableArea";
        public const string SiteTotalArea = "site/totalArea";
        public const string SiteBuildingHeightLimit = "site/buildingHeightLimit";

        /// <summary>
        /// The runtime type of each stored value fixes the type that later SetProperty calls must
        /// convert to.
        /// </summary>
        internal Dictionary<string, object> m_props;

        public object GetProperty(string propertyId)
        {
            // A key that is not present throws KeyNotFoundException from the dictionary indexer.
            return m_props[propertyId];
        }

        public void SetProperty(string propertyId, object value)
        {
            object prevValue;

            // An unknown id is rejected instead of added, so the set of keys never grows through
            // this method.
            if (!m_props.TryGetValue(propertyId, out prevValue))
            {
                throw new ArgumentOutOfRangeException();
            }

            // For example, the string "12" replacing a stored double is stored as the double 12. A
            // value that cannot be converted throws before the assignment, so the old value stays
            // in place.
            m_props[propertyId] = Convert.ChangeType(value, prevValue.GetType());
        }

        internal IfcProjectData()
        {
            m_props = new Dictionary<string, object>();
        }
    }
}
