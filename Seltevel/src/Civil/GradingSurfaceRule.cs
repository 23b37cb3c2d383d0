/*
 * Typed view of a grading rule in surface mode: GetImpObj reinterprets the inherited
 * UnmanagedObject as the native surface rule, and the slope conversions come from GradingRule.
 */
using SeltevelApp  = Seltevel.ApplicationServices.Application;
using SeltevelGeom = Seltevel.Geometry;
using SeltevelDb   = Seltevel.DatabaseServices;

using Teigha.Runtime;
using Teigha.DatabaseServices;
using Teigha.Geometry;
using System.Runtime.CompilerServices;
using System.Windows.Media;
using Seltevel.ApplicationServices;
using Seltevel.Geometry;
using Seltevel.Internal;
using Seltevel.Runtime;
using Seltevel.Windows;

namespace Seltevel.Civil
{
    /// <summary>
    /// Specifies a surface grading rule, i.e. a command rule to grade in surface-mode
    /// </summary>
    public unsafe class GradingSurfaceRule : GradingRule
    {
#pragma warning disable CS1591
        /// <summary>
        /// Same native object the base GradingRule points to, only typed differently.
        /// </summary>
        internal GradingSurfaceRuleImp* GetImpObj()
        {
            return ((GradingSurfaceRuleImp*)(UnmanagedObject.ToPointer()));
        }
#pragma warning restore CS1591
    }
}
