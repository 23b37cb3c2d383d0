namespace Seltevel.EditorInput {
    using System;
    using Teigha.Runtime;
    using Teigha.DatabaseServices;

    public sealed unsafe partial class PromptEntityOptions {
        /// <summary>
        /// Asks for one object. An object of a class not allowed is refused with the reject
        /// message and asked for again.
        /// </summary>
        protected internal override PromptResult DoIt() {
            long* name = stackalloc long[2];
            double* pnt = stackalloc double[3];
            for (;;) {
                InitGet();
                int rc = MgdAcEditorReactorDispatcher.acedEntSel(FormatPrompt(), name, pnt);
                string s = KeywordInput(rc);
                ApplyDefaults(&rc, ref s);
                if (rc == (int)PromptStatus.OK && this.m_permittedClasses != null && !IsAllowed(new ObjectId(new IntPtr(name[0])))) {
                    MgdAcEditorReactorDispatcher.acutPrintf(this.m_rejectMsg);
                    continue;
                }
                return new PromptEntityResult(rc, s, name, pnt);
            }
        }

        /// <summary>
        /// True when the object's class is one of the allowed ones, or derives from one that was
        /// added without exact match.
        /// </summary>
        private bool IsAllowed(ObjectId id) {
            string[] classes = MgdAcEditorReactorDispatcher.acdbGetObjectClasses(id);
            foreach (AllowedClass allowed in this.m_permittedClasses) {
                for (int i = 0; i < classes.Length; i++) {
                    if (classes[i] == allowed.m_allowedTeighaClass.Name && (i == 0 || !allowed.m_exactMatch)) {
                        return true;
                    }
                }
            }
            return false;
        }

        private sealed class AllowedClass {
            internal RXClass m_allowedTeighaClass;
            internal bool m_exactMatch;

            internal AllowedClass(RXClass teighaClass, bool exactMatch) {
                m_allowedTeighaClass = teighaClass;
                m_exactMatch = exactMatch;
            }
        }
    }
}
