/*
 * Holds only a reference to the DsdData it was created from.
 */
namespace Seltevel.PlottingServices
{
    public class Dwf3dOptions
    {
        private DsdData m_dsdData;
        internal Dwf3dOptions(DsdData value)
        {
            m_dsdData = value;
        }
    }
}
