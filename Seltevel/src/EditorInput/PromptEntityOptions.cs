/*
 * Settings for picking one object: the none flag, whether objects on locked layers are allowed,
 * and an optional class filter with its reject message. DoIt in the same class refuses an OK pick
 * whose class fails the filter, prints m_rejectMsg and asks again. Until a class is first added,
 * the filter is null and every pick passes.
 */
namespace Seltevel.EditorInput {
    using System;
    using System.Collections;
    using Teigha.Runtime;

    public sealed unsafe partial class PromptEntityOptions : PromptEditorOptions {
        // Methods
        internal PromptEntityOptions(char* pPrompts, int initGetFlags, char* pKwords, bool allowObjOnLockedLayer)
            : base(pPrompts, initGetFlags, pKwords) {
            this.m_permitObjectOnLockedLayer = allowObjOnLockedLayer;
        }

        public PromptEntityOptions(string promptAndKwords, string glKwords)
            : base(promptAndKwords, glKwords) {
            m_permitObjectOnLockedLayer = false;
        }

        public PromptEntityOptions(string msg)
            : base(msg) {
            m_permitObjectOnLockedLayer = false;
        }

        /// <summary>
        /// A reject message must be set first, so a refused pick always has text to print. A class
        /// already listed is skipped, so match keeps its first value: adding a type with match true
        /// and then false leaves it exact-only.
        /// </summary>
        public void AddAllowedClass(Type type, bool match) {
            int index;
            this.throwIfReadOnly();
            if (this.m_rejectMsg == null) {
                throw new InvalidOperationException("Use SetRejectMessage first!");
            }
            RXClass teighaClass = RXObject.GetClass(type);
            if (this.m_permittedClasses == null) {
                this.m_permittedClasses = new ArrayList();
            }
            int count = this.m_permittedClasses.Count;
            for (index = 0; index < count; index++) {
                if (((AllowedClass)this.m_permittedClasses[index]).m_allowedTeighaClass == teighaClass) {
                    return;
                }
            }
            this.m_permittedClasses.Add(new AllowedClass(teighaClass, match));
        }

        /// <summary>
        /// Removes the single entry for that class, since AddAllowedClass keeps no duplicates. The
        /// list stays allocated when emptied, and an empty non-null list makes IsAllowed false for
        /// every pick.
        /// </summary>
        public void RemoveAllowedClass(Type type) {
            int index;
            this.throwIfReadOnly();
            if (this.m_permittedClasses != null) {
                RXClass teighaClass = RXObject.GetClass(type);
                int count = this.m_permittedClasses.Count;
                for (index = 0; index < count; index++) {
                    if (((AllowedClass)this.m_permittedClasses[index]).m_allowedTeighaClass == teighaClass) {
                        this.m_permittedClasses.RemoveAt(index);
                        break;
                    }
                }
            }
        }

        public void SetRejectMessage(string msg) {
            this.throwIfReadOnly();
            this.m_rejectMsg = msg;
        }

        // Properties
        public bool AllowNone {
            get {
                // Bit 0 set refuses an empty pick.
                return (((~this.m_getFlags & 1) == 1));
            }
            set {
                if (value) {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags & -2;
                }
                else {
                    throwIfReadOnly();
                    this.m_getFlags = this.m_getFlags | 1;
                }
            }
        }

        public bool AllowObjectOnLockedLayer {
            get {
                return m_permitObjectOnLockedLayer;
            }
            set {
                this.throwIfReadOnly();
                m_permitObjectOnLockedLayer = value;
            }
        }

        // Fields
        private ArrayList m_permittedClasses;
        private bool m_permitObjectOnLockedLayer;
        private string m_rejectMsg;
    }
}
