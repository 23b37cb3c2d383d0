using System.Collections.Generic;

using Teigha.DatabaseServices;

namespace Seltevel.Civil
{
    public partial class Civil3DConverter
    {
        /// <summary>
        /// Builds the managed description of a native entity info record.
        /// </summary>
        static unsafe Civil3DObject ToMgd(CyvivikCivil3dEntityInfo* info, IEnumerable<Civil3DObject> relatives)
        {
            return new Civil3DObject(new ObjectId(info->Id), new string(info->Name), new string(info->Description), relatives);
        }
    }

    /// <summary>
    /// Specifies the options of a subdivision conversion
    /// </summary>
    public class Civil3DConversionOptions
    {
        /// <summary>
        /// Gets new options with the default settings.
        /// </summary>
        public static Civil3DConversionOptions DefaultConversionOption
        {
            get { return new Civil3DConversionOptions(); }
        }
    }
}
