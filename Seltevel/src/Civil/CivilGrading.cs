using System.Collections.Generic;
using SeltevelApp  = Seltevel.ApplicationServices.Application;
using SeltevelGeom = Seltevel.Geometry;
using SeltevelDb   = Seltevel.DatabaseServices;

using Teigha.Runtime;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using System.Runtime.CompilerServices;
using System.Collections;
using System.Windows.Media;
using Seltevel.ApplicationServices;
using Seltevel.Geometry;
using Seltevel.Internal;
using Seltevel.Runtime;
using Seltevel.Windows;

namespace Seltevel.Civil
{
    /// <summary>
    /// specify decribing a 3DCivil entity
    /// </summary>
    public class Civil3DObject
    {
        /// <summary>
        /// The fields are set once in the constructor and have no setters, so an instance never
        /// changes after it is built.
        /// </summary>
        private ObjectId  m_id;
        private string    m_name;
        private string    m_description;
        private IEnumerable<Civil3DObject> m_relatives;

        internal Civil3DObject(ObjectId id, string name, string description, IEnumerable<Civil3DObject> relatives){
            m_id = id;
            m_name = name;
            m_description = description;
            // The relatives sequence is stored as given; it may be null, and it is not enumerated
            // or copied here.
            m_relatives   = relatives;
        }
        /// <summary>
        /// get <see cref="ObjectId"/> of this instance.
        /// </summary>
        public ObjectId Id { get {return m_id; } }
        /// <summary>
        /// get <see cref="string"/> of this instance.
        /// </summary>
        public string Name { get {return m_name; } }
        /// <summary>
        /// get <see cref="string"/> of this instance.
        /// </summary>
        public string Description { get {return m_description; } }
        /// <summary>
        /// get <see cref="IEnumerable{Civil3DObject}"/> of this instance.
        /// </summary>
        public IEnumerable<Civil3DObject> Relatives { get { return m_relatives; } }

    }

    /// <summary>
    /// Specifies a conversion of a civil object to non-civil subdivision entities
    /// </summary>
    public class Civil3DConversion
    {
        /// <summary>
        /// Pairs one civil source object with the ids of the plain entities produced from it.
        /// </summary>
        private Civil3DObject m_source;
        private ObjectIdCollection m_result;

        internal Civil3DConversion(Civil3DObject source, ObjectIdCollection result){
            m_source = source;
            m_result = result;
        }
        /// <summary>
        /// Get <see cref="Civil3DObject"/> which converts.
        /// </summary>
        public Civil3DObject Source { get { return m_source; } }
        /// <summary>
        /// Get <see cref="ObjectIdCollection"/> of converted non-civil entities
        /// </summary>
        public ObjectIdCollection Result { get { return m_result; } }
    }

    /// <summary>
    /// Specifies a subdivision conversion object
    /// </summary>
    public partial class Civil3DConverter
    {
        /// <summary>
        /// Every constructor starts from the default options, so callers only need to override what
        /// they change.
        /// </summary>
        private Civil3DConversionOptions m_options;
        private ObjectIdCollection m_sourceEnts;

        /// <summary>
        /// Constructor by source ObjectId. Currently acceptable source entity types are
        /// SurfaceTIN, SurfaceGrid, Hatch and 3D Polyline.
        /// </summary>
        /// <param name="sourceEntity">Civil3D source entity.</param>
        public Civil3DConverter(ObjectId sourceEntity){
            // A single id is wrapped in a one-element collection so all constructors share the
            // same collection shape.
            m_options = Civil3DConversionOptions.DefaultConversionOption;
            ObjectIdCollection ents = new ObjectIdCollection();
            m_sourceEnts = ents;
            ents.Add(sourceEntity);
        }

        /// <summary>
        /// Constructor by source ObjectIdCollection.`
        /// </summary>
        /// <param name="sourceEntities">Civil3D source entities</param>
        public Civil3DConverter(ObjectIdCollection sourceEntities){
            m_options = Civil3DConversionOptions.DefaultConversionOption;
            // The caller's collection is kept by reference, so later changes to it change what
            // gets converted.
            m_sourceEnts = sourceEntities;
        }

        /// <summary>
        /// Constructor by source <see cref="Database"/>. All entities in the entire database which are convertible are converted.
        /// </summary>
        /// <param name="sourceDb"></param>
        public Civil3DConverter(Database sourceDb){
            m_options = Civil3DConversionOptions.DefaultConversionOption;
            m_sourceEnts = new ObjectIdCollection();
            // Only the model space block id is stored, not the entities inside it; whole-database
            // scope rests on that one id.
            ObjectId model = SymbolUtilityServices.GetBlockModelSpaceId(sourceDb);
            m_sourceEnts.Add(model);
        }

        /// <summary>
        /// Gets or sets <see cref="Civil3DConversionOptions"/>.
        /// </summary>
        public Civil3DConversionOptions ConversionOptions {
            get { return m_options; }
            set { m_options = value; }
        }

        /// <summary>
        /// The list is created lazily with capacity 1, so callers can pass null and get a list only
        /// when an entry exists.
        /// </summary>
        static unsafe void AddEntInfo(ref List<Civil3DObject> list, CyvivikCivil3dEntityInfo* info)
        {
            if (list == null)
            {
                list = new List<Civil3DObject>(1);
            }
            // A null second argument passes no relatives for this entry.
            list.Add(ToMgd(info, null));
        }
    }

    /// <summary>
    /// Specifies a grading rule
    /// </summary>
    public unsafe class GradingRule : Teigha.Runtime.DisposableWrapper
    {
#pragma warning disable CS1591
        internal GradingRuleImp* GetImpObj()
        {
            return ((GradingRuleImp*)(UnmanagedObject.ToPointer()));
        }
#pragma warning restore CS1591

        /// <summary>
        /// Converts a slope(a ratio drop/rise, or percentage, or degree) into angle(in degree) according to style format.
        /// </summary>
        /// <param name="format">a style format.</param>
        /// <param name="slope">a slope(a ratio drop/rise if <paramref name="format"/> is 1:N format or N:1 format, a percentage if <paramref name="format"/> is percent slope format, a degree if <paramref name="format"/> is angle format).</param>
        /// <returns>angle(in degree) of given <paramref name="slope"/> </returns>
        public static double ConvertSlopeToRad(GradingFormat format, double slope) {
            // NoFormat returns the input unchanged and skips the native conversion; 0.5 in gives
            // 0.5 out.
            if (format == GradingFormat.NoFormat)
                return slope;
            // The managed format value is cast straight to the native enum, so the two enums must
            // keep matching numeric values.
            return Module1.tev((ETinSlopeFormat)format, slope);
        }

        /// <summary>
        /// Converts a angle(in degree) into slope(a ratio drop/rise, or percentage, or degree) according to style format.
        /// </summary>
        /// <param name="format">a style format.</param>
        /// <param name="angle">a angle(in degree)</param>
        /// <returns>slope(a ratio drop/rise if <paramref name="format"/> is 1:N format or N:1 format, a percentage if <paramref name="format"/> is percent slope format, a degree if <paramref name="format"/> is angle format) of given angle if <paramref name="format"/> was given properly; zero if <paramref name="format"/> is none of above mentioned. </returns>
        public static double ConvertRadToSlope(GradingFormat format, double angle) {
            // This mirrors the slope-to-angle path: NoFormat passes the angle through unchanged.
            if (format == GradingFormat.NoFormat)
                return angle;
            // Same enum cast as in the slope-to-angle path; the managed and native format values
            // must stay aligned.
            return Module1.teu((ETinSlopeFormat)format, angle);
        }
    }
}
