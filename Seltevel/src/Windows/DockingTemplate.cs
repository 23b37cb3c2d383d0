/*
 * Holds a default docking position for a panel: the side to dock on, a stack identifier and a z
 * value within that stack. Each can be given through the constructors or changed later through the
 * properties.
 */
namespace Seltevel.Windows
{
    public class DockingTemplate
    {
        private DockSides m_dockside;
        private string m_dockstack;
        private ushort m_z;

        public DockingTemplate(DockSides defaultDock, string defaultStackId, ushort defaultStackZ)
        {
            m_dockside = defaultDock;
            m_dockstack = defaultStackId;
            m_z = defaultStackZ;
        }

        public DockingTemplate(DockSides defaultDock, string defaultStackId)
        {
            m_dockside = defaultDock;
            m_dockstack = defaultStackId;
            m_z = 0;
        }
        /// <summary>
        /// No stack id is passed here, so DefaultStackId stays null; z starts at 0.
        /// </summary>
        public DockingTemplate(DockSides defaultDock)
        {
            m_dockside = defaultDock;
            m_z = 0;
        }

        /// <summary>
        /// With no arguments the side defaults to Left, the stack id stays null and z is 0.
        /// </summary>
        public DockingTemplate()
        {
            m_dockside = DockSides.Left;
            m_z = 0;
        }

        // DefaultDock: get and set methods
        public DockSides DefaultDock
        {
            get { return m_dockside; }
            set { m_dockside = value; }
        }

        // DefaultStackId: get and set methods
        public string DefaultStackId
        {
            get { return m_dockstack; }
            set { m_dockstack = value; }
        }

        // DefaultStackZ: get and set methods
        public ushort DefaultStackZ
        {
            get { return m_z; }
            set { m_z = value; }
        }
    }
}
