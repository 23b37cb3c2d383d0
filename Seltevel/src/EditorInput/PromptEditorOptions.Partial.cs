namespace Seltevel.EditorInput {
    using Teigha.Geometry;

    public abstract unsafe partial class PromptEditorOptions {
        /// <summary>
        /// Hands the init-get flags and the enabled keywords to the native side for the next
        /// request. With a default value or a default keyword an empty reply is let through, since
        /// ApplyDefaults turns it into the default.
        /// </summary>
        private protected void InitGet() {
            int flags = m_getFlags;
            if (UseDefaultVal || HasDefaultKword) {
                flags &= -2;
            }
            MgdAcEditorReactorDispatcher.acedInitGet(flags, Keywords.GetNativeList());
        }

        /// <summary>
        /// For a keyword reply (-5005) the keyword's global name, or the text typed as arbitrary
        /// input; otherwise null.
        /// </summary>
        private protected static string KeywordInput(int resNum) {
            string input = null;
            if (resNum == (int)PromptStatus.Keyword) {
                MgdAcEditorReactorDispatcher.acedGetInput(out input);
            }
            return input;
        }

        /// <summary>
        /// Writes the base point as a native point and returns it, or returns null when no base
        /// point is used.
        /// </summary>
        private protected static double* ToNativePoint(Point3d pnt, double* buffer, bool use) {
            if (!use) {
                return null;
            }
            buffer[0] = pnt.X;
            buffer[1] = pnt.Y;
            buffer[2] = pnt.Z;
            return buffer;
        }
    }
}
